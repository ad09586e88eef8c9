/*
 * Edits a stored password using the same layout as the add screen. It registers itself as the menu
 * provider for save and delete actions, which route to the view model's commands, and it guards
 * the back button when there are unsaved changes.
 */
namespace PasswordGenerator.Droid.Views;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan, LaunchMode = LaunchMode.SingleTop)]
public class EditPasswordActivity : BaseActivity<EditPasswordViewModel>, IMenuProvider
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_add_password);
        Cheeseknife.Bind(this);
        SetToolbar(true);
        AddMenuProvider(this);
    }

    public override void OnBackPressed()
    {
        // With unsaved changes, back asks first: the yes action runs the default back handling and
        // leaves, while the no action does nothing and keeps the user on the form.
        if (ViewModel.HasChanges)
        {
            ViewModel!.ShowPopup(GetTranslation(Warning_SaveChanges), GetTranslation(Warning_UnsavedChangesMsg), GetTranslation(yes), () =>
            {
                base.OnBackPressed();
            }, GetTranslation(no), () =>
            {
            }, true);
        }
        else
        {
            base.OnBackPressed();
        }
    }

    public void OnCreateMenu(IMenu menu, MenuInflater? inflater)
    {
        try
        {
            inflater!.Inflate(Resource.Menu.edit_toolbar_menu, menu);
            AndroidHelper.SetColorFilter(this, menu.FindItem(Resource.Id.save)?.Icon);
            AndroidHelper.SetColorFilter(this, menu.FindItem(Resource.Id.delete)?.Icon);
        }
        catch (Exception ex)
        {
            Log.Error(TAG, ex.Message);
        }
    }

    public bool OnMenuItemSelected(IMenuItem item)
    {
        Log.Debug(TAG, $"OnMenuItemSelected: {item.ItemId}");

        // Handled ids return true to consume the tap; any other id returns false so other handlers
        // can process it.
        switch (item.ItemId)
        {
            case Resource.Id.delete:
                ViewModel.DeleteCommand!.Execute();
                return true;
            case Resource.Id.save:
                ViewModel.SaveCommand!.Execute();
                return true;
        }

        return false;
    }
}
