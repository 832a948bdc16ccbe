/*
 * Handles buying and balance refresh for chips, diamonds and VIP packages through the shared
 * ServerManager. Each Request method sends a PurchaseOperation to the purchase servlet. Its
 * handler reads the reply's objectToSend, updates PlayerManager's Player or the static package
 * lists, and broadcasts a GlobalEvent. Store purchases set the one static PurchaseListener's Item
 * and hand the item to UnityPurchaseManager. On success the receipt is posted to a receipt
 * handler, and then HandlePurchaseSuccess picks the VIP path or the diamond path. Init must run
 * before any package handler, since the handlers add to the lists it creates.
 */
using System;
using System.Collections.Generic;

using SimpleJSON;

using UnityEngine;

public class PurchaseManager
{
	/// <summary>
	/// One listener serves every store purchase. Its Item holds only the latest item passed to
	/// PurchaseDiamondFromStore or PurchaseVIPFromStore, so a second purchase started before the
	/// first reports back replaces it.
	/// </summary>
	private static PurchaseListener listener = new PurchaseListener();

	private const string PURCHASE_LINK = "/PurchaseServlet";
	private const string GOODS_EXCHANGE_ITEM_SERVLET = "/GoodsExchangeServlet";
	private const string IOS_PURCHASE_HANDLER = "/UnityIOSPurchaseHandler";
	private const string GP_PURCHASE_HANDLER = "/GPPurchaseHandler";

	/// <summary>
	/// Filled by the request handlers below; null until Init runs.
	/// </summary>
	public static List<PurchaseItem> VIPPackages;
	public static List<PurchaseItem> DiamondsPackages;
	public static List<PurchaseItem> ChipsPackages;

	public PurchaseManager ()
	{
	}

	/// <summary>
	/// Creates fresh empty lists and drops any packages already loaded.
	/// </summary>
	public static void Init() {
		VIPPackages = new List<PurchaseItem>();
		DiamondsPackages = new List<PurchaseItem>();
		ChipsPackages = new List<PurchaseItem>();
	}

	public static void RequestDiamondsAndChipsForUser() {
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("PurchaseOperation", "diamondPurchasedOperation");
		ServerManager.Instance.DoGet(PURCHASE_LINK, parameters, HandleRequestDiamondsAndChipsForUser, null);
	}

	/// <summary>
	/// Overwrites both balances with the server's values rather than adding to them.
	/// </summary>
	private static void HandleRequestDiamondsAndChipsForUser(JSONNode node) {
		JSONNode data = node["objectToSend"];

		int diamonds = data["diamonds"].AsInt;
		PlayerManager.Instance.Player.SetDiamonds(diamonds);

		double chips = data["chips"].AsDouble;
		PlayerManager.Instance.Player.SetChips(chips);
	}

	public static void RequestAvailableDiamondsToPurchase() {
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("PurchaseOperation", "requestAvailableItemsToPurchase");
		ServerManager.Instance.DoGet(PURCHASE_LINK, parameters, HandleRequestAvailableDiamondsToPurchase, null);
	}

	/// <summary>
	/// Items are appended; DiamondsPackages is not cleared here.
	/// </summary>
	private static void HandleRequestAvailableDiamondsToPurchase(JSONNode node) {
		JSONNode data = node["objectToSend"];

		for (int i=0 ; i<data.Count ; ++i) {
			PurchaseItem item = new PurchaseItem(data[i]);
			DiamondsPackages.Add(item);
		}

		// Store setup happens after the list is filled and receives the shared listener; the VIP
		// handler makes the same call.
		UnityPurchaseManager.Instance.InitializePurchasing(listener);
		GlobalEventManager.Broadcast(GlobalEvent.DIMONAD_PACKAGES_ARRIVED);
	}

	public static void RequestAvailableVIPPackageToPurchase() {
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("PurchaseOperation", "requestAvailableVIPPackageToPurchase");
		ServerManager.Instance.DoGet(PURCHASE_LINK, parameters, HandleRequestAvailableVIPToPurchase, null);
	}

	private static void HandleRequestAvailableVIPToPurchase(JSONNode node) {
		JSONNode data = node["objectToSend"];

		for (int i=0 ; i<data.Count ; ++i) {
			PurchaseItem item = new PurchaseItem(data[i]);
			VIPPackages.Add(item);
		}
		UnityPurchaseManager.Instance.InitializePurchasing(listener);
		GlobalEventManager.Broadcast(GlobalEvent.VIP_PACKAGES_ARRIVED);
	}

	public static void RequestAvailableChipsPackagesToPurchase() {
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("PurchaseOperation", "requestAvailableChipsPackagesToPurchase");
		ServerManager.Instance.DoGet(PURCHASE_LINK, parameters, HandleRequestAvailableChipsPackagesToPurchase, null);
	}

	private static void HandleRequestAvailableChipsPackagesToPurchase(JSONNode node) {
		JSONNode data = node["objectToSend"];
		
		for (int i=0 ; i<data.Count ; ++i) {
			PurchaseItem item = new PurchaseItem(data[i]);
			ChipsPackages.Add(item);
		}

		// Unlike diamond and VIP packages, chips are bought through the server, so no store setup
		// follows.
		GlobalEventManager.Broadcast(GlobalEvent.CHIPS_PACKAGES_ARRIVED);
	}

