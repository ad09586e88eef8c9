/*
 * Binds a Java ad-mediation adapter contract for app-open ads so .NET code can call a Java adapter
 * or implement one that Java calls back. Both methods take the same three arguments: response
 * parameters, the host Activity and an app-open listener. Neither returns a value, so load and
 * show outcomes can reach the caller only through the listener.
 */
using Android.App;
using Android.Content;
using Android.Runtime;

using Com.Applovin.Mediation.Adapter.Listeners;
using Com.Applovin.Mediation.Adapter.Parameters;

namespace Com.Applovin.Mediation.Adapter;

/// <summary>
/// The Register attribute ties this interface to its Java type and names the invoker type used to
/// wrap Java objects that implement it.
/// </summary>
[Register("com/applovin/mediation/adapter/MaxAppOpenAdapter", "", "Com.Applovin.Mediation.Adapter.IMaxAppOpenAdapterInvoker")]
public interface IMaxAppOpenAdapter : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    /// <summary>
    /// The second Register string is the JNI signature of the Java method; its trailing V marks a
    /// void return, and the third string names the handler that marshals calls from Java.
    /// </summary>
    [Register("loadAppOpenAd", "(Lcom/applovin/mediation/adapter/parameters/MaxAdapterResponseParameters;Landroid/app/Activity;Lcom/applovin/mediation/adapter/listeners/MaxAppOpenAdapterListener;)V", "GetLoadAppOpenAd_Lcom_applovin_mediation_adapter_parameters_MaxAdapterResponseParameters_Landroid_app_Activity_Lcom_applovin_mediation_adapter_listeners_MaxAppOpenAdapterListener_Handler:Com.Applovin.Mediation.Adapter.IMaxAppOpenAdapterInvoker, Binding_AppLovinSDK")]
    void LoadAppOpenAd(IMaxAdapterResponseParameters parameters, Activity activity, IMaxAppOpenAdapterListener listener);

    [Register("showAppOpenAd", "(Lcom/applovin/mediation/adapter/parameters/MaxAdapterResponseParameters;Landroid/app/Activity;Lcom/applovin/mediation/adapter/listeners/MaxAppOpenAdapterListener;)V", "GetShowAppOpenAd_Lcom_applovin_mediation_adapter_parameters_MaxAdapterResponseParameters_Landroid_app_Activity_Lcom_applovin_mediation_adapter_listeners_MaxAppOpenAdapterListener_Handler:Com.Applovin.Mediation.Adapter.IMaxAppOpenAdapterInvoker, Binding_AppLovinSDK")]
    void ShowAppOpenAd(IMaxAdapterResponseParameters parameters, Activity activity, IMaxAppOpenAdapterListener listener);
}
