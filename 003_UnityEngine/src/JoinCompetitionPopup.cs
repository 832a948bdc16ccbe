/*
 * Shows the competition fee. On join, it closes, checks the player's chips against the fee, and
 * either shows a not-enough message or asks to join, logging the fee and a Fail or Success status
 * either way.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class JoinCompetitionPopup : BasePopup {
	public Text CompetitionFeeValue;

	protected override GlobalEvent GetShowEvent() {
		return GlobalEvent.OPEN_JOIN_COMPETITION_POPUP;
	}

	protected override void Show() {
		CompetitionFeeValue.text = "شارك " + CompetitionManager.CompetitionFee;
		base.Show();
	}

	public void JoinCompetition() {
		Hide();

		Dictionary<string, object> properties = new Dictionary<string, object>();
		properties.Add("fee", CompetitionManager.CompetitionFee);
		// Chips equal to the fee are enough to join.
		if (PlayerManager.Instance.Player.ChipCount < CompetitionManager.CompetitionFee) {
			GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "لا يوجد لديك الكفاية من الذراهم");
			properties.Add("status", "Fail");

		} else {
			CompetitionManager.UserWantToJoinCompetition();
			properties.Add("status", "Success");
		}
		
		KPIManager.LogEvent(KPIManager.JOIN_COMP_ACTION, properties);
	}
}
