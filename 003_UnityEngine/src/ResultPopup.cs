/*
 * Popup that shows the result at the end of a game. Awake hides it, so Start, which requests the
 * profile picture, runs only when the popup first becomes active. Show fills either the win panel
 * or the lose panel. Only a win sets the chips, turns on the picture glow and broadcasts the win
 * sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultPopup : MonoBehaviour
{
    public Text Title;
    public GameObject WinResult;
    public Text WinningExperience;
    public Text WinningChips;
    public GameObject LoseResult;
    public Text LosingExperience;
    public RawImage ProfilePicture;
	public GameObject PictureGlow;
	
    void Awake()
    {
        ProfilePicture.gameObject.SetActive(false);
        Hide();
    }

    void Start()
    {
        // The picture arrives through a callback into SetTexture, and the image stays hidden until
        // then.
        FacebookManager.Instance.LoadPicture(SetTexture);
    }
	
    public void Show(bool didWin, int experience, long chips)
    {
        if (didWin)
        {
		PictureGlow.SetActive(true);
            WinResult.SetActive(true);
            LoseResult.SetActive(false);
            Title.text = "ربحت";
            WinningExperience.text = NumberUtils.FormatNumberWithCommas(experience);
            WinningChips.text = NumberUtils.FormatNumber(chips);
            GlobalEventManager.Broadcast(GlobalEvent.PLAY_WIN_SOUND);
        }
        else
        {
            PictureGlow.SetActive(false);
            WinResult.SetActive(false);
            LoseResult.SetActive(true);
            Title.text = "خسرت";
            LosingExperience.text = NumberUtils.FormatNumberWithCommas(experience);
        }
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Uses the same center crop as PlayerView.SetTexture. The side that overflows is trimmed
    /// equally on both ends, so the picture is not stretched.
    /// </summary>
    private void SetTexture(Texture2D texture)
    {
        ProfilePicture.texture = texture;
        float scaleW = ProfilePicture.rectTransform.rect.width / ProfilePicture.texture.width;
        float scaleH = ProfilePicture.rectTransform.rect.height / ProfilePicture.texture.height;
        if (scaleW < scaleH)
        {
            scaleW /= scaleH;
            scaleH = 1f;
        }
        else
        {
            scaleH /= scaleW;
            scaleW = 1;
        }
        ProfilePicture.uvRect = new Rect((1 - scaleW) / 2f, (1 - scaleH) / 2f, scaleW, scaleH);
        ProfilePicture.gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
