/*
 * Contract for checking ownership of, and buying, the ad-removal product.
 */
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Service;

public interface IBillingService
{
    Task<bool> CheckIsPurchased();
    Task<PurchaseResult> PurchaseItem();
}
