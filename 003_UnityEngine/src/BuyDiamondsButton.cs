/*
 * Works like the chip button but for diamonds: the label follows the player's formatted diamond
 * count through the change event and one refresh in Start. Pressing the button opens the purchase
 * popup and logs that opening as a KPI event.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BuyDiamondsButton : MonoBehaviour
{
    public Text DiamondsValue;

    void Awake()
    {
        GlobalEventManager.AddListener(GlobalEvent.PLAYER_DIAMONDS_COUNT_CHANGED, UpdatePlayerDiamonds);
    }

    void Start()
    {
        UpdatePlayerDiamonds();
    }

    void OnDestroy()
    {
        GlobalEventManager.RemoveListener(GlobalEvent.PLAYER_DIAMONDS_COUNT_CHANGED, UpdatePlayerDiamonds);
    }

    void UpdatePlayerDiamonds()
    {
        DiamondsValue.text = PlayerManager.Instance.Player.GetFormattedDiamondsCount();
    }

    public void OpenDiamondsPurchasePopup()
    {
        GlobalEventManager.Broadcast(GlobalEvent.OPEN_DIAMONDS_PURCHASE_POPUP);

        // The source key marks this popup opening as coming from the purchase button.
        Dictionary<string, object> kpiPostData = new Dictionary<string, object>();
        kpiPostData.Add("source", "Purchase button");
        KPIManager.LogEvent(KPIManager.DP_OPEN_POPUP, kpiPostData);
    }
}
