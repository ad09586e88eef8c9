/*
 * Builds Material alert dialogs, toasts and snackbars on whichever activity
 * Platform.CurrentActivity returns when the call runs. Each public method posts its UI work
 * through RunOnUiThread, so it can be called from any thread. The three dialog builders share the
 * DefaultAlertDialog style and the private OnShowListener, which colours the positive and negative
 * buttons once the dialog is shown. The checkbox and radio popups write each tap straight into the
 * caller's model list and then run the save or cancel action, so the caller reads the result from
 * that list. GetHtmlText renders every list label in one fixed font colour.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using Google.Android.Material.Dialog;
using Google.Android.Material.Snackbar;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Localization;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;
using PasswordGenerator.Service;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Object = Java.Lang.Object;
using View = Android.Views.View;

namespace PasswordGenerator.Droid.Service;

/// <summary>
/// Shows dialogs, toasts and snackbars on the current activity; every call posts to the UI thread
/// and swallows failures, so callers get no error signal.
/// </summary>
public class PopupService : IPopupService
{
    /// <summary>
    /// Resolved once in the constructor and used only for the localized positive and negative
    /// labels of the two choice popups.
    /// </summary>
    private readonly IMvxTextProvider _textProvider;
    /// <summary>
    /// Holds the last toast so a new one can cancel it instead of queueing behind it.
    /// </summary>
    private Toast toast;

    public PopupService()
    {
        _textProvider = Mvx.IoCProvider.Resolve<IMvxTextProvider>();
    }


    /// <summary>
    /// Read again on every access, including inside the posted lambdas, so a dialog is built on the
    /// activity that is current when the lambda runs.
    /// </summary>
    public Activity Context => Platform.CurrentActivity;

    public void ShowPopup(string title, string content, string firstButtonText, Action firstButtonAction,
        string secondButtonText, Action secondButtonAction, bool isCancelable = true)
    {
        // The catch covers the call that posts the work, for example a null current activity; the
        // lambda itself runs later on the UI thread, outside this try.
        try
        {
            Context.RunOnUiThread(() =>
            {
                // With isCancelable false, back presses and taps outside the dialog do not dismiss
                // it, so only a button closes it.
                var builder = new MaterialAlertDialogBuilder(Context, Resource.Style.DefaultAlertDialog)
                    .SetTitle(title)
                    .SetMessage(content)
                    .SetPositiveButton(firstButtonText, (_, _) => { firstButtonAction(); })
                    .SetCancelable(isCancelable);

                // The negative button appears only when both its text and its action are given.
                if (!string.IsNullOrEmpty(secondButtonText) && secondButtonAction != null)
                    builder.SetNegativeButton(secondButtonText, (_, _) => { secondButtonAction(); });

                var alert = builder.Create();
                // The listener recolours the buttons once they exist, which is only after the
                // dialog is shown.
                alert.SetOnShowListener(new OnShowListener(alert));
                alert.Show();
            });
        }
        catch
        {
            // ignored
        }
    }

    public void ShowToast(string message, bool isLongDuration = false)
    {
        try
        {
            Context.RunOnUiThread(() =>
            {
                // The field is read and written only inside UI-thread lambdas, so cancelling and
                // replacing it needs no lock.
                toast?.Cancel();
                toast = Toast.MakeText(Context, message,
                    isLongDuration ? ToastLength.Long : ToastLength.Short);
                toast.Show();
            });
        }
        catch
        {
            // ignored
        }
    }

    public void ShowSnackBar(object view, string message, int duration, string actionText = "",
        Action action = null)
    {
        try
        {
            Context.RunOnUiThread(() =>
            {
                // The view argument must be an Android View, or the cast throws on the UI thread;
                // duration goes to Snackbar unchanged.
                var snackBar = Snackbar.Make((View)view, message, duration);
                // Without an action no button is added, even when actionText is given.
                if (action != null)
                    snackBar.SetAction(actionText, _ => { action(); });

                snackBar.Show();
            });
        }
        catch
        {
            // ignored
        }
    }

    public void ShowCheckBoxPopup(string title, List<CheckBoxModel> filters, Action actionSave, Action actionCancel)
    {
        try
        {
            Context.RunOnUiThread(() =>
            {
                var builder = new MaterialAlertDialogBuilder(Context, Resource.Style.DefaultAlertDialog)
                    .SetTitle(title);
                // Labels and initial states come from the same list in the same order, so e.Which
                // indexes straight back into filters. Each tap updates IsChecked at once, so the
                // changes stay in the list even when the user then cancels.
                builder.SetMultiChoiceItems(filters.Select(x => GetHtmlText(x.Name)).ToArray(),
                        filters.Select(x => x.IsChecked).ToArray(),
                        (_, e) => { filters.ElementAt(e.Which).IsChecked = e.IsChecked; })
                    .SetPositiveButton(_textProvider.GetText(string.Empty, string.Empty,
                        LanguageKey.positive.ToString()), (_, _) => { actionSave(); })
                    .SetNegativeButton(
                        _textProvider.GetText(string.Empty, string.Empty, LanguageKey.negative.ToString()),
                        (_, _) => { actionCancel(); });

                var selectDialog = builder.Create();
                selectDialog.SetOnShowListener(new OnShowListener(selectDialog));
                selectDialog.Show();
            });
        }
        catch
        {
            // ignored
        }
    }

    public void ShowRadioGroupPopup(string title, List<RadioModel> items, Action actionSave, Action actionCancel)
    {
        try
        {
            Context.RunOnUiThread(() =>
            {
                var builder = new MaterialAlertDialogBuilder(Context, Resource.Style.DefaultAlertDialog)
                    .SetTitle(title);
                // FindIndex gives -1 when no item is selected, which the dialog takes as no
                // preselected row.
                var selectDialog = builder.SetSingleChoiceItems(
                        items.Select(x => GetHtmlText(x.Name)).ToArray(),
                        items.FindIndex(x => x.IsSelected),
                (_, e) =>
                {
                // Clears all items first so exactly one stays selected after a tap.
                for (var j = 0; j < items.Count; j++) items[j].IsSelected = false;

                // For example, tapping the third row clears every item and then leaves only
                // items[2] selected, whether or not the user then saves.
                items.ElementAt(e.Which).IsSelected = true;
                })
                    .SetPositiveButton(_textProvider.GetText(string.Empty, string.Empty,
                        LanguageKey.positive.ToString()), (_, _) => { actionSave(); })
                    .SetNegativeButton(
                        _textProvider.GetText(string.Empty, string.Empty, LanguageKey.negative.ToString()),
                        (_, _) => { actionCancel(); })
                    .Create();
                selectDialog.SetOnShowListener(new OnShowListener(selectDialog));
                selectDialog.Show();
            });
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// The name is placed into the markup as it is, so any tags inside a name are rendered as HTML
    /// too.
    /// </summary>
    private ISpanned GetHtmlText(string text)
    {
        // The flag overload exists only from API 24; older versions use the deprecated
        // one-argument form.
        if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
            return Html.FromHtml("<font color='#4B2727'>" + text + "</font>", FromHtmlOptions.ModeLegacy)!;

        return Html.FromHtml("<font color='#4B2727'>" + text + "</font>")!;
    }

    /// <summary>
    /// GetButton returns null until the dialog is shown, which is why this styling runs in OnShow.
    /// </summary>
    private class OnShowListener(AlertDialog alertDialog, EditText editText = null) : Object, IDialogInterfaceOnShowListener
    {
        public void OnShow(IDialogInterface dialog)
        {
            // The button colours are resolved from the activity that is current when the dialog
            // appears.
            var activity = Platform.CurrentActivity;
            var buttonPrimary = alertDialog.GetButton((int)DialogButtonType.Positive);
            var buttonSecondary = alertDialog.GetButton((int)DialogButtonType.Negative);
            var imm = (InputMethodManager)activity.GetSystemService(Android.Content.Context.InputMethodService);
            // GetButton also returns null for a button that was never added, such as the negative
            // one in ShowPopup without a second action.
            if (buttonPrimary != null)
                buttonPrimary.SetTextColor(ColorStateList.ValueOf(new Color(ContextCompat.GetColor(activity,
                    Resource.Color.colorPrimary))));

            if (buttonSecondary != null)
                buttonSecondary.SetTextColor(ColorStateList.ValueOf(new Color(ContextCompat.GetColor(activity,
                    Resource.Color.secondaryButtonColor))));

            if (editText != null)
            {
                editText.RequestFocus();
                // Puts the cursor at the end of the existing text before the keyboard opens.
                editText.SetSelection(editText.Text!.Length);
                // Implicit asks for the keyboard without forcing it, so the system may decline to
                // show it.
                imm.ShowSoftInput(editText, ShowFlags.Implicit);
            }
        }
    }
}
