/*
 * Maps a drawable resource name from a binding to its Android resource ID, looked up in the
 * current activity's package.
 */
using System.Globalization;
using Android.Content;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Converters;
using Exception = System.Exception;

namespace PasswordGenerator.Droid.Converters;

public class StringToIntValueConverter : MvxValueConverter<string, int>
{
    protected override int Convert(string? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        // Null or empty names yield 0, the same value GetIdentifier returns when no drawable of
        // that name exists.
        if (string.IsNullOrEmpty(value)) return 0;

        return Platform.CurrentActivity.Resources.GetIdentifier(value, "drawable",
            Platform.CurrentActivity.PackageName);
    }
}
