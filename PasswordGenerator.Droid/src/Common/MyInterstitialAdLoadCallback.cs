/*
 * Receives interstitial load results for InterstitialAdManager. Success stores the ad in the
 * manager's static property, which makes IsAdAvailable true. Both outcomes clear IsAdLoading so
 * FetchAd can start again.
 */
using Android.Gms.Ads;
using Android.Gms.Ads.Interstitial;
using Android.Gms.Ads.Hack;
using Microsoft.Extensions.Logging;
using MvvmCross;

namespace PasswordGenerator.Droid.Common;

public class MyInterstitialAdLoadCallback : FixedInterstitialAdLoadCallback
{
	private readonly ILogger _logger;
	private readonly string TAG = "MyInterstitialAdLoadCallback";

	public MyInterstitialAdLoadCallback()
	{
		var loggerFactory = Mvx.IoCProvider.Resolve<ILoggerFactory>();
		_logger = loggerFactory.CreateLogger(GetType().Name);
	}

	public override void OnAdLoaded(InterstitialAd interstitialAd)
	{
		base.OnAdLoaded(interstitialAd);

		_logger.LogInformation(TAG + ".OnAdLoaded");

		InterstitialAdManager.InterstitialAd = interstitialAd;
		InterstitialAdManager.IsAdLoading = false;
	}

	public override void OnAdFailedToLoad(LoadAdError loadAdError)
	{
		base.OnAdFailedToLoad(loadAdError);

		// The stored ad is left unchanged, so the next ShowAdIfAvailable call requests a fresh
		// load.
		_logger.LogError(new Exception(TAG + ".OnAdFailedToLoad: " + loadAdError.Message), "");
		InterstitialAdManager.IsAdLoading = false;
	}
}
