/*
 * Binds a Java listener interface of the mediation SDK so .NET code can receive an app-open ad's
 * lifecycle callbacks: loaded, load failed, displayed, display failed, clicked and hidden. Every
 * method carries a Register attribute with the Java method name, its JNI signature and a handler
 * getter on the invoker type that the interface attribute names. The runtime uses these to route
 * Java calls to the implementing object. Load failed is the only callback without a Bundle
 * overload.
 */
using Com.Applovin.Mediation.Adapter;
using Com.Applovin.Mediation.Adapter.Listeners;

namespace Com.Applovin.Mediation.Adapter.Listeners
{
    /// <summary>
    /// Maps this interface to its Java name; the third argument names the invoker type that wraps a
    /// Java object implementing it when that object is seen from .NET.
    /// </summary>
    [global::Android.Runtime.Register("com/applovin/mediation/adapter/listeners/MaxAppOpenAdapterListener", "", "Com.Applovin.Mediation.Adapter.Listeners.IMaxAppOpenAdapterListenerInvoker")]
    public interface IMaxAppOpenAdapterListener : IMaxAdapterListener
    {
        /// <summary>
        /// The "()V" signature is a Java method with no arguments that returns void; the Bundle
        /// overload below is a separate Java method, so an implementer must handle both.
        /// </summary>
        [global::Android.Runtime.Register("onAppOpenAdClicked", "()V", "GetOnAppOpenAdClickedHandler:Com.Applovin.Mediation.Adapter.Listeners.IMaxAppOpenAdapterListenerInvoker, Binding_AppLovinSDK")]
        void OnAppOpenAdClicked();

        [global::Android.Runtime.Register("onAppOpenAdClicked", "(Landroid/os/Bundle;)V", "GetOnAppOpenAdClicked_Landroid_os_Bundle_Handler:Com.Applovin.Mediation.Adapter.Listeners.IMaxAppOpenAdapterListenerInvoker, Binding_AppLovinSDK")]
        void OnAppOpenAdClicked(global::Android.OS.Bundle p0);

        /// <summary>
        /// Both error overloads take a MaxAdapterError; the second adds a Bundle and is matched by
        /// its longer JNI signature.
        /// </summary>
        [global::Android.Runtime.Register("onAppOpenAdDisplayFailed", "(Lcom/applovin/mediation/adapter/MaxAdapterError;)V", "GetOnAppOpenAdDisplayFailed_Lcom_applovin_mediation_adapter_MaxAdapterError_Handler:Com.Applovin.Mediation.Adapter.Listeners.IMaxAppOpenAdapterListenerInvoker, Binding_AppLovinSDK")]
        void OnAppOpenAdDisplayFailed(global::Com.Applovin.Mediation.Adapter.MaxAdapterError p0);

        [global::Android.Runtime.Register("onAppOpenAdDisplayFailed", "(Lcom/applovin/mediation/adapter/MaxAdapterError;Landroid/os/Bundle;)V", "GetOnAppOpenAdDisplayFailed_Lcom_applovin_mediation_adapter_MaxAdapterError_Landroid_os_Bundle_Handler:Com.Applovin.Mediation.Adapter.Listeners.IMaxAppOpenAdapterListenerInvoker, Binding_AppLovinSDK")]
        void OnAppOpenAdDisplayFailed(global::Com.Applovin.Mediation.Adapter.MaxAdapterError p0, global::Android.OS.Bundle p1);

        [global::Android.Runtime.Register("onAppOpenAdDisplayed", "()V", "GetOnAppOpenAdDisplayedHandler:Com.Applovin.Mediation.Adapter.Listeners.IMaxAppOpenAdapterListenerInvoker, Binding_AppLovinSDK")]
        void OnAppOpenAdDisplayed();

        [global::Android.Runtime.Register("onAppOpenAdDisplayed", "(Landroid/os/Bundle;)V", "GetOnAppOpenAdDisplayed_Landroid_os_Bundle_Handler:Com.Applovin.Mediation.Adapter.Listeners.IMaxAppOpenAdapterListenerInvoker, Binding_AppLovinSDK")]
        void OnAppOpenAdDisplayed(global::Android.OS.Bundle p0);

        [global::Android.Runtime.Register("onAppOpenAdHidden", "()V", "GetOnAppOpenAdHiddenHandler:Com.Applovin.Mediation.Adapter.Listeners.IMaxAppOpenAdapterListenerInvoker, Binding_AppLovinSDK")]
        void OnAppOpenAdHidden();

        [global::Android.Runtime.Register("onAppOpenAdHidden", "(Landroid/os/Bundle;)V", "GetOnAppOpenAdHidden_Landroid_os_Bundle_Handler:Com.Applovin.Mediation.Adapter.Listeners.IMaxAppOpenAdapterListenerInvoker, Binding_AppLovinSDK")]
        void OnAppOpenAdHidden(global::Android.OS.Bundle p0);

        /// <summary>
        /// Load failure has only the error form; its JNI signature lists the error class and no
        /// Bundle.
        /// </summary>
        [global::Android.Runtime.Register("onAppOpenAdLoadFailed", "(Lcom/applovin/mediation/adapter/MaxAdapterError;)V", "GetOnAppOpenAdLoadFailed_Lcom_applovin_mediation_adapter_MaxAdapterError_Handler:Com.Applovin.Mediation.Adapter.Listeners.IMaxAppOpenAdapterListenerInvoker, Binding_AppLovinSDK")]
        void OnAppOpenAdLoadFailed(global::Com.Applovin.Mediation.Adapter.MaxAdapterError p0);

        [global::Android.Runtime.Register("onAppOpenAdLoaded", "()V", "GetOnAppOpenAdLoadedHandler:Com.Applovin.Mediation.Adapter.Listeners.IMaxAppOpenAdapterListenerInvoker, Binding_AppLovinSDK")]
        void OnAppOpenAdLoaded();

        [global::Android.Runtime.Register("onAppOpenAdLoaded", "(Landroid/os/Bundle;)V", "GetOnAppOpenAdLoaded_Landroid_os_Bundle_Handler:Com.Applovin.Mediation.Adapter.Listeners.IMaxAppOpenAdapterListenerInvoker, Binding_AppLovinSDK")]
        void OnAppOpenAdLoaded(global::Android.OS.Bundle p0);
    }
}
