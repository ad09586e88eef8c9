/*
 * Asks for a four-part PIN and reports the result by message when the screen finishes.
 * ContinueCommand joins Key_1 to Key_4 and checks the result against the stored PIN with
 * SecurePasswordHasher.Verify. A match sets isVerified and closes the screen, while a mismatch
 * shows a toast and leaves the screen open. ViewDestroy publishes a PinVerifiedMessage built from
 * isVerified.
 */
using System;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using PasswordGenerator.Model;
using Plugin.Fingerprint.Abstractions;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Core.ViewModel
{
    public class VerifyPinViewModel : BaseViewModel
    {
		/// <summary>
		/// This flag starts false and is set only by a successful match, so every other way of
		/// leaving the screen reports failure.
		/// </summary>
		private bool isVerified;

		public VerifyPinViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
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
					// The keys are joined with no separator, and a null key adds nothing. Keys
					// "1", "2", "3" and "4" give "1234".
					if (SecurePasswordHasher.Verify($"{Key_1}{Key_2}{Key_3}{Key_4}", SettingsService.Pin))
					{
						// The flag is set before Close, so the ViewDestroy that follows publishes
						// success.
						isVerified = true;
						await NavigationService.Close(this);
                        return;
                    }

					ShowToast(LanguageKey.WrongPin);
				});
            }
        }
        #endregion

        #region Properties
        private string _key_1;
        public string Key_1
		{
			get => _key_1;
			set => SetProperty(ref _key_1, value);
		}

        private string _key_2;
        public string Key_2
        {
            get => _key_2;
            set => SetProperty(ref _key_2, value);
        }

        private string _key_3;
        public string Key_3
        {
            get => _key_3;
            set => SetProperty(ref _key_3, value);
        }

        private string _key_4;
        public string Key_4
        {
            get => _key_4;
            set => SetProperty(ref _key_4, value);
        }

		public override void ViewDestroy(bool viewFinishing = true)
		{
            // Sent when the screen finishes, so leaving without a correct PIN reports failure as well;
            // a view recreated for a configuration change reports nothing.
            if (viewFinishing)
                messenger.Publish(isVerified ? new PinVerifiedMessage(this, true, false) : new PinVerifiedMessage(this, false, true));

            base.ViewDestroy(viewFinishing);
		}
		#endregion
	}
}
