/*
 * Exposes read-only details of a mediation waterfall from a Java object: its name, test name,
 * latency, the ad it loaded and the per-network responses. Each property has only a getter, mapped
 * to a Java getter method by its Register attribute.
 */
using Android.Runtime;

namespace Com.Applovin.Mediation;

[Register("com/applovin/mediation/MaxAdWaterfallInfo", "", "Com.Applovin.Mediation.IMaxAdWaterfallInfoInvoker")]
public interface IMaxAdWaterfallInfo : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    /// <summary>
    /// The ()J signature makes this a Java long, read as a 64-bit C# long.
    /// </summary>
    long LatencyMillis
    {
        [Register("getLatencyMillis", "()J", "GetGetLatencyMillisHandler:Com.Applovin.Mediation.IMaxAdWaterfallInfoInvoker, Binding_AppLovinSDK")]
        get;
    }

    IMaxAd LoadedAd
    {
        [Register("getLoadedAd", "()Lcom/applovin/mediation/MaxAd;", "GetGetLoadedAdHandler:Com.Applovin.Mediation.IMaxAdWaterfallInfoInvoker, Binding_AppLovinSDK")]
        get;
    }

    string Name
    {
        [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Applovin.Mediation.IMaxAdWaterfallInfoInvoker, Binding_AppLovinSDK")]
        get;
    }

    /// <summary>
    /// The Java getter is declared to return a raw java.util.List; the binding exposes it as a
    /// typed IList of network response info objects.
    /// </summary>
    System.Collections.Generic.IList<IMaxNetworkResponseInfo> NetworkResponses
    {
        [Register("getNetworkResponses", "()Ljava/util/List;", "GetGetNetworkResponsesHandler:Com.Applovin.Mediation.IMaxAdWaterfallInfoInvoker, Binding_AppLovinSDK")]
        get;
    }

    string TestName
    {
        [Register("getTestName", "()Ljava/lang/String;", "GetGetTestNameHandler:Com.Applovin.Mediation.IMaxAdWaterfallInfoInvoker, Binding_AppLovinSDK")]
        get;
    }
}
