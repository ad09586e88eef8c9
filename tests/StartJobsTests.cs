/*
 * Follows the start sequence and the first-run screens: privacy, the first choice of sign-in type,
 * and setting and verifying the PIN. Start runs the registered app start and waits until the start
 * screen has been replaced, because the next screen can be chosen after StartAsync returns. Tests
 * steer which screen comes next by setting the first-run flags in SettingsService directly.
 */
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using PasswordGenerator.Core.ViewModel;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Tests;

/// <summary>
/// The start, privacy, the first sign-in choice, and setting and verifying the PIN.
/// </summary>
public class StartJobsTests
{
    private static async Task Start(AppHost host)
    {
        await Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync();
        AppHost.WaitUntil(() => host.Top is not StartViewModel);
    }

    [Fact]
    public async Task Start_opens_privacy_then_sign_in_choice_then_main_and_counts_runs()
    {
        using var host = new AppHost();

        await Start(host);
        // In a fresh data folder privacy is unconfirmed, so the privacy screen replaces everything
        // else, and the start counts the run.
        Assert.IsType<PrivacyViewModel>(Assert.Single(host.Navigation.BackStack));
        Assert.Equal(1, SettingsService.AppRunCount);
        Assert.False(SettingsService.IsDisabledAds);

        SettingsService.IsPrivacyConfirmed = true;
        await Start(host);
        Assert.IsType<InitAuthorizationTypeViewModel>(Assert.Single(host.Navigation.BackStack));

        SettingsService.IsAuthorizationTypeInitialized = true;
        await Start(host);
        // With both gates passed, the main screen opens along with its three tabs, which arrive
        // later, so the wait is for all four; three starts give a run count of 3.
        AppHost.WaitUntil(() => host.Navigation.BackStack.Count == 4);
        Assert.Equal(new[] { typeof(MainViewModel), typeof(GeneratorViewModel), typeof(PasswordsViewModel), typeof(SettingsViewModel) },
            host.Navigation.BackStack.Select(x => x.GetType()));
        Assert.Equal(3, SettingsService.AppRunCount);
    }

    [Fact]
    public async Task Privacy_refuses_until_confirmed_and_shows_the_policy()
    {
        using var host = new AppHost();
        var privacy = await host.Show<PrivacyViewModel>();

        // Without the box ticked, Continue only shows a toast and saves nothing.
        await privacy.ContinueCommand.ExecuteAsync();
        Assert.Same(privacy, host.Top);
        Assert.False(SettingsService.IsPrivacyConfirmed);
        Assert.Contains("[toast] Please confirm the privacy policy", host.Output);

        await privacy.ShowPrivacyPolicyCommand.ExecuteAsync();
        var browser = Assert.IsType<BrowserViewModel>(host.Top);
        Assert.EndsWith("/privacy-policy.html", browser.Url);
        Assert.Equal("Privacy policy", browser.Title);

        privacy.IsPrivacyPolicyConfirmed = true;
        await privacy.ContinueCommand.ExecuteAsync();
        Assert.True(SettingsService.IsPrivacyConfirmed);
        // Once confirmed, the next screen replaces the stack instead of being pushed on top.
        Assert.IsType<InitAuthorizationTypeViewModel>(Assert.Single(host.Navigation.BackStack));
    }

    [Fact]
    public async Task Sign_in_choice_sends_a_pin_choice_to_set_pin_and_none_to_main()
    {
        using var host = new AppHost();
        var choice = await host.Show<InitAuthorizationTypeViewModel>();
        // The screen preselects Biometric after it opens, and the selected type is saved as soon
        // as it is set.
        AppHost.WaitUntil(() => SettingsService.AuthorizationType == AuthorizationType.Biometric);

        Assert.Equal(new[] { AuthorizationType.Biometric, AuthorizationType.Pin, AuthorizationType.None }, choice.AuthorizationTypes.Select(x => x.Value));
        choice.SelectedAuthorizationType = choice.AuthorizationTypes[1];
        Assert.Equal(AuthorizationType.Pin, SettingsService.AuthorizationType);
        await choice.ContinueCommand.ExecuteAsync();
        Assert.IsType<SetPinViewModel>(host.Top);
        // Continue with PIN opens SetPinViewModel without marking the first choice done.
        Assert.False(SettingsService.IsAuthorizationTypeInitialized);

        choice.SelectedAuthorizationType = choice.AuthorizationTypes[2];
        await choice.ContinueCommand.ExecuteAsync();
        Assert.True(SettingsService.IsAuthorizationTypeInitialized);
        // None marks the choice done and puts MainViewModel at the bottom of the stack.
        Assert.IsType<MainViewModel>(host.Navigation.BackStack[0]);
    }

    [Fact]
    public async Task Set_pin_flags_mismatched_digits_and_saves_a_confirmed_pin()
    {
        using var host = new AppHost();
        var setPin = await host.Show<SetPinViewModel>();
        await setPin.ContinueCommand.ExecuteAsync();
        // Continue with empty keys stores no PIN.
        Assert.Null(SettingsService.Pin);
        (setPin.Key_1, setPin.Key_2, setPin.Key_3, setPin.Key_4) = ("1", "2", "3", "4");
        (setPin.VerifyKey_1, setPin.VerifyKey_2, setPin.VerifyKey_3, setPin.VerifyKey_4) = ("1", "2", "3", "5");

        await setPin.ContinueCommand.ExecuteAsync();
        // Only the mismatched fourth confirm key is flagged; the matching ones stay valid.
        Assert.True(setPin.IsValidVerifyKey_3);
        Assert.False(setPin.IsValidVerifyKey_4);
        Assert.Null(SettingsService.Pin);
        Assert.Same(setPin, host.Top);

        setPin.VerifyKey_4 = "4";
        await setPin.ContinueCommand.ExecuteAsync();
        // The PIN is stored only as a hash that verifies 1234, and the screen closes.
        Assert.True(SecurePasswordHasher.Verify("1234", SettingsService.Pin));
        Assert.Empty(host.Navigation.BackStack);
    }

    [Fact]
    public async Task Verify_pin_keeps_a_wrong_pin_open_and_reports_a_right_one()
    {
        using var host = new AppHost();
        SettingsService.Pin = SecurePasswordHasher.Hash("2580");
        var results = new List<PinVerifiedMessage>();
        // The token is held in a local because the MvvmCross messenger keeps subscriptions weakly
        // by default and drops one whose token has been collected.
        var token = host.Messenger.Subscribe<PinVerifiedMessage>(results.Add);
        var verify = await host.Show<VerifyPinViewModel>();
        (verify.Key_1, verify.Key_2, verify.Key_3, verify.Key_4) = ("2", "5", "8", "1");
        // This tears down the view without finishing it, as on a configuration change; the view
        // model must still be able to check the PIN afterwards.
        verify.ViewDestroy(viewFinishing: false);

        await verify.ContinueCommand.ExecuteAsync();
        Assert.Same(verify, host.Top);
        Assert.Contains("[toast] Wrong PIN", host.Output);
        // A wrong PIN keeps the screen open and shows a toast without sending any message.
        Assert.Empty(results);

        verify.Key_4 = "0";
        await verify.ContinueCommand.ExecuteAsync();
        Assert.Empty(host.Navigation.BackStack);
        // The right PIN closes the screen and sends exactly one message saying it was correct.
        Assert.True(Assert.Single(results).IsPinCorrect);
    }
}
