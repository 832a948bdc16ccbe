/*
 * Popup that lists chip packages bought with diamonds. On show it renders the first three packages
 * from PurchaseManager, or waits for the packages-arrived event if none are loaded yet, and it
 * logs an open event. Buying a package either requests the purchase or, when the player lacks
 * diamonds, opens the diamonds popup instead. In both cases this popup then hides.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChipsPurchasePopup : BasePopup {
    
    /// <summary>
    /// The package-id switch in RenderItems reads indices 0 to 6 of this list, so a matched id
    /// needs its index present here.
    /// </summary>
    public List<Sprite> PackagesImages;
    public List<Image> PackagesValues;
    public List<Text> PackagesPrices;

    /// <summary>
    /// Holds the packages in the order they were rendered, so an index passed to PurchaseItem
    /// refers to the same slot on screen.
    /// </summary>
    private List<PurchaseItem> items;

    private static Dictionary<string, int> map;

    protected override GlobalEvent GetShowEvent() {
        return GlobalEvent.OPEN_CHIPS_PURCHASE_POPUP;
    }

    protected override void Show() {
        if (PurchaseManager.ChipsPackages.Count > 0) {
            RenderItems();
        } else {
            // With no packages yet, rendering waits for their arrival; the handler removes itself,
            // so it runs once for each time it is registered.
            GlobalEventManager.AddListener(GlobalEvent.CHIPS_PACKAGES_ARRIVED, PackagesAvailable);
        }
        Dictionary<string, object> additionalParams = new Dictionary<string, object>();
        additionalParams.Add("source", "Purchase button");
        KPIManager.LogEvent(KPIManager.CP_OPEN_POPUP, additionalParams);
        base.Show();
    }

    private void PackagesAvailable() {
        GlobalEventManager.RemoveListener(GlobalEvent.CHIPS_PACKAGES_ARRIVED, PackagesAvailable);
        RenderItems();
    }

    private void RenderItems() {
        items = new List<PurchaseItem>();
        var packages = PurchaseManager.ChipsPackages;
        // Fills exactly three slots, so ChipsPackages and the three UI lists must each hold at
        // least three entries.
        for (int i = 0; i < 3; i++) {
            PurchaseItem currentItem = packages[i];
            items.Add(currentItem);
            PackagesPrices[i].text = "اشتر بـ " + currentItem.Price;
            // Chooses the package art by id. An id that matches no case keeps the slot's previous
            // sprite, but the image is still enabled below.
            switch (currentItem.ItemId) {
                case "fa1f8c9b":
                    PackagesValues[i].sprite = PackagesImages[0];
                    break;
                case "8d18bc0d":
                    PackagesValues[i].sprite = PackagesImages[1];
                    break;
                case "137c29ae":
                    PackagesValues[i].sprite = PackagesImages[2];
                    break;
                case "647b1938":
                    PackagesValues[i].sprite = PackagesImages[3];
                    break;
                case "06d00182":
                    PackagesValues[i].sprite = PackagesImages[4];
                    break;
                case "06f00186":
                    PackagesValues[i].sprite = PackagesImages[5];
                    break;
                case "088201b2":
                    PackagesValues[i].sprite = PackagesImages[6];
                    break;
            }
            PackagesValues[i].enabled = true;
        }
    }

    /// <summary>
    /// Expects an index into items as filled by RenderItems.
    /// </summary>
    public void PurchaseItem(int index) {
        PurchaseItem item = items[index];
        // Compares the price directly with the diamond balance, so a balance exactly equal to the
        // price is enough to buy.
        if (item.Price <= PlayerManager.Instance.Player.Diamonds) {
            PurchaseManager.RequestBuyChips(item);

            Dictionary<string, object> additionalParams = new Dictionary<string, object>();
            additionalParams.Add("id", item.ItemId);
            additionalParams.Add("price", item.Price);
            additionalParams.Add("title", item.Title);
            KPIManager.LogEvent(KPIManager.CP_START_PURCHASE, additionalParams);
        }
        else {
            GlobalEventManager.Broadcast(GlobalEvent.OPEN_DIAMONDS_PURCHASE_POPUP);
            Dictionary<string, object> additionalParams = new Dictionary<string, object>();
            additionalParams.Add("source", "Purchase chips");
            KPIManager.LogEvent(KPIManager.DP_OPEN_POPUP, additionalParams);
        }
        Hide();
    }
}
