/*
 * Opens the app's three main screens, generator, passwords and settings, through a single command.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PasswordGenerator.Core.ViewModel;

public class MainViewModel : BaseViewModel
{
    public MainViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
    {
        ShowInitialViewModelsCommand = new MvxAsyncCommand(ShowInitialViewModels);
    }

    public IMvxAsyncCommand ShowInitialViewModelsCommand { get; }

    private Task ShowInitialViewModels()
    {
        var tasks = new List<Task>
        {
            NavigationService.Navigate<GeneratorViewModel>(),
            NavigationService.Navigate<PasswordsViewModel>(),
            NavigationService.Navigate<SettingsViewModel>()
        };

        // All three navigations are started while the list is built, and the returned task
        // completes once every one of them has.
        return Task.WhenAll(tasks);
    }
}
