using MvvmCross.Commands;
using PasswordGenerator.Core.ViewModel;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Tests;

/// <summary>
/// The settings screen, and removing ads and restoring the purchase on the unpaid store.
/// </summary>
public class SettingsJobsTests
{
    [Fact]
    public async Task Settings_switch_night_mode_and_open_pin_clipboard_sign_in_privacy_about_and_contact()
    {
        using var host = new AppHost();
        var settings = await host.Show<SettingsViewModel>();
        var restarts = 0;
        settings.RestartAppEvent += (_, _) => restarts++;

        settings.NightModeCommand.Execute();
        Assert.True(SettingsService.IsNightMode);
        // Night mode is saved and asks for exactly one restart.
        Assert.Equal(1, restarts);

        await settings.ClearClipboardTimeCommand.ExecuteAsync();
        await Assert.IsType<ClearClipboardTimeSheetViewModel>(host.Top).Time_5_min_Command.ExecuteAsync();
        // The five-minute choice is stored in milliseconds, 5 × 60 × 1000 = 300000, and the sheet
        // closes back to settings.
        Assert.Equal(300000, SettingsService.ClearClipboardTime);
        Assert.Equal("5 min", settings.ClearClipboardTime);
        Assert.Same(settings, host.Top);

        await settings.AuthorizationTypeCommand.ExecuteAsync();
        var sheet = Assert.IsType<AuthorizationTypeSheetViewModel>(host.Top);
        AppHost.WaitUntil(() => sheet.IsBiometricAvailable);
        await sheet.PinCommand.ExecuteAsync();
        // Choosing PIN with no PIN stored opens SetPinViewModel first and leaves the sign-in type
        // unchanged.
        Assert.IsType<SetPinViewModel>(host.Top);
        Assert.Equal(AuthorizationType.None, SettingsService.AuthorizationType);
        await host.Navigation.Close(host.Top);
        SettingsService.Pin = SecurePasswordHasher.Hash("4321");
        // Once a PIN is stored, the same choice saves the PIN type and closes the sheet.
        await sheet.PinCommand.ExecuteAsync();
        Assert.Equal("ic_pin", settings.AuthorizationTypeIcon);
        Assert.Same(settings, host.Top);

        await settings.ChangePinCommand.ExecuteAsync();
        var verify = Assert.IsType<VerifyPinViewModel>(host.Top);
        (verify.Key_1, verify.Key_2, verify.Key_3, verify.Key_4) = ("4", "3", "2", "1");
        await verify.ContinueCommand.ExecuteAsync();
        // Changing the PIN needs the current one first; the right PIN then leads to
        // SetPinViewModel, which can open after the command returns.
        AppHost.WaitUntil(() => host.Top is SetPinViewModel);

        await settings.PrivacyCommand.ExecuteAsync();
        Assert.EndsWith("/privacy-policy.html", Assert.IsType<BrowserViewModel>(host.Top).Url);
        await settings.AboutCommand.ExecuteAsync();
        Assert.Equal("1.0.0 v.", Assert.IsType<AboutViewModel>(host.Top).Version);
        settings.ContactCommand.Execute();
        Assert.Contains("[mail] to contact@apps.example: PASSWORD GENERATOR", host.Output);
    }

    [Fact]
    public async Task Remove_ads_and_restore_purchase_leave_the_unpaid_app_with_ads()
    {
        using var host = new AppHost();
        var settings = await host.Show<SettingsViewModel>();
        var restarts = 0;
        settings.RestartAppEvent += (_, _) => restarts++;

        // The command is cast so that its asynchronous run can be awaited.
        await ((IMvxAsyncCommand)settings.RemoveAdsCommand).ExecuteAsync();
        await settings.RestorePurchaseCommand.ExecuteAsync();

        Assert.False(SettingsService.IsDisabledAds);
        Assert.False(settings.IsDisabledAds);
        Assert.Equal(0, restarts);
        // The outcome depends on the network. Online, the refused purchase and the empty restore
        // each show a toast; offline, only the connection toast is expected.
        if (host.Helper.IsConnected)
        {
            Assert.Contains("[toast] Billing is unavailable", host.Output);
            Assert.Contains("[toast] No purchase to restore", host.Output);
        }
        else
        {
            Assert.Contains("[toast] No internet connection", host.Output);
        }
    }
}
