/*
 * Wraps the Java class IAppHubService$Default so managed code can call its methods through JNI,
 * and so Java can call back into managed overrides of them. Each Java method has two routes. The
 * public virtual member turns its arguments into JNI values and invokes the Java method through
 * the shared static _members table. The static n_ method is the callback Java reaches through the
 * delegate that the matching Get…Handler method creates once and caches. It rebuilds managed
 * objects from raw handles and then calls the virtual member, so a managed subclass override is
 * what answers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Applovin.Array.Apphub.Aidl {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubService.Default']"
	[global::Android.Runtime.Register ("com/applovin/array/apphub/aidl/IAppHubService$Default", DoNotGenerateAcw=true)]
	public class AppHubServiceDefault : global::Java.Lang.Object, global::Com.Applovin.Array.Apphub.Aidl.IAppHubService {
		/// <summary>
		/// Each cb_ field holds the callback delegate for one Java method. It stays null until its
		/// Get…Handler method first runs, and after that the same delegate is returned on every
		/// call.
		/// </summary>
		static Delegate cb_getAppHubVersionCode;

		static Delegate cb_getEnabledFeatures;

		static Delegate cb_getRandomUserToken;

		static Delegate cb_asBinder;

		static Delegate cb_directInstall_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_;

		static Delegate cb_dismissDirectDownloadAppDetails_Ljava_lang_String_;

		static Delegate cb_showDirectDownloadAppDetails_Ljava_lang_String_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_;

		static Delegate cb_showDirectDownloadAppDetailsWithExtra_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_;

		/// <summary>
		/// Returns the JNI class handle that _members resolved from the Java class name. The new
		/// modifier hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands _members to the base Java.Lang.Object machinery, so every Invoke… call made
		/// through this object resolves against this Java class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the JNI class handle that it uses as this binding's boundary class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the managed type that pairs with ThresholdClass. Both values come from the same
		/// _members table, so they stay consistent.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java object that already exists. The transfer argument says
		/// whether this wrapper takes ownership of that JNI reference.
		/// </summary>
		protected AppHubServiceDefault (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe AppHubServiceDefault () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists and this managed peer is
			// being attached to it, so creating another Java instance would be wrong.
			if (Handle != IntPtr.Zero)
				return;

			// Passes GetType() rather than this class, so a managed subclass gets an instance of
			// its own Java class. The result is a local reference.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before FinishCreateInstance runs, because that step invokes
			// the Java "()V" constructor on this object. TransferLocalRef makes the peer take over
			// the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction by running the Java no-argument constructor on the instance
			// created above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The Register attribute on AppHubVersionCode names this method as its handler. It builds
		/// the delegate on first use, and the cast selects the delegate type that matches
		/// n_GetAppHubVersionCode's signature.
		/// </summary>
		static Delegate GetGetAppHubVersionCodeHandler ()
		{
			if (cb_getAppHubVersionCode == null)
				cb_getAppHubVersionCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetAppHubVersionCode);
			return cb_getAppHubVersionCode;
		}

		/// <summary>
		/// Java enters managed code here. DoNotTransfer is used because the JNI caller still owns
		/// native__this, so the wrapper must not release it.
		/// </summary>
		static long n_GetAppHubVersionCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault __this = global::Java.Lang.Object.GetObject<global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a managed override runs instead of calling straight
			// back into Java.
			return __this.AppHubVersionCode;
		}

		public virtual unsafe long AppHubVersionCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubService.Default']/method[@name='getAppHubVersionCode' and count(parameter)=0]"
			[Register ("getAppHubVersionCode", "()J", "GetGetAppHubVersionCodeHandler")]
			get {
				// The id is the Java method name followed by its JNI signature, and the trailing J
				// means a long return value. The call is virtual, so a Java subclass override is
				// honoured.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getAppHubVersionCode.()J", this, null);
			}
		}

		/// <summary>
		/// Same lazy caching as the other handlers. The delegate type differs because this callback
		/// returns an object handle instead of a long.
		/// </summary>
		static Delegate GetGetEnabledFeaturesHandler ()
		{
			if (cb_getEnabledFeatures == null)
				cb_getEnabledFeatures = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEnabledFeatures);
			return cb_getEnabledFeatures;
		}

		static IntPtr n_GetEnabledFeatures (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault __this = global::Java.Lang.Object.GetObject<global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a new local reference for Java to receive as the return
			// value. The managed Bundle keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.EnabledFeatures);
		}

		public virtual unsafe global::Android.OS.Bundle EnabledFeatures {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubService.Default']/method[@name='getEnabledFeatures' and count(parameter)=0]"
			[Register ("getEnabledFeatures", "()Landroid/os/Bundle;", "GetGetEnabledFeaturesHandler")]
			get {
				const string __id = "getEnabledFeatures.()Landroid/os/Bundle;";
				// Calls the Java getter virtually with no arguments. The result is a raw local
				// reference that the next line takes over.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, so it is
				// released without a separate DeleteLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRandomUserTokenHandler ()
		{
			// Caches the callback delegate for getRandomUserToken on first use.
			if (cb_getRandomUserToken == null)
				cb_getRandomUserToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRandomUserToken);
			return cb_getRandomUserToken;
		}

		static IntPtr n_GetRandomUserToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault __this = global::Java.Lang.Object.GetObject<global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string into a new Java string local reference, which becomes
			// the value Java receives.
			return JNIEnv.NewString (__this.RandomUserToken);
		}

		public virtual unsafe string RandomUserToken {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubService.Default']/method[@name='getRandomUserToken' and count(parameter)=0]"
			[Register ("getRandomUserToken", "()Ljava/lang/String;", "GetGetRandomUserTokenHandler")]
			get {
				const string __id = "getRandomUserToken.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to a managed string and frees its local
				// reference in the same step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetAsBinderHandler ()
		{
			// Caches the callback delegate for asBinder on first use.
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault __this = global::Java.Lang.Object.GetObject<global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual AsBinder, so an override supplies the IBinder, then returns it to
			// Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubService.Default']/method[@name='asBinder' and count(parameter)=0]"
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			const string __id = "asBinder.()Landroid/os/IBinder;";
			// Calls asBinder on the Java side virtually. The return type in the id must match the
			// Java method exactly, or the method lookup fails.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned IBinder reference. TransferLocalRef makes the wrapper responsible
			// for releasing it.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetDirectInstall_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_Handler ()
		{
			// The delegate type takes three object arguments after the environment and this
			// pointers and returns nothing, matching the three-parameter directInstall.
			if (cb_directInstall_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_ == null)
				cb_directInstall_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DirectInstall_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_);
			return cb_directInstall_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_;
		}

		/// <summary>
		/// All three incoming handles belong to the caller's JNI frame. They are read with
		/// DoNotTransfer, so none of the new wrappers frees them.
		/// </summary>
		static void n_DirectInstall_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault __this = global::Java.Lang.Object.GetObject<global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallback p2 = global::Java.Lang.Object.GetObject<global::Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallback> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method, so an override receives the already converted
			// string, Bundle and callback.
			__this.DirectInstall (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubService.Default']/method[@name='directInstall' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Bundle'] and parameter[3][@type='com.applovin.array.apphub.aidl.IAppHubDirectDownloadServiceCallback']]"
		[Register ("directInstall", "(Ljava/lang/String;Landroid/os/Bundle;Lcom/applovin/array/apphub/aidl/IAppHubDirectDownloadServiceCallback;)V", "GetDirectInstall_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_Handler")]
		public virtual unsafe void DirectInstall (string p0, global::Android.OS.Bundle p1, global::Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallback p2)
		{
			const string __id = "directInstall.(Ljava/lang/String;Landroid/os/Bundle;Lcom/applovin/array/apphub/aidl/IAppHubDirectDownloadServiceCallback;)V";
			// This Java string is a local reference owned by this method and is deleted in the
			// finally block, including when the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The argument slots follow the Java parameter order: string, Bundle, callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				// A null Bundle is passed as IntPtr.Zero, which Java sees as null. For example,
				// DirectInstall("x", null, cb) sends [string ref, 0, cb.Handle].
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// __args holds only the raw handles of p1 and p2. KeepAlive keeps their wrappers
				// reachable until the Java call returns, so they cannot be collected and their
				// references released mid-call.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		static Delegate GetDismissDirectDownloadAppDetails_Ljava_lang_String_Handler ()
		{
			// Caches the delegate for the one-string callback.
			if (cb_dismissDirectDownloadAppDetails_Ljava_lang_String_ == null)
				cb_dismissDirectDownloadAppDetails_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DismissDirectDownloadAppDetails_Ljava_lang_String_);
			return cb_dismissDirectDownloadAppDetails_Ljava_lang_String_;
		}

		static void n_DismissDirectDownloadAppDetails_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault __this = global::Java.Lang.Object.GetObject<global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string without taking ownership. The caller's frame frees it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DismissDirectDownloadAppDetails (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubService.Default']/method[@name='dismissDirectDownloadAppDetails' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("dismissDirectDownloadAppDetails", "(Ljava/lang/String;)V", "GetDismissDirectDownloadAppDetails_Ljava_lang_String_Handler")]
		public virtual unsafe void DismissDirectDownloadAppDetails (string p0)
		{
			const string __id = "dismissDirectDownloadAppDetails.(Ljava/lang/String;)V";
			// The only argument is a string whose local reference is deleted below, so no
			// GC.KeepAlive is needed here.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetShowDirectDownloadAppDetails_Ljava_lang_String_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_Handler ()
		{
			// Caches the delegate for the two-argument callback: a string and a callback object.
			if (cb_showDirectDownloadAppDetails_Ljava_lang_String_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_ == null)
				cb_showDirectDownloadAppDetails_Ljava_lang_String_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowDirectDownloadAppDetails_Ljava_lang_String_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_);
			return cb_showDirectDownloadAppDetails_Ljava_lang_String_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_;
		}

		static void n_ShowDirectDownloadAppDetails_Ljava_lang_String_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault __this = global::Java.Lang.Object.GetObject<global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming callback reference as the IAppHubDirectDownloadServiceCallback
			// interface, without taking ownership.
			global::Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ShowDirectDownloadAppDetails (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubService.Default']/method[@name='showDirectDownloadAppDetails' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.applovin.array.apphub.aidl.IAppHubDirectDownloadServiceCallback']]"
		[Register ("showDirectDownloadAppDetails", "(Ljava/lang/String;Lcom/applovin/array/apphub/aidl/IAppHubDirectDownloadServiceCallback;)V", "GetShowDirectDownloadAppDetails_Ljava_lang_String_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_Handler")]
		public virtual unsafe void ShowDirectDownloadAppDetails (string p0, global::Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallback p1)
		{
			const string __id = "showDirectDownloadAppDetails.(Ljava/lang/String;Lcom/applovin/array/apphub/aidl/IAppHubDirectDownloadServiceCallback;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Two slots: the new string reference and the callback handle, with IntPtr.Zero
				// standing for a null callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the callback wrapper alive for the duration of the call, because only its
				// handle is in __args.
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetShowDirectDownloadAppDetailsWithExtra_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_Handler ()
		{
			// Uses the same three-object delegate type as directInstall, since both Java methods
			// share one parameter list.
			if (cb_showDirectDownloadAppDetailsWithExtra_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_ == null)
				cb_showDirectDownloadAppDetailsWithExtra_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ShowDirectDownloadAppDetailsWithExtra_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_);
			return cb_showDirectDownloadAppDetailsWithExtra_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_;
		}

		static void n_ShowDirectDownloadAppDetailsWithExtra_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault __this = global::Java.Lang.Object.GetObject<global::Com.Applovin.Array.Apphub.Aidl.AppHubServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversions as the directInstall callback. Only the method called on __this
			// differs.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallback p2 = global::Java.Lang.Object.GetObject<global::Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallback> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ShowDirectDownloadAppDetailsWithExtra (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.array.apphub.aidl']/interface[@name='IAppHubService.Default']/method[@name='showDirectDownloadAppDetailsWithExtra' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Bundle'] and parameter[3][@type='com.applovin.array.apphub.aidl.IAppHubDirectDownloadServiceCallback']]"
		[Register ("showDirectDownloadAppDetailsWithExtra", "(Ljava/lang/String;Landroid/os/Bundle;Lcom/applovin/array/apphub/aidl/IAppHubDirectDownloadServiceCallback;)V", "GetShowDirectDownloadAppDetailsWithExtra_Ljava_lang_String_Landroid_os_Bundle_Lcom_applovin_array_apphub_aidl_IAppHubDirectDownloadServiceCallback_Handler")]
		public virtual unsafe void ShowDirectDownloadAppDetailsWithExtra (string p0, global::Android.OS.Bundle p1, global::Com.Applovin.Array.Apphub.Aidl.IAppHubDirectDownloadServiceCallback p2)
		{
			// The id differs from directInstall only in the method name. Using the wrong name with
			// the same signature would call the other Java method.
			const string __id = "showDirectDownloadAppDetailsWithExtra.(Ljava/lang/String;Landroid/os/Bundle;Lcom/applovin/array/apphub/aidl/IAppHubDirectDownloadServiceCallback;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Both object arguments are kept alive until the virtual call finishes. The string
				// reference is deleted just above.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The static table that all members use to look up JNI method IDs from their
		/// "name.signature" strings. The class name uses Java's $ form for the nested class Default
		/// of IAppHubService, and it must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/applovin/array/apphub/aidl/IAppHubService$Default", typeof (AppHubServiceDefault));
	}
}
