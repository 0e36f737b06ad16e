// Plain stand-in for Plugin.InAppBilling (the store's billing service, not rebuilt). It answers unpaid:
// products are listed, but nothing is ever purchased and no purchase is owned, unless a test's own call
// to StandIn sets it.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public enum ItemType { InAppPurchase, Subscription }
    public enum PurchaseState { Unknown, Purchased, Canceled, Refunded, Failed, Pending }

    public class InAppBillingProduct
    {
        public string ProductId { get; set; }
        public string Name { get; set; }
        public string LocalizedPrice { get; set; }
    }

    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }
        public PurchaseState State { get; set; }
        public string PurchaseToken { get; set; }
    }

    public interface IInAppBilling
    {
        Task<bool> ConnectAsync(bool enablePendingPurchases = true);
        Task DisconnectAsync();
        Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds);
        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType);
        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null);
        Task<bool> AcknowledgePurchaseAsync(string purchaseToken);
    }

    public static class CrossInAppBilling
    {
        public static IInAppBilling Current { get; } = new StandIn();
    }

    /// <summary>The store: each product id gets a price; purchases are refused unless Owned is set by a test.</summary>
    public class StandIn : IInAppBilling
    {
        /// <summary>Purchases the store reports as owned; only a test's own call adds to it.</summary>
        public static readonly List<InAppBillingPurchase> Owned = new List<InAppBillingPurchase>();
        public Task<bool> ConnectAsync(bool enablePendingPurchases = true) => Task.FromResult(true);
        public Task DisconnectAsync() => Task.CompletedTask;
        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Task.FromResult(productIds.Select((id, i) => new InAppBillingProduct { ProductId = id, Name = id, LocalizedPrice = "$" + (i + 1) + ".99" }));
        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType) => Task.FromResult(Owned.ToList().AsEnumerable());
        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null) =>
            Task.FromResult<InAppBillingPurchase>(null);
        public Task<bool> AcknowledgePurchaseAsync(string purchaseToken) => Task.FromResult(false);
    }
}
