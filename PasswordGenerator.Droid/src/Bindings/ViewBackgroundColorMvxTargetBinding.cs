/*
 * Paints a View's background with a bound System.Drawing.Color. The MvvmCross color plugin
 * converts the value to an Android color on each set, and changes flow one way.
 */
using System.Drawing;
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Plugin.Color.Platforms.Android;

namespace PasswordGenerator.Droid.Bindings;

public class ViewBackgroundColorMvxTargetBinding : MvxTargetBinding<View, Color>
{
	public ViewBackgroundColorMvxTargetBinding(View target)
		: base(target)
	{
	}

	public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

	protected override void SetValue(Color color)
	{
		Target.SetBackgroundColor(color.ToNativeColor());
	}
}
