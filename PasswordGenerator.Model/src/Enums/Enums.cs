namespace PasswordGenerator.Model.Enums;

/// <summary>
/// Casing of the simple password's words; the values the format sheet offers.
/// </summary>
public enum Format { Default, Pascal, Camel, RandomUpper, RandomLower }

/// <summary>
/// Levels of Common.CalculatePasswordStrength: score 0-1, 2, 3, 4, 5.
/// </summary>
public enum PasswordStrength { VeryWeak, Weak, Medium, Good, Strong }

public enum AuthorizationType { None, Pin, Biometric }

public enum LetterToNumberId { AToFour, EToThree, IToOne, OToZero, SToFive }

/// <summary>
/// Outcomes of BillingService.PurchaseItem.
/// </summary>
public enum PurchaseResult
{
    Success, Cancelled, Error_Purchase, Error_ServiceUnavailable, Error_BillingUnavailable, Error_AppStoreUnavailable,
    Error_PaymentNotAllowed, Error_PaymentInvalid, PendingPurchase, ServiceDisconnected, DeveloperError, Failed
}
