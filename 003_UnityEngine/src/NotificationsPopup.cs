/*
 * Shows the player's pending gifts. Show clears the list and detail panels, shows the loading
 * indicator and then requests the gifts. The GAME_GIFTS_RECIEVED handler shows a scrolling list
 * for several gifts or the matching detail panel for one. The detail panels call Collect, which
 * closes this popup once the gift count reaches zero.
 */
using System.Collections.Generic;
using CasinoProtocol;
using UnityEngine;
using UnityEngine.UI;

public class NotificationsPopup : BasePopup {
	public LevelUpNotification LevelUpNotificationPanel;
	public WinCompetitionNotification WinCompetitionNotificationPanel;
	public DailyBonusNotification DailyBonusNotificationPanel;
	public NewLevelNotificationItem NewLevelNotificationPrefab;
	public DailyBonusNotificationItem DailyBonusNotificationPrefab;
	public WinCompetitionNotificationItem WinCompetitionNotificationPrefab;
	public ScrollRect ScrollView;
	public GameObject LoadingIndicator;

	private int giftId;

	protected override GlobalEvent GetShowEvent() {
		return GlobalEvent.OPEN_NOTIFICATION_POPUP;
	}

	protected override void Show() {
		ScrollView.verticalNormalizedPosition = 1;
		LoadingIndicator.SetActive(true);
		// Passing null here only clears: it hides every row and all three detail panels, so
		// nothing from the last opening shows while loading.
		UpdateUI(null);
		base.Show();

		ExperienceManager.ListPlayerGifts();
	}

	protected override void ExtraAwake() {
		GlobalEventManager.AddListener<List<GameGiftItem>>(GlobalEvent.GAME_GIFTS_RECIEVED, UpdateNotificationPopup);
	}

	protected override void ExtraDestroy() {
		GlobalEventManager.RemoveListener<List<GameGiftItem>>(GlobalEvent.GAME_GIFTS_RECIEVED, UpdateNotificationPopup);
	}

	private void UpdateNotificationPopup(List<GameGiftItem> itemsRecieved) {
		LoadingIndicator.SetActive(false);

		// Only a count above one shows the list. An empty list (the cached count was stale) has
		// no type, so the popup closes as for an unknown one.
		if (itemsRecieved.Count > 1) {
			UpdateUI(itemsRecieved);
			ScrollView.gameObject.SetActive(true);
		} else {
			ScrollView.gameObject.SetActive(false);
			// A single gift goes to its type's detail panel, with daily, video and mobile-login
			// rewards sharing the daily bonus panel.
			string gameGiftType = itemsRecieved.Count > 0 ? itemsRecieved[0].GiftType : null;
			switch (gameGiftType) {
				case "LEVEL_UP":
					LevelUpNotificationPanel.UpdateUI(itemsRecieved[0]);
					break;

				case "COMPETITION":
					WinCompetitionNotificationPanel.UpdateUI(itemsRecieved[0]);
					break;

				case "DAILY_BOUNUS":
				case "REWARD_VIDEO":
				case "REWARD_MOBILE_LOGIN":
					DailyBonusNotificationPanel.UpdateUI(itemsRecieved[0]);
					break;

				default:
					Hide();
					break;
			}
		}
	}

	/// <summary>
	/// Earlier rows are only deactivated, never reused. Each gift of a known type gets a newly
	/// instantiated row from its type's prefab, and gifts of other types get none.
	/// </summary>
	private void UpdateUI(List<GameGiftItem> itemsRecieved) {
		string gameGiftType = null;

		for (int i = 0; i < ScrollView.content.transform.childCount; ++i) {
			ScrollView.content.transform.GetChild(i).gameObject.SetActive(false);
		}

		if (itemsRecieved == null) {
			LevelUpNotificationPanel.Hide();
			WinCompetitionNotificationPanel.Hide();
			DailyBonusNotificationPanel.Hide();
			return;
		}

		// The loop goes in list order, so rows appear in the order the gifts arrived.
		for (int i = 0; i < itemsRecieved.Count; ++i) {
			gameGiftType = itemsRecieved[i].GiftType;
			switch (gameGiftType) {
				case "LEVEL_UP":
					var levelUpItem = Instantiate<NewLevelNotificationItem>(NewLevelNotificationPrefab);
					levelUpItem.transform.SetParent(ScrollView.content.transform, false);
					levelUpItem.UpdateUI(itemsRecieved[i]);
					break;

				case "COMPETITION":
					var winCompetitionItem = Instantiate<WinCompetitionNotificationItem>(WinCompetitionNotificationPrefab);
					winCompetitionItem.transform.SetParent(ScrollView.content.transform, false);
					winCompetitionItem.UpdateUI(itemsRecieved[i]);
					break;

				case "DAILY_BOUNUS":
				case "REWARD_VIDEO":
				case "REWARD_MOBILE_LOGIN":
					var dailyItem = Instantiate<DailyBonusNotificationItem>(DailyBonusNotificationPrefab);
					dailyItem.transform.SetParent(ScrollView.content.transform, false);
					dailyItem.UpdateUI(itemsRecieved[i]);
					break;
			}

		}
	}

	public void Collect(int giftId) {
		ExperienceManager.CollectUserGameGift(giftId, HandleCollect);
	}

	/// <summary>
	/// After a collection the popup stays open while ExperienceManager still counts gifts, and it
	/// closes at zero.
	/// </summary>
	private void HandleCollect() {
		if (ExperienceManager.GameGiftsCount == 0) {
			Hide();
		}
	}
}
