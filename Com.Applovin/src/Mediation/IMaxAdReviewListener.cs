/*
 * Binds a Java callback that Java invokes with a generated creative identifier.
 */
using Android.Runtime;

namespace Com.Applovin.Mediation;

[Register("com/applovin/mediation/MaxAdReviewListener", "", "Com.Applovin.Mediation.IMaxAdReviewListenerInvoker")]
public interface IMaxAdReviewListener : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    /// <summary>
    /// Receives the creative identifier as a Java String together with the ad object it belongs to,
    /// per the JNI signature.
    /// </summary>
    [Register("onCreativeIdGenerated", "(Ljava/lang/String;Lcom/applovin/mediation/MaxAd;)V", "GetOnCreativeIdGenerated_Ljava_lang_String_Lcom_applovin_mediation_MaxAd_Handler:Com.Applovin.Mediation.IMaxAdReviewListenerInvoker, Binding_AppLovinSDK")]
    void OnCreativeIdGenerated(string creativeId, IMaxAd ad);
}
