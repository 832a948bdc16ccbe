/*
 * Card view that holds a figure and suite, passes pointer enter, down and exit events to its
 * CardsSelectionManager, and changes its own tint and scale. AssignValues must run before the card
 * is activated, because the pointer handlers call the stored selectionManager. Pointer events are
 * dropped while the card is not activated. AnimateToPlayingScale keeps its running tween in
 * scaleAnimation so that ResetScale can cancel it. Without that cancel, the tween would overwrite
 * the scale of 1 that ResetScale sets.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GameCard : BaseCard, IPointerEnterHandler, IPointerDownHandler, IPointerExitHandler
{
	private CardsSelectionManager selectionManager;
	private int figure;
	private int suite;
	private bool activated;
	/// <summary>
	/// The running playing-scale tween, or null once it completes. The completion callback sets it
	/// back to null.
	/// </summary>
	private TweenAnimation scaleAnimation;

	public int Figure
	{
		get { return figure; }
	}
	
	public int Suite
	{
		get { return suite; }
	}
	
	public void AssignValues(CardsSelectionManager selectionManager, int figure, int suite)
	{
		this.selectionManager = selectionManager;
		this.figure = figure;
		this.suite = suite;
	}
	
	/// <summary>
	/// When isShow is true, InstalledImage is tinted gray. When it is false, the tint goes back to
	/// plain white.
	/// </summary>
	public void ShowTransparent(bool isShow) 
	{
		if (isShow)
		{
			ChangeTintColorToDark();
		}
		else
		{
			ChangeToOrgColor();
		}
	}

    public void ActivateCard(bool activate)
    {
        this.activated = activate;
    }
	
    void ChangeToOrgColor ()
	{
		InstalledImage.color = Color.white;
	}
	
	void ChangeTintColorToDark ()
	{
		InstalledImage.color = Color.gray;
	}

	public void ScaleForDoubling()
	{
		this.transform.localScale = new Vector3(0.4f, 0.4f, 1f);
	}

	public void ScaleForPlaying()
	{
		this.transform.localScale = GetPlayingScale();
	}

    public void AnimateToPlayingScale()
    {
		// Tweens to the playing scale over 0.5 seconds. The callback clears the reference so that
		// a later ResetScale does not try to remove a tween that has already finished.
		scaleAnimation = new ScaleTweenAnimation(this.transform, GetPlayingScale(), 0.5f, false, 0f, () =>
		{
			scaleAnimation = null;
		});
	    TweenAnimator.AddAnimation(scaleAnimation);
    }
    
	private Vector3 GetPlayingScale()
	{
		return new Vector3(0.5f, 0.5f, 1f);
	}

	public void ResetScale()
	{
		if (scaleAnimation != null)
		{
			TweenAnimator.RemoveAnimation(scaleAnimation);
		}
		transform.localScale = new Vector3(1f, 1f, 1f);
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		// While the card is inactive, hover, press and exit do not reach the selection manager.
		if (activated)
		{
			selectionManager.OnPointerEnterCard(this);
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		if (activated)
		{
			selectionManager.OnPointerDownCard(this);
		}
	}

	public void OnPointerExit(PointerEventData eventData)
	{
        if (activated)
		{
		    selectionManager.OnPointerExitCard(this);
		}
	}

    public override string ToString()
    {
        // For example, figure 12 and suite 3 give "12_3".
        return Figure + "_" + Suite;
    }
}
