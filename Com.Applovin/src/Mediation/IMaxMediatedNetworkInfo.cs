/*
 * Exposes read-only identity details of a mediated network from a Java object: its name, SDK
 * version, and the adapter's class name and version, all as strings.
 */
using Android.Runtime;

namespace Com.Applovin.Mediation;

[Register("com/applovin/mediation/MaxMediatedNetworkInfo", "", "Com.Applovin.Mediation.IMaxMediatedNetworkInfoInvoker")]
public interface IMaxMediatedNetworkInfo : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    /// <summary>
    /// Each getter here maps to a Java method whose ()Ljava/lang/String; signature returns a Java
    /// String, marshalled to a C# string.
    /// </summary>
    string AdapterClassName
    {
        [Register("getAdapterClassName", "()Ljava/lang/String;", "GetGetAdapterClassNameHandler:Com.Applovin.Mediation.IMaxMediatedNetworkInfoInvoker, Binding_AppLovinSDK")]
        get;
    }

    string AdapterVersion
    {
        [Register("getAdapterVersion", "()Ljava/lang/String;", "GetGetAdapterVersionHandler:Com.Applovin.Mediation.IMaxMediatedNetworkInfoInvoker, Binding_AppLovinSDK")]
        get;
    }

    string Name
    {
        [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Applovin.Mediation.IMaxMediatedNetworkInfoInvoker, Binding_AppLovinSDK")]
        get;
    }

    string SdkVersion
    {
        [Register("getSdkVersion", "()Ljava/lang/String;", "GetGetSdkVersionHandler:Com.Applovin.Mediation.IMaxMediatedNetworkInfoInvoker, Binding_AppLovinSDK")]
        get;
    }
}
