/*
 * Offers a fixed set of clipboard clear delays and saves the chosen one in milliseconds to
 * SettingsService.ClearClipboardTime. Each command follows the same order: write the setting,
 * publish RefreshClearClipboardTimeMessage, show a saved toast, then close the sheet. The message
 * carries only the sender, so listeners must read the new value from the setting, which is why the
 * write comes first.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Microsoft.Extensions.Logging;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Core.ViewModel;

public class ClearClipboardTimeSheetViewModel : BaseViewModel
{
    public ClearClipboardTimeSheetViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
    {
    }

    #region Properties
    IMvxAsyncCommand _time_1_min_Command;
    /// <summary>
    /// Property names give the delay; the value each one actually stores is the millisecond literal
    /// in its body.
    /// </summary>
    public IMvxAsyncCommand Time_1_min_Command
    {
        get
        {
            // Created once on first read and reused afterwards.
            return _time_1_min_Command ??
                (_time_1_min_Command = new MvxAsyncCommand(async () =>
                {
                    // Stored in milliseconds: 1 minute is 60 × 1000 = 60000.
                    SettingsService.ClearClipboardTime = 60000; //1 min
                    // Published after the write so a subscriber reading the setting on receipt
                    // sees the newly chosen delay.
                    messenger.Publish(new RefreshClearClipboardTimeMessage(this));
                    ShowToast(LanguageKey.RequestSavedSucessfully);
                    await NavigationService.Close(this);
                }));
        }
    }

    IMvxAsyncCommand _time_2_min_Command;
    public IMvxAsyncCommand Time_2_min_Command
    {
        get
        {
            return _time_2_min_Command ??
                (_time_2_min_Command = new MvxAsyncCommand(async () =>
                {
                    // 2 minutes: 2 × 60 × 1000 = 120000 ms.
                    SettingsService.ClearClipboardTime = 120000; //2 min
                    messenger.Publish(new RefreshClearClipboardTimeMessage(this));
                    ShowToast(LanguageKey.RequestSavedSucessfully);
                    await NavigationService.Close(this);
                }));
        }
    }

    IMvxAsyncCommand _time_5_min_Command;
    public IMvxAsyncCommand Time_5_min_Command
    {
        get
        {
            return _time_5_min_Command ??
                (_time_5_min_Command = new MvxAsyncCommand(async () =>
                {
                    // 5 × 60000 = 300000 ms.
                    SettingsService.ClearClipboardTime = 300000; //5 min
                    messenger.Publish(new RefreshClearClipboardTimeMessage(this));
                    ShowToast(LanguageKey.RequestSavedSucessfully);
                    await NavigationService.Close(this);
                }));
        }
    }

    IMvxAsyncCommand _time_10_min_Command;
    public IMvxAsyncCommand Time_10_min_Command
    {
        get
        {
            return _time_10_min_Command ??
                (_time_10_min_Command = new MvxAsyncCommand(async () =>
                {
                    // 10 × 60000 = 600000 ms.
                    SettingsService.ClearClipboardTime = 600000; //10 min
                    messenger.Publish(new RefreshClearClipboardTimeMessage(this));
                    ShowToast(LanguageKey.RequestSavedSucessfully);
                    await NavigationService.Close(this);
                }));
        }
    }

    IMvxAsyncCommand _time_15_min_Command;
    public IMvxAsyncCommand Time_15_min_Command
    {
        get
        {
            return _time_15_min_Command ??
                (_time_15_min_Command = new MvxAsyncCommand(async () =>
                {
                    // 15 × 60000 = 900000 ms.
                    SettingsService.ClearClipboardTime = 900000; //15 min
                    messenger.Publish(new RefreshClearClipboardTimeMessage(this));
                    ShowToast(LanguageKey.RequestSavedSucessfully);
                    await NavigationService.Close(this);
                }));
        }
    }

    IMvxAsyncCommand _time_1_h_Command;
    public IMvxAsyncCommand Time_1_h_Command
    {
        get
        {
            return _time_1_h_Command ??
                (_time_1_h_Command = new MvxAsyncCommand(async () =>
                {
                    // One hour is 60 minutes: 60 × 60000 = 3600000 ms.
                    SettingsService.ClearClipboardTime = 3600000; //1 h
                    messenger.Publish(new RefreshClearClipboardTimeMessage(this));
                    ShowToast(LanguageKey.RequestSavedSucessfully);
                    // For every option the sheet closes only after the setting, message and toast
                    // have been issued.
                    await NavigationService.Close(this);
                }));
        }
    }
    #endregion
}
