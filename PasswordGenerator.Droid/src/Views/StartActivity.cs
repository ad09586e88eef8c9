using MvvmCross.Platforms.Android.Views;

namespace PasswordGenerator.Droid.Views;

/// <summary>
/// The launcher: runs the app start that App registers, which opens StartViewModel.
/// </summary>
[Activity(MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
public class SplashActivity() : MvxStartActivity(Resource.Layout.activity_splash)
{
}

/// <summary>
/// Shows the splash while StartViewModel routes to privacy, the sign-in choice or the main screen.
/// </summary>
[Activity(NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
public class StartActivity : BaseActivity<StartViewModel>
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_splash);
    }
}
