/*
 * Shows the full list of icons, lets the user filter it by text and pick one. The list is built in
 * the background when the view is created, under a loading indicator, after which the icon passed
 * in through SpecificPrepare is marked checked. Selecting an icon unchecks every icon and
 * publishes UpdateIconMessage with the chosen value.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Microsoft.Extensions.Logging;
using PasswordGenerator.Model;
using PasswordGenerator.Model.ViewModel;

namespace PasswordGenerator.Core.ViewModel;

public class IconsViewModel : BaseViewModel<string>
{
    /// <summary>
    /// Raised once the icon list is assigned, from the background task rather than the UI thread.
    /// </summary>
    public EventHandler ScheduleAnimationEvent { get; set; }

    private List<IconModel> allIcons;

    private string selectedIcon;

    public IconsViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
    {
    }

    public override void ViewCreated()
    {
        base.ViewCreated();

        Title = GetTranslation(Model.Enums.LanguageKey.Icons);

        Task.Run(async () =>
        {
            // The loader lives until the end of this lambda, after the list is built and the
            // selection set.
            using var loader = loaderService.Loading(GetTranslation(Model.Enums.LanguageKey.IconsLoader));
            await Task.Delay(100);

            allIcons = Common.Icons.Select(x => new IconModel(x)).ToList();

            Icons = new(allIcons);

            ScheduleAnimationEvent?.Invoke(this, EventArgs.Empty);

            SetSelectedIcon();
        });
    }

    public override void SpecificPrepare(string parameter)
    {
        base.SpecificPrepare(parameter);

        selectedIcon = parameter;
    }

    public void Search(string value)
    {
        // Null or empty text restores the full list; otherwise matching is a case-insensitive
        // substring test, so "lock" matches an icon value "ic_lock".
        if (string.IsNullOrEmpty(value))
            Icons = new(allIcons);
        else
            Icons = new(allIcons.Where(x => x.Value.ToLower().Contains(value.ToLower())));
    }

    private void SetSelectedIcon()
    {
        // A saved icon equal to "ic_insert", empty or not in the list falls back to checking the
        // first icon; otherwise the matching icon is checked.
        if (!string.IsNullOrEmpty(selectedIcon) && selectedIcon != "ic_insert")
            (Icons.FirstOrDefault(x => x.Value == selectedIcon) ?? Icons.First()).IsChecked = true;
        else
            Icons.First().IsChecked = true;
    }

    #region Properties

    IMvxCommand<IconModel> _selectIconCommand;
    public IMvxCommand<IconModel> SelectIconCommand
    {
        get
        {
            return _selectIconCommand ??
                (_selectIconCommand = new MvxCommand<IconModel>((icon) =>
                {
                    // Clears allIcons rather than Icons so icons hidden by the current filter are
                    // unchecked too; both collections hold the same IconModel objects.
                    for (int i = 0; i < allIcons.Count; i++)
                        allIcons[i].IsChecked = false;

                    icon.IsChecked = true;

                    messenger.Publish(new UpdateIconMessage(this, icon.Value));
                }));
        }
    }

    MvxObservableCollection<IconModel> _icons;
    public MvxObservableCollection<IconModel> Icons
    {
        get
        {
            return _icons;
        }
        set
        {
            SetProperty(ref _icons, value);
        }
    }
    #endregion
}
