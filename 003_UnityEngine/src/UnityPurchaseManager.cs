/*
 * Wraps Unity IAP for the game's store. InitializePurchasing registers each diamond and VIP
 * package as a consumable product, using one id for both Google Play and Apple, and Unity IAP
 * answers through OnInitialized or OnInitializeFailed. Once both store handles are set,
 * PurchaseItemFromStore turns a package into its product id and starts the purchase. The store
 * answers through ProcessPurchase, which checks the receipt and reports success with a payload
 * built by GetReceiptInfo, or through OnPurchaseFailed. Failures reach the listener as codes 100
 * to 103.
 */
using System.Security.Cryptography;
using System.Collections.Generic;
using MiniJSON;
using SimpleJSON;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

public class UnityPurchaseManager : IStoreListener
{
	//m_StoreController manages purchases on the client.
	//m_StoreExtensionProvider manages store-specific IAP subsystems like Apple App Store and Google Play.
	private IStoreController m_StoreController;
	private IExtensionProvider m_StoreExtensionProvider;

	private IUnityPurchaseListener m_listener;

	/// <summary>
	/// Product ids are this prefix plus the package's ItemId.
	/// </summary>
	private const string extensionPackageName = "me.quaridex.citycafe.";
	/// <summary>
	/// Appended to VIP product ids. Example: ItemId "pack10" gives the prefix plus "pack10" for
	/// diamonds and the prefix plus "pack101" for VIP.
	/// </summary>
	private const string vipSuffix = "1";

	private static UnityPurchaseManager instance;

