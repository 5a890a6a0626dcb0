// Stand-in for Unity IAP (UnityEngine.Purchasing): an app store that answers unpaid. Initialization
// answers at once with the products added; a purchase fails with PaymentDeclined unless a test called
// StoreStandIn.PayNextPurchase, and then the listener's ProcessPurchase gets the product with that
// transaction id.
using System.Collections.Generic;
using Host;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable
    }

    public enum InitializationFailureReason
    {
        NoProductsAvailable
    }

    public enum PurchaseFailureReason
    {
        ProductUnavailable,
        PaymentDeclined
    }

    public enum PurchaseProcessingResult
    {
        Complete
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

    public class ProductDefinition
    {
        public string id { get; private set; }

        public ProductType type { get; private set; }

        internal ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }

        public bool availableToPurchase { get; private set; }

        /// <summary>The last paid purchase's transaction id; null until one is paid.</summary>
        public string transactionID { get; internal set; }

        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
            availableToPurchase = true;
        }
    }

    public class ProductCollection
    {
        private readonly List<Product> all = new List<Product>();

        internal void Add(Product product)
        {
            all.Add(product);
        }

        /// <summary>The product with that id, or null.</summary>
        public Product WithID(string id)
        {
            foreach (Product product in all)
            {
                if (product.definition.id == id)
                {
                    return product;
                }
            }
            return null;
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public class StandardPurchasingModule
    {
        private static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

        private StandardPurchasingModule()
        {
        }

        public static StandardPurchasingModule Instance()
        {
            return instance;
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> Products = new List<ProductDefinition>();

        private ConfigurationBuilder()
        {
        }

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        /// <summary>Adding an id again replaces its type.</summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            Products.RemoveAll(p => p.id == id);
            Products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>Answers at once: OnInitialized with the products added, or NoProductsAvailable.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.Products.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            var controller = new StoreController(listener);
            foreach (ProductDefinition definition in builder.Products)
            {
                controller.products.Add(new Product(definition));
            }
            listener.OnInitialized(controller, controller);
        }
    }

    internal sealed class StoreController : IStoreController, IExtensionProvider
    {
        private readonly IStoreListener listener;

        public ProductCollection products { get; } = new ProductCollection();

        internal StoreController(IStoreListener listener)
        {
            this.listener = listener;
        }

        public void InitiatePurchase(Product product)
        {
            StoreStandIn.Attempts.Add(product == null ? null : product.definition.id);
            if (product == null || products.WithID(product.definition.id) != product)
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
                return;
            }
            string transactionId = StoreStandIn.TakePayment();
            if (transactionId == null)
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                return;
            }
            product.transactionID = transactionId;
            listener.ProcessPurchase(new PurchaseEventArgs(product));
        }
    }

    /// <summary>
    /// Test hook of the store stand-in (not Unity API). Nothing in the game, the example or the
    /// stand-in pays by itself: only a test's own call does.
    /// </summary>
    internal static class StoreStandIn
    {
        private static string paidTransactionId;

        /// <summary>Product id of every purchase started, in order (null for a missing product).</summary>
        internal static readonly List<string> Attempts = new List<string>();

        static StoreStandIn()
        {
            EngineHost.ResetHook += () =>
            {
                paidTransactionId = null;
                Attempts.Clear();
            };
        }

        /// <summary>The next purchase is paid and carries this transaction id.</summary>
        internal static void PayNextPurchase(string transactionId)
        {
            paidTransactionId = transactionId;
        }

        internal static string TakePayment()
        {
            string id = paidTransactionId;
            paidTransactionId = null;
            return id;
        }
    }
}