	/// <summary>
	/// Posts the item id to the purchase servlet, and the lambdas capture the item so the reply
	/// handler can log it. A transport error goes to the fail handler with a fixed text instead of
	/// the error string.
	/// </summary>
	public static void RequestBuyChips(PurchaseItem item) {
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("PurchaseOperation", "UserWantsToBuyChips");
		parameters.Add("itemId", item.ItemId);

		ServerManager.Instance.DoPost(PURCHASE_LINK, parameters, (JSONNode node) => {
			HandleRequestBuyChips(node, item);
		}, (string error) => {
			HandleRequestBuyChipsFail("Uknown reason");
		});
	}

	/// <summary>
	/// The server reports status and message inside objectToSend, and a false status shows a
	/// failure message and logs the server's message. On success the balances change only when
	/// diamondsAndChipsInfo is present, and the purchase is logged with id, price and title.
	/// </summary>
	private static void HandleRequestBuyChips(JSONNode node, PurchaseItem item) {
		JSONNode data = node["objectToSend"];

		bool processBuyStatus = data["status"].AsBool;
		string serverMessage = data["message"];

		if (processBuyStatus) {
			GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "سيتم اضافة الذراهم الى حسابك خلال ثواني، استمتع!");

			JSONNode diamondsAndChipsInfo = data["diamondsAndChipsInfo"];
			if (diamondsAndChipsInfo != null) {
				double chips = diamondsAndChipsInfo["chips"].AsDouble;
				PlayerManager.Instance.Player.SetChips(chips);

				int diamonds = diamondsAndChipsInfo["diamonds"].AsInt;
				PlayerManager.Instance.Player.SetDiamonds(diamonds);
			}

			Dictionary<string, object> event_params = new Dictionary<string, object>();
			event_params.Add("id", item.ItemId);
			event_params.Add("price", item.Price);
			event_params.Add("title", item.Title);
			KPIManager.LogEvent(KPIManager.CP_PURCHASE_SUCCESS, event_params);
		} else {
			HandleRequestBuyChipsFail(serverMessage);
		}
	}

	/// <summary>
	/// Shared by both failure paths: a false server status and a request error.
	/// </summary>
	private static void HandleRequestBuyChipsFail(string msg) {
		GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "حدث خطأ في عملية الشراء");

		Dictionary<string, object> event_params = new Dictionary<string, object>();
		event_params.Add("msg", msg);
		KPIManager.LogEvent(KPIManager.CP_PURCHASE_FAIL, event_params);
	}

	/// <summary>
	/// Sends the amount to the user named by the id string through the goods exchange servlet. The
	/// amount goes as its decimal string, so 50 is sent as "50".
	/// </summary>
	public static void ExchangeGemsToUser(string toUserFacebookId, int amountToSend) {
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("Operation", "sendGemsToUser");
		parameters.Add("sentToUserId", toUserFacebookId);
		parameters.Add("storeItemAmount", amountToSend.ToString());

		ServerManager.Instance.DoPost(GOODS_EXCHANGE_ITEM_SERVLET, parameters, HandleExchangeDiamonds, (error) => {
			GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "لقد حدث خطأ اثناء عمليه التحويل");
		});
	}

	/// <summary>
	/// Shows its message whether or not balance info came back; without that info the local
	/// balances stay unchanged.
	/// </summary>
	private static void HandleExchangeDiamonds(JSONNode node) {
		JSONNode data = node["objectToSend"];
		
		JSONNode diamondsAndChipsInfo = data["diamondsAndChipsInfo"];
		if (diamondsAndChipsInfo != null) {
			int diamonds = diamondsAndChipsInfo["diamonds"].AsInt;
			PlayerManager.Instance.Player.SetDiamonds(diamonds);

			double chips = diamondsAndChipsInfo["chips"].AsDouble;
			PlayerManager.Instance.Player.SetChips(chips);
		}

		GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "تم التحويل بنجاح");
	}

	/// <summary>
	/// Loading is shown before the store call and hidden in HandlePurchaseSuccess or PurchaseFail.
	/// PurchaseVIPFromStore is identical except that it passes true.
	/// </summary>
	public static void PurchaseDiamondFromStore(PurchaseItem item) {
		
		GlobalEventManager.Broadcast(GlobalEvent.SHOW_LOADING);

		listener.Item = item;
		UnityPurchaseManager.Instance.PurchaseItemFromStore(item, false);
	}

	public static void PurchaseVIPFromStore(PurchaseItem item) {

		GlobalEventManager.Broadcast(GlobalEvent.SHOW_LOADING);

		listener.Item = item;
		UnityPurchaseManager.Instance.PurchaseItemFromStore(item, true);
	}

	/// <summary>
	/// Receives store results from UnityPurchaseManager. Item must be set before any result
	/// arrives, since both callbacks read it.
	/// </summary>
	private class PurchaseListener: IUnityPurchaseListener
	{
		public PurchaseItem Item;

		public PurchaseListener ()
		{
		}

		/// <summary>
		/// The store's productId is ignored in favour of the remembered Item, and the receipt goes
		/// to GP_PURCHASE_HANDLER.
		/// </summary>
		public void PurchaseSuccess(string productId, string receipt) {
			HandleGPPaymentSuccess(Item, receipt);
		}

		/// <summary>
		/// Also reached with code 500 when posting a receipt fails. A case-sensitive search for
		/// "vip" in the item id picks the log: "vip_month" logs a VIP failure, while "VIP_month" or
		/// "gems_100" log a diamond failure.
		/// </summary>
		public void PurchaseFail(int errorCode, string message) {
			GlobalEventManager.Broadcast(GlobalEvent.HIDE_LOADING);
			GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "حدث خطأ في عملية الشراء");

			Dictionary<string, object> event_params = new Dictionary<string, object>();
			event_params.Add("msg", message);

			if (Item.ItemId.IndexOf("vip") >= 0) {
				KPIManager.LogEvent(KPIManager.VIP_SUBSCRIPTION_PURCHASE_FAIL, event_params);
			} else {
				KPIManager.LogEvent(KPIManager.DP_PURCHASE_FAIL, event_params);
			}
		}
	}

	/// <summary>
	/// Posts the store receipt and the current user id. The reply content is not read, so any
	/// successful reply counts as a completed purchase.
	/// </summary>
	public static void HandleGPPaymentSuccess(PurchaseItem item, string receipt) {

		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("receipt", receipt);
		parameters.Add("userId", PlayerManager.Instance.Player.UserId.ToString());

		ServerManager.Instance.DoPost(GP_PURCHASE_HANDLER, parameters, (JSONNode node) => {
			HandleGPPaymentResponseSuccess(node, item);
		}, (string error) => {
			listener.PurchaseFail(500, error);
		});
	}

	public static void HandleGPPaymentResponseSuccess(JSONNode node, PurchaseItem item) {
		HandlePurchaseSuccess(item);
	}

	/// <summary>
	/// Same as HandleGPPaymentSuccess but posts to IOS_PURCHASE_HANDLER.
	/// </summary>
	public static void HandleIOSPaymentSuccess(PurchaseItem item, string receipt) {

		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("receipt", receipt);
		parameters.Add("userId", PlayerManager.Instance.Player.UserId.ToString());

		ServerManager.Instance.DoPost(IOS_PURCHASE_HANDLER, parameters, (JSONNode node) => {
			HandleIOSPaymentResponseSuccess(node, item);
		}, (string error) => {
			listener.PurchaseFail(500, error);
		});
	}

	public static void HandleIOSPaymentResponseSuccess(JSONNode node, PurchaseItem item) {
		HandlePurchaseSuccess(item);
	}

	/// <summary>
	/// Uses the same "vip" substring test as PurchaseFail. The VIP branch resets VIPManager, while
	/// the diamond branch asks the server for fresh balances instead of adding the package amount
	/// locally. Both branches log the event and record revenue with quantity 1.
	/// </summary>
	private static void HandlePurchaseSuccess(PurchaseItem item) {

		if (item.ItemId.IndexOf("vip") >= 0) {
			GlobalEventManager.Broadcast(GlobalEvent.HIDE_LOADING);
			GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "سيتم تفعيل الاشتراك بخدمة VIP خلال ثواني، استمتع!");

			VIPManager.ResetManager();

			Dictionary<string, object> event_params = new Dictionary<string, object>();
			event_params.Add("id", item.ItemId);
			event_params.Add("price", item.Price);
			event_params.Add("title", item.Title);
			KPIManager.LogEvent(KPIManager.VIP_SUBSCRIPTION_PURCHASE_SUCCESS, event_params);
			KPIManager.LogRevenue(item.Price, 1, item.ItemId, "VIP");
		} else {
			GlobalEventManager.Broadcast(GlobalEvent.HIDE_LOADING);
			GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "سيتم اضافة الجواهر الى حسابك خلال ثواني، استمتع!");

			RequestDiamondsAndChipsForUser();

			Dictionary<string, object> event_params = new Dictionary<string, object>();
			event_params.Add("id", item.ItemId);
			event_params.Add("price", item.Price);
			event_params.Add("title", item.Title);
			KPIManager.LogEvent(KPIManager.DP_PURCHASE_SUCCESS, event_params);
			KPIManager.LogRevenue(item.Price, 1, item.ItemId, "Diamonds");
		}
	}

	/// <summary>
	/// Linear search that returns the first package whose id matches exactly, or null if none does;
	/// GetVIPItemFromID does the same over VIPPackages.
	/// </summary>
	private static PurchaseItem GetDiamondItemFromID(string itemId) {
		foreach (PurchaseItem item in DiamondsPackages) {
			if (item.ItemId == itemId) {
				return item;
			}
		}
		return null;
	}

	private static PurchaseItem GetVIPItemFromID(string itemId) {
		foreach (PurchaseItem item in VIPPackages) {
			if (item.ItemId == itemId) {
				return item;
			}
		}
		return null;
	}
}
