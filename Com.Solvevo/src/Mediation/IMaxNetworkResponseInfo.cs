using Android.OS;
using Android.Runtime;

namespace Com.Solvevo.Mediation;

[Register("com/solvevo/mediation/MaxNetworkResponseInfo", "", "Com.Solvevo.Mediation.IMaxNetworkResponseInfoInvoker")]
public interface IMaxNetworkResponseInfo : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    MaxNetworkResponseInfoAdLoadState AdLoadState
    {
        // The $ in the descriptor marks AdLoadState as a nested Java type. It surfaces here as
        // MaxNetworkResponseInfoAdLoadState.
        [Register("getAdLoadState", "()Lcom/solvevo/mediation/MaxNetworkResponseInfo$AdLoadState;", "GetGetAdLoadStateHandler:Com.Solvevo.Mediation.IMaxNetworkResponseInfoInvoker, Binding_SolveVoSDK")]
        get;
    }

    Bundle Credentials
    {
        [Register("getCredentials", "()Landroid/os/Bundle;", "GetGetCredentialsHandler:Com.Solvevo.Mediation.IMaxNetworkResponseInfoInvoker, Binding_SolveVoSDK")]
        get;
    }

    IMaxError Error
    {
        [Register("getError", "()Lcom/solvevo/mediation/MaxError;", "GetGetErrorHandler:Com.Solvevo.Mediation.IMaxNetworkResponseInfoInvoker, Binding_SolveVoSDK")]
        get;
    }

    bool IsBidding
    {
        // Java boolean getters keep their is prefix, so the registered name is isBidding, not
        // getIsBidding.
        [Register("isBidding", "()Z", "GetIsBiddingHandler:Com.Solvevo.Mediation.IMaxNetworkResponseInfoInvoker, Binding_SolveVoSDK")]
        get;
    }

    long LatencyMillis
    {
        // "()J" is a 64-bit Java long in milliseconds.
        [Register("getLatencyMillis", "()J", "GetGetLatencyMillisHandler:Com.Solvevo.Mediation.IMaxNetworkResponseInfoInvoker, Binding_SolveVoSDK")]
        get;
    }

    IMaxMediatedNetworkInfo MediatedNetwork
    {
        [Register("getMediatedNetwork", "()Lcom/solvevo/mediation/MaxMediatedNetworkInfo;", "GetGetMediatedNetworkHandler:Com.Solvevo.Mediation.IMaxNetworkResponseInfoInvoker, Binding_SolveVoSDK")]
        get;
    }
}
