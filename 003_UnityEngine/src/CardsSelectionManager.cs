using UnityEngine;

/// <summary>
/// Tracks one press-and-drag gesture on the hand: a press on a card raises it and nudges its
/// neighbours apart, an upward drag picks it up, and releasing high enough plays it.
/// </summary>
public class CardsSelectionManager : MonoBehaviour
{
	private const float DRAG_CARD_Y_THRESHOLD = 30f;
	private const float PLAY_CARD_Y_THRESHOLD = 180f;
	private const float CARD_STAND_OUT_X_SHIFT = 10f;
	private const float CARD_STAND_OUT_Y_SHIFT = 40f;
	private const float CARD_STAND_OUT_ANIMATION_TIME = 0.1f;
	
	private GameCard enteredCard;
	private Vector3 enterCardMousePosition;
	private bool isDragging;
	private int enteredCardSiblingIndex;
	private bool isClickOnCard;

	private CardsManager cardsManager;
	
	// Update is called once per frame
	void Update ()
	{
		// Runs before the pointer handlers of the same frame can set isClickOnCard; the flag of an
		// earlier press is cleared when it is released, so a press off the cards resets the selection.
		if (Input.GetMouseButtonDown(0))
		{
			if (!isClickOnCard)
			{
				// In case a touch press was detected on the screen, but not on the card
				Reset();
			}
			
			// Assuming a click can happen once per frame, so when the frame finish, we reset the click status
			isClickOnCard = false;
		}
		if (Input.GetMouseButtonUp(0))
		{
			isClickOnCard = false;
			if (isDragging)
			{
				// This means user has released the card during drag.
				isDragging = false;
                // Measured from the card's resting position, not from where the drag began, so the
                // release must be 180 units above the resting spot; a raised but undragged card
                // sits only 40 above it.
                if (enteredCard.transform.localPosition.y - enteredCard.TargetLocalPosition.y >= PLAY_CARD_Y_THRESHOLD)
                {
                    // If user has released the card on the playing area, play the card
                    GameCard playedCard = enteredCard;
                    // Reset(false) skips the put-back tweens, and enteredCard is cleared here,
                    // which is why the card is copied to playedCard first.
                    Reset(false);
					cardsManager.PlayCard(playedCard);
                }
				else
				{
				    // If user has released the card outside the play area, place the card back
				    TweenAnimator.AddAnimation(new LocalPositionTweenAnimation(enteredCard.transform, enteredCard.TargetLocalPosition + new Vector3(0, CARD_STAND_OUT_Y_SHIFT, 0), CARD_STAND_OUT_ANIMATION_TIME));
				    // Restores the hand order that SetAsLastSibling changed at drag start; without
				    // it the card stays drawn on top and the sibling indexes used for neighbours
				    // no longer match.
				    enteredCard.transform.SetSiblingIndex(enteredCardSiblingIndex);
				}
			}
		}
		else if (Input.GetMouseButton(0))
		{
			if (isDragging)
			{
				// Mouse is down while the card is in drag mode
				enteredCard.transform.position = Input.mousePosition;
			}
			else
			{
				// Dragging starts only after the pointer has moved 30 units upward from where it
				// entered the card; sideways or downward moves never start a drag.
				if (Input.mousePosition.y - enterCardMousePosition.y >= DRAG_CARD_Y_THRESHOLD &&
				    enteredCard != null)
				{
                    // If the mouse has moved above the threshold - start dragging
				    isDragging = true;
				    // Drawn last so the dragged card renders above the rest of the hand.
				    enteredCard.transform.SetAsLastSibling();
				}
			}
		}
	}

	public void SetCardsManager(CardsManager manager)
	{
		cardsManager = manager;
	}
	
