// Stand-in for Unity IAP (namespace UnityEngine.Purchasing), a billing service: Initialize hands the
// listener a store with one product per added id. Every purchase answers unpaid (OnPurchaseFailed);
// only a test's own call to CompletePurchase makes the store complete one (ProcessPurchase).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing {
    public enum ProductType { Consumable }
    public enum PurchaseProcessingResult { Complete }
    public enum PurchaseFailureReason { PaymentDeclined }
    public enum InitializationFailureReason { PurchasingUnavailable }

    public interface IStoreListener {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider {
        T GetExtension<T>();
    }

    public interface IAppleExtensions {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IPurchasingModule { }

    public class StandardPurchasingModule : IPurchasingModule {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder {
        internal readonly List<string> ids = new List<string>();

        public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type) {
            ids.Add(id);
            return this;
        }
    }

    public class ProductDefinition {
        public string id { get; internal set; }
        public string storeSpecificId { get { return id; } }
    }

    public class ProductMetadata {
        /// <summary>The stand-in has no price list.</summary>
        public string localizedPriceString { get { return "-"; } }
    }

    public class Product {
        public ProductDefinition definition { get; internal set; }
        public ProductMetadata metadata { get; } = new ProductMetadata();
        public bool availableToPurchase { get { return true; } }
    }

    public class ProductCollection {
        internal readonly List<Product> all = new List<Product>();

        public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs {
        public Product purchasedProduct { get; internal set; }
    }

    public static class UnityPurchasing {
        internal static Store store;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
            store = new Store { listener = listener };
            foreach (string id in builder.ids) store.products.all.Add(new Product { definition = new ProductDefinition { id = id } });
            // This answers at once, inside Initialize, whereas Unity IAP reports initialization
            // asynchronously.
            listener.OnInitialized(store, store);
        }

        /// <summary>For a test's own call: the store completes a purchase of the product.</summary>
        public static PurchaseProcessingResult CompletePurchase(string productId) {
            return store.listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = store.products.WithID(productId) });
        }

        internal class Store : IStoreController, IExtensionProvider {
            internal IStoreListener listener;

            public ProductCollection products { get; } = new ProductCollection();

            public void InitiatePurchase(Product product) {
                Debug.Log("Store: " + product.definition.id + " not paid");
                // The purchase always fails at once with PaymentDeclined; a real store would open
                // its payment flow.
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }

            /// <summary>
            /// Every extension, IAppleExtensions included, comes back as null here, unlike Unity
            /// IAP, which supplies the extensions of the platform's store.
            /// </summary>
            public T GetExtension<T>() { return default(T); }
        }
    }
}
