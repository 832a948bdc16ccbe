/*
 * Offers the VIP subscription packages. Show fills the three package slots from
 * PurchaseManager.VIPPackages, or waits for the VIP_PACKAGES_ARRIVED event when none are loaded
 * yet. Show also logs that the dialog opened. PurchaseItem buys the package in the tapped slot,
 * logs the purchase and hides the popup.
 */
using com.galbetor.trix.protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VIPPurchasePopup : BasePopup
{
	public List<Sprite> PackagesImages;
	public List<Image> PackagesValues;
	public List<Text> PackagesPrices;

	private List<PurchaseItem> items;

	protected override GlobalEvent GetShowEvent()
	{
		return GlobalEvent.OPEN_VIP_PURCHASE_POPUP;
	}

	protected override void Show()
	{
		if (PurchaseManager.VIPPackages.Count > 0)
		{
			RenderItems();
		}
		else
		{
			GlobalEventManager.AddListener(GlobalEvent.VIP_PACKAGES_ARRIVED, PackagesAvailable);
		}

        var values = new Dictionary<string, object>();
        values.Add("source", "Purchase button");
        KPIManager.LogEvent(KPIManager.VIP_SUBSCRIPTION_DIALOG_OPENED, values);

		base.Show();
	}


	private void PackagesAvailable()
	{
		// The listener is removed first, so only the first arrival after a Show renders the slots.
		GlobalEventManager.RemoveListener(GlobalEvent.VIP_PACKAGES_ARRIVED, PackagesAvailable);
		RenderItems();
	}

	private void RenderItems()
	{
		items = new List<PurchaseItem>();

		List<PurchaseItem> vipItems = PurchaseManager.VIPPackages;
		// Reads the first three packages, so slot i shows package i. The slot's image comes from
		// PackagesImages by a known item id, and an unknown id keeps whatever sprite the slot
		// already had.
		for (int i = 0; i < 3; ++i)
		{
			PurchaseItem purchaseItem = vipItems[i];
			items.Add(purchaseItem);
			PackagesPrices[i].text = "اشتر بـ " + purchaseItem.Price + " $";
			switch (purchaseItem.ItemId)
			{
				case "4vip010cd":
					PackagesValues[i].sprite = PackagesImages[0];
					break;
				case "4vip210cd":
					PackagesValues[i].sprite = PackagesImages[1];
					break;
				case "4vip410cd":
					PackagesValues[i].sprite = PackagesImages[2];
					break;
				default:
					break;
			}
			PackagesValues[i].enabled = true;
		}
	}

	public void PurchaseItem(int index)
	{
		// The index is the slot number, 0 to 2, in the same order RenderItems filled.
		PurchaseItem purchaseItem = items[index];
		PurchaseManager.PurchaseVIPFromStore(purchaseItem);

        var values = new Dictionary<string, object>();
        values.Add("id", purchaseItem.ItemId);
        values.Add("price", purchaseItem.Price);
        values.Add("title", purchaseItem.Title);
        KPIManager.LogEvent(KPIManager.VIP_START_SUBSCRIPTION, values);

		Hide();
	}
}
