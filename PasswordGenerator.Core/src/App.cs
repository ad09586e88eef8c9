/*
 * Sets up the MvvmCross application. It registers the resource-based text provider, the dialog
 * singleton and a password repository built on the database connection, picks the start view
 * model, and finally creates the password table.
 */
using Acr.UserDialogs;
using MvvmCross;
using MvvmCross.Localization;
using MvvmCross.Plugin.ResxLocalization;
using PasswordGenerator.Core.Localization;
using PasswordGenerator.DataAccess.Repository;
using PasswordGenerator.Model;
using PasswordGenerator.Service;

namespace PasswordGenerator.Core
{
    public class App : MvvmCross.ViewModels.MvxApplication
    {
        public override async void Initialize()
        {
            MvxBootstrapper.Initialize();

            Mvx.IoCProvider.RegisterSingleton<IMvxTextProvider>(new MvxResxTextProvider(AppResources.ResourceManager));

            Mvx.IoCProvider.RegisterSingleton(() => UserDialogs.Instance);

            var databaseService = Mvx.IoCProvider.Resolve<IDatabaseService>();
            Mvx.IoCProvider.RegisterSingleton<IPasswordRepository>(new PasswordRepository(databaseService.Connection));
            RegisterAppStart<ViewModel.StartViewModel>();
            // Initialize is async void, so the caller regains control at this await, before the
            // table is known to exist.
            await databaseService.Connection.CreateTableAsync<PasswordEntity>();
        }
    }
}
