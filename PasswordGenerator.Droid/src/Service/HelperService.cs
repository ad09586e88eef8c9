/*
 * Implements the app's platform services on Android: version and connectivity queries, opening the
 * store page, mail and share intents, clipboard copying with timed clearing, dp-to-pixel
 * conversion, and listing installed apps with their icons as PNG bytes. Most members act on
 * whatever activity is in front at call time through Platform.CurrentActivity. Failures are mostly
 * caught and logged. Share, copy and delete operations report success as a bool instead of
 * throwing.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Widget;
using AndroidX.Core.Content;
using Java.IO;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using MvvmCross;
using MvvmCross.Platforms.Android;
using PasswordGenerator.Model;
using PasswordGenerator.Service;
using ActivityFlags = Android.Content.ActivityFlags;
using AppInfo = PasswordGenerator.Model.AppInfo;
using Exception = System.Exception;
using File = Java.IO.File;
using Process = Android.OS.Process;
using Rect = Android.Graphics.Rect;
using Uri = Android.Net.Uri;

namespace PasswordGenerator.Droid.Service;

public class HelperService : IHelperService
{
    private readonly ILogger _logger;

    public HelperService()
    {
        var loggerFactory = Mvx.IoCProvider.Resolve<ILoggerFactory>();
        _logger = loggerFactory.CreateLogger(GetType().Name);
    }

    /// <summary>
    /// Read on every access, so it follows whichever activity is current rather than one captured
    /// at construction.
    /// </summary>
    public Activity Context => Platform.CurrentActivity;

    public string TAG => GetType().Name;

    public string VersionName
    {
        get
        {
            try
            {
                // Any failure, including a null package info hitting the null-forgiving
                // dereference, falls back to the fixed string 1.0.0.
                return Context.PackageManager!.GetPackageInfo(Context.PackageName!, 0)!.VersionName;
            }
            catch
            {
                return "1.0.0";
            }
        }
    }

    public bool IsConnected
    {
        get
        {
            try
            {
                // Only full internet access counts. Limited or local-only connections report
                // false, and so do exceptions.
                return Connectivity.Current.NetworkAccess == NetworkAccess.Internet;
            }
            catch
            {
                return false;
            }
        }
    }

    public void ShowMarket()
    {
        try
        {
            _logger.LogTrace($"{TAG}.ShowMarket");
            // A market URI is handled by an installed store app. NewTask is needed because the
            // intent is started from the application context rather than from an activity.
            var intent = new Intent(Intent.ActionView,
                Uri.Parse($"market://details?id={Context.PackageName}"));

            intent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }
        catch (ActivityNotFoundException)
        {
            // Without a store app the intent throws ActivityNotFoundException, and the same
            // listing opens in a browser instead.
            ShowWebsite($"http://play.google.com/store/apps/details?id={Context.PackageName}");
        }
    }

    public void SendMail(string email, string subject)
    {
        _logger.LogTrace($"{TAG}.SendMail");

        try
        {
            // SENDTO with a bare mailto URI narrows the handlers to mail apps. The address and
            // subject travel as extras.
            var intent = new Intent(Intent.ActionSendto);
            intent.SetData(Uri.Parse("mailto:"));
            intent.PutExtra(Intent.ExtraEmail, new[] { email });
            intent.PutExtra(Intent.ExtraSubject, subject);
            Platform.CurrentActivity.StartActivity(intent);
        }
        catch (ActivityNotFoundException e)
        {
            _logger.LogError(TAG, e.Message);
            Toast.MakeText(Context, Context.GetString(Resource.String.noemailclients), ToastLength.Short).Show();
        }
    }

    public bool ShareText(string text)
    {
        try
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("text/plain");
            intent.PutExtra(Intent.ExtraText, text);
            // The chooser opens even when only one app matches. True means only that the intent
            // was launched, not that anything was shared.
            Platform.CurrentActivity.StartActivity(Intent.CreateChooser(intent, "Share via"));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "");
            return false;
        }

        return true;
    }

    public bool ShareBitmap(object obj)
    {
        try
        {
            var activity = Platform.CurrentActivity;

            // The image is scaled to a fixed 512 by 512 with filtering, whatever its aspect ratio.
            // A non-Bitmap argument fails the cast, lands in the catch and returns false.
            var resized = Bitmap.CreateScaledBitmap((Bitmap)obj, 512, 512, true);

            //Save Image temporary
            var cachePath = new File(activity.ApplicationContext.CacheDir, "images");
            cachePath.Mkdirs();
            // Each share overwrites the same cache file under images, which CheckAndDeleteFile can
            // later remove by name.
            var imagePath = new File(cachePath, "qr.jpg");
            using (var stream = new FileStream(imagePath.AbsolutePath, FileMode.Create))
            {
                resized.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
            }

            // The authority must match a FileProvider registered as the package name plus
            // .fileprovider, or GetUriForFile throws. The read grant lets the receiving app open
            // the content URI.
            var contentUri = FileProvider.GetUriForFile(activity,
                $"{activity.Application!.PackageName}.fileprovider", imagePath);
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("image/jpeg");
            intent.PutExtra(Intent.ExtraStream, contentUri);
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            activity.StartActivity(Intent.CreateChooser(intent, "Share via"));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns true when the file is absent or deleted, so callers can treat true as "not there
    /// any more".
    /// </summary>
    public bool CheckAndDeleteFile(string filename)
    {
        var path = new File(new File(Platform.CurrentActivity.ApplicationContext.CacheDir, "images"), filename);
        if (!path.Exists()) return true;

        try
        {
            // Delete signals failure by returning false rather than throwing, so both failure
            // paths end in false.
            if (!path.Delete()) return false;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "");
            return false;
        }

        return true;
    }

    public bool CopyText(string text)
    {
        _logger.LogTrace($"{TAG}.CopyText");

        try
        {
            var clipboardManager =
                (ClipboardManager)Context.GetSystemService(Android.Content.Context.ClipboardService);
            clipboardManager.PrimaryClip = ClipData.NewPlainText("PasswordGenerator", text);

            // Cleared after the chosen time, unless something else was copied meanwhile.
            new Handler(Looper.MainLooper!).PostDelayed(() =>
            {
                // The delay comes from SettingsService.ClearClipboardTime, read once at copy time,
                // and PostDelayed treats it as milliseconds. Clearing writes an empty plain-text
                // clip rather than removing the clip.
                if (clipboardManager.PrimaryClip?.GetItemAt(0)?.Text == text)
                    clipboardManager.PrimaryClip = ClipData.NewPlainText("PasswordGenerator", string.Empty);
            }, SettingsService.ClearClipboardTime);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "");
            return false;
        }

        return true;
    }

    public float GetNativeSize(float size)
    {
        var metrics = Application.Context.Resources!.DisplayMetrics;
        // Converts dp to pixels; for example 10 dp on a 2.0 density screen returns 20.
        return TypedValue.ApplyDimension(ComplexUnitType.Dip, size, metrics);
    }

    public List<AppInfo> GetAllInstalledApps()
    {
        var ret = new List<AppInfo>();
        // The package manager comes from the top activity tracked by MvvmCross rather than from
        // Platform.CurrentActivity.
        var pm = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity.ApplicationContext.PackageManager;
        var packs = pm.GetInstalledPackages(PackageInfoFlags.Activities);

        foreach (var pi in packs!)
        {
            // Label and icon are loaded through the same package manager, giving one AppInfo per
            // installed package.
            var icon = pi.ApplicationInfo.LoadIcon(pm);
            var iconBytes = ConvertDrawableToByteArray(icon);
            if (iconBytes == null) continue; // Only include apps with valid icons

            var app = new AppInfo
            {
                AppName = pi.ApplicationInfo.LoadLabel(pm),
                PackageName = pi.PackageName,
                AppIcon = iconBytes,
            };

            ret.Add(app);
        }

        return ret;
    }

    private byte[] ConvertDrawableToByteArray(Drawable drawable)
    {
        Bitmap bitmap;

        // Bitmap drawables are encoded directly. Any other kind, such as a vector or adaptive
        // icon, is drawn onto a new ARGB bitmap of its intrinsic size.
        if (drawable is BitmapDrawable bitmapDrawable)
        {
            bitmap = bitmapDrawable.Bitmap;
        }
        else
        {
            // Drawables without an intrinsic size report -1, so each side falls back to 1 pixel.
            // For example, -1 by 48 gives a 1 by 48 bitmap.
            var width = drawable.IntrinsicWidth > 0 ? drawable.IntrinsicWidth : 1;
            var height = drawable.IntrinsicHeight > 0 ? drawable.IntrinsicHeight : 1;
            bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            drawable.Draw(canvas);
        }

        using var stream = new MemoryStream();
        // PNG is lossless, so the quality argument of 0 does not lower the output quality.
        bitmap.Compress(Bitmap.CompressFormat.Png, 0, stream);
        return stream.ToArray();
    }

    private void ShowWebsite(string url)
    {
        _logger.LogTrace($"{TAG}.ShowWebsite");

        try
        {
            var intent = new Intent(Intent.ActionView, Uri.Parse(url));
            intent.AddFlags(ActivityFlags.NewTask);
            // The intent is started on the current activity with request code 0. Failures are only
            // logged, so when this is the ShowMarket fallback the user gets no further feedback.
            Context.StartActivityForResult(intent, 0);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "");
        }
    }
}
