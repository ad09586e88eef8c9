using Android.Runtime;

namespace Com.Solvevo.Mediation;

/// <summary>
/// Each property name is its Java getter with the get prefix dropped. Changing the Register name,
/// not the C# name, changes which Java method is called.
/// </summary>
[Register("com/solvevo/mediation/MaxMediatedNetworkInfo", "", "Com.Solvevo.Mediation.IMaxMediatedNetworkInfoInvoker")]
public interface IMaxMediatedNetworkInfo : IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
{
    string AdapterClassName
    {
        [Register("getAdapterClassName", "()Ljava/lang/String;", "GetGetAdapterClassNameHandler:Com.Solvevo.Mediation.IMaxMediatedNetworkInfoInvoker, Binding_SolveVoSDK")]
        get;
    }

    string AdapterVersion
    {
        [Register("getAdapterVersion", "()Ljava/lang/String;", "GetGetAdapterVersionHandler:Com.Solvevo.Mediation.IMaxMediatedNetworkInfoInvoker, Binding_SolveVoSDK")]
        get;
    }

    string Name
    {
        [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Solvevo.Mediation.IMaxMediatedNetworkInfoInvoker, Binding_SolveVoSDK")]
        get;
    }

    string SdkVersion
    {
        [Register("getSdkVersion", "()Ljava/lang/String;", "GetGetSdkVersionHandler:Com.Solvevo.Mediation.IMaxMediatedNetworkInfoInvoker, Binding_SolveVoSDK")]
        get;
    }
}
