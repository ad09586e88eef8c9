/*
 * Sends each launch to the first setup step that is not finished yet: privacy confirmation, then
 * the authorization type, then the main screen. Each of these navigations replaces the back stack.
 * The work runs on a background task that starts when the view appears.
 */
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using PasswordGenerator.Model;
using PasswordGenerator.Service;

namespace PasswordGenerator.Core.ViewModel
{
    public class StartViewModel : BaseViewModel
	{
        public StartViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
        {

        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();

            Task.Run(async () =>
            {
				// The purchase state is queried to set IsDisabledAds only on the first run, and
				// only when the device is connected.
				if (SettingsService.AppRunCount == 0 &&  Mvx.IoCProvider.Resolve<IHelperService>().IsConnected)
                {
					SettingsService.IsDisabledAds = await Mvx.IoCProvider.Resolve<IBillingService>().CheckIsPurchased();
                }

				// The count goes up before navigation, so from the second run on the purchase
				// check is skipped.
				SettingsService.AppRunCount += 1;

				if (!SettingsService.IsPrivacyConfirmed)
                {
					await NavigationService.Navigate<PrivacyViewModel>(Constants.ClearBackStackBundle);
                }
				else if (!SettingsService.IsAuthorizationTypeInitialized)
				{
					await NavigationService.Navigate<InitAuthorizationTypeViewModel>(Constants.ClearBackStackBundle);
				}
				else
				{
					await NavigationService.Navigate<MainViewModel>(Constants.ClearBackStackBundle);
				}
            });
        }
	}
}
