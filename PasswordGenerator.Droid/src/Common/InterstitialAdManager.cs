/*
 * Keeps a single shared interstitial ad in static state. MyInterstitialAdLoadCallback fills that
 * state and clears IsAdLoading. FetchAd refuses to start a load while an ad is held or a load is
 * in flight. A failed show triggers a fetch for next time.
 */
using Android.Gms.Ads;
using Android.Gms.Ads.Interstitial;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Extensions.Logging;
using PasswordGenerator.Model;
using DateTime = System.DateTime;

namespace PasswordGenerator.Droid.Common;

public class InterstitialAdManager : BaseAdManager
{
	private const string TAG = "InterstitialAdManager";
	
	public static bool IsShowingAd { get; set; }

	public static InterstitialAd InterstitialAd { get; set; }
	
    public static bool IsAdAvailable => InterstitialAd != null;
    public static bool IsAdLoading { get; set; }
    
    public InterstitialAdManager(MainApplication mainApplication) : base(mainApplication)
    {
    }

    public void FetchAd()
    {
	    // The IsAdLoading guard stops repeated calls from starting overlapping loads before the
	    // callback answers.
	    if (IsAdAvailable || IsAdLoading)
	    {
		    return;
	    }

	    IsAdLoading = true;

	    // The load uses the MAUI Platform.CurrentActivity, while showing uses the activity tracked
	    // by the base class.
	    InterstitialAd.Load(Platform.CurrentActivity, MainApplication.InterstitialAdUnitId,
		    GetAdRequest(), new MyInterstitialAdLoadCallback());
    }

    public bool ShowAdIfAvailable(FullScreenContentCallback callback)
    {
	    _logger.LogTrace(TAG + ".ShowAdIfAvailable");
	    if (!IsShowingAd && IsAdAvailable)
	    {
		    _logger.LogInformation(TAG + ".Will show ad.");

		    // The caller's callback replaces any earlier one on the shared ad.
		    InterstitialAd.FullScreenContentCallback = callback;
		    InterstitialAd.Show(currentActivity);
		    return true;
	    }

	    _logger.LogInformation(TAG + ".Can not show ad.");
	    FetchAd();
	    return false;
    }
}
