/*
 * Copies a bound string into a MaterialToolbar's title each time the source changes. Nothing flows
 * back to the view model.
 */
using Google.Android.Material.AppBar;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace PasswordGenerator.Droid.Bindings;

public class ToolbarTitleMvxTargetBinding : MvxTargetBinding<MaterialToolbar, string>
{
    public ToolbarTitleMvxTargetBinding(MaterialToolbar target) :
        base(target)
    {
    }

    public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

    protected override void SetValue(string title)
    {
        Target.Title = title;
    }
}
