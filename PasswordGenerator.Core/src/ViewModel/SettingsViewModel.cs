/*
 * Drives the settings screen: night mode, PIN and authorization changes, clipboard clearing time,
 * links, contact mail, ad removal and purchase restore. Commands that change security settings go
 * through ProcessWithAuthorization. It runs the wrapped navigation directly, after a PIN check
 * reported by PinVerifiedMessage, or after a biometric check. While the view exists it subscribes
 * to two refresh messages, so the authorization icon and clipboard time labels re-read the
 * settings service. Purchase outcomes are written to SettingsService.IsDisabledAds, and
 * RestartAppEvent is raised after night mode changes and when ads end up disabled.
 */
using Acr.UserDialogs;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Constants = PasswordGenerator.Core.Constants;

namespace PasswordGenerator.Core.ViewModel
{
    public class SettingsViewModel : BaseViewModel
    {
        public SettingsViewModel(Microsoft.Extensions.Logging.ILoggerFactory logProvider, MvvmCross.Navigation.IMvxNavigationService navigationService) : base(logProvider, navigationService)
        {
        }

        /// <summary>
        /// Tokens for the messenger subscriptions; the two refresh tokens live from ViewCreated to
        /// ViewDestroy.
        /// </summary>
        private MvxSubscriptionToken refreshAuthorizationTypeIconMessageToken;
        /// <summary>
        /// Set by each PIN-protected command and released by its own handler after the first
        /// PinVerifiedMessage.
        /// </summary>
        private MvxSubscriptionToken pinVerifiedMessageToken;
        private MvxSubscriptionToken refreshClearClipboardTimeMessageToken;

        public override void ViewCreated()
        {
            base.ViewCreated();

            // With a strong reference the messenger keeps the handler alive, so the unsubscribe in
            // ViewDestroy is what releases it.
            refreshAuthorizationTypeIconMessageToken = messenger.Subscribe<RefreshAuthorizationTypeIconMessage>((RefreshAuthorizationTypeIconMessage msg) =>
            {
                // The label has no backing field; raising the change makes bindings read the
                // settings service again.
                RaisePropertyChanged(nameof(AuthorizationTypeIcon));
            }, MvxReference.Strong);

            refreshClearClipboardTimeMessageToken = messenger.Subscribe<RefreshClearClipboardTimeMessage>((RefreshClearClipboardTimeMessage msg) =>
            {
                RaisePropertyChanged(nameof(ClearClipboardTime));
            }, MvxReference.Strong);
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            messenger.Unsubscribe<RefreshAuthorizationTypeIconMessage>(refreshAuthorizationTypeIconMessageToken);
            messenger.Unsubscribe<RefreshClearClipboardTimeMessage>(refreshClearClipboardTimeMessageToken);
            base.ViewDestroy(viewFinishing);
        }

        IMvxCommand _nightModeCommand;
        public IMvxCommand NightModeCommand
        {
            get
            {
                return _nightModeCommand ??
                    (_nightModeCommand = new MvxCommand(() =>
                    {
                        // Going through the property setter saves the new value and raises
                        // RestartAppEvent.
                        IsNightMode = !IsNightMode;
                    }));
            }
        }

        IMvxAsyncCommand _changePinCommand;
        public IMvxAsyncCommand ChangePinCommand
        {
            get { return _changePinCommand ?? (_changePinCommand = new MvxAsyncCommand(async () =>
            {
                // Wrapping the navigation in a command lets ProcessWithAuthorization run it later;
                // Execute starts the navigation without awaiting it.
                await ProcessWithAuthorization(new MvxCommand(async () => await NavigationService.Navigate<SetPinViewModel>()));
            })); }
        }
    

        IMvxAsyncCommand _clearClipboardTimeCommand;
        public IMvxAsyncCommand ClearClipboardTimeCommand
        {
            get
            {
                return _clearClipboardTimeCommand ?? (_clearClipboardTimeCommand = new MvxAsyncCommand(async () =>
                {
                    await ProcessWithAuthorization(new MvxCommand(async () => await NavigationService.Navigate<ClearClipboardTimeSheetViewModel>()));
                }));
            }
        }

