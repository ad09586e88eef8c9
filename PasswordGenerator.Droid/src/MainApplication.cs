using MvvmCross.Platforms.Android.Core;
using PasswordGenerator.Core;

namespace PasswordGenerator.Droid;

/// <summary>
/// Starts MvvmCross and the ads: the interstitial manager that the generator shows from, and the
/// app-open manager that shows an ad when the app comes to the foreground.
/// </summary>
[Application]
public class MainApplication : MvxAndroidApplication<Setup, App>
{
    public static string AppOpenAdUnitId => Constants.ADMOB_OPEN_APP_ID;
    public static string InterstitialAdUnitId => Constants.ADMOB_INTERSTITIAL_ID;

    public static InterstitialAdManager InterstitialAdManager { get; private set; } = null!;

    private AppOpenAdManager? appOpenAdManager;

    public MainApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    public override void OnCreate()
    {
        base.OnCreate();
        // The ad managers resolve their logger from the IoC, so setup runs first.
        MvxAndroidSetupSingleton.EnsureSingletonAvailable(this).EnsureInitialized();

        MobileAds.Initialize(this);
        InterstitialAdManager = new InterstitialAdManager(this);

        if (!SettingsService.IsDisabledAds)
        {
            appOpenAdManager = new AppOpenAdManager(this);
        }
    }
}
