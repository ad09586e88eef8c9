using System.Globalization;
using MvvmCross.Plugin.Visibility;
using MvvmCross.UI;

namespace PasswordGenerator.Droid.Converters;

/// <summary>
/// "hidden" parameter hides keeping layout space; a null or any other parameter hides by
/// collapsing.
/// </summary>
public class VisibilityConverter : MvxBaseVisibilityValueConverter<bool>
{
    protected override MvxVisibility Convert(bool value, object? parameter, CultureInfo culture)
    {
        if (parameter == null) return value ? MvxVisibility.Visible : MvxVisibility.Collapsed;

        if (parameter.ToString() == "hidden") return value ? MvxVisibility.Visible : MvxVisibility.Hidden;

        return value ? MvxVisibility.Visible : MvxVisibility.Collapsed;
    }
}
