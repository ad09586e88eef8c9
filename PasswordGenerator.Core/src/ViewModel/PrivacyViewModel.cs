/*
 * Makes accepting the privacy policy a condition of using the app. ContinueCommand refuses with a
 * toast until IsPrivacyPolicyConfirmed is true. Once it is, the command records the confirmation
 * and moves on to choosing an authorization type, clearing the back stack.
 * ShowPrivacyPolicyCommand opens the policy page in the in-app browser screen.
 */
using System.Collections.Generic;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Core.ViewModel
{
    public class PrivacyViewModel : BaseViewModel
    {
		public PrivacyViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
        {

        }

        #region Commands
        private IMvxAsyncCommand _continueCommand;
        public IMvxAsyncCommand ContinueCommand
        {
            get
            {
                return _continueCommand ??= new MvxAsyncCommand(async () =>
				{
					LogTrace(nameof(ContinueCommand));

					if (!IsPrivacyPolicyConfirmed)
					{
						ShowToast(LanguageKey.ConfirmPrivacyPolicy);
						return;
					}

					// The confirmation is stored before navigating, so on later launches
					// StartViewModel sees it and skips this screen.
					SettingsService.IsPrivacyConfirmed = true;

					await NavigationService.Navigate<InitAuthorizationTypeViewModel>(Constants.ClearBackStackBundle);
                });
            }
        }

        private IMvxAsyncCommand _showPrivacyPolicyCommand;
        public IMvxAsyncCommand ShowPrivacyPolicyCommand
        {
            get
            {
                return _showPrivacyPolicyCommand ??= new MvxAsyncCommand(async () =>
                {
					LogTrace(nameof(ShowPrivacyPolicyCommand));

					// The key is the page address and the value is the translated title passed to
					// the browser screen.
					var keyValuePair = new KeyValuePair<string, string>("https://www.app-vendor.example/apps/password-generator/privacy-policy.html", GetTranslation(LanguageKey.PrivacyPolicy));

					await NavigationService.Navigate<BrowserViewModel, KeyValuePairParameter>(new KeyValuePairParameter(keyValuePair));
				});
            }
        }
        #endregion

        #region Properties
        private bool _isPrivacyPolicyConfirmed;
        public bool IsPrivacyPolicyConfirmed
        {
			get => _isPrivacyPolicyConfirmed;
			set => SetProperty(ref _isPrivacyPolicyConfirmed, value);
        }
        #endregion
	}
}
