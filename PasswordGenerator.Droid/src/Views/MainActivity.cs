/*
 * Main screen: a three-page ViewPager (generator, passwords, settings) kept in step with a bottom
 * navigation bar, plus an optional banner ad. Selecting a bottom item moves the pager, and every
 * page change comes back through OnPageSelected. That method swaps the toolbar menu provider, sets
 * the title, re-animates a page that was hidden and checks the matching bottom item. The activity
 * reaches the page fragments through their static Instance properties and exposes itself the same
 * way.
 */
namespace PasswordGenerator.Droid.Views;

[MvxActivityPresentation]
[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan, LaunchMode = LaunchMode.SingleTop)]
public class MainActivity : BaseActivity<MainViewModel>, ViewPager.IOnPageChangeListener, BottomNavigationView.IOnItemSelectedListener
{
    private AdView? adView;

    public static MainActivity Instance { get; set; }
    [BindView(Resource.Id.viewpager)]
    private ViewPager? viewPager;
    [BindView(Resource.Id.bottomNavigation)]
    private BottomNavigationView? bottomNavigation;
    [BindView(Resource.Id.bannerContainer)]
    private FrameLayout? bannerContainer;
    public ConsentManager? ConsentManager { get; set; }

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        DoubleClickToCloseView = true;
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_main);
        Cheeseknife.Bind(this);
        ViewModel!.ShowInitialViewModelsCommand.Execute();
        // With three pages, a limit of 3 keeps every page's fragment alive, so the static Instance
        // references and their bound views stay usable in OnPageSelected.
        viewPager!.OffscreenPageLimit = 3;
        viewPager.AddOnPageChangeListener(this);
        bottomNavigation!.SetOnItemSelectedListener(this);
        SetToolbar(false);


        // Consent and the banner are set up only when ads are not disabled in settings; otherwise
        // ConsentManager and adView stay null.
        if (!SettingsService.IsDisabledAds)
        {
            ConsentManager = new ConsentManager(this);
            ConsentManager.RequestConsentInfoUpdate();
            SetBannerAd(bannerContainer!, out adView);
        }

        Instance = this;
    }

    protected override void OnResume()
    {
        base.OnResume();
        // Removes any leftover qr.jpg each time the activity returns to the foreground.
        ViewModel!.helperService.CheckAndDeleteFile("qr.jpg");
    }

    public void OnPageScrollStateChanged(int state)
    {

    }

    public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
    {

    }

    public void OnPageSelected(int position)
    {
        // Both fragment providers are removed first so only the selected page's actions appear;
        // the settings page adds none, which leaves no fragment menu.
        RemoveMenuProvider(GeneratorFragment.Instance);
        RemoveMenuProvider(PasswordsFragment.Instance);

        switch (position)
        {
            case 0:
                ViewModel!.Title = GetTranslation(Generator);
                AddMenuProvider(GeneratorFragment.Instance);

                // Pages hidden through their UserVisibleHint setter are made visible and animated
                // again; a page that is already visible is left alone, so its animation is not
                // replayed.
                if (GeneratorFragment.Instance.layout!.Visibility != ViewStates.Visible)
                {
                    GeneratorFragment.Instance.layout.Visibility = ViewStates.Visible;
                    GeneratorFragment.Instance.layout.ScheduleLayoutAnimation();
                }
                break;
            case 1:
                ViewModel!.Title = GetTranslation(MyPasswords);
                AddMenuProvider(PasswordsFragment.Instance);

                if (PasswordsFragment.Instance.recyclerView!.Visibility != ViewStates.Visible)
                {
                    PasswordsFragment.Instance.recyclerView.Visibility = ViewStates.Visible;
                    PasswordsFragment.Instance.recyclerView.ScheduleLayoutAnimation();
                }
                break;
            case 2:
                ViewModel!.Title = GetTranslation(Settings);
                if (SettingsFragment.Instance.layout!.Visibility != ViewStates.Visible)
                {
                    SettingsFragment.Instance.layout!.Visibility = ViewStates.Visible;
                    SettingsFragment.Instance.layout.ScheduleLayoutAnimation();
                }
                break;
        }

        // Assumes the menu item order matches the page order; this keeps the bottom bar checked
        // when the page changes by swiping.
        bottomNavigation!.Menu!.GetItem(position)!.SetChecked(true);
    }

    public bool OnNavigationItemSelected(IMenuItem menuItem)
    {
        switch (menuItem.ItemId)
        {
            case Resource.Id.home:
                // Switching without smooth scroll still raises OnPageSelected through the
                // registered listener, which does the title and menu work.
                viewPager!.SetCurrentItem(0, false);
                break;
            case Resource.Id.passwords:
                viewPager!.SetCurrentItem(1, false);
                break;
            case Resource.Id.settings:
                viewPager!.SetCurrentItem(2, false);
                break;
        }

        return true;
    }

    private void SetBannerAd(FrameLayout bannerContainer, out AdView adView)
    {
        ViewModel!.logger.LogTrace($"{TAG}.SetBannerAd");
        adView = new(this);
        adView.AdUnitId = Core.Constants.BANNER_ID;
        bannerContainer.AddView(adView);
        adView.AdSize = AndroidHelper.GetAdSize(this);
        adView.AdListener = new BannerAdListener(adView, this);

        adView.LoadAd(BaseAdManager.GetAdRequest());
    }
}
