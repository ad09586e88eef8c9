/*
 * Swaps a View's background drawable from a bound bool. True selects the valid card edit-text
 * drawable and false the invalid one, one way only.
 */
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace PasswordGenerator.Droid.Bindings;

public class ViewStyleMvxTargetBinding : MvxTargetBinding<View, bool>
{
	public ViewStyleMvxTargetBinding(View target)
		: base(target)
	{
	}

	public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

	protected override void SetValue(bool isValid)
	{
		Target.SetBackgroundResource(isValid ? Resource.Drawable.card_edit_text_valid : Resource.Drawable.card_edit_text_invalid);
	}
}
