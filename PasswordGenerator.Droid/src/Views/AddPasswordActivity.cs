/*
 * Hosts the add-password form: OnCreate inflates the layout, binds views, shows a toolbar and
 * registers the activity as its own menu provider. OnCreateMenu then builds the save action, and
 * OnMenuItemSelected runs the view model's save command when it is tapped.
 */
namespace PasswordGenerator.Droid.Views;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan, LaunchMode = LaunchMode.SingleTop)]
public class AddPasswordActivity : BaseActivity<AddPasswordViewModel>, IMenuProvider
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_add_password);
        Cheeseknife.Bind(this);
        SetToolbar(true);
        AddMenuProvider(this);
    }

    public void OnCreateMenu(IMenu menu, MenuInflater? inflater)
    {
        try
        {
            inflater!.Inflate(Resource.Menu.save_toolbar_menu, menu);
            // Tints the save icon; the null-conditional skips reading an icon when the menu has no
            // save item.
            AndroidHelper.SetColorFilter(this, menu.FindItem(Resource.Id.save)?.Icon);
        }
        catch (Exception ex)
        {
            Log.Error(TAG, ex.Message);
        }
    }

    public bool OnMenuItemSelected(IMenuItem item)
    {
        Log.Debug(TAG, $"OnMenuItemSelected: {item.ItemId}");

        if (item.ItemId == Resource.Id.save)
        {
            ViewModel!.SaveCommand!.Execute();
            return true;
        }

        return false;
    }
}
