/*
 * Fills one level-up notification from a GameGiftItem. On Collect it plays a click sound, passes
 * the stored gift id to NotificationsPopup and hides itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewLevelNotificationItem : MonoBehaviour
{
    public NotificationsPopup NotificationsPopup;
    public Text LevelText;
    public Text LevelNumber;
    public Text LevelUpMessage;
    public Text GiftChipsAmount;
    public Text GiftDiamondAmount;
    public Image DiamondIcon;
    private int giftId;

    public void UpdateUI(GameGiftItem itemsRecieved)
    {
        // ObjectInfoId serves as the reached level for both the step name and the shown number.
        string name = StepsUtils.GetStepName(itemsRecieved.ObjectInfoId);
        string gameName;
        // GameId 1 picks the first game name; any other id picks the second.
        if (itemsRecieved.GameId == 1)
        {
            gameName = "التركس";
        }
        else
        {
            gameName = "البلوت";
        }

        LevelUpMessage.text = "لقد بلغت الى رتبة " + name + " في " + gameName;
        LevelText.text = name;
        LevelNumber.text = itemsRecieved.ObjectInfoId.ToString();
        GiftChipsAmount.text = itemsRecieved.BonusChips.ToString();
        GiftDiamondAmount.text = itemsRecieved.BonusDiamonds.ToString();
        // Stored for Collect, which reports it to the popup.
        giftId = itemsRecieved.ItemId;

        // Hide diamonds if no bonus diamonds are available
        if (itemsRecieved.BonusDiamonds == 0)
        {
            DiamondIcon.gameObject.SetActive(false);
            GiftDiamondAmount.gameObject.SetActive(false);
        }

        gameObject.SetActive( true );
    }

    public void Collect()
    {
        GlobalEventManager.Broadcast(GlobalEvent.PLAY_CLICK_SOUND);
        NotificationsPopup.Collect(giftId);
        gameObject.SetActive(false);
    }
}
