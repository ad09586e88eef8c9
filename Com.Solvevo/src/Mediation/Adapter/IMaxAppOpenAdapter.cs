using Android.App;
using Android.Content;
using Android.Runtime;

using Com.Solvevo.Mediation.Adapter.Listeners;
using Com.Solvevo.Mediation.Adapter.Parameters;

namespace Com.Solvevo.Mediation.Adapter;

/// <summary>
/// Unlike the interstitial and rewarded view adapters, this one takes no ViewGroup or Lifecycle
/// argument.
/// </summary>
[Register("com/solvevo/mediation/adapter/MaxAppOpenAdapter", "", "Com.Solvevo.Mediation.Adapter.IMaxAppOpenAdapterInvoker")]
public interface IMaxAppOpenAdapter : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    /// <summary>
    /// Load and show share one descriptor shape: response parameters, the Activity, then the
    /// listener. A wrong class path in it fails only at runtime.
    /// </summary>
    [Register("loadAppOpenAd", "(Lcom/solvevo/mediation/adapter/parameters/MaxAdapterResponseParameters;Landroid/app/Activity;Lcom/solvevo/mediation/adapter/listeners/MaxAppOpenAdapterListener;)V", "GetLoadAppOpenAd_Lcom_solvevo_mediation_adapter_parameters_MaxAdapterResponseParameters_Landroid_app_Activity_Lcom_solvevo_mediation_adapter_listeners_MaxAppOpenAdapterListener_Handler:Com.Solvevo.Mediation.Adapter.IMaxAppOpenAdapterInvoker, Binding_SolveVoSDK")]
    void LoadAppOpenAd(IMaxAdapterResponseParameters parameters, Activity activity, IMaxAppOpenAdapterListener listener);

    [Register("showAppOpenAd", "(Lcom/solvevo/mediation/adapter/parameters/MaxAdapterResponseParameters;Landroid/app/Activity;Lcom/solvevo/mediation/adapter/listeners/MaxAppOpenAdapterListener;)V", "GetShowAppOpenAd_Lcom_solvevo_mediation_adapter_parameters_MaxAdapterResponseParameters_Landroid_app_Activity_Lcom_solvevo_mediation_adapter_listeners_MaxAppOpenAdapterListener_Handler:Com.Solvevo.Mediation.Adapter.IMaxAppOpenAdapterInvoker, Binding_SolveVoSDK")]
    void ShowAppOpenAd(IMaxAdapterResponseParameters parameters, Activity activity, IMaxAppOpenAdapterListener listener);
}
