/*
 * Shared base for the ad managers. On construction it resolves a logger from the MvvmCross
 * container and registers for the application's activity callbacks. GetAdRequest builds requests
 * that carry the stored non-personalized-ads setting to each mediation network.
 */
using Android.App;
using Android.Gms.Ads;
using Android.OS;
using Com.Applovin.Mediation.Adapters;
using Com.Applovin.Sdk;
using Com.Google.Ads.Mediation.Vungle;
using Google.Ads.Mediation.Admob;
using Microsoft.Extensions.Logging;
using MvvmCross;
using PasswordGenerator.Model;
using Vungle = Com.Vungle.Warren.Vungle;

namespace PasswordGenerator.Droid.Common;

/// <summary>
/// Tracks the foreground activity through application lifecycle callbacks so ads can be shown over
/// it; it is null after that activity is destroyed.
/// </summary>
public class BaseAdManager: Java.Lang.Object, global::Android.App.Application.IActivityLifecycleCallbacks
{
	protected readonly ILogger _logger;
	protected MainApplication _mainApplication;
	protected Activity currentActivity;

	public BaseAdManager(MainApplication mainApplication)
	{
		var loggerFactory = Mvx.IoCProvider.Resolve<ILoggerFactory>();
		_logger = loggerFactory.CreateLogger(GetType().Name);
		
		_mainApplication = mainApplication;
		// Each instance registers itself, so every manager keeps its own copy of currentActivity.
		_mainApplication.RegisterActivityLifecycleCallbacks(this);
	}
	
	public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
	{
	}

	public void OnActivityPaused(Activity activity)
	{
	}

	public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
	{
	}

	public void OnActivityStopped(Activity activity)
	{
	}

	public void OnActivityDestroyed(Activity activity)
	{
		// Clearing only on a match keeps a late destroy of an older activity from wiping the newer
		// one.
		if (currentActivity == activity)
			currentActivity = null;
	}

	/// <summary>
	/// Both started and resumed set the field, so it follows the activity that most recently came
	/// forward.
	/// </summary>
	public void OnActivityResumed(Activity activity)
	{
		currentActivity = activity;
	}

	public void OnActivityStarted(Activity activity)
	{
		currentActivity = activity;
	}
	
	
	/// <summary>
	/// Npa "0" means personalized ads are allowed, and any other value opts out. The same extras
	/// bundle goes to the AdMob, AppLovin and Vungle adapters. Each call also pushes consent to the
	/// AppLovin and Vungle SDKs as a side effect.
	/// </summary>
	public static AdRequest GetAdRequest()
	{
		var extrasBundle = new Bundle();
		extrasBundle.PutString("npa", SettingsService.Npa);

		AppLovinPrivacySettings.SetHasUserConsent(SettingsService.Npa == "0", global::Android.App.Application.Context);
		
		Vungle.UpdateConsentStatus(SettingsService.Npa == "0" ? Vungle.Consent.OptedIn : Vungle.Consent.OptedOut,
			"1.0.0");

		return new AdRequest
			.Builder()
			.AddNetworkExtrasBundle(Java.Lang.Class.FromType(typeof(AdMobAdapter)), extrasBundle)
			.AddNetworkExtrasBundle(Java.Lang.Class.FromType(typeof(AppLovinMediationAdapter)), extrasBundle)
			.AddNetworkExtrasBundle(Java.Lang.Class.FromType(typeof(VungleMediationAdapter)), extrasBundle)
			.Build();
	}
}
