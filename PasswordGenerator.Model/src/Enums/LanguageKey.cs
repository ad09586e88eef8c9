/*
 * Names the localized texts by key, so a text is asked for by enum member rather than by string.
 */
namespace PasswordGenerator.Model.Enums;

/// <summary>
/// Keys of the texts in AppResources; the member name is the resource key.
/// </summary>
public enum LanguageKey
{
    /// <summary>
    /// Members keep the exact spelling and case of their keys, odd ones included, such as
    /// Click_agian_to_exit; correcting a spelling here would no longer match its key.
    /// </summary>
    about, are_you, AskPermissionContinue, await_wait, BiometricData, Cancel, Click_agian_to_exit, confirmation,
    ConfirmPrivacyPolicy, ConnectionInvalid, CustomPin, Default, Delete, DeletePassword, EnterValidCharacters,
    ErrorPasswordDeleteTryAgain, Generator, Icons,
    IconsLoader, IdentityConfirmed, InternetBreak, IsDeletePasswordDescription, LoadingLoadAd, Lowercase, MyPasswords,
    negative, no, no_internet, no_purchase, None, NotVerified, password_successfully_completed,
    PasswordCopiedToClipboard, PasswordCopiedToast, PasswordDeleted, passwords_are_different, PinNotConfirmedCorrectly,
    /// <summary>
    /// Both privacy_policy and PrivacyPolicy exist as separate keys that differ only in style.
    /// </summary>
    PinSaved, positive, privacy_policy, PrivacyPolicy, register, RequestSavedSucessfully, RequestTryAgain,
    restore_purchase, restore_purchase_success, Settings, something_went_wrong, status_billing_unavailable,
    status_developer_error, status_error, status_fail, status_pending_purchase, status_purchased,
    status_service_disconnected, status_service_unavailable, successfully_deleted, SuccessfullyCopiedToClipboard,
    Uppercase, validation_message, Warning_SaveChanges, Warning_UnsavedChangesMsg, WrongPin, yes
}
