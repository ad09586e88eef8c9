/*
 * Collects a PIN as four digit fields plus four matching confirmation fields, all set through
 * bindings, and stores it once the continue command finds every pair equal. ContinueCommand reads
 * the eight string properties and writes the four IsValidVerifyKey flags that the view shows. Only
 * when all four flags are true does it save the hash to SettingsService and close the screen. The
 * digit fields must be filled before the command runs, and on a failed attempt the command leaves
 * the entered values as they are.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Microsoft.Extensions.Logging;
using PasswordGenerator.Model;

namespace PasswordGenerator.Core.ViewModel;

/// <summary>
/// Collects a four-digit PIN as four single-digit fields plus four confirmation fields.
/// </summary>
public class SetPinViewModel : BaseViewModel
{
    public SetPinViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
    {
    }

    #region Properties
    IMvxAsyncCommand _continueCommand;
    /// <summary>
    /// Created on first read and then cached, so every binding gets the same command instance.
    /// </summary>
    public IMvxAsyncCommand ContinueCommand
    {
        get
        {
            return _continueCommand ??
                (_continueCommand = new MvxAsyncCommand(async () =>
                {
                    // Each digit is compared with its confirmation separately so the view can flag
                    // exactly which positions differ or are empty.
                    IsValidVerifyKey_1 = !string.IsNullOrEmpty(Key_1) && Key_1 == VerifyKey_1;
                    // The empty check keeps two blank fields from counting as a match: Key_2 null
                    // with VerifyKey_2 null gives false, while "5" with "5" gives true.
                    IsValidVerifyKey_2 = !string.IsNullOrEmpty(Key_2) && Key_2 == VerifyKey_2;
                    IsValidVerifyKey_3 = !string.IsNullOrEmpty(Key_3) && Key_3 == VerifyKey_3;
                    IsValidVerifyKey_4 = !string.IsNullOrEmpty(Key_4) && Key_4 == VerifyKey_4;

                    // All four flags are assigned before this test, so a failed attempt updates
                    // every position instead of stopping at the first wrong one.
                    if (IsValidVerifyKey_1 && IsValidVerifyKey_2 && IsValidVerifyKey_3 && IsValidVerifyKey_4)
                    {
                        // Only the hash of the concatenated digits is stored, e.g. "1","2","3","4"
                        // hashes "1234".
                        SettingsService.Pin = SecurePasswordHasher.Hash(Key_1 + Key_2 + Key_3 + Key_4);

                        ShowToast(Model.Enums.LanguageKey.PinSaved);

                        // The close happens only after the hash has been written to settings and
                        // the toast shown.
                        await NavigationService.Close(this);
                    }
                    else
                    {
                        // On any mismatch nothing is saved and the screen stays open so the user
                        // can correct the flagged digits.
                        ShowToast(Model.Enums.LanguageKey.PinNotConfirmedCorrectly);
                    }
                }));
        }
    }

    string _key_1;
    /// <summary>
    /// Key_1 to Key_4 hold the first entry; SetProperty raises change notification only when the
    /// value actually changes.
    /// </summary>
    public string Key_1
    {
        get
        {
            return _key_1;
        }
        set
        {
            SetProperty(ref _key_1, value);
        }
    }

    string _key_2;
    public string Key_2
    {
        get
        {
            return _key_2;
        }
        set
        {
            SetProperty(ref _key_2, value);
        }
    }

    string _key_3;
    public string Key_3
    {
        get
        {
            return _key_3;
        }
        set
        {
            SetProperty(ref _key_3, value);
        }
    }

    string _key_4;
    public string Key_4
    {
        get
        {
            return _key_4;
        }
        set
        {
            SetProperty(ref _key_4, value);
        }
    }

    string _verifyKey_1;
    /// <summary>
    /// VerifyKey_1 to VerifyKey_4 hold the confirmation entry, and each is compared only with the
    /// Key field of the same position.
    /// </summary>
    public string VerifyKey_1
    {
        get
        {
            return _verifyKey_1;
        }
        set
        {
            SetProperty(ref _verifyKey_1, value);
        }
    }

    string _verifyKey_2;
    public string VerifyKey_2
    {
        get
        {
            return _verifyKey_2;
        }
        set
        {
            SetProperty(ref _verifyKey_2, value);
        }
    }

    string _verifyKey_3;
    public string VerifyKey_3
    {
        get
        {
            return _verifyKey_3;
        }
        set
        {
            SetProperty(ref _verifyKey_3, value);
        }
    }

    string _verifyKey_4;
    public string VerifyKey_4
    {
        get
        {
            return _verifyKey_4;
        }
        set
        {
            SetProperty(ref _verifyKey_4, value);
        }
    }

    /// <summary>
    /// Validity flags start true so no field is marked as wrong before the first attempt.
    /// </summary>
    bool _isValidVerifyKey_1 = true;
    /// <summary>
    /// Rewritten on every continue attempt, so a corrected digit turns its flag back to true.
    /// </summary>
    public bool IsValidVerifyKey_1
    {
        get
        {
            return _isValidVerifyKey_1;
        }
        set
        {
            SetProperty(ref _isValidVerifyKey_1, value);
        }
    }

    bool _isValidVerifyKey_2 = true;
    public bool IsValidVerifyKey_2
    {
        get
        {
            return _isValidVerifyKey_2;
        }
        set
        {
            SetProperty(ref _isValidVerifyKey_2, value);
        }
    }

    bool _isValidVerifyKey_3 = true;
    public bool IsValidVerifyKey_3
    {
        get
        {
            return _isValidVerifyKey_3;
        }
        set
        {
            SetProperty(ref _isValidVerifyKey_3, value);
        }
    }

    bool _isValidVerifyKey_4 = true;
    public bool IsValidVerifyKey_4
    {
        get
        {
            return _isValidVerifyKey_4;
        }
        set
        {
            SetProperty(ref _isValidVerifyKey_4, value);
        }
    }
    #endregion
}
