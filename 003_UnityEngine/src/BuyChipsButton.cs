/*
 * Keeps a label showing the player's formatted chip count, refreshing it once in Start and on
 * every chip-count change event, and pressing the button broadcasts a request to open the chip
 * purchase popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyChipsButton : MonoBehaviour
{
    public Text ChipsValue;

    void Awake()
    {
        GlobalEventManager.AddListener(GlobalEvent.PLAYER_CHIPS_COUNT_CHANGED, UpdatePlayerChips);
    }

    void Start()
    {
        UpdatePlayerChips();
    }

    void OnDestroy()
    {
        GlobalEventManager.RemoveListener(GlobalEvent.PLAYER_CHIPS_COUNT_CHANGED, UpdatePlayerChips);
    }

    void UpdatePlayerChips()
    {
        ChipsValue.text = PlayerManager.Instance.Player.GetFormattedChipsCount();
    }

    public void OpenChipsPurchasePopup()
    {
        GlobalEventManager.Broadcast(GlobalEvent.OPEN_CHIPS_PURCHASE_POPUP);
    }
}
