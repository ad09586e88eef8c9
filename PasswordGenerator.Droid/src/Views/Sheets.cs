/*
 * Each bottom sheet supplies only its layout id, and BaseSheet inflates that layout with MvvmCross
 * bindings to the sheet's view model. The attributes make MvvmCross present each view model as its
 * sheet dialog and give every sheet a Java class name equal to its C# name.
 */
using MvvmCross.DroidX.Material;

namespace PasswordGenerator.Droid.Views;

/// <summary>
/// Base for the bottom sheets: inflates the MvvmCross binding layout named by LayoutId.
/// </summary>
public abstract class BaseSheet<TViewModel> : MvxBottomSheetDialogFragment<TViewModel> where TViewModel : class, IMvxViewModel
{
    /// <summary>
    /// A layout resource id; each subclass returns its sheet layout.
    /// </summary>
    protected abstract int LayoutId { get; }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
    {
        // The base view is not used; the bound layout is returned instead, inflated with no root
        // so it is not attached to container here.
        base.OnCreateView(inflater, container, savedInstanceState);
        return this.BindingInflate(LayoutId, null);
    }
}

/// <summary>
/// Presents the view model as a dialog fragment; Register keeps the Java class name fixed to the C#
/// name.
/// </summary>
[MvxDialogFragmentPresentation]
[Register(nameof(EditPasswordSheet))]
public class EditPasswordSheet : BaseSheet<EditPasswordSheetViewModel>
{
    protected override int LayoutId => Resource.Layout.sheet_edit_password;
}

[MvxDialogFragmentPresentation]
[Register(nameof(AuthorizationTypeSheet))]
public class AuthorizationTypeSheet : BaseSheet<AuthorizationTypeSheetViewModel>
{
    protected override int LayoutId => Resource.Layout.sheet_authorization_type;
}

[MvxDialogFragmentPresentation]
[Register(nameof(ClearClipboardTimeSheet))]
public class ClearClipboardTimeSheet : BaseSheet<ClearClipboardTimeSheetViewModel>
{
    protected override int LayoutId => Resource.Layout.sheet_clear_clipboard_time;
}

[MvxDialogFragmentPresentation]
[Register(nameof(GeneratorFormatSheet))]
public class GeneratorFormatSheet : BaseSheet<GeneratorFormatSheetViewModel>
{
    protected override int LayoutId => Resource.Layout.sheet_generator_format;
}

[MvxDialogFragmentPresentation]
[Register(nameof(GeneratorLettersToNumbersSheet))]
public class GeneratorLettersToNumbersSheet : BaseSheet<GeneratorLettersToNumbersSheetViewModel>
{
    protected override int LayoutId => Resource.Layout.sheet_generator_letters_to_numbers;
}

[MvxDialogFragmentPresentation]
[Register(nameof(GeneratorRandomNumbersSheet))]
public class GeneratorRandomNumbersSheet : BaseSheet<GeneratorRandomNumbersSheetViewModel>
{
    protected override int LayoutId => Resource.Layout.sheet_generator_random_numbers;
}

[MvxDialogFragmentPresentation]
[Register(nameof(GeneratorRandomSymbolsSheet))]
public class GeneratorRandomSymbolsSheet : BaseSheet<GeneratorRandomSymbolsSheetViewModel>
{
    protected override int LayoutId => Resource.Layout.sheet_generator_random_symbols;
}
