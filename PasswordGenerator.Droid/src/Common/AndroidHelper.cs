using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views.InputMethods;
using AndroidX.Core.Content;

namespace PasswordGenerator.Droid.Common;

public static class AndroidHelper
{
    /// <summary>
    /// The day or night theme, as the night mode setting says.
    /// </summary>
    public static void SetTheme(Activity activity)
    {
        activity.SetTheme(SettingsService.IsNightMode ? Resource.Style.AppTheme_Night : Resource.Style.AppTheme);
    }

    /// <summary>
    /// Tints a toolbar or menu icon with the theme's icon colour.
    /// </summary>
    public static void SetColorFilter(Context? context, Drawable? drawable)
    {
        if (context is null || drawable is null)
            return;

        drawable.SetColorFilter(new PorterDuffColorFilter(new Color(ContextCompat.GetColor(context, Resource.Color.iconColor)), PorterDuff.Mode.SrcAtop!));
    }

    public static void HideKeyboard(Activity activity)
    {
        var view = activity.CurrentFocus ?? new View(activity);
        var inputMethodManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService)!;
        inputMethodManager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
    }

    /// <summary>
    /// An adaptive banner as wide as the screen, in dp.
    /// </summary>
    public static AdSize GetAdSize(Activity activity)
    {
        var metrics = activity.Resources!.DisplayMetrics!;
        return AdSize.GetCurrentOrientationAnchoredAdaptiveBannerAdSize(activity, (int)(metrics.WidthPixels / metrics.Density));
    }

    /// <summary>
    /// One digit a field: a typed digit moves on to the next field, and delete in an empty field
    /// moves back to the previous one.
    /// </summary>
    public static void LinkPinFields(params EditText[] fields)
    {
        for (var i = 0; i < fields.Length; i++)
        {
            var previous = i > 0 ? fields[i - 1] : null;
            fields[i].AddTextChangedListener(new CustomTextWatcher(fields[i], previous, i < fields.Length - 1 ? fields[i + 1] : null));
            fields[i].SetOnKeyListener(new OnKeyListener((view, keyCode, e) =>
            {
                if (keyCode != Keycode.Del || e.Action != KeyEventActions.Down || ((EditText)view).Length() > 0 || previous is null)
                    return false;

                previous.RequestFocus();
                previous.SelectAll();
                return true;
            }));
        }
    }
}