	public void OnPointerEnterCard(GameCard card)
	{
		// Entering only selects while the button is held, so sliding a held press across the hand
		// moves the selection from card to card.
		if (!isDragging && Input.GetMouseButton(0))
		{
			Reset();
			
			// If mouse down on a card
			enterCardMousePosition = Input.mousePosition;
			enteredCard = card;
			enteredCardSiblingIndex = enteredCard.transform.GetSiblingIndex();
			
		    // Neighbours are found by sibling index, so this assumes every child of the card's
		    // parent carries a GameCard.
		    if (enteredCardSiblingIndex > 0)
		    {
                // Moving the card on my left out
				GameCard siblingCard = enteredCard.transform.parent.GetChild(enteredCardSiblingIndex - 1).GetComponent<GameCard>();
				TweenAnimator.AddAnimation(new LocalPositionTweenAnimation(siblingCard.transform, siblingCard.TargetLocalPosition -
				                       new Vector3(CARD_STAND_OUT_X_SHIFT, 0, 0), CARD_STAND_OUT_ANIMATION_TIME));
			}
		    if (enteredCardSiblingIndex < enteredCard.transform.parent.childCount - 1)
		    {
                // Moving the card on my right out
				GameCard siblingCard = enteredCard.transform.parent.GetChild(enteredCardSiblingIndex + 1).GetComponent<GameCard>();
				TweenAnimator.AddAnimation(new LocalPositionTweenAnimation(siblingCard.transform, siblingCard.TargetLocalPosition +
                                       new Vector3(CARD_STAND_OUT_X_SHIFT, 0, 0), CARD_STAND_OUT_ANIMATION_TIME));
			}

            // Moving the selected card moved up
		    TweenAnimator.AddAnimation(new LocalPositionTweenAnimation(enteredCard.transform, enteredCard.TargetLocalPosition + new Vector3(0, CARD_STAND_OUT_Y_SHIFT, 0), CARD_STAND_OUT_ANIMATION_TIME));
		}
	}

    public void OnPointerDownCard(GameCard card)
    {
		OnPointerEnterCard(card);
		isClickOnCard = true;
    }
    
	/// <summary>
	/// An exit while dragging is ignored, since the card follows the pointer and may leave its own
	/// bounds.
	/// </summary>
	public void OnPointerExitCard(GameCard card)
	{
        // From some reason, UI library have a bug where even when we hold the mouse down - sometimes it sends OnExitCard event
		if (!isDragging && Input.GetMouseButton(0))
		{
            // We make sure the user had move the mouse horizontally bigger then vertically in order to reset the card
            if (Mathf.Abs(Input.mousePosition.x - enterCardMousePosition.x) >= Mathf.Abs(Input.mousePosition.y - enterCardMousePosition.y))
            {
                Reset();
			}
		}
	}

	/// <summary>
	/// Safe with no selected card: it only clears the drag flag and the card reference. Neighbour
	/// indexes come from enteredCardSiblingIndex, so the hand order must still match it.
	/// </summary>
	public void Reset(bool placeCardBack = true)
	{
		isDragging = false;
		if (placeCardBack && enteredCard != null)
		{
			if (enteredCardSiblingIndex > 0)
			{
				GameCard siblingCard = enteredCard.transform.parent.GetChild(enteredCardSiblingIndex - 1).GetComponent<GameCard>();
				TweenAnimator.AddAnimation(new LocalPositionTweenAnimation(siblingCard.transform, siblingCard.TargetLocalPosition,
				                       CARD_STAND_OUT_ANIMATION_TIME));
			}
			if (enteredCardSiblingIndex < enteredCard.transform.parent.childCount - 1)
			{
				GameCard siblingCard = enteredCard.transform.parent.GetChild(enteredCardSiblingIndex + 1).GetComponent<GameCard>();
				TweenAnimator.AddAnimation(new LocalPositionTweenAnimation(siblingCard.transform, siblingCard.TargetLocalPosition,
                                       CARD_STAND_OUT_ANIMATION_TIME));
			}
			TweenAnimator.AddAnimation(new LocalPositionTweenAnimation(enteredCard.transform, enteredCard.TargetLocalPosition, CARD_STAND_OUT_ANIMATION_TIME));
		}
		
		enteredCard = null;
	}
}
