/*
 * Checks for and buys the single "remove_ads" in-app product through the in-app billing plugin.
 * Each public method connects to the store, does its work and disconnects in a finally block, so
 * no connection is kept between calls. Failures are logged and turned into false or a
 * PurchaseResult value instead of being thrown.
 */
using Microsoft.Extensions.Logging;
using Plugin.InAppBilling;
using PasswordGenerator.Model.Enums;
using MvvmCross;

namespace PasswordGenerator.Service;

public class BillingService : IBillingService
{
    private readonly ILogger _logger;
    private readonly string PRODUCT_ID = "remove_ads";

    public BillingService()
    {
        // Needs the MvvmCross IoC container to be set up with an ILoggerFactory before this
        // service is built.
        var loggerFactory = Mvx.IoCProvider!.Resolve<ILoggerFactory>();
        _logger = loggerFactory.CreateLogger(GetType().Name);
    }

    public async Task<bool> CheckIsPurchased()
    {
        // Returns before the try block, so on unsupported platforms no connect or disconnect
        // happens.
        if(!CrossInAppBilling.IsSupported)
            return false;
        
        try
        {
            var billing = CrossInAppBilling.Current;
            var isConnected = await billing.ConnectAsync(true);

            if (!isConnected)
                return false;
            
            var purchaseHistory = await billing.GetPurchasesHistoryAsync(ItemType.InAppPurchase);
            
            //payment bug start
            var paymentFixUpdate = new DateTime(2022, 12, 1).ToUniversalTime();

            // History entries for the product dated before the cutoff count as owned, even when
            // the current purchase list does not contain them.
            if (purchaseHistory.Any(x => x.ProductId == PRODUCT_ID && x.TransactionDateUtc < paymentFixUpdate))
            {
                return true;
            }
            //payment bug end
            
            var purchases = await billing.GetPurchasesAsync(ItemType.InAppPurchase);
            // A null purchase list makes the comparison with true false, so the method falls
            // through to return false.
            if (purchases?.Any(p => p.ProductId == PRODUCT_ID) == true)
                return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "");
        }
        finally
        {
            // Runs after every connect attempt, including the early returns inside the try and
            // failed connects.
            await CrossInAppBilling.Current.DisconnectAsync();
        }

        return false;
    }

    public async Task<PurchaseResult> PurchaseItem()
    {
        // This default is returned on generic exceptions and when the purchase is null or not in
        // the Purchased state.
        PurchaseResult result = PurchaseResult.Error_Purchase;

        var billing = CrossInAppBilling.Current;

        try
        {
            var isConnected = await billing.ConnectAsync(true);

            if (!isConnected)
                return PurchaseResult.Error_ServiceUnavailable;
            
            var purchase = await billing.PurchaseAsync(PRODUCT_ID, ItemType.InAppPurchase);

            if (purchase != null && purchase.State is PurchaseState.Purchased)
            {
                bool consumed = false;

                if (!purchase.IsAcknowledged!.Value)
                {
                    var result1 = await billing.FinalizePurchaseAsync(purchase.TransactionIdentifier!).ConfigureAwait(false);
                    // First throws if no tuple matches the transaction id, which the general catch
                    // logs, leaving Error_Purchase.
                    consumed = result1.First(x => x.Item1 == purchase.TransactionIdentifier).Item2;

                    if (!consumed)
                    {
                        // Waits one second before a second finalize attempt on the same
                        // transaction.
                        await Task.Delay(1000).ConfigureAwait(false);
                        await billing.FinalizePurchaseAsync(purchase.TransactionIdentifier!).ConfigureAwait(false);
                    }
                }

                result = consumed ? PurchaseResult.Success : PurchaseResult.Error_Purchase;
            }
        }
        catch (InAppBillingPurchaseException purchaseEx)
        {
            _logger.LogError(purchaseEx, "");
            // Maps plugin purchase errors to app results; any error not listed becomes
            // Error_Purchase.
            result = purchaseEx.PurchaseError switch
            {
                PurchaseError.BillingUnavailable => PurchaseResult.Error_BillingUnavailable,
                PurchaseError.UserCancelled => PurchaseResult.Cancelled,
                PurchaseError.AppStoreUnavailable => PurchaseResult.Error_AppStoreUnavailable,
                PurchaseError.PaymentNotAllowed => PurchaseResult.Error_PaymentNotAllowed,
                PurchaseError.PaymentInvalid => PurchaseResult.Error_PaymentInvalid,
                PurchaseError.ServiceUnavailable => PurchaseResult.Error_ServiceUnavailable,
                _ => PurchaseResult.Error_Purchase
            };
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "");
        }
        finally
        {
            await billing.DisconnectAsync();
        }

        return result;
    }
}
