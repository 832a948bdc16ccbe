/*
 * One store entry. It shows the item's sprite, loaded from Resources using a type folder and the
 * item id, and a button whose label and state depend on whether the player owns and has installed
 * the item. Pressing the button installs an owned item or, when the player has enough chips, buys
 * it. Both go through StoreManager with callbacks that hide the parent StorePopup's loading state,
 * refresh the button and log a KPI event. UpdateUI must run first, because it sets both item and
 * storePopup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StoreItemView : MonoBehaviour {
    public Image StoreItemImage;
    public Text StoreItemPrice;
    public Image CoinsImage;
    public Button PurchaseButton;

    StorePopup storePopup;
    StoreItem item;
    /// <summary>
    /// Cached by UpdateButtons. PurchaseItem acts on the ownership state last shown, and
    /// IsInstalledItem reports itemInstalled.
    /// </summary>
    bool itemPurchased;
    bool itemInstalled;

    public void UpdateUI(StoreItem storeItem, StorePopup parent) {
        storePopup = parent;
        item = storeItem;
        // For an unknown type GetPath returns null, and C# concatenates null as empty, so the path
        // becomes just the ItemId.
        StoreItemImage.sprite = Resources.Load<Sprite>(GetPath(storeItem.Type) + storeItem.ItemId);
        UpdateButtons();
    }

    public void UpdateButtons() {
        itemPurchased = PlayerManager.Instance.Player.IsItemPurchased(item.ItemId);
        itemInstalled = PlayerManager.Instance.Player.IsItemIsInstalled(item.ItemId);
        // Three states: owned and installed shows a disabled in-use label; owned but not installed
        // enables the use label; not owned shows the price with the coin icon.
        if (itemPurchased) {
            if (itemInstalled) {
                StoreItemPrice.text = "مستخـدم";
                PurchaseButton.interactable = false;
            } else {
                StoreItemPrice.text = "استخـدم";
                PurchaseButton.interactable = true;
            }
            CoinsImage.gameObject.SetActive(false);
        } else {
            StoreItemPrice.text = "اشتر بـ " + NumberUtils.FormatNumber(item.Price);
            PurchaseButton.interactable = true;
            CoinsImage.gameObject.SetActive(true);
        }
    }

    public void PurchaseItem() {
        GlobalEventManager.Broadcast(GlobalEvent.PLAY_CLICK_SOUND);
        if (itemPurchased) {
            storePopup.ShowLoading();
            StoreManager.InstallPurchasedStoreItem(item.ItemId, InstallItemSuccessful, InstallItemFailed);
        } else {
            // Chips are checked before any request is sent, so no loading state is shown when the
            // player cannot afford the item.
            if (PlayerManager.Instance.Player.ChipCount < item.Price) {
                GlobalEventManager.Broadcast(GlobalEvent.SHOW_MESSAGE, "لا يوجد لديك الكفاية من الذراهم");
            } else {
                storePopup.ShowLoading();
                StoreManager.PurchaseStoreItem(item.ItemId, PurchaseItemSuccessful, PurchaseItemFailed);
            }
        }
    }

    void InstallItemSuccessful() {
        storePopup.HideLoading();
        UpdateButtons();
        storePopup.UpdateInstalledItem(this, item);
        Dictionary<string, object> eventData = new Dictionary<string, object>();
        eventData.Add("itemId", item.ItemId);
        eventData.Add("type", item.Type);
        KPIManager.LogEvent(KPIManager.STORE_ITEM_USED, eventData);
    }

    /// <summary>
    /// A failed install only hides the loading state; no message is shown and the button is left
    /// unchanged.
    /// </summary>
    void InstallItemFailed() {
        storePopup.HideLoading();
    }

    /// <summary>
    /// UpdateButtons re-reads the player's state, and the popup is notified through
    /// UpdateInstalledItem as after an install. The chip count logged is the one read at this
    /// point.
    /// </summary>
    void PurchaseItemSuccessful() {
        storePopup.HideLoading();
        UpdateButtons();
        storePopup.UpdateInstalledItem(this, item);
        Dictionary<string, object> eventData = new Dictionary<string, object>();
        eventData.Add("itemId", item.ItemId);
        eventData.Add("type", item.Type);
        eventData.Add("price", item.Price);
        eventData.Add("userchips", PlayerManager.Instance.Player.ChipCount);
        KPIManager.LogEvent(KPIManager.STORE_ITEM_BOUGHT, eventData);
    }

    void PurchaseItemFailed(string error) {
        storePopup.HideLoading();
        GlobalEventManager.Broadcast(GlobalEvent.SHOW_MESSAGE, "حدث خطأ في عملية الشراء");
        Dictionary<string, object> eventData = new Dictionary<string, object>();
        eventData.Add("itemId", item.ItemId);
        eventData.Add("type", item.Type);
        eventData.Add("price", item.Price);
        eventData.Add("userchips", PlayerManager.Instance.Player.ChipCount);
        eventData.Add("failReponse", error);
        KPIManager.LogEvent(KPIManager.STORE_ITEM_BUY_FAIL, eventData);
    }

    string GetPath(string storeItemType) {
        string path = null;
        switch(storeItemType) {
            case "CARD":
                path = "Backcards/";
            break;
            case "TABLE_ITEM":
                path = "Decorations/";
            break;
            case "RING":
                path = "Rings/";
            break;
            default:
                break;
        }
        return path;
    }

    public void Preview() {
        GlobalEventManager.Broadcast(GlobalEvent.PLAY_CLICK_SOUND);
        storePopup.UpdatePreviewUI(item);
    }

    public bool IsInstalledItem() {
        return itemInstalled;
    }
}
