using MvvmCross.ViewModels;

namespace PasswordGenerator.Model;

/// <summary>
/// A row of the password list; the shown fields notify so the row refreshes after an edit.
/// </summary>
public class PasswordModel : MvxNotifyPropertyChanged
{
    public PasswordEntity Entity { get; set; }

    public PasswordModel(PasswordEntity entity)
    {
        Entity = entity;
        _icon = entity.Icon;
        _tag = entity.Tag;
        _loginOrEmail = entity.LoginOrEmail;
    }

    private string _icon;
    public string Icon
    {
        get => _icon;
        set => SetProperty(ref _icon, value);
    }

    private string _tag;
    public string Tag
    {
        get => _tag;
        set => SetProperty(ref _tag, value);
    }

    private string _loginOrEmail;
    public string LoginOrEmail
    {
        get => _loginOrEmail;
        set => SetProperty(ref _loginOrEmail, value);
    }
}
