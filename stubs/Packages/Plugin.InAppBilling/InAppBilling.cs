// Stand-in for the Plugin.InAppBilling package (not served by NuGet here): a store that connects
// and holds no purchase, so the app is unpaid. A purchase is refused as billing unavailable.
namespace Plugin.InAppBilling
{
    public enum ItemType { InAppPurchase, Subscription }

    public enum PurchaseState { Unknown, Purchased, Canceled, Refunded, Purchasing, Failed, Restored, Deferred, PaymentPending }

    public enum PurchaseError
    {
        BillingUnavailable, DeveloperError, ItemUnavailable, GeneralError, UserCancelled, AppStoreUnavailable,
        PaymentNotAllowed, PaymentInvalid, InvalidProduct, ProductRequestFailed, RestoreFailed, ServiceUnavailable,
        AlreadyOwned, NotOwned, FeatureNotSupported, ServiceDisconnected, ServiceTimeout
    }

    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }
        public DateTime TransactionDateUtc { get; set; }
        public PurchaseState State { get; set; }
        public bool? IsAcknowledged { get; set; }
        public string TransactionIdentifier { get; set; }
    }

    public class InAppBillingPurchaseException(PurchaseError error) : Exception(error.ToString())
    {
        public PurchaseError PurchaseError { get; } = error;
    }

    public interface IInAppBilling
    {
        Task<bool> ConnectAsync(bool enablePendingPurchases = true);
        Task DisconnectAsync();
        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType, CancellationToken cancellationToken = default);
        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesHistoryAsync(ItemType itemType, CancellationToken cancellationToken = default);
        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null, string subOfferToken = null, CancellationToken cancellationToken = default);
        Task<IEnumerable<(string Id, bool Success)>> FinalizePurchaseAsync(params string[] transactionIdentifier);
    }

    public static class CrossInAppBilling
    {
        public static bool IsSupported => true;

        public static IInAppBilling Current { get; } = new UnpaidStore();

        private class UnpaidStore : IInAppBilling
        {
            private static readonly IEnumerable<InAppBillingPurchase> none = Array.Empty<InAppBillingPurchase>();

            /// <summary>
            /// Unlike the plugin, which connects to the platform store and can report failure, this
            /// stub reports a connection every time and ignores enablePendingPurchases.
            /// </summary>
            public Task<bool> ConnectAsync(bool enablePendingPurchases = true) => Task.FromResult(true);

            public Task DisconnectAsync() => Task.CompletedTask;

            public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType, CancellationToken cancellationToken = default) => Task.FromResult(none);

            public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesHistoryAsync(ItemType itemType, CancellationToken cancellationToken = default) => Task.FromResult(none);

            public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null, string subOfferToken = null, CancellationToken cancellationToken = default) =>
                throw new InAppBillingPurchaseException(PurchaseError.BillingUnavailable);

            /// <summary>
            /// The plugin finalizes each given transaction with the store and returns an Id and
            /// Success pair for each, while this stub throws NotOwned for any identifiers.
            /// </summary>
            public Task<IEnumerable<(string Id, bool Success)>> FinalizePurchaseAsync(params string[] transactionIdentifier) =>
                throw new InAppBillingPurchaseException(PurchaseError.NotOwned);
        }
    }
}
