/*
 * Checks a four-digit PIN typed into four linked single-digit fields.
 */
namespace PasswordGenerator.Droid.Views;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan, LaunchMode = LaunchMode.SingleTop)]
public class VerifyPinActivity : BaseActivity<VerifyPinViewModel>
{
    [BindView(Resource.Id.key_1)] private EditText? key1;
    [BindView(Resource.Id.key_2)] private EditText? key2;
    [BindView(Resource.Id.key_3)] private EditText? key3;
    [BindView(Resource.Id.key_4)] private EditText? key4;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_verify_pin);
        Cheeseknife.Bind(this);
        SetToolbar(true);
        // Only four fields here, so key4 has no next field and key1 no previous one.
        AndroidHelper.LinkPinFields(key1!, key2!, key3!, key4!);
    }
}
