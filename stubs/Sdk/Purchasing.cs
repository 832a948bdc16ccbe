// Stand-in for Unity IAP (UnityEngine.Purchasing, UnityEngine.Purchasing.Security and the generated tangle classes): billing answers unpaid and receipt validation refuses every receipt.
//
// Initialize succeeds on a later frame with every configured product on sale; each purchase then fails
// on a later frame through IStoreListener.OnPurchaseFailed (PaymentDeclined), never through
// ProcessPurchase. Only a test may set UnityPurchasing.PaidReceiptForTests: purchases then reach
// ProcessPurchase with that receipt, where CrossPlatformValidator still refuses it (IAPSecurityException).
// Calls are logged with "[Purchasing]".
using System;
using System.Collections;
using System.Collections.Generic;
using SdkStandIns;
using UnityEngine.Purchasing.Security;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        /// <summary>
        /// Only Consumable is declared; Unity IAP also has NonConsumable and Subscription.
        /// </summary>
        Consumable
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public interface IPurchasingModule
    {
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public static class GooglePlay
    {
        public const string Name = "GooglePlay";
    }

    public static class AppleAppStore
    {
        public const string Name = "AppleAppStore";
    }

    /// <summary>A product's id in each store.</summary>
    public class IDs : IEnumerable
    {
        Dictionary<string, string> idByStore = new Dictionary<string, string>();

        public void Add(string id, params string[] stores)
        {
            foreach (string store in stores)
            {
                idByStore[store] = id;
            }
        }

        internal string For(string store)
        {
            string id;
            return idByStore.TryGetValue(store, out id) ? id : null;
        }

        public IEnumerator GetEnumerator()
        {
            return idByStore.GetEnumerator();
        }
    }

    public class ProductDefinition
    {
        internal ProductDefinition(string id, string storeSpecificId)
        {
            this.id = id;
            this.storeSpecificId = storeSpecificId;
        }

        public string id { get; private set; }

        public string storeSpecificId { get; private set; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
        }

        public ProductDefinition definition { get; private set; }

        public bool availableToPurchase { get { return true; } }

        public string receipt { get; internal set; }
    }

    public class ProductCollection
    {
        internal List<Product> all = new List<Product>();

        public Product WithID(string id)
        {
            return all.Find(product => product.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }

        public Product purchasedProduct { get; private set; }
    }

    public class ConfigurationBuilder
    {
        internal ProductCollection products = new ProductCollection();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        /// <summary>The stand-in's store is Google Play: a product's store id is its Google Play id.</summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            products.all.Add(new Product(new ProductDefinition(id, storeIDs.For(GooglePlay.Name) ?? id)));
            return this;
        }
    }

    public interface IExtensionProvider
    {
    }

    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);

        void OnInitializeFailed(InitializationFailureReason error);

        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public static class UnityPurchasing
    {
        /// <summary>Null (unpaid) unless a test sets it.</summary>
        public static string PaidReceiptForTests;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Debug.Log("[Purchasing] Initialize with " + builder.products.all.Count + " products");
            Store store = new Store(listener, builder.products);
            Later.Run(() => listener.OnInitialized(store, store));
        }
    }

    class Store : IStoreController, IExtensionProvider
    {
        IStoreListener listener;

        public Store(IStoreListener listener, ProductCollection products)
        {
            this.listener = listener;
            this.products = products;
        }

        public ProductCollection products { get; private set; }

        public void InitiatePurchase(Product product)
        {
            Debug.Log("[Purchasing] InitiatePurchase " + product.definition.id);
            Later.Run(() =>
            {
                if (UnityPurchasing.PaidReceiptForTests == null)
                {
                    Debug.Log("[Purchasing] " + product.definition.id + " not paid");
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
                else
                {
                    // The test's text becomes the receipt as it stands; Unity IAP wraps the
                    // store's receipt in its own JSON with Store, TransactionID and Payload.
                    product.receipt = UnityPurchasing.PaidReceiptForTests;
                    listener.ProcessPurchase(new PurchaseEventArgs(product));
                }
            });
        }
    }
}

namespace UnityEngine.Purchasing.Security
{
    public interface IPurchaseReceipt
    {
        string productID { get; }
    }

    public class GooglePlayReceipt : IPurchaseReceipt
    {
        public string productID { get; private set; }

        public string transactionID { get; private set; }

        public int purchaseState { get; private set; }

        public string purchaseToken { get; private set; }
    }

    public class AppleInAppPurchaseReceipt : IPurchaseReceipt
    {
        public string productID { get; private set; }

        public string originalTransactionIdentifier { get; private set; }

        public DateTime subscriptionExpirationDate { get; private set; }

        public DateTime cancellationDate { get; private set; }

        public int quantity { get; private set; }
    }

    public class IAPSecurityException : Exception
    {
        public IAPSecurityException(string message) : base(message)
        {
        }
    }

    public class CrossPlatformValidator
    {
        /// <summary>
        /// The key, the certificate and the bundle id are ignored here; Unity IAP's validator
        /// checks receipts against them.
        /// </summary>
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
        {
        }

        /// <summary>Refuses every receipt.</summary>
        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            Debug.Log("[Purchasing] receipt refused");
            throw new IAPSecurityException("Receipt refused: no receipt is valid here");
        }
    }

    /// <summary>The generated holder of the Google Play key: the stand-in holds no key.</summary>
    public static class GooglePlayTangle
    {
        public static byte[] Data()
        {
            return new byte[0];
        }
    }

    /// <summary>The generated holder of the Apple root certificate: the stand-in holds none.</summary>
    public static class AppleTangle
    {
        public static byte[] Data()
        {
            return new byte[0];
        }
    }
}
