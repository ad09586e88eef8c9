using Android.Runtime;

namespace Com.Solvevo.Mediation;

/// <summary>
/// The third argument names the invoker type that wraps Java instances of this interface, so
/// renaming that type breaks the lookup.
/// </summary>
[Register("com/solvevo/mediation/MaxAdWaterfallInfo", "", "Com.Solvevo.Mediation.IMaxAdWaterfallInfoInvoker")]
public interface IMaxAdWaterfallInfo : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    long LatencyMillis
    {
        // "()J" is a Java long, so this is a 64-bit millisecond count.
        [Register("getLatencyMillis", "()J", "GetGetLatencyMillisHandler:Com.Solvevo.Mediation.IMaxAdWaterfallInfoInvoker, Binding_SolveVoSDK")]
        get;
    }

    IMaxAd LoadedAd
    {
        [Register("getLoadedAd", "()Lcom/solvevo/mediation/MaxAd;", "GetGetLoadedAdHandler:Com.Solvevo.Mediation.IMaxAdWaterfallInfoInvoker, Binding_SolveVoSDK")]
        get;
    }

    string Name
    {
        [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Solvevo.Mediation.IMaxAdWaterfallInfoInvoker, Binding_SolveVoSDK")]
        get;
    }

    System.Collections.Generic.IList<IMaxNetworkResponseInfo> NetworkResponses
    {
        // The descriptor returns a raw java.util.List, and the binding exposes it as a typed list
        // of response infos.
        [Register("getNetworkResponses", "()Ljava/util/List;", "GetGetNetworkResponsesHandler:Com.Solvevo.Mediation.IMaxAdWaterfallInfoInvoker, Binding_SolveVoSDK")]
        get;
    }

    string TestName
    {
        [Register("getTestName", "()Ljava/lang/String;", "GetGetTestNameHandler:Com.Solvevo.Mediation.IMaxAdWaterfallInfoInvoker, Binding_SolveVoSDK")]
        get;
    }
}
