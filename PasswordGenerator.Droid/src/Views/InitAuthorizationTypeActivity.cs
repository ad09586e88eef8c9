/*
 * Shows the authorization type layout for InitAuthorizationTypeViewModel; no toolbar is set,
 * unlike About.
 */
namespace PasswordGenerator.Droid.Views;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
public class InitAuthorizationTypeActivity : BaseActivity<InitAuthorizationTypeViewModel>
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_init_authorization_type);
    }
}
