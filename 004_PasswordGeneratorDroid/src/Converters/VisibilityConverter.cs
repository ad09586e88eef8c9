using System.Globalization;
using MvvmCross.Plugin.Visibility;
using MvvmCross.UI;

namespace PasswordGenerator.Droid.Converters;

/// <summary>
/// Null parameter hides by collapsing, "hidden" keeps layout space; any other parameter always
/// collapses, even for true.
/// </summary>
public class VisibilityConverter : MvxBaseVisibilityValueConverter<bool>
{
    protected override MvxVisibility Convert(bool value, object? parameter, CultureInfo culture)
    {
        if (parameter == null) return value ? MvxVisibility.Visible : MvxVisibility.Collapsed;

        if (parameter.ToString() == "hidden") return value ? MvxVisibility.Visible : MvxVisibility.Hidden;

        return MvxVisibility.Collapsed;
    }
}
