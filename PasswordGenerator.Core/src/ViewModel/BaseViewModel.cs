/*
 * BaseViewModel resolves shared services from the IoC container and wraps popups, translation,
 * logging, the ad timer, a biometric gate and the offline prompt. BaseViewModel<TParameter> adds
 * parameter storage with a SpecificPrepare hook and JSON state saving. BrowserViewModel builds on
 * it to show a page.
 */
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Plugin.Fingerprint.Abstractions;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;
using PasswordGenerator.Service;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace PasswordGenerator.Core.ViewModel
{
    public class BrowserViewModel : BaseViewModel<KeyValuePairParameter>
    {
        public string Url { get; set; }

        public BrowserViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService)
            : base(logProvider, navigationService) { }

        /// <summary>
        /// The pair's key becomes the address and its value the page title. Prepare calls this only
        /// with a non-null parameter.
        /// </summary>
        public override void SpecificPrepare(KeyValuePairParameter parameter)
        {
            Url = parameter.Value.Key;
            Title = parameter.Value.Value;
        }
    }

    public abstract class BaseViewModel : MvxNavigationViewModel
    {
        public readonly IMvxTextProvider textProvider;
        public readonly ILogger logger;
        public readonly IPopupService popupService;
        public readonly IHelperService helperService;
        public readonly Acr.UserDialogs.IUserDialogs loaderService;
        public readonly IBillingService billingService;
        public readonly IFingerprint fingerprintService;
        public readonly IMvxMessenger messenger;

        /// <summary>
        /// Each read creates a new binder with null arguments.
        /// </summary>
        public IMvxLanguageBinder TextSource => new MvxLanguageBinder(null, null);

        public EventHandler HideKeyboardEvent { get; set; }

        public bool IsBusy { get; set; } = false;

        public EventHandler ShowAdEvent { get; set; }

        public EventHandler RestartAppEvent { get; set; }

        public string TAG => this.GetType().Name;

        private string _title;


        /// <summary>
        /// Every service is resolved during construction, so each one must already be registered
        /// before any view model is built. The logger is named after the runtime type, so
        /// subclasses log under their own name.
        /// </summary>
        public BaseViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
        {
            textProvider = Mvx.IoCProvider.Resolve<IMvxTextProvider>();
            popupService = Mvx.IoCProvider.Resolve<IPopupService>();
            helperService = Mvx.IoCProvider.Resolve<IHelperService>();
            loaderService = Mvx.IoCProvider.Resolve<Acr.UserDialogs.IUserDialogs>();
            billingService = Mvx.IoCProvider.Resolve<IBillingService>();
            messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
            fingerprintService = Mvx.IoCProvider.Resolve<IFingerprint>();

            logger = logProvider.CreateLogger(this.GetType().Name);
        }

        public void ShowSnackbar(object view, string message, int duration, LanguageKey? actionKey = null, Action action = null)
        {
            // Without an action key, the snackbar gets an empty string as its action label.
            popupService.ShowSnackBar(view, message, duration, actionKey.HasValue ? GetTranslation(actionKey.Value) : string.Empty, action);
        }

        public void ShowToast(LanguageKey key, bool isLongToast = false)
        {
            popupService.ShowToast(GetTranslation(key), isLongToast);
        }

        public void ShowToast(string message, bool isLongToast = false)
        {
            popupService.ShowToast(message, isLongToast);
        }

        public void ShowPopup(string title, string content, string firstButtonText, Action firstButtonAction, string secondButtonText = null, Action secondButtonAction = null, bool isCancelable = true)
        {
            popupService.ShowPopup(title, content, firstButtonText, firstButtonAction, secondButtonText, secondButtonAction, isCancelable);
        }

        public void LogTrace(string value)
        {
            logger.LogTrace(value);
        }

        public void LogError(Exception ex)
        {
            logger.LogError(ex, "");
        }

        /// <summary>
        /// The enum member's name is the resource key, so LanguageKey.NotVerified looks up
        /// "NotVerified". Any lookup failure is logged and returns an empty string instead of
        /// throwing.
        /// </summary>
        public string GetTranslation(LanguageKey key)
        {
            try
            {
                return textProvider.GetText(string.Empty, string.Empty, $"{key}");
            }
            catch (Exception ex)
            {
                LogError(ex);
                return string.Empty;
            }
        }

        public string GetTranslation(string key)
        {
            try
            {
                return textProvider.GetText(string.Empty, string.Empty, key);
            }
            catch (Exception ex)
            {
                LogError(ex);
                return string.Empty;
            }
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        /// <summary>
        /// When ads are enabled, an ad is due once ADS_TIMEOUT_MINUTES (4) have passed since the
        /// last interstitial in UTC; a last display at 10:00 makes it due from 10:04. A loading
        /// dialog opens and ShowAdEvent is raised. LastInterstitialDisplayDate is only read here.
        /// </summary>
        protected bool TryShowAd()
        {
            if (SettingsService.IsDisabledAds)
            {
                return false;
            }

            if ((SettingsService.LastInterstitialDisplayDate.AddMinutes(Constants.ADS_TIMEOUT_MINUTES)) <= DateTime.UtcNow)
            {
                loaderService.ShowLoading(GetTranslation(LanguageKey.LoadingLoadAd));
                ShowAdEvent?.Invoke(this, EventArgs.Empty);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each comma-separated item is trimmed and wrapped in its own paragraph, so "No ads, Dark
        /// mode" gives two &lt;p&gt; lines. A null or empty input returns an empty string.
        /// </summary>
        protected string GetBonuses(string bonuses)
        {
            string text = string.Empty;

            if (!string.IsNullOrEmpty(bonuses))
            {
                var lines = bonuses.Split(",").ToList();

                if (lines.Any())
                {
                    StringBuilder sb = new StringBuilder();
                    lines.ForEach(x =>
                    {
                        sb.AppendLine("<p style='margin-top: 10px;'>" + x.Trim() + "</p>");
                    });

                    text = sb.ToString();
                }
            }

            return text;
        }

        /// <summary>
        /// The command runs only after a successful biometric check. A failed or cancelled check
        /// shows the NotVerified toast and returns false without running it.
        /// </summary>
        protected async Task<bool> ProcessBiometricWithAction(IMvxCommand command)
        {
            var result = await fingerprintService.AuthenticateAsync(new AuthenticationRequestConfiguration(GetTranslation(LanguageKey.IdentityConfirmed), GetTranslation(LanguageKey.AskPermissionContinue)));

            if (result.Authenticated)
            {
                command.Execute();

                return true;
            }
            else
            {
                ShowToast(LanguageKey.NotVerified);

                return false;
            }
        }

        /// <summary>
        /// Nothing is shown when ads are disabled or the device is online. The popup cannot be
        /// dismissed, and its retry button checks the connection again, reopening the popup for as
        /// long as the device stays offline.
        /// </summary>
        public void ShowConnectionErrorPopup()
        {
            if (SettingsService.IsDisabledAds || helperService.IsConnected)
                return;

            popupService.ShowPopup(GetTranslation(LanguageKey.ConnectionInvalid), GetTranslation(LanguageKey.InternetBreak), GetTranslation(LanguageKey.RequestTryAgain), () =>
            {
                if (!helperService.IsConnected)
                {
                    ShowConnectionErrorPopup();
                }
            }, null, null, false);
        }
    }

    public abstract class BaseViewModel<TParameter> : BaseViewModel, IMvxViewModel<TParameter> where TParameter : class
    {
        protected BaseViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
        {
        }

        private TParameter _parameter;

        public TParameter Parameter
        {
            get => _parameter;
            set
            {
                _parameter = value;
                RaisePropertyChanged(() => Parameter);
            }
        }

        /// <summary>
        /// A null parameter is ignored, so any earlier Parameter stays in place. SpecificPrepare
        /// runs only after Parameter has been set.
        /// </summary>
        public void Prepare(TParameter parameter = null)
        {
            if (parameter != null)
            {
                Parameter = parameter;
                SpecificPrepare(parameter);
            };
        }

        public virtual void SpecificPrepare(TParameter parameter)
        {
        }

        /// <summary>
        /// The type name and the JSON form of Parameter are written only when a parameter exists;
        /// otherwise the bundle holds just the base state.
        /// </summary>
        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            base.SaveStateToBundle(bundle);

            if (Parameter != null)
            {
                bundle.Data["ViewModelType"] = GetType().ToString();
                bundle.Data["Parameter"] = Newtonsoft.Json.JsonConvert.SerializeObject(Parameter);
            }
        }


        /// <summary>
        /// Task.Yield lets the caller continue before the task body runs. Exceptions are logged
        /// here, because an async void method has no task to carry them back to a caller.
        /// </summary>
        protected async void RunAsyncTaskInVoid(Func<Task> myTask)
        {
            try
            {
                await Task.Yield();
                await myTask();
            }
            catch (Exception ex)
            {
                Log.LogError(ex, ex.Message);
            }
        }

        /// <summary>
        /// Navigates to MainViewModel with the bundle flag ClearBackStack set to "True".
        /// </summary>
        private async Task<bool> NavigateToMainWithClearBackStack()
        {
            return await NavigationService.Navigate<MainViewModel>(Constants.ClearBackStackBundle);
        }
    }
}
