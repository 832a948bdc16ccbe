/*
 * Fills the single level-up gift popup and keeps the gift id so Collect can hand it to
 * NotificationsPopup and close.
 */
using UnityEngine;
using UnityEngine.UI;
using CasinoProtocol;

public class LevelUpNotification : BaseNotificationPopup {
	public NotificationsPopup NotificationsPopup;

	public GameObject RewardWithDiamonds;
	public GameObject RewardWithoutDiamonds;
	public Text LevelUpMessage;
	public Text LevelText;
	public Text LevelNumber;
	public Text GiftChipsAmount;
	public Text GiftChips;
	public Text GiftDiamondAmount;

	public Image DiamondIcon;

	private int giftId;
	
	public void UpdateUI(GameGiftItem itemsRecieved) {
		string gameName;
		string stepName = StepsUtils.GetStepName(itemsRecieved.ObjectInfoId);

		// Zero diamonds selects the chips-only layout, which uses GiftChips. Any diamonds switch
		// to the combined layout, which uses GiftChipsAmount and shows the diamond count and icon.
		if (itemsRecieved.BonusDiamonds == 0) {
			GiftChips.text = itemsRecieved.BonusChips.ToString();
			DiamondIcon.gameObject.SetActive(false);
			GiftDiamondAmount.gameObject.SetActive(false);
			RewardWithDiamonds.SetActive(false);
			RewardWithoutDiamonds.SetActive(true);

		} else {
			GiftChipsAmount.text = itemsRecieved.BonusChips.ToString();
			GiftDiamondAmount.text = itemsRecieved.BonusDiamonds.ToString();
			DiamondIcon.gameObject.SetActive(true);
			GiftDiamondAmount.gameObject.SetActive(true);
			RewardWithDiamonds.SetActive(true);
			RewardWithoutDiamonds.SetActive(false);
		}

		// GameId 1 selects the first game name; every other id, including unknown ones, gets the
		// second.
		if (itemsRecieved.GameId == 1) {
			gameName = "التركس";
		} else {
			gameName = "البلوت";
		}

		LevelUpMessage.text = "لقد بلغت الى رتبة جديدة في " + gameName;
		LevelText.text = stepName;
		// ObjectInfoId is the level: it names the step and is also shown as the number.
		LevelNumber.text = itemsRecieved.ObjectInfoId.ToString();

		giftId = itemsRecieved.ItemId;
		Show();
	}

	public void Collect() {
		NotificationsPopup.Collect(giftId);
		Hide();
	}
}
