/*
 * Settings tab. It records itself in a static Instance so MainActivity can re-show its layout, and
 * it hides that layout when the tab is left. While its view exists, it listens for the view
 * model's restart event, which recreates the hosting activity.
 */
namespace PasswordGenerator.Droid.Views;

[MvxTabLayoutPresentation(TabLayoutResourceId = Resource.Id.tabs, ViewPagerResourceId = Resource.Id.viewpager, ActivityHostViewModelType = typeof(MainViewModel))]
[MvxTabLayoutPresentation(TabLayoutResourceId = Resource.Id.tabs, ViewPagerResourceId = Resource.Id.viewpager, FragmentHostViewType = typeof(MainActivity))]
[Register("SettingsFragment")]
public class SettingsFragment : BaseFragment<SettingsViewModel>
{
    protected override int FragmentId => Resource.Layout.settings_fragment;

    [BindView(Resource.Id.layout)]
    public LinearLayout? layout;

    public static SettingsFragment Instance { get; set; }

    public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
    {
        View? view = base.OnCreateView(inflater, container, savedInstanceState);
        Instance = this;
        return view;
    }

    public override void OnViewCreated(View view, Bundle? savedInstanceState)
    {
        base.OnViewCreated(view, savedInstanceState);
        // Subscribed once per view and removed in OnDestroyView, so a recreated view does not add
        // a second handler.
        ViewModel!.RestartAppEvent += RestartAppEvent_Handler;
    }

    public override void OnDestroyView()
    {
        ViewModel!.RestartAppEvent -= RestartAppEvent_Handler;
        base.OnDestroyView();
    }

    public override bool UserVisibleHint
    {
        get
        {
            return base.UserVisibleHint;
        }
        set
        {
            if (Activity != null && !value)
            {
                layout!.Visibility = ViewStates.Invisible;
            }

            base.UserVisibleHint = value;
        }
    }

    private void RestartAppEvent_Handler(object? sender, EventArgs e)
    {
        // Recreate tears down and rebuilds the host activity with its fragments; the call is
        // posted to the UI thread, as Android requires for activity work.
        Activity!.RunOnUiThread(() =>
        {
            Activity!.Recreate();
        });
    }
}
