/*
 * Plain holders for radio and checkbox rows and for an app's name, package and icon bytes;
 * RadioModel<T> adds the value that a choice stands for.
 */
namespace PasswordGenerator.Model;

public class RadioModel
{
    public string Name { get; set; }
    public bool IsSelected { get; set; }
}

public class RadioModel<T> : RadioModel
{
    public T Value { get; set; }

    public RadioModel(string name, T value, bool isSelected = false)
    {
        Name = name;
        Value = value;
        IsSelected = isSelected;
    }
}

public class CheckBoxModel
{
    public string Name { get; set; }
    public bool IsChecked { get; set; }
}

public class AppInfo
{
    public string AppName { get; set; }
    public string PackageName { get; set; }
    public byte[] AppIcon { get; set; }
}
