/*
 * Lists the player's Facebook friends together with any gifts they sent. Show hides the old rows,
 * shows the loading indicator and asks GiftsManager for gifts. The rows are filled when the
 * FRIENDS_GIFTS_RECIEVED event delivers the list to RenderItems. Rows are reused across openings:
 * a new row is made only when the content has no child yet at the index being filled.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using com.galbetor.trix.protocol;

public class SendGiftsPopup : BasePopup
{
	public SendGiftItem ListItemPrefab;

	public ScrollRect ScrollView;

	public GameObject LoadingIndicator;

	protected override GlobalEvent GetShowEvent()
	{
		return GlobalEvent.OPEN_FRIENDS_GIFTS_POPUP;
	}

	protected override void ExtraAwake()
	{
		GlobalEventManager.AddListener<List<GiftMsg>>(GlobalEvent.FRIENDS_GIFTS_RECIEVED, RenderItems);
	}

	protected override void ExtraDestroy()
	{
		GlobalEventManager.RemoveListener<List<GiftMsg>>(GlobalEvent.FRIENDS_GIFTS_RECIEVED, RenderItems);
	}

	protected override void Show()
	{
		this.LoadingIndicator.SetActive(true);
		ScrollView.verticalNormalizedPosition = 1;
		// A null list only hides every row and returns early, so the loading indicator stays on
		// until the gifts arrive.
		RenderItems(null);
		GiftsManager.RequestUserGifts(true);
		base.Show();
	}

	private void RenderItems(List<GiftMsg> giftsMessages)
	{
		for (int i = 0; i < ScrollView.content.transform.childCount; ++i)
		{
			ScrollView.content.transform.GetChild(i).gameObject.SetActive(false);
		}


		if (giftsMessages == null)
		{
			return;
		}

		this.LoadingIndicator.SetActive(false);
		// This is a copy, so removing friends who sent gifts leaves FacebookManager's own list
		// untouched.
		List<FBFriend> friends = new List<FBFriend>(FacebookManager.Instance.FbFriends);
		int count = 0;
		for (; count < giftsMessages.Count; ++count)
		{
			GiftMsg giftMessage = giftsMessages[count];

			if (ScrollView.content.transform.childCount <= count)
			{
				SendGiftItem listItem = GameObject.Instantiate(ListItemPrefab);
				listItem.transform.SetParent(ScrollView.content.transform, false);
			}
			// A gift from someone outside FbFriends has no one to show, so its row stays hidden. A
			// friend's second gift gets a row of its own.
			FBFriend friend = FacebookManager.Instance.FbFriends.FirstOrDefault((FBFriend item) => item.Id == giftMessage.FromFBId);
			if (friend == null)
			{
				continue;
			}

			ScrollView.content.transform.GetChild(count).GetComponent<SendGiftItem>().UpdateUI(friend, giftMessage);
			ScrollView.content.transform.GetChild(count).gameObject.SetActive(true);
			// Friends who sent a gift are listed first and removed here, so the friends listed
			// after them get one row each.
			friends.Remove(friend);
		}

		// The remaining friends take the rows after the gift rows. Example: with 2 gifts and 5
		// friends, where one friend sent both gifts, rows 0 and 1 hold the gifts and rows 2 to 5
		// hold the other four friends.
		foreach (var item in friends)
		{
			if (ScrollView.content.transform.childCount <= count)
			{
				SendGiftItem listItem = GameObject.Instantiate(ListItemPrefab);
				listItem.transform.SetParent(ScrollView.content.transform, false);
			}
			ScrollView.content.transform.GetChild(count).GetComponent<SendGiftItem>().UpdateUI(item, null);
			ScrollView.content.transform.GetChild(count).gameObject.SetActive(true);
			count++;
		}
	}
}
