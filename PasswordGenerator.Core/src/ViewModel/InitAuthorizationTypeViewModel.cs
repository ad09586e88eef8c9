/*
 * Lets a first-time user choose how the app will be unlocked. ViewCreated checks on a background
 * task whether fingerprint authentication is available. If it is, AuthorizationTypes offers
 * biometric, PIN and none; otherwise it offers only PIN and none, and the first entry is
 * preselected. Each selection is written to settings at once through the SelectedAuthorizationType
 * setter. ContinueCommand reads that stored value to decide whether a PIN must be set first or the
 * app can go on to its main screen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using PasswordGenerator.Model;
using Plugin.Fingerprint.Abstractions;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Core.ViewModel
{
    public class InitAuthorizationTypeViewModel : BaseViewModel
    {
        /// <summary>
        /// This service is resolved from the MvvmCross IoC container in the constructor rather than
        /// passed in as a constructor parameter.
        /// </summary>
        private readonly IFingerprint _fingerprintService;

        public InitAuthorizationTypeViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
        {
			_fingerprintService = Mvx.IoCProvider.Resolve<IFingerprint>();
		}

		public override void ViewCreated()
        {
            base.ViewCreated();

			Task.Run(async () =>
			{
				// Any availability result other than Available leads to the shorter list, which
				// has no biometric option.
				var isFingerprintAvailable = await _fingerprintService.GetAvailabilityAsync(false) == FingerprintAvailability.Available;

				if (!isFingerprintAvailable)
				{
					AuthorizationTypes = new MvxObservableCollection<RadioModel<AuthorizationType>>(new List<RadioModel<AuthorizationType>>
					{
						new RadioModel<AuthorizationType>(GetTranslation(LanguageKey.CustomPin), AuthorizationType.Pin, true),
						new RadioModel<AuthorizationType>(GetTranslation(LanguageKey.None), AuthorizationType.None, false)
					});
				}
				else
				{
					AuthorizationTypes = new MvxObservableCollection<RadioModel<AuthorizationType>>(new List<RadioModel<AuthorizationType>>
					{
						new RadioModel<AuthorizationType>(GetTranslation(LanguageKey.BiometricData), AuthorizationType.Biometric, true),
						new RadioModel<AuthorizationType>(GetTranslation(LanguageKey.CustomPin), AuthorizationType.Pin, false),
						new RadioModel<AuthorizationType>(GetTranslation(LanguageKey.None), AuthorizationType.None, false)
					});
				}

				// The default selection goes through the setter, so the type shown is the type stored.
				SelectedAuthorizationType = AuthorizationTypes.FirstOrDefault();
			});
		}

		#region Properties
		private RadioModel<AuthorizationType> _selectedAuthorizationType;
		public RadioModel<AuthorizationType> SelectedAuthorizationType
		{
			get => _selectedAuthorizationType;
			set
			{
				SetProperty(ref _selectedAuthorizationType, value);
				// Both lists built in ViewCreated are non-empty, so the FirstOrDefault value
				// passed here is always an entry with a Value.
				SettingsService.AuthorizationType = value.Value;
			}
		}
		#endregion

		#region Commands
		private IMvxAsyncCommand _continueCommand;
        public IMvxAsyncCommand ContinueCommand
        {
            get
            {
                return _continueCommand ??= new MvxAsyncCommand(async () =>
				{
					// Choosing PIN when no PIN is stored sends the user to set one, and
					// IsAuthorizationTypeInitialized stays false on that path. Every other case
					// marks the choice as done and replaces the back stack with the main screen.
					if (SettingsService.AuthorizationType == AuthorizationType.Pin && string.IsNullOrEmpty(SettingsService.Pin))
					{
						await NavigationService.Navigate<SetPinViewModel>();
					}
					else
					{
						SettingsService.IsAuthorizationTypeInitialized = true;

						await NavigationService.Navigate<MainViewModel>(Constants.ClearBackStackBundle);
					}
				});
            }
        }

		private MvxObservableCollection<RadioModel<AuthorizationType>> _authorizationTypes;
		public MvxObservableCollection<RadioModel<AuthorizationType>> AuthorizationTypes
		{
			get => _authorizationTypes;
			set => SetProperty(ref _authorizationTypes, value);
		}
        #endregion
    }
}
