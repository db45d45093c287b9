// Stand-in for the Unity IAP plug-in (UnityEngine.Purchasing): not its code, only what ParaScript
// calls. A billing service is not rebuilt: the store answers unpaid and declines every purchase.
// Only a test's own call may set paysForTests to let a purchase through.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable,
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined,
    }

    public enum PurchaseProcessingResult
    {
        Complete,
        Pending,
    }

    public interface IExtensionProvider
    {
    }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);

        void OnInitializeFailed(InitializationFailureReason error);

        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; internal set; }
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<string> products = new List<string>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(id);
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// Not the plug-in's API. Only tests set it; the start program never does.
        /// </summary>
        public static bool paysForTests;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Debug.Log("Unity IAP: store ready with " + string.Join(", ", builder.products));
            // The listener hears OnInitialized at once, inside Initialize, and gets null for the
            // extensions; Unity IAP calls it later, after the store has answered, and passes an
            // extension provider.
            listener.OnInitialized(new Store { listener = listener, products = builder.products }, null);
        }

        class Store : IStoreController
        {
            internal IStoreListener listener;
            internal List<string> products;

            public void InitiatePurchase(string productId)
            {
                Product product = new Product { definition = new ProductDefinition { id = productId } };
                if (!paysForTests || !products.Contains(productId))
                {
                    Debug.Log("Unity IAP: purchase of " + productId + " declined");
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }
                Debug.Log("Unity IAP: purchase of " + productId + " paid, " + listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product }));
            }
        }
    }
}
