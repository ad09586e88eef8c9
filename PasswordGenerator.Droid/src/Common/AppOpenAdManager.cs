/*
 * Shows an app-open ad when the whole app returns to the foreground, but only if at least two
 * minutes have passed since the last interstitial. The loaded ad and the showing flag are static,
 * so every instance shares them. When no ad is loaded, a show request starts a load instead.
 */
using Android.Gms.Ads;
using Android.Gms.Ads.AppOpen;
using Android.OS;
using AndroidX.Lifecycle;
using Microsoft.Extensions.Logging;
using MvvmCross;
using PasswordGenerator.Droid.Listeners;
using PasswordGenerator.Model;
using DateTime = System.DateTime;

namespace PasswordGenerator.Droid.Common;

public class AppOpenAdManager : BaseAdManager, ILifecycleObserver
{
	private const string TAG = "AppOpenManager";

	public static bool IsShowingAd { get; set; }
	public static AppOpenAd AppOpenAd { get; set; } = null;

	public bool IsAdAvailable => AppOpenAd != null;

	
	public AppOpenAdManager(MainApplication mainApplication) : base(mainApplication)
	{
		// Observing the process lifecycle makes OnStart fire once when the app as a whole enters
		// the foreground, not on every activity start.
		ProcessLifecycleOwner.Get().Lifecycle.AddObserver(this);
	}

	/// <summary>
	/// Returns true when a load was started and false when an ad is already held. The caller's
	/// events are handed to the load callback.
	/// </summary>
	public bool FetchAdUpdateView(EventHandler onAdLoadedEvent, EventHandler onAdFailedToLoadEvent)
	{
		_logger.LogTrace(TAG + ".FetchAdUpdateView");

		if (IsAdAvailable)
		{
			return false;
		}

		// Under C#'s rule for members named like their type, AppOpenAd here resolves to the SDK
		// type's static Load, so this works while the property is null.
		AppOpenAd.Load(_mainApplication, MainApplication.AppOpenAdUnitId, GetAdRequest(),
			new MyAppOpenAdLoadCallback(onAdLoadedEvent, onAdFailedToLoadEvent));

		return true;
	}

	public void FetchAd()
	{
		_logger.LogTrace(TAG + ".FetchAd");

		if (IsAdAvailable)
		{
			return;
		}


		AppOpenAd.Load(_mainApplication, MainApplication.AppOpenAdUnitId, GetAdRequest(),
			new MyAppOpenAdLoadCallback());
	}


	public bool ShowAdIfAvailable(EventHandler continueEvent = null)
	{
		_logger.LogTrace(TAG + ".ShowAdIfAvailable");

		if (!IsShowingAd && IsAdAvailable)
		{
			_logger.LogInformation(TAG + ".Will show ad.");

			if (continueEvent != null)
			{
				AppOpenAd.FullScreenContentCallback =
					new FullScreenOpenAppContentCallback(this, continueEvent);
			}
			else
			{
				AppOpenAd.FullScreenContentCallback = new FullScreenOpenAppContentCallback(this);
			}


			AppOpenAd.Show(currentActivity);
			return true;
		}

		_logger.LogInformation(TAG + ".Can not show ad.");

		// A failed show starts a fetch, so a later call may find an ad ready.
		FetchAd();
		return false;
	}

	[Lifecycle.Event.OnStart]
	[Java.Interop.Export]
	public void OnStart()
	{
		_logger.LogTrace(TAG + ".OnStart");
		// If the last interstitial was shown at 10:00 UTC, a foreground start at or after 10:02
		// can show the ad, and one at 10:01 cannot.
		if (SettingsService.LastInterstitialDisplayDate.AddMinutes(2) <= DateTime.UtcNow)
		{
			ShowAdIfAvailable();
		}
	}
}
