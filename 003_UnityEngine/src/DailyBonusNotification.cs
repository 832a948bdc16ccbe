/*
 * Fills the single-gift popup for daily, video and mobile-login rewards, choosing the title by
 * gift type, and keeps the gift id so Collect can hand it to NotificationsPopup and close.
 */
using UnityEngine;
using UnityEngine.UI;
using CasinoProtocol;

public class DailyBonusNotification : BaseNotificationPopup {
	public NotificationsPopup NotificationsPopup;
	
	public Text Title;

	private int giftId;
	
	public void UpdateUI(GameGiftItem itemsRecieved) {
		switch (itemsRecieved.GiftType) {
			case "DAILY_BOUNUS":
				// ObjectInfoId 1 gets the plain daily wording; any other value names the day in
				// the streak through GetDayName.
				if (itemsRecieved.ObjectInfoId == 1) {
					Title.text = "لقد حصلت على " + NumberUtils.FormatNumber(itemsRecieved.BonusChips) + " ذرهم كمكافئة\nيومية";
				} else {
					string dayName = GetDayName(itemsRecieved.ObjectInfoId);
					Title.text = "لقد حصلت على " + NumberUtils.FormatNumber(itemsRecieved.BonusChips) + " ذرهم لأنك عدت\nالى المملكة في اليوم " + dayName + " على التوالي";
				}
				break;

			case "REWARD_VIDEO":
				Title.text = "لقد حصلت على " + NumberUtils.FormatNumberWithCommas(itemsRecieved.BonusChips) + " ذرهم لأنك\nشاهدت اعلان";
				break;

			case "REWARD_MOBILE_LOGIN":
				Title.text = "لقد حصلت على " + NumberUtils.FormatNumberWithCommas(itemsRecieved.BonusChips) + " ذرهم لأنك\nلعبت على جهازك المحمول";
				break;
		}

		giftId = itemsRecieved.ItemId;
		Show();
	}

	/// <summary>
	/// Maps days 1 to 5 to ordinal words; any other day returns null, which the concatenation in
	/// UpdateUI renders as nothing.
	/// </summary>
	private string GetDayName(int day) {
		string dayName = null;
		switch (day) {
		case 1:
			dayName = "الأول";
			break;
		case 2:
			dayName = "الثاني";
			break;
		case 3:
			dayName = "الثالث";
			break;
		case 4:
			dayName = "الرابع";
			break;
		case 5:
			dayName = "الخامس";
			break;
		}
		return dayName;
	}

	public void Collect() {
		NotificationsPopup.Collect(giftId);
		Hide();
	}
}
