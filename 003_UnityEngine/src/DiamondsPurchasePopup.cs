/*
 * Offers diamond packages for purchase. Show renders at once when packages are loaded; otherwise
 * it subscribes to the arrival event, whose handler removes itself before rendering. The rendered
 * packages are kept in order so a button index selects the item to buy, log and close on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DiamondsPurchasePopup : BasePopup {
	public List<Sprite> PackagesImages;
	public List<Image> PackagesValues;
	public List<Text> PackagesPrices;

	private List<PurchaseItem> items;

	protected override GlobalEvent GetShowEvent() {
		return GlobalEvent.OPEN_DIAMONDS_PURCHASE_POPUP;
	}

	protected override void Show() {
		if (PurchaseManager.DiamondsPackages.Count > 0) {
			RenderItems();
		} else {
			GlobalEventManager.AddListener(GlobalEvent.DIMONAD_PACKAGES_ARRIVED, PackagesAvailable);
		}
		base.Show();
	}

	private void PackagesAvailable() {
		GlobalEventManager.RemoveListener(GlobalEvent.DIMONAD_PACKAGES_ARRIVED, PackagesAvailable);
		RenderItems();
	}

	private void RenderItems() {
		items = new List<PurchaseItem>();
		List<PurchaseItem> diamonds = PurchaseManager.DiamondsPackages;
		// Only the first three packages are shown, so the list must hold at least three. items
		// keeps them in the same order as the price and image slots.
		for (int i = 0; i < 3; i++) {
			PurchaseItem item = diamonds[i];
			items.Add(item);

			PackagesPrices[i].text = "اشتر بـ " + item.Price + " $";
			// Each known item id picks one of five package images; an unknown id leaves the slot's
			// previous sprite in place.
			switch (item.ItemId) {
				case "4b9e068c":
					PackagesValues[i].sprite = PackagesImages[0];
					break;
				case "ea3ef8c0":
					PackagesValues[i].sprite = PackagesImages[1];
					break;
				case "6c838e70":
					PackagesValues[i].sprite = PackagesImages[2];
					break;
				case "58494678":
					PackagesValues[i].sprite = PackagesImages[3];
					break;
				case "4b91010cd":
					PackagesValues[i].sprite = PackagesImages[4];
					break;
			}
			PackagesValues[i].enabled = true;
		}
	}

	public void PurchaseItem(int index) {
		PurchaseItem item = items[index];
		PurchaseManager.PurchaseDiamondFromStore(item);

		Dictionary<string, object> properties = new Dictionary<string, object>();
		properties.Add("id", item.ItemId);
		properties.Add("price", item.Price);
		properties.Add("title", item.Title);
		KPIManager.LogEvent(KPIManager.DP_START_PURCHASE, properties);
		
		Hide();
	}

	public void SendGiftToFriend() {
		Hide();
		GlobalEventManager.Broadcast(GlobalEvent.OPEN_SEND_DIAMONDS_GIFT_POPUP);
	}
}
