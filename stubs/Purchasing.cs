// Stand-in for Unity IAP (UnityEngine.Purchasing), the billing service. Initialization succeeds
// with the products configured. Every purchase is answered unpaid (OnPurchaseFailed) unless a test
// has called StandInStore.ApproveNextPurchase(): then that one purchase runs ProcessPurchase.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    /// <summary>The only way to have a purchase approved: a test's own call, good for one purchase.</summary>
    public static class StandInStore
    {
        private static bool s_approveNext;

        public static void ApproveNextPurchase() { s_approveNext = true; }

        internal static bool TakeApproval()
        {
            bool approved = s_approveNext;
            s_approveNext = false;
            return approved;
        }

        internal static void Reset() { s_approveNext = false; }
    }

    public enum ProductType { Consumable, NonConsumable }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PurchasingUnavailable, ProductUnavailable, PaymentDeclined, UserCancelled, Unknown }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension { }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public static class GooglePlay { public const string Name = "GooglePlay"; }

    /// <summary>Store-specific product ids, filled with a collection initializer.</summary>
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly Dictionary<string, string> m_ids = new Dictionary<string, string>();

        public void Add(string id, params string[] stores) { foreach (var store in stores) m_ids[store] = id; }
        internal string For(string store) { return m_ids.TryGetValue(store, out var id) ? id : null; }
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return m_ids.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class StandardPurchasingModule
    {
        private StandardPurchasingModule() { }
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<Product> m_products = new List<Product>();

        private ConfigurationBuilder() { }
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            // Only the GooglePlay id is used, or the plain id if it has none, whatever the
            // platform. Unity IAP picks the id for the store actually in use.
            string storeId = storeIDs?.For(GooglePlay.Name) ?? id;
            m_products.Add(new Product(new ProductDefinition(id, storeId, type)));
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id { get; }
        public string storeSpecificId { get; }
        public ProductType type { get; }
        internal ProductDefinition(string id, string storeSpecificId, ProductType type) { this.id = id; this.storeSpecificId = storeSpecificId; this.type = type; }
    }

    public class ProductMetadata
    {
        /// <summary>No store answers with prices here: empty.</summary>
        public string localizedPriceString { get; } = "";
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; } = new ProductMetadata();
        /// <summary>
        /// This is always true in this stub. In Unity IAP it reflects whether the store offered the
        /// product.
        /// </summary>
        public bool availableToPurchase { get { return true; } }
        internal Product(ProductDefinition definition) { this.definition = definition; }
    }

    public class ProductCollection
    {
        private readonly List<Product> m_products;
        internal ProductCollection(List<Product> products) { m_products = products; }
        public Product WithID(string id) { return m_products.Find(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public static class UnityPurchasing
    {
        /// <summary>Succeeds at once: the listener's OnInitialized gets the configured products.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Console.WriteLine("[store] initialized with " + builder.m_products.Count + " products");
            // OnInitialized runs before Initialize returns, and OnInitializeFailed never does.
            // Unity IAP answers later, once the store has replied, and can report failure.
            listener.OnInitialized(new Controller(listener, new ProductCollection(builder.m_products)), new Extensions());
        }

        private sealed class Controller : IStoreController
        {
            private readonly IStoreListener m_listener;
            public ProductCollection products { get; }
            public Controller(IStoreListener listener, ProductCollection products) { m_listener = listener; this.products = products; }

            public void InitiatePurchase(Product product)
            {
                if (product == null) throw new ArgumentNullException(nameof(product));
                // Either answer reaches the listener before InitiatePurchase returns. In Unity IAP
                // the store answers later.
                if (StandInStore.TakeApproval())
                {
                    Console.WriteLine("[store] purchase of " + product.definition.id + " approved");
                    // The returned PurchaseProcessingResult is dropped. In Unity IAP, Pending
                    // keeps the transaction open until it is confirmed; here nothing follows
                    // either answer.
                    m_listener.ProcessPurchase(new PurchaseEventArgs(product));
                }
                else
                {
                    Console.WriteLine("[store] purchase of " + product.definition.id + " answered unpaid");
                    m_listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
            }
        }

        // Restoring finds nothing to restore.
        private sealed class Extensions : IExtensionProvider, IAppleExtensions
        {
            public T GetExtension<T>() where T : IStoreExtension { return this is T t ? t : default(T); }
            /// <summary>
            /// Unity's callback bool reports whether the restore succeeded, so false here reads as
            /// a failed restore rather than an empty successful one.
            /// </summary>
            public void RestoreTransactions(Action<bool> callback) { callback?.Invoke(false); }
        }
    }
}
