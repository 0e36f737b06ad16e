// Plain stand-in for Plugin.InAppBilling (the store's billing service, not rebuilt). It answers unpaid:
// products are listed, but nothing is ever purchased and no purchase is owned, unless a test's own call
// to StandIn sets it.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public enum ItemType { InAppPurchase }
    public enum PurchaseState { Purchased }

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
        // Each answer comes back later, as the store's would, never within the caller's own step.
        static async Task<T> Answer<T>(T value) { await Task.Yield(); return value; }
        public Task<bool> ConnectAsync(bool enablePendingPurchases = true) => Answer(true);
        public Task DisconnectAsync() => Answer(true);
        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Answer(productIds.Select((id, i) => new InAppBillingProduct { ProductId = id, Name = id, LocalizedPrice = "$" + (i + 1) + ".99" }).ToList().AsEnumerable());
        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType) => Answer(Owned.ToList().AsEnumerable());
        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null) =>
            Answer(Owned.FirstOrDefault(p => p.ProductId == productId));
        public Task<bool> AcknowledgePurchaseAsync(string purchaseToken) => Answer(Owned.Any(p => p.PurchaseToken == purchaseToken));
    }
}
