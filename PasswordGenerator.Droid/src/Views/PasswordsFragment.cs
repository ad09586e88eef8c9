/*
 * Password list tab. It tunes the bound RecyclerView, records itself in a static Instance for
 * MainActivity, and as menu provider adds a search field and an add action. Typing in the search
 * field passes each new text to the view model's Search, and the add action runs the add-password
 * command. Leaving the tab hides the list so MainActivity can animate it back in.
 */
namespace PasswordGenerator.Droid.Views;

[MvxTabLayoutPresentation(TabLayoutResourceId = Resource.Id.tabs, ViewPagerResourceId = Resource.Id.viewpager, ActivityHostViewModelType = typeof(MainViewModel))]
[MvxTabLayoutPresentation(TabLayoutResourceId = Resource.Id.tabs, ViewPagerResourceId = Resource.Id.viewpager, FragmentHostViewType = typeof(MainActivity))]
[Register("PasswordsFragment")]
public class PasswordsFragment : BaseFragment<PasswordsViewModel>, IMenuProvider
{
    protected override int FragmentId => Resource.Layout.passwords_fragment;

    [BindView(Resource.Id.passwordsRecyclerView)]
    public MvxRecyclerView? recyclerView;

    public static PasswordsFragment Instance { get; set; }

    public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
    {
        View? view = base.OnCreateView(inflater, container, savedInstanceState);
        OptimizeRecyclerView(recyclerView!);
        Instance = this;
        return view;
    }

    public override bool UserVisibleHint
    {
        get
        {
            return base.UserVisibleHint;
        }
        set
        {
            // Skipped before attachment, when the list may not be bound; hiding the list is what
            // lets OnPageSelected detect it and replay the animation.
            if (Activity != null && !value)
            {
                recyclerView!.Visibility = ViewStates.Invisible;
            }

            base.UserVisibleHint = value;
        }
    }

    public void OnCreateMenu(IMenu menu, MenuInflater? inflater)
    {
        try
        {
            inflater!.Inflate(Resource.Menu.password_toolbar_menu, menu);
            var searchView = menu.FindItem(Resource.Id.toolbarSearch)!.ActionView!.JavaCast<SearchView>();
            // Removes the width cap so the expanded search view can fill the toolbar.
            searchView!.MaxWidth = int.MaxValue;
            searchView!.QueryTextChange += SearchView_QueryTextChange;
            AndroidHelper.SetColorFilter(Activity, menu.FindItem(Resource.Id.add)?.Icon);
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
            case Resource.Id.add:
                ViewModel!.AddPasswordCommand!.Execute();
                return true;
        }

        return false;
    }

    private void SearchView_QueryTextChange(object? sender, SearchView.QueryTextChangeEventArgs e)
    {
        // Each text change, including clearing the field, forwards the new query.
        ViewModel.Search(e.NewText);
    }
}
