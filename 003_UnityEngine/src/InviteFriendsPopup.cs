/*
 * Lists invitable friends with a toggle each, plus a name search and a Select All toggle. Start
 * builds the rows once, all selected and keyed by friend id. Show resets the search and reselects
 * every visible row. Each row click and each search recomputes Select All over the visible rows
 * only, and SendInvites sends the ids of rows that are both visible and selected.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class InviteFriendsPopup : BasePopup {
	public InviteFriendItem ListItemPrefab;
	public ScrollRect ScrollView;
	public InputField SearchField;
	public ClickToggle SelectAll;
	public Image SearchIcon;

	private Dictionary<string, InviteFriendItem> friendsItems;

	protected override GlobalEvent GetShowEvent() {
		return GlobalEvent.OPEN_INVITE_FRIENDS_POPUP;
	}

	void Start() {
		friendsItems = new Dictionary<string, InviteFriendItem>();

		List<FBFriend> friends = FacebookManager.Instance.InvitableFriends;
		foreach (FBFriend friend in friends) {
			var itemView = Instantiate<InviteFriendItem>(ListItemPrefab);
			itemView.transform.SetParent(ScrollView.content.transform, false);
			itemView.UpdateUI(friend);

			itemView.Selector.isOn = true;
			itemView.Selector.onClick.AddListener(() => {
				GlobalEventManager.Broadcast(GlobalEvent.PLAY_CLICK_SOUND);
				OnToggleClicked(itemView.Selector.isOn);
			});

			// Dictionary.Add throws on a repeated key, so each friend id must be unique in the
			// invitable list.
			friendsItems.Add(friend.Id, itemView);
		}
	}
	/// <summary>
	/// Turning a row off always clears Select All; turning one on sets it only when no visible row
	/// is still off.
	/// </summary>
	private void OnToggleClicked(bool selected) {
		if (selected) {
			bool selectAll = true;
			foreach (var item in friendsItems) {
				if (item.Value.gameObject.activeSelf && !item.Value.Selector.isOn) {
					// not all items are selected - break the loop
					selectAll = false;
					break;
				}
			}
			SelectAll.isOn = selectAll;
			
		} else {
			SelectAll.isOn = false;
		}
	}

	protected override void Show() {
		// The search is cleared first, so the rows it hid are selected too.
		SearchField.text = string.Empty;
		SelectAll.isOn = true;
		// Before Start has run, friendsItems is null and the reselect is skipped.
		if (friendsItems != null) {
			ToggleSelectAll();
		}

		ScrollView.verticalNormalizedPosition = 1;

		base.Show();
	}

	public void ToggleSelectAll() {
		foreach (var item in friendsItems) {
			if (item.Value.gameObject.activeSelf) {
				item.Value.Selector.isOn = SelectAll.isOn;
			}
		}
	}

	public void Search() {
		// Matching is a trimmed, lower-cased substring test on the displayed first name, so typing
		// AN keeps a row whose name contains an.
		string searchData = SearchField.text.Trim().ToLower();
		if (searchData.Equals(string.Empty)) {
			// show the magnifing glass and all the items
			SearchIcon.gameObject.SetActive(true);

			foreach (var item in friendsItems) {
				item.Value.gameObject.SetActive(true);
			}

		} else {
			// hide the magnifing glass
			SearchIcon.gameObject.SetActive(false);

			// display only the items that contain the typed text
			foreach (var item in friendsItems) {
				string playerName = item.Value.PlayerName.text.Trim().ToLower();
				if (!playerName.Contains(searchData)) {
					item.Value.gameObject.SetActive(false);
				} else {
					item.Value.gameObject.SetActive(true);
				}
			}
		}

		// mark the Select All toggle accordingly
		bool selectAll = true;
		foreach (var item in friendsItems) {
			if (item.Value.gameObject.activeSelf && !item.Value.Selector.isOn) {
				// not all the items are selected
				selectAll = false;
				break;
			}
		}
		SelectAll.isOn = selectAll;
	}

	public void SendInvites() {
		List<string> ids = new List<string>();
		foreach (var item in friendsItems) {
			if (item.Value.gameObject.activeSelf && item.Value.Selector.isOn) {
				ids.Add(item.Value.Friend.Id);
			}
		}

		// With nothing selected among the visible rows, no invite is sent and the popup stays
		// open.
		if (ids.Count > 0) {
			Hide();
			FacebookManager.Instance.SendInvitationsTo(ids);
		}
	}
}
