// Stand-in for MvvmCross's Android setup and the Android head's Setup: it registers what they
// register, with the stand-in platform services of this folder, then initializes the App.
using Microsoft.Extensions.Logging;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using PasswordGenerator.Core;
using PasswordGenerator.Core.ViewModel;
using PasswordGenerator.Service;
using Plugin.Fingerprint;

namespace PasswordGenerator.Host;

public class Setup
{
    public MvxNavigationService NavigationService { get; } = new();

    public Setup Initialize()
    {
        var ioc = MvxIoCProvider.Initialize();
        ioc.RegisterSingleton(LoggerFactory.Create(builder => builder.AddConsole().SetMinimumLevel(LogLevel.Warning)));
        ioc.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
        ioc.RegisterSingleton<IMvxNavigationService>(NavigationService);
        ioc.RegisterSingleton(CrossFingerprint.Current);
        ioc.RegisterSingleton<IPopupService>(() => new PopupService());
        ioc.RegisterSingleton<IHelperService>(() => new HelperService());
        ioc.RegisterSingleton<IEncryptionService>(() => new EncryptionService());

        // What MainActivity does when it is shown: it opens the three tabs.
        NavigationService.DidNavigate += (_, e) => (e.ViewModel as MainViewModel)?.ShowInitialViewModelsCommand.Execute();

        new App().Initialize();
        return this;
    }
}