        IMvxAsyncCommand _authorizationTypeCommand;
        public IMvxAsyncCommand AuthorizationTypeCommand
        {
            get
            {
                return _authorizationTypeCommand ?? (_authorizationTypeCommand = new MvxAsyncCommand(async () =>
                {
                    await ProcessWithAuthorization(new MvxCommand(async () => await NavigationService.Navigate<AuthorizationTypeSheetViewModel>()));
                }));
            }
        }

        IMvxAsyncCommand _privacyCommand;
        public IMvxAsyncCommand PrivacyCommand
        {
            get
            {
                return _privacyCommand ?? (_privacyCommand = new MvxAsyncCommand(async () =>
                {
                    // The key carries the page address and the value carries the translated title
                    // passed to the browser screen.
                    var item = new KeyValuePair<string, string>(key: "https://www.appmaker.example/apps/password-generator/privacy-policy.html", value: GetTranslation(LanguageKey.privacy_policy));
                    await NavigationService.Navigate<BrowserViewModel, KeyValuePairParameter>(new KeyValuePairParameter(item));
                }));
            }
        }

        IMvxAsyncCommand _aboutCommand;
        public IMvxAsyncCommand AboutCommand
        {
            get
            {
                return _aboutCommand ?? (_aboutCommand = new MvxAsyncCommand(async () =>
                {
                    await NavigationService.Navigate<AboutViewModel>();
                }));
            }
        }

        IMvxCommand _contactCommand;
        public IMvxCommand ContactCommand
        {
            get
            {
                return _contactCommand ?? (_contactCommand = new MvxCommand(() =>
                {
                    // Sends through the helper service with a constant address and a fixed text
                    // argument.
                    helperService.SendMail(Constants.CONTACT_MAIL, "PASSWORD GENERATOR");
                }));
            }
        }

        IMvxCommand _removeAdsCommand;
        public IMvxCommand RemoveAdsCommand
        {
            get
            {
                // The field is typed IMvxCommand but holds an async command.
                return _removeAdsCommand ?? (_removeAdsCommand = new MvxAsyncCommand(async () =>
                {
                    // Connectivity is checked before the loader is shown, so an offline tap only
                    // shows a toast.
                    if (!helperService.IsConnected)
                    {
                        ShowToast(GetTranslation(LanguageKey.no_internet), false);
                        return;
                    }

                    // The using block disposes the loader on every exit, including the early
                    // return on success.
                    using (loaderService.Loading(GetTranslation(LanguageKey.await_wait)))
                    {        
                        PurchaseResult result = await billingService.PurchaseItem();
                        switch (result)
                        {
                            // Success returns from inside the block, so the restart check after
                            // the switch is not reached on this path.
                            case PurchaseResult.Success:
                                Log.LogDebug(TAG, "Purchased");
                                SettingsService.IsDisabledAds = true;
                                ShowToast(LanguageKey.status_purchased, true);
                                return;
                            case PurchaseResult.PendingPurchase:
                                ShowToast(LanguageKey.status_pending_purchase, true);
                                break;
                            case PurchaseResult.ServiceDisconnected:
                                ShowToast(LanguageKey.status_service_disconnected, true);
                                break;
                            case PurchaseResult.Error_ServiceUnavailable:
                                ShowToast(LanguageKey.status_service_unavailable, true);
                                break;
                            case PurchaseResult.Error_BillingUnavailable:
                                ShowToast(LanguageKey.status_billing_unavailable, true);
                                break;
                            case PurchaseResult.DeveloperError:
                                ShowToast(LanguageKey.status_developer_error, true);
                                break;
                            case PurchaseResult.Error_Purchase:
                                ShowToast(LanguageKey.status_error, true);
                                break;
                            case PurchaseResult.Failed:
                                ShowToast(LanguageKey.status_fail, true);
                                break;
                        }

                        // Reached for every other outcome; the flag is true here only if it was
                        // already set before this purchase attempt.
                        if (SettingsService.IsDisabledAds)
                        {
                            RestartAppEvent?.Invoke(this, EventArgs.Empty);
                        }
                    }
                }));
            }
        }

