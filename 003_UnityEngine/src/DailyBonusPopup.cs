/*
 * Builds the five-day bonus strip once in Start from the login streak and bonus data, and plays a
 * sound each time the popup is shown.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CasinoProtocol;

public class DailyBonusPopup : BasePopup {
	public Text NextDayBonus;
	public List<DailyBonusDay> DaysView;

	void Start() {
		int streakCount = PlayerManager.Instance.Player.ConsecutiveLoginDays;
		if (streakCount > 5) {
			streakCount = 5;
		}

		DailyBonus bonus = PlayerManager.Instance.Player.Bonus;
		if (bonus == null) {
			return;
		}
		
		// With a streak of 3, days 1 and 2 show as collected, day 3 is current and days 4 and 5
		// are disabled. A streak of 0 disables every day.
		for (int day = 1; day < 6; day++) {
			DailyBonusDay view = DaysView[day - 1];
			view.UpdateUI(bonus.GiftId, GetBonusAmount(day, bonus.MaxValue), day > streakCount, day == streakCount, CollectBonusGift);
		}

		string nextDayBonus = NumberUtils.FormatNumber(GetBonusAmount(streakCount + 1, bonus.MaxValue));
		NextDayBonus.text = "عد غدا لتحصل على " + nextDayBonus + " من الذراهم";
	}

	protected override GlobalEvent GetShowEvent() {
		return GlobalEvent.OPEN_DAILY_BONUS_POPUP;
	}

	protected override void Show() {
		base.Show();

		GlobalEventManager.Broadcast(GlobalEvent.PLAY_DAILY_BONUS_SOUND);
	}

	/// <summary>
	/// Scales maxValue by the day's ratio and truncates. With 1000 the days give 330, 550, 1000,
	/// 2000 and 3000, and day 6 (tomorrow after a capped streak of 5) also gives 3000.
	/// </summary>
	private int GetBonusAmount(int day, int maxValue) {
		float ratio;
		switch (day) {
			case 1:
				ratio = 0.33f;
				break;
			case 2:
				ratio = 0.55f;
				break;
			case 3:
				ratio = 1;
				break;
			case 4:
				ratio = 2;
				break;
			default:
				ratio = 3;
				break;
		}

		return (int) (ratio * maxValue);
	}

	private void CollectBonusGift(int giftId) {
		// collecting it without listening to the received popup
		ExperienceManager.CollectUserGameGift(giftId, null);

		Hide();
	}
}
