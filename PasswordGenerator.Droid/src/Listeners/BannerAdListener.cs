/*
 * Watches a banner ad view. It logs clicks and makes the banner visible once an ad loads. After a
 * failed load it waits one minute in the background and requests a new ad, but only if the device
 * had internet access when the failure arrived.
 */
using Android.App;
using Android.Gms.Ads;
using Android.Views;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Networking;
using MvvmCross;

namespace PasswordGenerator.Droid.Listeners;

public class BannerAdListener : AdListener
{
    private readonly AdView _banner;
    private readonly Activity _context;
    private readonly ILogger _logger;
    private readonly string TAG = "BannerAdListener";

    public BannerAdListener(AdView banner, Activity context)
    {
        var loggerFactory = Mvx.IoCProvider.Resolve<ILoggerFactory>();
        _logger = loggerFactory.CreateLogger(GetType().Name);
        _banner = banner;
        _context = context;
    }

    public override void OnAdClicked()
    {
        base.OnAdClicked();
        _logger.LogInformation($"{TAG}.OnAdClicked");
    }

    public override void OnAdLoaded()
    {
        base.OnAdLoaded();
        _logger.LogInformation($"{TAG}.OnAdLoaded");

        // Visibility is changed only when it differs, so later successful loads do nothing here.
        if (_banner.Visibility != ViewStates.Visible) _banner.Visibility = ViewStates.Visible;
    }

    public override void OnAdFailedToLoad(LoadAdError loadAdError)
    {
        base.OnAdFailedToLoad(loadAdError);

        _logger.LogError(new Exception($"{TAG}.OnAdFailedToLoad: {loadAdError.Message}"), "");

        // The one-minute wait runs off the UI thread so it blocks nothing. LoadAd is then sent
        // back to the UI thread through the activity. A retry that fails calls this method again,
        // so while connected the cycle repeats about once a minute. Any exception in the retry is
        // swallowed.
        Task.Run(async () =>
        {
            try
            {
                // Without internet at failure time, no retry is scheduled here.
                if (Connectivity.Current.NetworkAccess != NetworkAccess.Internet) return;

                await Task.Delay(TimeSpan.FromMinutes(1));
                _context.RunOnUiThread(() => { _banner.LoadAd(Common.BaseAdManager.GetAdRequest()); });
            }
            catch
            {
                // ignored
            }
        });
    }
}
