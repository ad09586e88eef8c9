/*
 * Handles the full-screen lifecycle of an app-open ad for an AppOpenAdManager. Showing sets the
 * static showing flag and records the UTC time in SettingsService.LastInterstitialDisplayDate, the
 * same setting used for interstitials. Dismissal clears the stored ad, resets the flag and asks
 * the manager to fetch a replacement. Both dismissal and a failed show raise ContinueEvent so the
 * caller can resume.
 */
using Android.Gms.Ads;
using Microsoft.Extensions.Logging;
using MvvmCross;
using PasswordGenerator.Droid.Common;
using PasswordGenerator.Model;
using Exception = System.Exception;

namespace PasswordGenerator.Droid.Listeners;

public class FullScreenOpenAppContentCallback : Android.Gms.Ads.FullScreenContentCallback
{
    private readonly AppOpenAdManager _appOpenManager;
    private readonly ILogger _logger;

    private readonly string TAG = "FullScreenOpenAppContentCallback";

    public FullScreenOpenAppContentCallback(AppOpenAdManager appOpenManager)
    {
        var loggerFactory = Mvx.IoCProvider.Resolve<ILoggerFactory>();
        _logger = loggerFactory.CreateLogger(GetType().Name);
        _appOpenManager = appOpenManager;
    }

    /// <summary>
    /// ContinueEvent is optional. With the one-argument constructor and no later assignment,
    /// dismissal and failure only do their bookkeeping.
    /// </summary>
    public FullScreenOpenAppContentCallback(AppOpenAdManager appOpenManager, EventHandler continueEvent)
        : this(appOpenManager)
    {
        ContinueEvent = continueEvent;
    }

    public EventHandler? ContinueEvent { get; set; }

    public override void OnAdDismissedFullScreenContent()
    {
        base.OnAdDismissedFullScreenContent();
        _logger.LogInformation($"{TAG}.OnAdDismissedFullScreenContent");

        AppOpenAdManager.AppOpenAd = null;
        AppOpenAdManager.IsShowingAd = false;
        // The ad slot is cleared before FetchAd, so it is already empty when a new ad is
        // requested.
        _appOpenManager.FetchAd();

        ContinueEvent?.Invoke(this, EventArgs.Empty);
    }

    public override void OnAdFailedToShowFullScreenContent(AdError adError)
    {
        base.OnAdFailedToShowFullScreenContent(adError);
        _logger.LogError(new Exception($"{TAG}.OnAdFailedToShowFullScreenContent: {adError.Message}"), "");

        // Unlike dismissal, a failed show keeps the stored ad and fetches nothing; it only lets
        // the caller continue.
        ContinueEvent?.Invoke(this, EventArgs.Empty);
    }

    public override void OnAdShowedFullScreenContent()
    {
        base.OnAdShowedFullScreenContent();
        _logger.LogInformation($"{TAG}.OnAdShowedFullScreenContent");

        SettingsService.LastInterstitialDisplayDate = DateTime.UtcNow;

        AppOpenAdManager.IsShowingAd = true;
    }
}
