/*
 * One friend row in the gifts list. It shows the friend's name and a picture loaded from Facebook,
 * lets the player send a gift when GiftsManager allows it, and lets the player collect a gift when
 * one was passed in.
 */
using UnityEngine;
using UnityEngine.UI;

using com.galbetor.trix.protocol;

public class SendGiftItem : MonoBehaviour {


	public Text PlayerName;
	public RawImage PlayerImage;
	public Button SendButton;
	public Button RecieveButton;


	private FBFriend friend;
	private GiftMsg gift;

	public void UpdateUI(FBFriend friend, GiftMsg gift)
	{
		this.friend = friend;
		this.gift = gift;
		PlayerName.text = friend.Name;
		SendButton.interactable = GiftsManager.CanSendGiftTo(friend.Id);
		RecieveButton.interactable = (gift) != null;

		PlayerImage.gameObject.SetActive(false);
		FacebookManager.Instance.LoadPicture(friend.Id, SetTexture);
	}

	private void SetTexture(Texture2D texture)
	{
		PlayerImage.texture = texture;		
		
		// Crops the centre of the picture to fill the frame without stretching it. A 100x100 frame
		// with a 200x100 texture gives ratios 0.5 and 1, so the uvRect starts at x 0.25 and shows
		// the middle half of the width.
		float wRatio = PlayerImage.rectTransform.rect.width / PlayerImage.texture.width ;
		float hRatio = PlayerImage.rectTransform.rect.height / PlayerImage.texture.height ;
		if( wRatio < hRatio){
			wRatio /= hRatio;
			hRatio = 1;
		}else{
			hRatio /= wRatio;
			wRatio = 1;
		}
		
		PlayerImage.uvRect = new Rect(
			( 1 - wRatio ) / 2,
			( 1 - hRatio ) / 2,
			wRatio,
			hRatio
			);

		PlayerImage.gameObject.SetActive(true);
	}

	public void SendGift()
	{
		GlobalEventManager.Broadcast(GlobalEvent.PLAY_CLICK_SOUND);
		// Disabled at once so a second tap can't send again while the request runs; HandleSendGift
		// enables it again only on failure.
		SendButton.interactable = false;
		FacebookManager.Instance.SendGiftTo(friend.Id, HandleSendGift);
	}

	private void HandleSendGift(bool success)
	{
		if (!success)
		{
			SendButton.interactable = true;
		}
	}

	public void CollectGift()
	{
		GlobalEventManager.Broadcast(GlobalEvent.PLAY_CLICK_SOUND);
		RecieveButton.interactable = false;
		if (gift != null)
		{
			GiftsManager.CollectGift(gift);
			FacebookManager.Instance.DeleteObject(gift.ReqId);
		}
	}
}
