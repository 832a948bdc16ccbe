/*
 * Shows a weekly-competition win notice. The gift's ObjectInfoId is used as the rank, which picks
 * an icon from RankImages and an ordinal word, and BonusChips fills the amount. Collect passes the
 * stored ItemId to NotificationsPopup and hides the notice.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WinCompetitionNotificationItem : MonoBehaviour
{
    public NotificationsPopup NotificationsPopup;
    public List<Sprite> RankImages;
    public Image RankIcon;
    public Text CompetitionMessage, GiftAmount;
    int giftId;
    
    public void UpdateUI(GameGiftItem itemsRecieved)
    {
        int rank = itemsRecieved.ObjectInfoId;
        string rankText = getRankText(rank);
        // RankImages is indexed by rank - 1, so rank 1 uses element 0. A rank below 1 or above the
        // list's count throws ArgumentOutOfRangeException.
        RankIcon.sprite = RankImages[rank - 1];
        this.CompetitionMessage.text = "لقد فزت بالمركز " + rankText + " في المسابقة\nالأسبوعية, جائزتك";
        this.GiftAmount.text = itemsRecieved.BonusChips.ToString();
        this.giftId = itemsRecieved.ItemId;
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Has words only for ranks 1 to 3. Any other rank returns null, which concatenates as empty
    /// text in the message.
    /// </summary>
    string getRankText(int rank) {
        string rankText = null;
        switch (rank) {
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

    public void Collect() {
        GlobalEventManager.Broadcast(GlobalEvent.PLAY_CLICK_SOUND);
        this.NotificationsPopup.Collect(giftId);
        gameObject.SetActive(false);
    }
}
