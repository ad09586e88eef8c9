/*
 * Binds a Java adapter contract for showing a rewarded ad inside a caller-supplied ViewGroup, with
 * the host's AndroidX Lifecycle passed alongside the Activity. It mirrors the interstitial view
 * adapter, differing in its method name and listener type, and its void return leaves the rewarded
 * listener as the only path for results.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;

using AndroidX.Lifecycle;

using Com.Applovin.Mediation.Adapter.Listeners;
using Com.Applovin.Mediation.Adapter.Parameters;

namespace Com.Applovin.Mediation.Adapter;

[Register("com/applovin/mediation/adapter/MaxRewardedAdViewAdapter", "", "Com.Applovin.Mediation.Adapter.IMaxRewardedAdViewAdapterInvoker")]
public interface IMaxRewardedAdViewAdapter : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    /// <summary>
    /// The JNI signature takes the rewarded listener type in place of the interstitial one; the
    /// other four parameters match the interstitial view adapter's method.
    /// </summary>
    [Register("showRewardedAd", "(Lcom/applovin/mediation/adapter/parameters/MaxAdapterResponseParameters;Landroid/view/ViewGroup;Landroidx/lifecycle/Lifecycle;Landroid/app/Activity;Lcom/applovin/mediation/adapter/listeners/MaxRewardedAdapterListener;)V", "GetShowRewardedAd_Lcom_applovin_mediation_adapter_parameters_MaxAdapterResponseParameters_Landroid_view_ViewGroup_Landroidx_lifecycle_Lifecycle_Landroid_app_Activity_Lcom_applovin_mediation_adapter_listeners_MaxRewardedAdapterListener_Handler:Com.Applovin.Mediation.Adapter.IMaxRewardedAdViewAdapterInvoker, Binding_AppLovinSDK")]
    void ShowRewardedAd(
        IMaxAdapterResponseParameters parameters,
        ViewGroup viewGroup,
        Lifecycle lifecycle,
        Activity activity,
        IMaxRewardedAdapterListener listener);
}
