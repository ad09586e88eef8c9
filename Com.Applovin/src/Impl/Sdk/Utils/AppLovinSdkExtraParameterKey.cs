/*
 * Binds a Java class that holds string key constants so managed code can use them, and lets that
 * class be created or wrapped as a Java object. Each constant is an ordinary C# const whose
 * Register attribute names the Java static field it mirrors. The class handle, the peer members
 * and the base-class overrides all read from one static _members instance bound to the Java class
 * name. The parameterless constructor creates a new Java instance, while the protected one wraps a
 * handle that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Applovin.Impl.Sdk.Utils {
	[global::Android.Runtime.Register ("com/applovin/impl/sdk/utils/AppLovinSdkExtraParameterKey", DoNotGenerateAcw=true)]
	public class AppLovinSdkExtraParameterKey : global::Java.Lang.Object {
		/// <summary>
		/// Being const, each value is copied into calling assemblies at compile time, so a changed
		/// value reaches callers only when they are recompiled. The key strings are passed as they
		/// stand, short ones included.
		/// </summary>
		[Register ("ADAPTER_INITIALIZATION_DELAY_MILLIS")]
		public const string AdapterInitializationDelayMillis = "adapter_initialization_delay_ms";
		[Register ("AGE_RESTRICTED_USER")]
		public const string AgeRestrictedUser = "aru";
		[Register ("ALLOW_IMMEDIATE_AUTO_REFRESH_PAUSE")]
		public const string AllowImmediateAutoRefreshPause = "allow_pause_auto_refresh_immediately";
		[Register ("AUDIO_FOCUS_REQUEST")]
		public const string AudioFocusRequest = "audio_focus_request";
		[Register ("BLOCK_FULLSCREEN_ADS_SHOWING_IF_ACTIVITY_FINISHING")]
		public const string BlockFullscreenAdsShowingIfActivityFinishing = "fullscreen_ads_block_showing_if_activity_is_finishing";
		[Register ("CLOSE_AD_ON_FORWARDING_CLICK_SCHEME")]
		public const string CloseAdOnForwardingClickScheme = "close_ad_on_forwarding_click_scheme";
		[Register ("CLOSE_URL_AD_VALUE")]
		public const string CloseUrlAdValue = "enable_close_URL_ad_value";
		[Register ("CONSENT_DIALOG_STATE")]
		public const string ConsentDialogState = "consent_dialog_state";
		[Register ("DISABLE_AUTO_REFRESH_ON_AD_EXPAND")]
		public const string DisableAutoRefreshOnAdExpand = "should_stop_auto_refresh_on_ad_expand";
		[Register ("DISABLE_AUTO_RETRIES")]
		public const string DisableAutoRetries = "disable_auto_retries";
		[Register ("DISABLE_PRECACHE")]
		public const string DisablePrecache = "disable_precache";
		[Register ("DISABLE_SET_DATA_DIRECTORY_SUFFIX")]
		public const string DisableSetDataDirectorySuffix = "disable_set_data_dir_suffix";
		[Register ("DO_NOT_SELL")]
		public const string DoNotSell = "dns";
		[Register ("ENABLE_SEQUENTIAL_CACHING")]
		public const string EnableSequentialCaching = "esc";
		[Register ("FILTER_AD_NETWORK")]
		public const string FilterAdNetwork = "fan";
		[Register ("FORCE_PRECACHE")]
		public const string ForcePrecache = "force_precache";
		[Register ("FORWARDING_CLICK_SCHEME")]
		public const string ForwardingClickScheme = "forwarding_click_scheme";
		[Register ("HAS_USER_CONSENT")]
		public const string HasUserConsent = "huc";
		[Register ("INITIALIZATION_DELAY_MILLIS")]
		public const string InitializationDelayMillis = "initialization_delay_ms";
		[Register ("IS_ADAPTIVE_BANNER")]
		public const string IsAdaptiveBanner = "adaptive_banner";
		[Register ("RUN_IN_RELEASE_MODE")]
		public const string RunInReleaseMode = "run_in_release_mode";
		[Register ("SHOULD_USE_EXOPLAYER")]
		public const string ShouldUseExoplayer = "should_use_exoplayer_if_available";
		[Register ("USER_AGENT_COLLECTION_ENABLED")]
		public const string UserAgentCollectionEnabled = "user_agent_collection_enabled";
		[Register ("USE_NEW_POSTBACK_MANAGER")]
		public const string UseNewPostbackManager = "use_new_postback_manager";

		/// <summary>
		/// Returns the JNI class handle through _members, the same value that ThresholdClass gives.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// ThresholdClass and ThresholdType both read from _members, which ties the base
			// class's JNI handling to this Java class and this managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer states who owns the reference that is
		/// passed in.
		/// </summary>
		protected AppLovinSdkExtraParameterKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe AppLovinSdkExtraParameterKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already exists, so returning here stops a
			// second one from being created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Starts the Java no-argument constructor ("()V"); passing GetType() lets a managed
			// subclass get its own matching Java peer.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle has to be taken as a local reference before FinishCreateInstance runs,
			// because that call works on this object's handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Built once for the type and used by every member above; the name uses JNI slash form,
		/// not dotted Java form.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/applovin/impl/sdk/utils/AppLovinSdkExtraParameterKey", typeof (AppLovinSdkExtraParameterKey));
	}
}
