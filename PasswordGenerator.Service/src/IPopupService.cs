/*
 * Declares the user-facing dialogs and messages: two-button popups, toasts, snackbars and checkbox
 * or radio list popups, each driven by callbacks.
 */
using PasswordGenerator.Model;

namespace PasswordGenerator.Service;

public interface IPopupService
{
    void ShowPopup(string title, string content, string firstButtonText, Action firstButtonAction, string secondButtonText = null,
        Action secondButtonAction = null, bool isCancelable = true);

    void ShowToast(string message, bool isLongToastLength = false);
    /// <summary>
    /// The view is typed as object, so this interface needs no platform view type.
    /// </summary>
    void ShowSnackBar(object view, string message, int duration, string actionText = "", Action action = null);

    void ShowCheckBoxPopup(string title, List<CheckBoxModel> items, Action actionSave, Action actionCancel);

    void ShowRadioGroupPopup(string title, List<RadioModel> items, Action actionSave, Action actionCancel);
}
