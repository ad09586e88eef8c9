using System;
using Android.Runtime;


namespace Com.Applovin.Array.Apphub.Aidl
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubDirectDownloadServiceCallback']"
[Register ("com/applovin/array/apphub/aidl/IAppHubDirectDownloadServiceCallback", "", "Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallbackInvoker")]
public interface IAppHubDirectDownloadServiceCallback : global::Android.OS.IInterface {

	// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubDirectDownloadServiceCallback']/method[@name='onAppDetailsDismissed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("onAppDetailsDismissed", "(Ljava/lang/String;)V", "GetOnAppDetailsDismissed_Ljava_lang_String_Handler:Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallbackInvoker, Binding_AppLovinSDK")]
	void OnAppDetailsDismissed (string? p0);

	// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubDirectDownloadServiceCallback']/method[@name='onAppDetailsShown' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("onAppDetailsShown", "(Ljava/lang/String;)V", "GetOnAppDetailsShown_Ljava_lang_String_Handler:Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallbackInvoker, Binding_AppLovinSDK")]
	void OnAppDetailsShown (string? p0);

	// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubDirectDownloadServiceCallback']/method[@name='onDownloadStarted' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("onDownloadStarted", "(Ljava/lang/String;)V", "GetOnDownloadStarted_Ljava_lang_String_Handler:Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallbackInvoker, Binding_AppLovinSDK")]
	void OnDownloadStarted (string? p0);

	// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubDirectDownloadServiceCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[Register ("onError", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnError_Ljava_lang_String_Ljava_lang_String_Handler:Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallbackInvoker, Binding_AppLovinSDK")]
	void OnError (string? p0, string? p1);

}
}
