/*
 * Fills one notification row for a received gift and gives its id back to the owning
 * NotificationsPopup when collected. UpdateUI picks an Arabic message by gift type, using a
 * day-of-streak wording for daily bonuses past the first day. It then stores the item id and shows
 * the row. Collect plays the click sound, passes that id to NotificationsPopup.Collect and hides
 * the row.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class DailyBonusNotificationItem : MonoBehaviour
{
    int giftId;
    public NotificationsPopup NotificationsPopup;
    public Text Title;
    
    static Dictionary<string, int> NotificationsTitles;

    public void UpdateUI(GameGiftItem itemsRecieved)
    {
        // A gift type not listed here leaves Title with its previous text, yet the row still takes
        // the new id and is shown.
        switch (itemsRecieved.GiftType)
        {
            case "DAILY_BOUNUS":
                if (itemsRecieved.ObjectInfoId == 1)
                {
                    Title.text = "لقد حصلت على " + NumberUtils.FormatNumber(itemsRecieved.BonusChips) + " ذرهم كمكافئة\nيومية";
                }
                else
                {
                    // GetDayName has names only for 1 to 5; a value of 6, for example, yields
                    // null, which the concatenation renders as nothing.
                    string dayIndexIndicator = GetDayName(itemsRecieved.ObjectInfoId);
                    Title.text = "لقد حصلت على " + NumberUtils.FormatNumber(itemsRecieved.BonusChips) + " ذرهم لأنك عدت\nالى المملكة في اليوم " + dayIndexIndicator + " على التوالي";
                }
                
                break;
            case "REWARD_VIDEO":
                Title.text = "لقد حصلت على " + NumberUtils.FormatNumberWithCommas(itemsRecieved.BonusChips) + " ذرهم لأنك\nشاهدت اعلان";;
                break;
            case "REWARD_MOBILE_LOGIN":
                Title.text = "لقد حصلت على " + NumberUtils.FormatNumberWithCommas(itemsRecieved.BonusChips) + " ذرهم لأنك\nلعبت على جهازك المحمول";;
                break;
        }
        giftId = itemsRecieved.ItemId;

        gameObject.SetActive(true);
    }

    private string GetDayName(int day)
    {
        string dayIndexIndicator = null;

        switch (day)
        {
            case 1:
                dayIndexIndicator = "الأول";
                break;
            case 2:
                dayIndexIndicator = "الثاني";
                break;
            case 3:
                dayIndexIndicator = "الثالث";
                break;
            case 4:
                dayIndexIndicator = "الرابع";
                break;
            case 5:
                dayIndexIndicator = "الخامس";
                break;
            default:
                break;
        }

        return dayIndexIndicator;
    }

    public void Collect()
    {
        GlobalEventManager.Broadcast(GlobalEvent.PLAY_CLICK_SOUND);
        NotificationsPopup.Collect(giftId);
        gameObject.SetActive(false);
    }
}
