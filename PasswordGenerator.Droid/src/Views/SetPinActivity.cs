/*
 * Takes a four-digit PIN and its four-digit confirmation in eight single-digit fields; AdjustPan
 * shifts the window rather than resizing it when the keyboard opens.
 */
namespace PasswordGenerator.Droid.Views;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan, LaunchMode = LaunchMode.SingleTop)]
public class SetPinActivity : BaseActivity<SetPinViewModel>
{
    [BindView(Resource.Id.key_1)] private EditText? key1;
    [BindView(Resource.Id.key_2)] private EditText? key2;
    [BindView(Resource.Id.key_3)] private EditText? key3;
    [BindView(Resource.Id.key_4)] private EditText? key4;
    [BindView(Resource.Id.verify_key_1)] private EditText? verifyKey1;
    [BindView(Resource.Id.verify_key_2)] private EditText? verifyKey2;
    [BindView(Resource.Id.verify_key_3)] private EditText? verifyKey3;
    [BindView(Resource.Id.verify_key_4)] private EditText? verifyKey4;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_set_pin);
        // Fills the BindView fields from the layout just set, so it has to follow SetContentView;
        // before it runs, the fields are null.
        Cheeseknife.Bind(this);
        SetToolbar(true);
        // One chain of eight fields: the last digit of the PIN moves on to its confirmation.
        AndroidHelper.LinkPinFields(key1!, key2!, key3!, key4!, verifyKey1!, verifyKey2!, verifyKey3!, verifyKey4!);
    }
}
