/*
 * Toggles an EditText between plain text and masked password input from a bound bool: true shows
 * the characters, false masks them. Updates flow one way, from the view model into the view.
 */
using Android.Text;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace PasswordGenerator.Droid.Bindings;

public class EditTextInputTypeMvxTargetBinding : MvxTargetBinding<EditText, bool>
{
    public EditTextInputTypeMvxTargetBinding(EditText target) : base(target)
    {
    }

    public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

    protected override void SetValue(bool isPasswordVisible)
    {
        if (isPasswordVisible)
        {
            Target.InputType = InputTypes.ClassText;
        }
        else
        {
            // ClassText stays in the flags because TextVariationPassword is a variation of the
            // text class and takes effect only combined with it.
            Target.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
        }
    }
}
