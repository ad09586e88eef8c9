/*
 * Generator tab inside the main activity's pager. It records itself in a static Instance so
 * MainActivity can reach its layout and menu provider, sets the shared title, and contributes
 * share, QR and save toolbar actions. Between OnViewCreated and OnDestroyView it listens to two
 * view model events: one replays the entry animation on whichever option layout is active, and the
 * other tries to show an interstitial ad before running the generate command. Leaving the tab
 * hides the layout, so returning to it can animate it in again.
 */
namespace PasswordGenerator.Droid.Views;

[MvxTabLayoutPresentation(TabLayoutResourceId = Resource.Id.tabs, ViewPagerResourceId = Resource.Id.viewpager, ActivityHostViewModelType = typeof(MainViewModel))]
[MvxTabLayoutPresentation(TabLayoutResourceId = Resource.Id.tabs, ViewPagerResourceId = Resource.Id.viewpager, FragmentHostViewType = typeof(MainActivity))]
[Register("GeneratorFragment")]
public class GeneratorFragment : BaseFragment<GeneratorViewModel>, IMenuProvider
{
    protected override int FragmentId => Resource.Layout.generator_fragment;

    [BindView(Resource.Id.layout)]
    public LinearLayout? layout;
    [BindView(Resource.Id.advanced_layout)]
    private LinearLayout? advancedLayout;
    [BindView(Resource.Id.simple_layout)]
    private LinearLayout? simpleLayout;

    public static GeneratorFragment Instance { get; set; }
    public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
    {
        View? view = base.OnCreateView(inflater, container, savedInstanceState);
        layout!.Visibility = ViewStates.Visible;
        layout.ScheduleLayoutAnimation();
        // Instance is replaced on every view creation, so MainActivity always reaches the latest
        // view's bound fields.
        Instance = this;
        return view;
    }

    public override void OnViewCreated(View view, Bundle? savedInstanceState)
    {
        base.OnViewCreated(view, savedInstanceState);
        MainActivity.Instance.ViewModel!.Title = GetTranslation(Generator);
        // Subscribed and the menu provider added in OnViewCreated, both removed in OnDestroyView
        // so a recreated view never handles events twice.
        ViewModel!.ScheduleLayoutAnimationEvent += ScheduleLayoutAnimationEvent_Handler;
        RequireActivity().AddMenuProvider(this);
        ViewModel!.ShowAdEvent += ShowAdEvent_Handler;
    }

    public override void OnDestroyView()
    {
        ViewModel!.ScheduleLayoutAnimationEvent -= ScheduleLayoutAnimationEvent_Handler;
        ViewModel!.ShowAdEvent -= ShowAdEvent_Handler;
        RequireActivity().RemoveMenuProvider(this);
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
            // Activity is null before the fragment is attached, when the bound layout may not
            // exist yet. Becoming hidden sets the layout to Invisible, so
            // MainActivity.OnPageSelected sees it as not Visible and replays the animation.
            if (Activity != null && !value)
            {
                layout!.Visibility = ViewStates.Invisible;
            }

            base.UserVisibleHint = value;
        }
    }

    public void OnCreateMenu(IMenu menu, MenuInflater? inflater)
    {
        try
        {
            inflater!.Inflate(Resource.Menu.generator_toolbar_menu, menu);
            AndroidHelper.SetColorFilter(Activity, menu.FindItem(Resource.Id.share)?.Icon);
            AndroidHelper.SetColorFilter(Activity, menu.FindItem(Resource.Id.qr)?.Icon);
            AndroidHelper.SetColorFilter(Activity, menu.FindItem(Resource.Id.save)?.Icon);
        }
        catch (Exception ex)
        {
            Log.Error(TAG, ex.Message);
        }
    }

    public bool OnMenuItemSelected(IMenuItem item)
    {
        Log.Debug(TAG, $"OnMenuItemSelected: {item.ItemId}");

        switch (item.ItemId)
        {
            case Resource.Id.qr:
                ViewModel!.QrCodeCommand!.Execute();
                return true;
            case Resource.Id.save:
                ViewModel!.SaveCommand!.Execute();
                return true;
            case Resource.Id.share:
                ViewModel!.ShareCommand.Execute();
                return true;
        }

        return false;
    }

    private void ScheduleLayoutAnimationEvent_Handler(object? sender, EventArgs e)
    {
        // Animates only the layout for the currently selected mode; the null-conditional skips a
        // layout that was not bound.
        if (ViewModel!.IsAdvancedPasswords)
        {
            advancedLayout?.ScheduleLayoutAnimation();
        }
        else
        {
            simpleLayout?.ScheduleLayoutAnimation();
        }
    }

    private void ShowAdEvent_Handler(object? sender, EventArgs e)
    {
        // Showing an ad touches views, so the work is posted to the UI thread.
        Activity!.RunOnUiThread(() =>
        {
            // If an ad is shown, the generate command is handed to its callback. If no ad is
            // available, the command runs at once, so generation does not depend on an ad being
            // loaded.
            if (!MainApplication.InterstitialAdManager.ShowAdIfAvailable(new FullScreenContentCallback(ViewModel!.ProcessGenerateCommand)))
            {
                ViewModel!.ProcessGenerateCommand.Execute();
            }
        });
    }
}
