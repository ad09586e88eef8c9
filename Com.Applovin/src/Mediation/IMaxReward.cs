/*
 * Exposes a reward's integer amount and string label from a Java reward object as read-only
 * properties.
 */
using Android.Runtime;

namespace Com.Applovin.Mediation;

[Register("com/applovin/mediation/MaxReward", "", "Com.Applovin.Mediation.IMaxRewardInvoker")]
public interface IMaxReward : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    int Amount
    {
        [Register("getAmount", "()I", "GetGetAmountHandler:Com.Applovin.Mediation.IMaxRewardInvoker, Binding_AppLovinSDK")]
        get;
    }

    string Label
    {
        [Register("getLabel", "()Ljava/lang/String;", "GetGetLabelHandler:Com.Applovin.Mediation.IMaxRewardInvoker, Binding_AppLovinSDK")]
        get;
    }
}
