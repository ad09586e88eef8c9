using Android.Runtime;

namespace Com.Solvevo.Mediation;

[Register("com/solvevo/mediation/MaxAdReviewListener", "", "Com.Solvevo.Mediation.IMaxAdReviewListenerInvoker")]
public interface IMaxAdReviewListener : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    /// <summary>
    /// The JNI signature must match the Java method exactly, because Java reaches this .NET method
    /// through the handler named here.
    /// </summary>
    [Register("onCreativeIdGenerated", "(Ljava/lang/String;Lcom/solvevo/mediation/MaxAd;)V", "GetOnCreativeIdGenerated_Ljava_lang_String_Lcom_solvevo_mediation_MaxAd_Handler:Com.Solvevo.Mediation.IMaxAdReviewListenerInvoker, Binding_SolveVoSDK")]
    void OnCreativeIdGenerated(string creativeId, IMaxAd ad);
}
