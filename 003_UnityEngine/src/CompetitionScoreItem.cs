using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the competition list, showing name, score and a picture.
/// </summary>
public class CompetitionScoreItem : MonoBehaviour {
	public Text PlayerName;
	public Text PlayerScore;
	public RawImage PlayerImage;

	private string fbId;

	public void UpdateUI(PlayerItem item) {
		fbId = item.FbId;
		PlayerName.text = item.Name;
		PlayerScore.text = item.Score.ToString();

		// The picture stays hidden until its texture arrives, and a late texture for an earlier
		// player is dropped, so a recycled row does not show the previous player's face.
		PlayerImage.gameObject.SetActive(false);
		FacebookManager.Instance.LoadPicture(item.FbId, (texture) => { if (fbId == item.FbId) SetTexture(texture); });
	}

	private void SetTexture(Texture2D texture) {
		PlayerImage.texture = texture;

		// keep the image square
		float currX = PlayerImage.rectTransform.rect.width / PlayerImage.texture.width;
		float currY = PlayerImage.rectTransform.rect.height / PlayerImage.texture.height;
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
