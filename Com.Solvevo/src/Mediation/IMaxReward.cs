using Android.Runtime;

namespace Com.Solvevo.Mediation;

[Register("com/solvevo/mediation/MaxReward", "", "Com.Solvevo.Mediation.IMaxRewardInvoker")]
public interface IMaxReward : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    int Amount
    {
        // "()I" is a Java int, so Amount is limited to 32-bit signed values.
        [Register("getAmount", "()I", "GetGetAmountHandler:Com.Solvevo.Mediation.IMaxRewardInvoker, Binding_SolveVoSDK")]
        get;
    }

    string Label
    {
        [Register("getLabel", "()Ljava/lang/String;", "GetGetLabelHandler:Com.Solvevo.Mediation.IMaxRewardInvoker, Binding_SolveVoSDK")]
        get;
    }
}
