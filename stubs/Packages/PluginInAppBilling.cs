// Stand-in for Plugin.InAppBilling (not served here): a billing service with no purchase.
// Only a test's own call to AddPurchaseForTest gives it one.
namespace Plugin.InAppBilling
{
    public enum ItemType { InAppPurchase }

    public class InAppBillingPurchase
    {
        public string PurchaseToken { get; set; }
    }

    public interface IInAppBilling
    {
        Task<bool> ConnectAsync(bool enablePendingPurchases = true);
        Task DisconnectAsync();
        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType);
    }

    public class InAppBillingImplementation : IInAppBilling
    {
        readonly List<InAppBillingPurchase> purchases = new();

        public void AddPurchaseForTest(InAppBillingPurchase purchase) => purchases.Add(purchase);

        public Task<bool> ConnectAsync(bool enablePendingPurchases = true)
        {
            Console.WriteLine("[billing] connected");
            return Task.FromResult(true);
        }

        public Task DisconnectAsync() => Task.CompletedTask;

        /// <summary>
        /// Returns only purchases a test added, whatever itemType, unlike a store query.
        /// </summary>
        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
        {
            Console.WriteLine($"[billing] {purchases.Count} purchase(s) found");
            return Task.FromResult<IEnumerable<InAppBillingPurchase>>(purchases.ToList());
        }
    }

    public static class CrossInAppBilling
    {
        public static IInAppBilling Current { get; } = new InAppBillingImplementation();
    }
}
