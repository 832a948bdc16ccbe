/*
 * Shows a win in the weekly competition and lets the player collect the prize. UpdateUI fills the
 * rank, message and chips from a GameGiftItem and shows the popup, and Collect passes that item's
 * id to NotificationsPopup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


using com.galbetor.trix.protocol;

public class WinCompetitionNotification : BaseNotificationPopup
{
	public NotificationsPopup NotificationsPopup;
	public List<Sprite> RankTextList;

	public Text CompetitionMessage;

	public Image RankIcon;

	public Text Rank;

	public Text GiftAmount;

	private int giftId;

	public void UpdateUI(GameGiftItem itemsRecieved)
	{
		int rank = itemsRecieved.ObjectInfoId;
		string rankText = getRankText(rank);
		// Rank 1 uses the first sprite. Ranks other than 1 to 3 have no rank text, and
		// concatenating a null string adds nothing to the message.
		RankIcon.sprite = RankTextList[rank - 1];
		CompetitionMessage.text = "فزت بالمركز " + rankText + " في المسابقة الأسبوعية";
		Rank.text = rank.ToString();
		GiftAmount.text = itemsRecieved.BonusChips.ToString();
		giftId = itemsRecieved.ItemId;
		this.Show();
	}

	private string getRankText(int rank)
	{
		string rankText = null;
		switch (rank)
		{
			case 1:
				rankText = "الأول";
				break;
			case 2:
				rankText = "الثاني";
				break;
			case 3:
				rankText = "الثالث";
				break;
			default:
				break;
		}
		return rankText;
	}

	public void Collect()
	{
		NotificationsPopup.Collect(giftId);
		Hide();
	}
}
