using Android.Runtime;

using Java.Lang;

namespace Com.Solvevo.Mediation;

/// <summary>
/// Every member is a getter. The Register strings, not the C# names, decide which Java method each
/// one calls.
/// </summary>
[Register("com/solvevo/mediation/MaxError", "", "Com.Solvevo.Mediation.IMaxErrorInvoker")]
public interface IMaxError : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    string AdLoadFailureInfo
    {
        [Register("getAdLoadFailureInfo", "()Ljava/lang/String;", "GetGetAdLoadFailureInfoHandler:Com.Solvevo.Mediation.IMaxErrorInvoker, Binding_SolveVoSDK")]
        get;
    }

    int Code
    {
        // "()I" is a 32-bit Java int. This code and MediatedNetworkErrorCode are separate getters.
        [Register("getCode", "()I", "GetGetCodeHandler:Com.Solvevo.Mediation.IMaxErrorInvoker, Binding_SolveVoSDK")]
        get;
    }

    int MediatedNetworkErrorCode
    {
        [Register("getMediatedNetworkErrorCode", "()I", "GetGetMediatedNetworkErrorCodeHandler:Com.Solvevo.Mediation.IMaxErrorInvoker, Binding_SolveVoSDK")]
        get;
    }

    string MediatedNetworkErrorMessage
    {
        [Register("getMediatedNetworkErrorMessage", "()Ljava/lang/String;", "GetGetMediatedNetworkErrorMessageHandler:Com.Solvevo.Mediation.IMaxErrorInvoker, Binding_SolveVoSDK")]
        get;
    }

    string Message
    {
        [Register("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler:Com.Solvevo.Mediation.IMaxErrorInvoker, Binding_SolveVoSDK")]
        get;
    }

    long RequestLatencyMillis
    {
        // "()J" is a 64-bit Java long, unlike the int codes above.
        [Register("getRequestLatencyMillis", "()J", "GetGetRequestLatencyMillisHandler:Com.Solvevo.Mediation.IMaxErrorInvoker, Binding_SolveVoSDK")]
        get;
    }

    IMaxAdWaterfallInfo Waterfall
    {
        // The result is typed as the bound waterfall interface, so it can be read with the same
        // getters as any other waterfall.
        [Register("getWaterfall", "()Lcom/solvevo/mediation/MaxAdWaterfallInfo;", "GetGetWaterfallHandler:Com.Solvevo.Mediation.IMaxErrorInvoker, Binding_SolveVoSDK")]
        get;
    }
}