	public static UnityPurchaseManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new UnityPurchaseManager();
			}
			return instance;
		}
	}

	ConfigurationBuilder builder;

	public void InitializePurchasing(IUnityPurchaseListener listener)
	{
		// The listener is kept first: a purchase before the store is set up reports to it (code 100).
		m_listener = listener;

		// Both package lists must be loaded first. Otherwise the store is not set up.
		if(PurchaseManager.DiamondsPackages.Count == 0 || PurchaseManager.VIPPackages.Count == 0)
			return;

		if (IsInitialized())
		{
			return;
		}

		// Builds products only when both lists are loaded and no store is set up yet. Otherwise
		// the calls above return early.
		builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		foreach(PurchaseItem pi in PurchaseManager.DiamondsPackages)
		{
			string itemId = extensionPackageName + pi.ItemId;

			builder.AddProduct(itemId, ProductType.Consumable, new IDs()
			                   {
				{itemId, GooglePlay.Name},
				{itemId, AppleAppStore.Name},
			});
		}

		// Must build ids exactly as PurchaseItemFromStore does for vipItem true, or the later
		// lookup finds nothing.
		foreach(PurchaseItem pi in PurchaseManager.VIPPackages)
		{
			string itemId = extensionPackageName + pi.ItemId;
			itemId = itemId + vipSuffix;

			builder.AddProduct(itemId, ProductType.Consumable, new IDs()
			                   {
				{itemId, GooglePlay.Name},
				{itemId, AppleAppStore.Name},
			});
		}

		UnityPurchasing.Initialize(this, builder);
	}

	/// <summary>
	/// Both handles must be set before IsInitialized reports true and purchases are allowed.
	/// </summary>
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		Debug.Log("Unity purchase manager initialized successfully");
		m_StoreController = controller;
		m_StoreExtensionProvider = extensions;
	}


	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.LogError("Unity purchase manager failed to initialize: " + error);
	}


	private bool IsInitialized()
	{
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

	/// <summary>
	/// InitializePurchasing must have been called first, since every failure path reports to
	/// m_listener.
	/// </summary>
	public void PurchaseItemFromStore(PurchaseItem item, bool vipItem)
	{
		if(!IsInitialized())
		{
			m_listener.PurchaseFail(100, "Purchase manager not initialized");
			return;
		}

		string productId = extensionPackageName + item.ItemId;
		if(vipItem)
		{
			productId += vipSuffix;
		}

		BuyProductID(productId);
	}


	/// <summary>
	/// Reports code 101 when this device's store has no such product or it cannot be bought now.
	/// </summary>
	void BuyProductID(string productId)
	{
		Debug.Log("Buying product with id: " + productId);
		// Look up the Product reference with the general product identifier and the Purchasing 
		// system's products collection.
		Product product = m_StoreController.products.WithID(productId);
		
		// If the look up found a product for this device's store and that product is ready to be sold ... 
		if(product != null && product.availableToPurchase)
		{				
			Debug.Log(string.Format("Purchasing product: '{0}'", product.definition.id));
			m_StoreController.InitiatePurchase(product);
		}
		else
		{
			m_listener.PurchaseFail(101, "Product unavailable");
			Debug.LogError("Buy product fail. Not purchasing product, either is not found or is not available for purchase, id: " + productId);
		}
	}
	
	
	/// <summary>
	/// Code 102 carries the store's failure reason as text.
	/// </summary>
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		m_listener.PurchaseFail(102, failureReason.ToString());
		Debug.Log(string.Format("Purchase failed. Product: '{0}', PurchaseFailureReason: {1}",
		                        product.definition.storeSpecificId, failureReason));
	}

	/// <summary>
	/// Receipts are checked on the device against the bundled tangle data and this app's bundle id.
	/// The first Google Play or Apple receipt found reports success once. No match, or an
	/// IAPSecurityException, gives code 103. Other exceptions are not caught here.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
	{
		bool validPurchase = false;

		string payload = GetReceiptInfo(e);

		var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.bundleIdentifier);

		try
		{
			var result = validator.Validate( e.purchasedProduct.receipt );
			
			foreach (IPurchaseReceipt productReceipt in result)
			{
				GooglePlayReceipt google = productReceipt as GooglePlayReceipt;
				if (null != google) {
					Debug.Log(google.transactionID);
					Debug.Log(google.purchaseState);
					Debug.Log(google.purchaseToken);
					
					validPurchase = true;
					m_listener.PurchaseSuccess(productReceipt.productID, payload);
					break;
				}
				
				AppleInAppPurchaseReceipt apple = productReceipt as AppleInAppPurchaseReceipt;
				if (null != apple)
				{
					Debug.Log(apple.originalTransactionIdentifier);
					Debug.Log(apple.subscriptionExpirationDate);
					Debug.Log(apple.cancellationDate);
					Debug.Log(apple.quantity);
					Debug.Log(apple.productID);
					
					validPurchase = true;
					m_listener.PurchaseSuccess(productReceipt.productID, payload);
					break;
				}
			}
		}
		catch (IAPSecurityException ex)
		{
			Debug.LogError( ex.StackTrace );
			validPurchase = false;
		}

		if(!validPurchase)
		{
			Debug.LogError("Purchase invalid receipt");
			m_listener.PurchaseFail(103, "Invalid receipt");
		}

		// Returned in every case, so the store treats the transaction as finished whether the
		// receipt passed or not.
		return PurchaseProcessingResult.Complete;
	}

	/// <summary>
	/// Reads the receipt's "Payload" string. On Android that string is itself JSON: its "json"
	/// field is parsed again and returned wrapped as {"signedData": ...}. Other platforms get the
	/// payload string as is. A receipt that does not deserialize gives an empty string.
	/// </summary>
	private string GetReceiptInfo(PurchaseEventArgs purchaseEventArgs)
	{
		var product = purchaseEventArgs.purchasedProduct; 
		var dictionary = (Dictionary<string, object>) Json.Deserialize(product.receipt);
		
		if(dictionary == null)
		{
			return string.Empty;
		}
		
		var payloadDictionary = (string) dictionary["Payload"];
		
		if(Application.platform == RuntimePlatform.Android)
		{		
			var subDictionary = (Dictionary<string, object>) Json.Deserialize(payloadDictionary);
			
			var subDictionaryString = (string)subDictionary["json"];
			
			JSONNode node = JSONNode.Parse(subDictionaryString);
			
			
			JSONNode cleanPayloadNode = new JSONClass();
			cleanPayloadNode["signedData"] = node.ToString();

			return cleanPayloadNode.ToString();
		}
		
		return payloadDictionary.ToString();
	}
}
