/*
 * One row of the invite list, showing a friend's first name and, once loaded, a picture cropped to
 * fill the image square.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class InviteFriendItem : MonoBehaviour {
	public Text PlayerName;
	public RawImage PlayerImage;
	public ClickToggle Selector;
	public FBFriend Friend;

	public void UpdateUI(FBFriend item) {
		Friend = item;

		PlayerName.text = item.FirstName;

		PlayerImage.gameObject.SetActive(false);
		if (!string.IsNullOrEmpty(item.ImagePath)) {
			ImageLoader.LoadImage(item.ImagePath, SetTexture);
		}
	}

	private void SetTexture(Texture2D texture) {
		PlayerImage.texture = texture;

		// keep the image square
		float currX = PlayerImage.rectTransform.rect.width / PlayerImage.texture.width;
		float currY = PlayerImage.rectTransform.rect.height / PlayerImage.texture.height;
		// For a 100x100 image and a 200x100 texture, currX 0.5 and currY 1 give uvRect (0.25, 0,
		// 0.5, 1), the centre half of the width.
		if (currX < currY) {
			currX = (currX / currY);
			currY = 1;
		} else {
			currY = (currY / currX);
			currX = 1;
		}

		PlayerImage.uvRect = new Rect((1 - currX) / 2, (1 - currY) / 2, currX, currY);
		PlayerImage.gameObject.SetActive(true);
	}
}
