/*
 * Lets the player send diamonds to one Facebook friend. Start builds one selectable row per
 * friend, puts all rows in one ToggleGroup, and keys them by friend id. Show resets the list
 * position, the amount and the selection. Send checks the typed amount and the player's balance,
 * then asks for confirmation. Only the confirm path calls PurchaseManager.ExchangeGemsToUser, and
 * both answers are logged with the friend id and amount.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SendDiamondsPopup : BasePopup
{

	public InviteFriendItem ListItemPrefab;

	public ScrollRect ScrollView;

    public InputField DiamondsAmount;

    public ConfirmationPopup ConfirmPopup;

	private int amountToSend;

	private ToggleGroup toggleGroup;
	private Dictionary<string, InviteFriendItem> friendsItems;

	protected override GlobalEvent GetShowEvent()
	{
		return GlobalEvent.OPEN_SEND_DIAMONDS_GIFT_POPUP;
	}

	void Start()
	{
		// Sharing one group means at most one friend can be selected at a time.
		toggleGroup = gameObject.AddComponent<ToggleGroup>();

		friendsItems = new Dictionary<string, InviteFriendItem>();

		List<FBFriend> friends = FacebookManager.Instance.FbFriends;
		foreach (FBFriend friend in friends)
		{
			InviteFriendItem listItem = GameObject.Instantiate(ListItemPrefab);
			listItem.transform.SetParent(ScrollView.content.transform, false);
			listItem.UpdateUI(friend);
			listItem.Selector.group = toggleGroup;

			friendsItems.Add(friend.Id,listItem);
		}
	}

	protected override void Show()
	{		
		ScrollView.verticalNormalizedPosition = 1;
        KPIManager.LogEvent(KPIManager.GEM_EXCHANGED_DIALOG_OPENED);
        DiamondsAmount.text = string.Empty;
        base.Show();
		UnSelectAll();
	}

	private void UnSelectAll()
	{
		// The group is created in Start, which may not have run yet when the popup is first shown.
		if (toggleGroup != null)
		{
			toggleGroup.SetAllTogglesOff();
		}
	}

	public void Send()
	{
		try
		{
			// Text that is not a number, or is out of int range, is a wrong number.
			amountToSend = int.Parse(DiamondsAmount.text);
		}
		catch(System.Exception e) when (e is System.FormatException || e is System.OverflowException)
		{
			GlobalEventManager.Broadcast(GlobalEvent.SHOW_MESSAGE, "قمت بإدخال عدد خاطئ");
			Debug.LogError(e.Message);
			return;
		}

		// The checks run in order and only the first failing one shows its message: first a zero
		// or negative amount, then a balance smaller than the amount, then no friend selected.
		if (amountToSend <= 0)
		{
			GlobalEventManager.Broadcast(GlobalEvent.SHOW_MESSAGE, "ادخل عدد صحيح");
		}
		else if(PlayerManager.Instance.Player.Diamonds < amountToSend)
		{		
			GlobalEventManager.Broadcast(GlobalEvent.SHOW_MESSAGE,"ليس لديك ما يكفي من الجواهر");
		}
		else if (toggleGroup.AnyTogglesOn())
		{
			// Only the first selected row is used; the break stops the loop once its confirmation
			// is shown.
			foreach (KeyValuePair<string, InviteFriendItem> entry in friendsItems)
			{
				if (entry.Value.Selector.isOn)
				{
					string  name = entry.Value.Friend.Name;
					string friendId = entry.Key;

					ConfirmPopup.Show("هل أنت متأكد \n أنك تريد ارسال " + amountToSend + " جواهر الى",
						name,
						() => {
                            var values = new Dictionary<string, object>();
                            values.Add("confirmed", "yes");
                            values.Add("userId", friendId);
                            values.Add("amount", amountToSend);
                            KPIManager.LogEvent(KPIManager.GEM_EXCHANGED,values);
                            PurchaseManager.ExchangeGemsToUser(friendId, amountToSend);
                            // Hide runs only after a confirmed send. Cancelling leaves the popup
                            // open, so the amount or the friend can be changed.
                            Hide();
						},
						() =>
                        {
                            var values = new Dictionary<string, object>();
                            values.Add("confirmed", "no");
                            values.Add("userId", friendId);
                            values.Add("amount", amountToSend);
                            KPIManager.LogEvent(KPIManager.GEM_EXCHANGED, values);                            
                        });
					break;
				}
			}		
		}
		else
		{		
			GlobalEventManager.Broadcast(GlobalEvent.SHOW_MESSAGE, "الرجاء اختيار صديق");
		}
	}
}
