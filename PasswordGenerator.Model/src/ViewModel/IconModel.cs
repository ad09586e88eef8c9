using MvvmCross.ViewModels;

namespace PasswordGenerator.Model.ViewModel;

/// <summary>
/// One icon of the picker; Value is the drawable name.
/// </summary>
public class IconModel : MvxNotifyPropertyChanged
{
    public string Value { get; }

    public IconModel(string value)
    {
        Value = value;
    }

    private bool _isChecked;
    public bool IsChecked
    {
        get => _isChecked;
        set => SetProperty(ref _isChecked, value);
    }
}
