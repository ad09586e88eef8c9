// Stand-in for the Android PopupService: toasts, snackbars and popups are written to the console,
// and a popup's button is picked by the number typed to its prompt.
using PasswordGenerator.Model;
using PasswordGenerator.Service;

namespace PasswordGenerator.Host;

public class PopupService : IPopupService
{
    public void ShowPopup(string title, string content, string firstButtonText, Action firstButtonAction, string secondButtonText = null,
        Action secondButtonAction = null, bool isCancelable = true)
    {
        var hasSecond = !string.IsNullOrEmpty(secondButtonText) && secondButtonAction != null;
        Console.WriteLine($"[popup] {title}: {content} (1 = {firstButtonText}{(hasSecond ? $", 2 = {secondButtonText}" : "")})");
        var answer = Console.ReadLine()?.Trim();
        if (answer == "1")
            firstButtonAction();
        else if (answer == "2" && hasSecond)
            secondButtonAction();
    }

    public void ShowToast(string message, bool isLongToastLength = false) => Console.WriteLine($"[toast] {message}");

    public void ShowSnackBar(object view, string message, int duration, string actionText = "", Action action = null) =>
        Console.WriteLine($"[snackbar] {message} {actionText}");

    public void ShowCheckBoxPopup(string title, List<CheckBoxModel> items, Action actionSave, Action actionCancel) =>
        ShowChoices(title, items.Select(x => x.Name).ToList(), picked => items.ForEach(x => x.IsChecked = picked.Contains(items.IndexOf(x) + 1)), actionSave, actionCancel);

    public void ShowRadioGroupPopup(string title, List<RadioModel> items, Action actionSave, Action actionCancel) =>
        ShowChoices(title, items.Select(x => x.Name).ToList(), picked => items.ForEach(x => x.IsSelected = picked.FirstOrDefault() == items.IndexOf(x) + 1), actionSave, actionCancel);

    /// <summary>
    /// The answer lists the numbers of the picked items; an empty answer cancels.
    /// </summary>
    private static void ShowChoices(string title, List<string> names, Action<List<int>> apply, Action actionSave, Action actionCancel)
    {
        Console.WriteLine($"[popup] {title}: {string.Join(", ", names.Select((x, i) => $"{i + 1} = {x}"))}");
        var picked = (Console.ReadLine() ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        if (picked.Count == 0)
        {
            actionCancel();
            return;
        }
        apply(picked);
        actionSave();
    }
}
