/*
 * Binds an integer view-model value to a Material Slider in both directions. SetValue pushes the
 * model value into the slider. SubscribeToEvents attaches a nested Java listener that reports user
 * changes back through FireValueChanged. Dispose removes the listener again.
 */
using Google.Android.Material.Slider;
using Java.Lang;
using Java.Lang.Reflect;
using Java.Util;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace PasswordGenerator.Droid.Bindings;

public class SliderValueMvxTargetBinding : MvxTargetBinding<Slider, int>
{
    private bool _subscribed;
        
    public SliderValueMvxTargetBinding(Slider target) : base(target)
    {
    }

    /// <summary>
    /// TwoWay means a model change calls SetValue, and a slider change raises FireValueChanged to
    /// update the source.
    /// </summary>
    public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

    protected override void SetValue(int value)
    {
        Target.Value = value;
    }

    /// <summary>
    /// Looks up addOnChangeListener on BaseSlider through Java reflection and invokes it on the
    /// target with a listener. The null-conditional call skips registration when no method of that
    /// name is declared.
    /// </summary>
    public override void SubscribeToEvents()
    {
        var clazz = Class.ForName("com.google.android.material.slider.BaseSlider");
        var addOnChangeListener = clazz.GetDeclaredMethods().FirstOrDefault(x => x.Name == "addOnChangeListener");
        addOnChangeListener?.Invoke(Target, new SliderChangeListener(this));
        _subscribed = true;
    }

    protected override void Dispose(bool isDisposing)
    {
        base.Dispose(isDisposing);

        if (isDisposing && Target != null)
        {
            if (_subscribed)
            {
                // This clears every change listener on the slider, not only the one added here.
                Target.ClearOnChangeListeners();
                _subscribed = false;
            }
        }
    }
        
    private class SliderChangeListener : Java.Lang.Object, Google.Android.Material.Slider.IBaseOnChangeListener
    {
        private SliderValueMvxTargetBinding _parent;

        public SliderChangeListener(SliderValueMvxTargetBinding parent)
        {
            _parent = parent;
        }
        public void OnValueChange(global::Java.Lang.Object slider, float value, bool fromUser)
        {
            // The cast truncates the float, so a value of 12.7 reaches the view model as 12.
            _parent.FireValueChanged((int)value);
        }
    }
}
