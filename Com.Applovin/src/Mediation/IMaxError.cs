/*
 * Describes a mediation failure read from a Java error object: its own code and message, a
 * separate mediated-network code and message, load-failure info, request latency and a waterfall
 * info object. Each property has only a getter, bound to one Java getter method.
 */
using Android.Runtime;

using Java.Lang;

namespace Com.Applovin.Mediation;

[Register("com/applovin/mediation/MaxError", "", "Com.Applovin.Mediation.IMaxErrorInvoker")]
public interface IMaxError : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    string AdLoadFailureInfo
    {
        [Register("getAdLoadFailureInfo", "()Ljava/lang/String;", "GetGetAdLoadFailureInfoHandler:Com.Applovin.Mediation.IMaxErrorInvoker, Binding_AppLovinSDK")]
        get;
    }

    int Code
    {
        [Register("getCode", "()I", "GetGetCodeHandler:Com.Applovin.Mediation.IMaxErrorInvoker, Binding_AppLovinSDK")]
        get;
    }

    /// <summary>
    /// Read from a different Java getter than Code, so the two values may differ.
    /// </summary>
    int MediatedNetworkErrorCode
    {
        [Register("getMediatedNetworkErrorCode", "()I", "GetGetMediatedNetworkErrorCodeHandler:Com.Applovin.Mediation.IMaxErrorInvoker, Binding_AppLovinSDK")]
        get;
    }

    string MediatedNetworkErrorMessage
    {
        [Register("getMediatedNetworkErrorMessage", "()Ljava/lang/String;", "GetGetMediatedNetworkErrorMessageHandler:Com.Applovin.Mediation.IMaxErrorInvoker, Binding_AppLovinSDK")]
        get;
    }

    string Message
    {
        [Register("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler:Com.Applovin.Mediation.IMaxErrorInvoker, Binding_AppLovinSDK")]
        get;
    }

    long RequestLatencyMillis
    {
        [Register("getRequestLatencyMillis", "()J", "GetGetRequestLatencyMillisHandler:Com.Applovin.Mediation.IMaxErrorInvoker, Binding_AppLovinSDK")]
        get;
    }

    /// <summary>
    /// Returns the same waterfall info type that IMaxAdWaterfallInfo binds, giving error handling
    /// access to its NetworkResponses list.
    /// </summary>
    IMaxAdWaterfallInfo Waterfall
    {
        [Register("getWaterfall", "()Lcom/applovin/mediation/MaxAdWaterfallInfo;", "GetGetWaterfallHandler:Com.Applovin.Mediation.IMaxErrorInvoker, Binding_AppLovinSDK")]
        get;
    }
}
