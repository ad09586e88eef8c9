/*
 * Configures MvvmCross for Android: logs go only to the debug output and services are registered
 * lazily. The fingerprint and dialog plugins are pointed at whatever activity is current, and five
 * named target bindings are added before the base fillers run.
 */
using Acr.UserDialogs;
using Google.Android.Material.AppBar;
using Google.Android.Material.Slider;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Core;
using PasswordGenerator.Core;
using PasswordGenerator.Droid.Bindings;
using PasswordGenerator.Droid.Service;
using PasswordGenerator.Service;
using Plugin.Fingerprint;
using View = Android.Views.View;

namespace PasswordGenerator.Droid;

/// <summary>
/// Registers the Android services and the custom target bindings; the converters in Converters/ are
/// found by their names.
/// </summary>
public class Setup : MvxAndroidSetup<App>
{
    protected override ILoggerFactory CreateLogFactory() => LoggerFactory.Create(builder => builder.AddDebug());

    /// <summary>
    /// Null means no extra provider; logging comes from the factory above.
    /// </summary>
    protected override ILoggerProvider? CreateLogProvider() => null;

    protected override void InitializeLastChance(IMvxIoCProvider iocProvider)
    {
        // Lazy registration builds each service on its first resolve, not here.
        iocProvider.LazyConstructAndRegisterSingleton<IPopupService, PopupService>();
        iocProvider.LazyConstructAndRegisterSingleton<IHelperService, HelperService>();
        iocProvider.LazyConstructAndRegisterSingleton<IEncryptionService, EncryptionService>();

        // A lambda, so the activity is read when a prompt needs it, not at setup, when no activity
        // may exist yet.
        CrossFingerprint.SetCurrentActivityResolver(() => Platform.CurrentActivity);
        iocProvider.RegisterSingleton(CrossFingerprint.Current);

        UserDialogs.Init(() => Platform.CurrentActivity);

        // Base runs last, so the registrations above are already in place.
        base.InitializeLastChance(iocProvider);
    }

    protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
    {
        // The string is the target name that layout bindings use.
        registry.RegisterCustomBindingFactory<EditText>("PasswordInputType", view => new EditTextInputTypeMvxTargetBinding(view));
        registry.RegisterCustomBindingFactory<Slider>("SliderValue", view => new SliderValueMvxTargetBinding(view));
        registry.RegisterCustomBindingFactory<MaterialToolbar>("ToolbarTitle", view => new ToolbarTitleMvxTargetBinding(view));
        registry.RegisterCustomBindingFactory<View>("BackgroundColorValue", view => new ViewBackgroundColorMvxTargetBinding(view));
        registry.RegisterCustomBindingFactory<View>("ViewStyle", view => new ViewStyleMvxTargetBinding(view));

        base.FillTargetFactories(registry);
    }
}