        IMvxAsyncCommand _restorePurchaseCommand;
        public IMvxAsyncCommand RestorePurchaseCommand
        {
            get
            {
                return _restorePurchaseCommand ?? (_restorePurchaseCommand = new MvxAsyncCommand(async () =>
                {
                    LogTrace("RestorePurchaseCommand");
                    if (!helperService.IsConnected)
                    {
                        ShowToast(GetTranslation(LanguageKey.no_internet), false);
                        return;
                    }

                    using (loaderService.Loading(GetTranslation(LanguageKey.restore_purchase)))
                    {                     
                        // The result overwrites the flag either way, so a check that finds no
                        // purchase sets it false.
                        SettingsService.IsDisabledAds = await billingService.CheckIsPurchased();
                        // The text is translated here before being passed, whereas the purchase
                        // toasts above pass the key itself.
                        ShowToast(GetTranslation(SettingsService.IsDisabledAds ? LanguageKey.restore_purchase_success : LanguageKey.no_purchase), false);

                        if (SettingsService.IsDisabledAds)
                        {
                            RestartAppEvent?.Invoke(this, EventArgs.Empty);
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// Runs process according to the stored authorization type: at once for None, after a PIN
        /// screen for Pin, and through the base biometric helper for Biometric; any other value
        /// runs nothing.
        /// </summary>
        async Task ProcessWithAuthorization(IMvxCommand process)
        {
            switch (SettingsService.AuthorizationType)
            {
                case AuthorizationType.None:
                    {
                        // Called synchronously, with no screen or message involved.
                        process.Execute();
                        break;
                    }

                case AuthorizationType.Pin:
                    {
                        // The subscription is in place before the verify screen is opened and can
                        // reply.
                        pinVerifiedMessageToken = messenger.Subscribe<PinVerifiedMessage>((PinVerifiedMessage msg) =>
                        {
                            if (msg.IsPinCorrect)
                            {
                                process.Execute();
                            }

                            // Unsubscribes after the first message whether or not the PIN was
                            // correct, so a wrong PIN needs the command to be tapped again.
                            messenger.Unsubscribe<PinVerifiedMessage>(pinVerifiedMessageToken);
                        }, MvxReference.Strong);

                        // The wait covers the navigation only; process runs later from the message
                        // handler.
                        await NavigationService.Navigate<VerifyPinViewModel>();
                        break;
                    }

                case AuthorizationType.Biometric:
                    {
                        await ProcessBiometricWithAction(process);
                        break;
                    }
            }
        }

        /// <summary>
        /// Read on each access; nothing here raises its change notification after a purchase.
        /// </summary>
        public bool IsDisabledAds => SettingsService.IsDisabledAds;

        /// <summary>
        /// Read straight from the settings service; the setter raises RestartAppEvent but no
        /// property change.
        /// </summary>
        public bool IsNightMode
        {
            get
            {
                return SettingsService.IsNightMode;
            }
            set
            {
                SettingsService.IsNightMode = value;
                RestartAppEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        public string AuthorizationTypeIcon
        {
            get
            {
                switch (SettingsService.AuthorizationType)
                {
                    case AuthorizationType.Pin: return "ic_pin";
                    case AuthorizationType.Biometric: return "ic_biometric";
                    // None and any unlisted type fall back to the none icon.
                    default: return "ic_none";
                }
            }
        }

        /// <summary>
        /// Maps the stored time, in milliseconds, to a label: 300000 ms is 300 s, shown as "5 min".
        /// </summary>
        public string ClearClipboardTime
        {
            get
            {
                switch (SettingsService.ClearClipboardTime)
                {
                    case 60000: return "1 min";
                    case 120000: return "2 min";
                    case 300000: return "5 min";
                    case 600000: return "10 min";
                    case 900000: return "15 min";
                    case 3600000: return "1 h";
                    // Any value outside the six listed gives an empty label.
                    default: return string.Empty;
                }
            }
        }
    }
}
