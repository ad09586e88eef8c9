/*
 * Lets C# subclasses receive the Java onAdLoaded(AppOpenAd) callback. The Register attribute
 * points Java at a handler factory, which wraps a native entry point that looks up the managed
 * callback and ad, then calls the overridable OnAdLoaded.
 */
using System;
using Android.Gms.Ads.AppOpen;
using Android.Runtime;

/// <summary>
/// GoogleAds not works with new Version, so we extends them for quick solution
/// </summary>
namespace Android.Gms.Ads.Hack
{
    public abstract class FixedAppOpenAdLoadCallback : AppOpenAd.AppOpenAdLoadCallback
    {
        private static Delegate cb_onAdLoaded;

        [Register("onAdLoaded", "(Lcom/google/android/gms/ads/appopen/AppOpenAd;)V", "GetOnAdLoadedHandler")]
        public virtual void OnAdLoaded(AppOpenAd? appOpenAd)
        {

        }

        /// <summary>
        /// Creates the JNI delegate on the first request and returns the same cached instance
        /// afterwards.
        /// </summary>
        private static Delegate GetOnAdLoadedHandler()
        {
            if (cb_onAdLoaded == null)
            {
                cb_onAdLoaded = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_onAdLoaded);
            }

            return cb_onAdLoaded;
        }

        private static void n_onAdLoaded(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer leaves both JNI handles owned by the caller.
            var callback = Java.Lang.Object.GetObject<FixedAppOpenAdLoadCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var appOpenAd = Java.Lang.Object.GetObject<AppOpenAd>(native_p0, JniHandleOwnership.DoNotTransfer);
            callback.OnAdLoaded(appOpenAd);
        }
    }
}
