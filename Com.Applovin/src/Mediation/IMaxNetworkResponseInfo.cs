/*
 * Reports how one mediated network responded: its load state, a credentials Bundle, an error
 * object, whether it was bidding, its latency and the network's identity info. Instances are the
 * element type of IMaxAdWaterfallInfo.NetworkResponses, and Error and MediatedNetwork link to the
 * IMaxError and IMaxMediatedNetworkInfo bindings.
 */
using Android.OS;
using Android.Runtime;

namespace Com.Applovin.Mediation;

[Register("com/applovin/mediation/MaxNetworkResponseInfo", "", "Com.Applovin.Mediation.IMaxNetworkResponseInfoInvoker")]
public interface IMaxNetworkResponseInfo : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    /// <summary>
    /// AdLoadState is a nested Java type, written with a $ in the JNI signature, and surfaces in C#
    /// as MaxNetworkResponseInfoAdLoadState.
    /// </summary>
    MaxNetworkResponseInfoAdLoadState AdLoadState
    {
        [Register("getAdLoadState", "()Lcom/applovin/mediation/MaxNetworkResponseInfo$AdLoadState;", "GetGetAdLoadStateHandler:Com.Applovin.Mediation.IMaxNetworkResponseInfoInvoker, Binding_AppLovinSDK")]
        get;
    }

    /// <summary>
    /// Returned as an Android Bundle, so values are read by key rather than through typed
    /// properties.
    /// </summary>
    Bundle Credentials
    {
        [Register("getCredentials", "()Landroid/os/Bundle;", "GetGetCredentialsHandler:Com.Applovin.Mediation.IMaxNetworkResponseInfoInvoker, Binding_AppLovinSDK")]
        get;
    }

    IMaxError Error
    {
        [Register("getError", "()Lcom/applovin/mediation/MaxError;", "GetGetErrorHandler:Com.Applovin.Mediation.IMaxNetworkResponseInfoInvoker, Binding_AppLovinSDK")]
        get;
    }

    /// <summary>
    /// The Java boolean getter is named isBidding rather than getBidding, so its registered name
    /// has no get prefix; ()Z marks the boolean return.
    /// </summary>
    bool IsBidding
    {
        [Register("isBidding", "()Z", "GetIsBiddingHandler:Com.Applovin.Mediation.IMaxNetworkResponseInfoInvoker, Binding_AppLovinSDK")]
        get;
    }

    long LatencyMillis
    {
        [Register("getLatencyMillis", "()J", "GetGetLatencyMillisHandler:Com.Applovin.Mediation.IMaxNetworkResponseInfoInvoker, Binding_AppLovinSDK")]
        get;
    }

    IMaxMediatedNetworkInfo MediatedNetwork
    {
        [Register("getMediatedNetwork", "()Lcom/applovin/mediation/MaxMediatedNetworkInfo;", "GetGetMediatedNetworkHandler:Com.Applovin.Mediation.IMaxNetworkResponseInfoInvoker, Binding_AppLovinSDK")]
        get;
    }
}
