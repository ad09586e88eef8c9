/*
 * Binds a Java adapter contract for showing an interstitial ad inside a caller-supplied ViewGroup,
 * with the host's AndroidX Lifecycle passed alongside the Activity. The single method returns
 * void, so display outcomes can reach the caller only through the interstitial listener argument.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;

using AndroidX.Lifecycle;

using Com.Applovin.Mediation.Adapter.Listeners;
using Com.Applovin.Mediation.Adapter.Parameters;

namespace Com.Applovin.Mediation.Adapter;

[Register("com/applovin/mediation/adapter/MaxInterstitialAdViewAdapter", "", "Com.Applovin.Mediation.Adapter.IMaxInterstitialAdViewAdapterInvoker")]
public interface IMaxInterstitialAdViewAdapter : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    /// <summary>
    /// The JNI signature lists ViewGroup, Lifecycle and Activity in the same order as the C#
    /// parameters, and its trailing V marks a void return.
    /// </summary>
    [Register("showInterstitialAd", "(Lcom/applovin/mediation/adapter/parameters/MaxAdapterResponseParameters;Landroid/view/ViewGroup;Landroidx/lifecycle/Lifecycle;Landroid/app/Activity;Lcom/applovin/mediation/adapter/listeners/MaxInterstitialAdapterListener;)V", "GetShowInterstitialAd_Lcom_applovin_mediation_adapter_parameters_MaxAdapterResponseParameters_Landroid_view_ViewGroup_Landroidx_lifecycle_Lifecycle_Landroid_app_Activity_Lcom_applovin_mediation_adapter_listeners_MaxInterstitialAdapterListener_Handler:Com.Applovin.Mediation.Adapter.IMaxInterstitialAdViewAdapterInvoker, Binding_AppLovinSDK")]
    void ShowInterstitialAd(
        IMaxAdapterResponseParameters parameters,
        ViewGroup viewGroup,
        Lifecycle lifecycle,
        Activity activity,
        IMaxInterstitialAdapterListener listener);
}
