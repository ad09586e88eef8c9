/*
 * Lets the user pick how later sensitive actions are authorized: biometric, PIN or none. Biometric
 * availability is queried in the background when the view is created and exposed through
 * IsBiometricAvailable for the view to bind. Each option command writes
 * SettingsService.AuthorizationType, publishes RefreshAuthorizationTypeIconMessage so screens
 * showing the type can refresh, and closes the sheet.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Microsoft.Extensions.Logging;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Core.ViewModel;

public class AuthorizationTypeSheetViewModel : BaseViewModel
{
    public AuthorizationTypeSheetViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
    {
    }

    public override void ViewCreated()
    {
        base.ViewCreated();

        // The fingerprint query runs on a background task; until it completes IsBiometricAvailable
        // stays false, so the biometric option starts out unavailable.
        Task.Run(async () =>
        {
            var availability = await fingerprintService.GetAvailabilityAsync();

            IsBiometricAvailable = availability == Plugin.Fingerprint.Abstractions.FingerprintAvailability.Available;
        });
    }

    #region Properties
    IMvxAsyncCommand _biometricsCommand;
    public IMvxAsyncCommand BiometricsCommand
    {
        get
        {
            // Built on first read and cached in the field, so bindings always get the same command
            // instance.
            return _biometricsCommand ??
                (_biometricsCommand = new MvxAsyncCommand(async () =>
                {
                    SettingsService.AuthorizationType = AuthorizationType.Biometric;
                    messenger.Publish(new RefreshAuthorizationTypeIconMessage(this));
                    await NavigationService.Close(this);
                }));
        }
    }

    IMvxAsyncCommand _pinCommand;
    public IMvxAsyncCommand PinCommand
    {
        get
        {
            return _pinCommand ??
                (_pinCommand = new MvxAsyncCommand(async () =>
                {
                    // With no PIN stored, choosing PIN opens the set-PIN screen instead and leaves
                    // both the setting and this sheet unchanged.
                    if (string.IsNullOrEmpty(SettingsService.Pin))
                    {
                        await NavigationService.Navigate<SetPinViewModel>();
                        return;
                    }

                    SettingsService.AuthorizationType = AuthorizationType.Pin;
                    messenger.Publish(new RefreshAuthorizationTypeIconMessage(this));
                    await NavigationService.Close(this);
                }));
        }
    }

    IMvxAsyncCommand _noneCommand;
    public IMvxAsyncCommand NoneCommand
    {
        get
        {
            return _noneCommand ??
                (_noneCommand = new MvxAsyncCommand(async () =>
                {
                    SettingsService.AuthorizationType = AuthorizationType.None;
                    messenger.Publish(new RefreshAuthorizationTypeIconMessage(this));
                    await NavigationService.Close(this);
                }));
        }
    }

    bool _isBiometricAvailable;
    public bool IsBiometricAvailable
    {
        get
        {
            return _isBiometricAvailable;
        }
        set
        {
            // SetProperty raises the change notification only when the value actually differs.
            SetProperty(ref _isBiometricAvailable, value);
        }
    }
    #endregion
}
