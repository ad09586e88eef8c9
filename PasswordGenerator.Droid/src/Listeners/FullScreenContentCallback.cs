/*
 * Tracks an interstitial ad's full-screen lifecycle through static InterstitialAdManager members
 * and runs the given command once the ad is finished with, whether it was dismissed or failed to
 * show. When the ad is shown, it marks it as showing and records the UTC display time in
 * SettingsService.LastInterstitialDisplayDate.
 */
using Android.Gms.Ads;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using PasswordGenerator.Droid.Common;
using PasswordGenerator.Model;
using Exception = System.Exception;

namespace PasswordGenerator.Droid.Listeners;

public class FullScreenContentCallback : Android.Gms.Ads.FullScreenContentCallback
{
    private const string TAG = "FullScreenContentCallback";
    private readonly IMvxCommand _command;
    private readonly ILogger _logger;

    public FullScreenContentCallback(IMvxCommand command)
    {
        var loggerFactory = Mvx.IoCProvider.Resolve<ILoggerFactory>();
        _logger = loggerFactory.CreateLogger(GetType().Name);
        _command = command;
    }

    public override void OnAdDismissedFullScreenContent()
    {
        base.OnAdDismissedFullScreenContent();
        _logger.LogInformation($"{TAG}.OnAdDismissedFullScreenContent");

        // The dismissed ad is cleared so it is not shown again. The showing flag is reset before
        // the command runs, so the command sees no ad in progress.
        InterstitialAdManager.InterstitialAd = null;
        InterstitialAdManager.IsShowingAd = false;
        _command.Execute();
    }

    public override void OnAdFailedToShowFullScreenContent(AdError adError)
    {
        base.OnAdFailedToShowFullScreenContent(adError);
        _logger.LogError(new Exception($"{TAG}.OnAdFailedToShowFullScreenContent: {adError.Message}"), "");

        // A failed show leaves the stored ad and the showing flag untouched. Only the command
        // runs, so the flow continues past the ad.
        _command.Execute();
    }

    public override void OnAdShowedFullScreenContent()
    {
        base.OnAdShowedFullScreenContent();
        _logger.LogInformation($"{TAG}.OnAdShowedFullScreenContent");

        InterstitialAdManager.IsShowingAd = true;
        SettingsService.LastInterstitialDisplayDate = DateTime.UtcNow;
    }
}
