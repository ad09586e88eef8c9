/*
 * Receives the outcome of an app-open ad load. On success it stores the loaded ad in the static
 * AppOpenAdManager.AppOpenAd. On failure it logs the error message. In both cases it then raises
 * the matching optional handler so the caller can carry on.
 */
using Android.Gms.Ads;
using Android.Gms.Ads.AppOpen;
using Android.Gms.Ads.Hack;
using Microsoft.Extensions.Logging;
using MvvmCross;

namespace PasswordGenerator.Droid.Common;

public class MyAppOpenAdLoadCallback : FixedAppOpenAdLoadCallback
{
    private readonly ILogger _logger;

    private readonly string TAG = "MyAppOpenAdLoadCallback";

    public MyAppOpenAdLoadCallback()
    {
        var loggerFactory = Mvx.IoCProvider.Resolve<ILoggerFactory>();
        _logger = loggerFactory.CreateLogger(GetType().Name);
    }

    /// <summary>
    /// Handlers may be passed here or set later through the properties. Either may stay null,
    /// because both are invoked with the null-conditional operator.
    /// </summary>
    public MyAppOpenAdLoadCallback(EventHandler onAdLoadedEvent, EventHandler onAdFailedToLoadEvent)
    {
        var loggerFactory = Mvx.IoCProvider.Resolve<ILoggerFactory>();
        _logger = loggerFactory.CreateLogger(GetType().Name);
        OnAdLoadedEvent = onAdLoadedEvent;
        OnAdFailedToLoadEvent = onAdFailedToLoadEvent;
    }

    public EventHandler OnAdLoadedEvent { get; set; } = null!;

    public EventHandler OnAdFailedToLoadEvent { get; set; } = null!;

    public override void OnAdLoaded(AppOpenAd appOpenAd)
    {
        base.OnAdLoaded(appOpenAd);
        _logger.LogInformation($"{TAG}.OnAdLoaded");

        // The ad is stored before the loaded handler runs, so a handler that shows it finds it
        // already in place.
        AppOpenAdManager.AppOpenAd = appOpenAd;

        OnAdLoadedEvent?.Invoke(this, EventArgs.Empty);
    }

    public override void OnAdFailedToLoad(LoadAdError loadAdError)
    {
        base.OnAdFailedToLoad(loadAdError);

        _logger.LogError(new Exception($"{TAG}.OnAdFailedToLoad: {loadAdError.Message}"), "");

        OnAdFailedToLoadEvent?.Invoke(this, EventArgs.Empty);
    }
}
