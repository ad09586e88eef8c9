/*
 * Shows the privacy layout for PrivacyViewModel; unlike About, it sets no toolbar.
 */
namespace PasswordGenerator.Droid.Views;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
public class PrivacyActivity : BaseActivity<PrivacyViewModel>
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_privacy);
    }
}
