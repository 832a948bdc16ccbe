/*
 * Keeps the store catalog in static maps and talks to the purchases servlet to buy, load and
 * install items. Init must run before CreateStoreItems, which fills the full catalog and then the
 * ring, card and table subsets by item type. Purchase and install requests go through the server
 * manager. Their callbacks update the current player's chips, purchased list or in-use flags, then
 * run the caller's success callback.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleJSON;
using System;

public class StoreManager
{
	private const string STORE_ITEMS_LINK = "/StoreItemsServlet";
	private const string PURCHASE_STORE_ITEMS_LINK = "/StoreItemPurchasesServlet";
	
	/// <summary>
	/// All catalog items keyed by ItemId; the three maps below hold subsets of the same objects.
	/// </summary>
	public static Dictionary<int, StoreItem> StoreItems;
	public static Dictionary<int, StoreItem> CardItems;
	public static Dictionary<int, StoreItem> RingItems;
	public static Dictionary<int, StoreItem> TableItems;
 
	public static void Init()
	{
		StoreItems = new Dictionary<int, StoreItem>();
		CardItems = new Dictionary<int, StoreItem>();		
		RingItems = new Dictionary<int, StoreItem>();	
		TableItems = new Dictionary<int, StoreItem>();		
	}
	
	public static void CreateStoreItems(JSONArray jsonResponse)
	{
		// Existing ids are overwritten, so if an id is repeated the last entry is kept.
		for(int i = 0; i < jsonResponse.Count; i++)
		{
			StoreItem item = new StoreItem(jsonResponse[i]);
		
			StoreItems[item.ItemId] = item;
		}
		
		CreateFilteredItems();
	}
	
	private static void CreateFilteredItems()
	{
		foreach(KeyValuePair<int, StoreItem> pair in StoreItems)
		{
			StoreItem item = pair.Value;
			
			// Items whose type is none of these three stay only in StoreItems.
			switch (item.Type)
			{
			case "RING":
				RingItems[pair.Key] = item;
				break;
			case "CARD":
				CardItems[pair.Key] = item;
				break;	
			case "TABLE_ITEM":
				TableItems[pair.Key] = item;
				break;						
			}
		}
	}
	
	public static void PurchaseStoreItem(int storeItemId, Action successCallback, Action<string> failCallback)
	{
		Dictionary<string, string> args = new Dictionary<string, string>();

		args.Add("Operation", "purchaseStoreItem");	
		args.Add("storeItemId", storeItemId.ToString());	
		
		// Looked up before the request so the price is available in the callback. An id missing
		// from the catalog throws KeyNotFoundException here, before anything is sent.
		StoreItem storeItem = StoreItems[storeItemId];
		
		ServerManager.Instance.DoPost(PURCHASE_STORE_ITEMS_LINK, args, (JSONNode node) => { HandlePurchaseStoreItem(node, storeItem, successCallback); }, failCallback);
	}

	private static void HandlePurchaseStoreItem(JSONNode node, StoreItem storeItem, Action successCallback)
	{
		// The objectToSend array is taken as the player's full purchased list and replaces the old
		// one.
		JSONNode jsonResponse = node["objectToSend"];
		
		List<PurchasedStoreItem> newPurchasedItemsList = new List<PurchasedStoreItem>();
		
		for(int i = 0; i < jsonResponse.Count; i++)
		{
			PurchasedStoreItem item = new PurchasedStoreItem(jsonResponse[i]);
		
			newPurchasedItemsList.Add(item);
		}
		
		// Chips are reduced locally by the catalog price; for example, 5000 chips and a price of
		// 1200 leave 3800. The setter broadcasts the change.
		PlayerManager.Instance.Player.SetChips(PlayerManager.Instance.Player.ChipCount - storeItem.Price);
		PlayerManager.Instance.Player.PurchasedStoreItems = newPurchasedItemsList;
		
		successCallback();
	}
	
	public static void RequestPlayerPurchasedStoreItems(Player player)
	{
		Dictionary<string, string> args = new Dictionary<string, string>();
		
		args.Add("Operation", "requestPlayerPurchasedStoreItem");
		args.Add("playerIDString", player.UserId.ToString());
		
		// The player object is captured so the result goes to that player, which may be another
		// player at the table rather than the current one.
		ServerManager.Instance.DoGet(PURCHASE_STORE_ITEMS_LINK, args, (JSONNode node) => { HandleRequestPlayerPurchasedStoreItems(node, player); }, null);
	}
	
	private static void HandleRequestPlayerPurchasedStoreItems(JSONNode node, Player player)
	{
		JSONNode jsonResponse = node["objectToSend"];
		
		List<PurchasedStoreItem> purchasedItems = new List<PurchasedStoreItem>();
		
		for(int i = 0; i < jsonResponse.Count; i++)
		{
			PurchasedStoreItem item = new PurchasedStoreItem(jsonResponse[i]);
		
			purchasedItems.Add(item);
		}
		
		player.PurchasedStoreItems = purchasedItems;

		// The player is passed with the event so listeners can tell whose items arrived.
		GlobalEventManager.Broadcast(GlobalEvent.PLAYER_STORE_ITEMS_RETRIEVED, player);
	}
	
	public static void InstallPurchasedStoreItem(int storeItemId, Action successCallback, Action failCallback)
	{
		Dictionary<string, string> args = new Dictionary<string, string>();
		
		args.Add("Operation", "installPurchasedStoreItem");
		args.Add("storeItemId", storeItemId.ToString());
		
		// The failure wrapper drops the error text, since failCallback takes no arguments.
		ServerManager.Instance.DoPost(PURCHASE_STORE_ITEMS_LINK, args, (JSONNode node) => { HandleInstallPurchasedStoreItem(node, storeItemId, successCallback); }, (string error) => { failCallback(); });
		
	}
	
	private static void HandleInstallPurchasedStoreItem(JSONNode node, int storeItemId, Action successCallback)
	{
		// Uses the catalog type so that only items of the same type lose InUse.
		PlayerManager.Instance.Player.ResetAllInUserPurchasedItems(storeItemId, StoreItems[storeItemId].Type);
		
		successCallback();
	}
}
