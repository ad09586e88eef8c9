/*
 * Drives the generator screen, producing a password in one of two modes and keeping the shown
 * text, its strength colour and the format label in step. Advanced mode builds a Password from the
 * character-class toggles and the length. The other mode asks Common for a SimplePasswordModel,
 * kept in simplePassword, which the option setters and messenger handlers then reshape through
 * SetFormat, LettersToNumbers, NumbersToLetters and its additional numbers and symbols. Every path
 * ends by assigning GeneratedPassword, whose setter recolours the strength. Subscriptions taken in
 * ViewCreated are released in ViewDestroy, and the simple-mode options live in SettingsService
 * rather than in fields.
 */
using Acr.UserDialogs;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Plugin.ResxLocalization;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

namespace PasswordGenerator.Core.ViewModel;

public class GeneratorViewModel : BaseViewModel
{
    /// <summary>
    /// Tokens for the four messenger subscriptions; each one is needed to unsubscribe in
    /// ViewDestroy.
    /// </summary>
    private MvxSubscriptionToken refreshGeneratorFormatMessageToken;
    private MvxSubscriptionToken refreshGeneratorLettersToNumbersMessageToken;
    private MvxSubscriptionToken refreshGeneratorSymbolsMessageToken;
    private MvxSubscriptionToken refreshGeneratorNumbersMessageToken;

    /// <summary>
    /// Simple-mode password that the setters and handlers below read and edit; it is produced by
    /// the non-advanced branch of ProcessGenerateCommand.
    /// </summary>
    private SimplePasswordModel simplePassword;

    /// <summary>
    /// Raised by the IsAdvancedPasswords setter just before regeneration, so the view can animate
    /// the layout change between modes.
    /// </summary>
    public EventHandler ScheduleLayoutAnimationEvent { get; set; }

    public GeneratorViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
    {
    }

    public override void ViewCreated()
    {
        base.ViewCreated();

        // Generation starts before the subscriptions are made, but it runs on a background task,
        // so it may still be in progress when a handler below fires.
        ProcessGenerateCommand.Execute();

        // Strong references keep these handlers alive on their own until ViewDestroy unsubscribes
        // them.
        refreshGeneratorFormatMessageToken = messenger.Subscribe<RefreshGeneratorFormatMessage>(msg =>
        {
            GeneratedPassword = simplePassword.SetFormat(SettingsService.SelectedFormat).ToString();
            // SelectedFormat is computed from SettingsService, so it has to be announced by hand
            // for the label to show the new format name.
            RaisePropertyChanged(nameof(SelectedFormat));
        }, MvxReference.Strong);

        refreshGeneratorLettersToNumbersMessageToken = messenger.Subscribe<RefreshGeneratorLettersToNumbersMessage>(msg =>
        {
            // Ignored while the option is off. The converted result is displayed, but
            // simplePassword itself is not reassigned here.
            if (!IsLettersToNumbers) { return; }

            GeneratedPassword = simplePassword.LettersToNumbers().SetFormat(SettingsService.SelectedFormat).ToString();
        }, MvxReference.Strong);

        refreshGeneratorSymbolsMessageToken = messenger.Subscribe<RefreshGeneratorSymbolsMessage>(msg =>
        {
            if (!IsRandomSymbolsAtTheEnd) { return; }

            // Cleared first so the suffix is rebuilt to exactly SymbolsCount picks instead of
            // growing with each message.
            simplePassword.AdditionalSymbols = string.Empty;

            for (int i = 0; i < SettingsService.SymbolsCount; i++)
            {
                // Sorting by a fresh Guid per element shuffles Symbols, and First takes one
                // element, so each pass adds one random pick, with repeats allowed; a SymbolsCount
                // of 2 appends two picks.
                simplePassword.AdditionalSymbols += SettingsService.Symbols.OrderBy(x => Guid.NewGuid()).First();
            }

            GeneratedPassword = simplePassword.SetFormat(SettingsService.SelectedFormat).ToString();
        }, MvxReference.Strong);

        refreshGeneratorNumbersMessageToken = messenger.Subscribe<RefreshGeneratorNumbersMessage>(msg =>
        {
            if (!IsRandomNumberAtTheEnd) { return; }

            // Same rebuild as the symbols handler, using Numbers and NumbersCount.
            simplePassword.AdditionalNumbers = string.Empty;

            for (int i = 0; i < SettingsService.NumbersCount; i++)
            {
                simplePassword.AdditionalNumbers += SettingsService.Numbers.OrderBy(x => Guid.NewGuid()).First();
            }

            GeneratedPassword = simplePassword.SetFormat(SettingsService.SelectedFormat).ToString();
        }, MvxReference.Strong);
    }

    public override void ViewDestroy(bool viewFinishing = true)
    {
        // Releases the strong subscriptions from ViewCreated; without this the messenger would
        // keep running these handlers after the view is gone.
        messenger.Unsubscribe<RefreshGeneratorFormatMessage>(refreshGeneratorFormatMessageToken);
        messenger.Unsubscribe<RefreshGeneratorLettersToNumbersMessage>(refreshGeneratorLettersToNumbersMessageToken);
        messenger.Unsubscribe<RefreshGeneratorSymbolsMessage>(refreshGeneratorSymbolsMessageToken);
        messenger.Unsubscribe<RefreshGeneratorNumbersMessage>(refreshGeneratorNumbersMessageToken);

        base.ViewDestroy(viewFinishing);
    }

    /// <summary>
    /// Maps the computed strength to a colour. VeryWeak and Weak share red. A value not listed
    /// leaves the previous colour in place.
    /// </summary>
    void SetPasswordStrength()
    {
        var strength = Common.CalculatePasswordStrength(GeneratedPassword);

        switch (strength)
        {
            case PasswordStrength.VeryWeak:
            case PasswordStrength.Weak:
                PasswordStrengthColor = Color.Red;
                break;
            case PasswordStrength.Medium:
                PasswordStrengthColor = Color.Orange;
                break;
            case PasswordStrength.Good:
                PasswordStrengthColor = Color.GreenYellow;
                break;
            case PasswordStrength.Strong:
                PasswordStrengthColor = Color.Green;
                break;
        }

        // Raised explicitly because SetProperty only notifies on a change, so listeners also hear
        // about it when the colour stays the same.
        RaisePropertyChanged(nameof(PasswordStrengthColor));
    }

    #region Commands

    private IMvxCommand _generateCommand;
    public IMvxCommand GenerateCommand => _generateCommand ?? (_generateCommand = new MvxCommand(() =>
    {
        // When TryShowAd reports true, this tap ends there and no new password is made.
        if (TryShowAd()) { return; }

        ProcessGenerateCommand.Execute();
    }));

    private IMvxCommand _processGenerateCommand;
    public IMvxCommand ProcessGenerateCommand => _processGenerateCommand ?? (_processGenerateCommand = new MvxCommand(() =>
    {
        // Generation runs off the calling thread, so GeneratedPassword and the strength colour are
        // assigned from a background task.
        Task.Run(() =>
        {
            try
            {
                if (IsAdvancedPasswords)
                {
                    bool includeLowercase = true;
                    bool includeUppercase = true;

                    // A letter class is dropped only when exactly one of the two toggles is on:
                    // lowercase only sets includeUppercase to false, while both on or both off
                    // keep both classes.
                    if (IsLowercaseSelected && !IsUppercaseSelected)
                    {
                        includeUppercase = false;
                    }
                    else if (!IsLowercaseSelected && IsUppercaseSelected)
                    {
                        includeLowercase = false;
                    }

                    GeneratedPassword = new Password(includeLowercase, includeUppercase, IsNumbersSelected, IsSymbolsSelected, PasswordLength).Next();
                }
                else
                {
                    simplePassword = Common.GetSimplePassword(SettingsService.SelectedFormat,
                                                              IsLettersToNumbers,
                                                              IsRandomNumberAtTheEnd,
                                                              IsRandomSymbolsAtTheEnd);

                    GeneratedPassword = simplePassword.ToString();
                }
            }
            catch (Exception ex)
            {
                // A failure is logged by its message only and leaves the previous password on
                // screen.
                Log.LogError(ex.Message);
            }
            finally
            {
                // Hidden once the new password is in place, or the generation failed.
                loaderService.HideLoading();
            }
        });
    }));

    private IMvxAsyncCommand _formatCommand;
    public IMvxAsyncCommand FormatCommand => _formatCommand ?? (_formatCommand = new MvxAsyncCommand(async () =>
    {
        await NavigationService.Navigate<GeneratorFormatSheetViewModel>();
    }));

    private IMvxAsyncCommand _saveCommand;
    public IMvxAsyncCommand SaveCommand => _saveCommand ?? (_saveCommand = new MvxAsyncCommand(async () =>
    {
        // Hands the current password to the add screen as its string parameter; PasswordsViewModel
        // opens the same screen with an empty string.
        await NavigationService.Navigate<AddPasswordViewModel, string>(GeneratedPassword);
    }));

    private IMvxAsyncCommand _qrCodeCommand;
    public IMvxAsyncCommand QrCodeCommand => _qrCodeCommand ?? (_qrCodeCommand = new MvxAsyncCommand(async () =>
    {
        await NavigationService.Navigate<QrCodeViewModel, string>(GeneratedPassword);
    }));

    private IMvxCommand _shareCommand;
    public IMvxCommand ShareCommand => _shareCommand ?? (_shareCommand = new MvxCommand(() =>
    {
        helperService.ShareText(GeneratedPassword);
    }));

    private IMvxCommand _copyCommand;
    public IMvxCommand CopyCommand => _copyCommand ?? (_copyCommand = new MvxCommand(() =>
    {
        // The toast appears only when CopyText reports success.
        if (helperService.CopyText(GeneratedPassword))
        {
            ShowToast(GetTranslation(LanguageKey.PasswordCopiedToast));
        }
    }));

    private IMvxAsyncCommand _lettersToNumbersSettingsCommand;
    public IMvxAsyncCommand LettersToNumbersSettingsCommand => _lettersToNumbersSettingsCommand ?? (_lettersToNumbersSettingsCommand = new MvxAsyncCommand(async () =>
    {
        await NavigationService.Navigate<GeneratorLettersToNumbersSheetViewModel>();
    }));

    private IMvxAsyncCommand _randomNumbersSettingsCommand;
    public IMvxAsyncCommand RandomNumbersSettingsCommand => _randomNumbersSettingsCommand ?? (_randomNumbersSettingsCommand = new MvxAsyncCommand(async () =>
    {
        await NavigationService.Navigate<GeneratorRandomNumbersSheetViewModel>();
    }));

    private IMvxAsyncCommand _randomSymbolsSettingsCommand;
    public IMvxAsyncCommand RandomSymbolsSettingsCommand => _randomSymbolsSettingsCommand ?? (_randomSymbolsSettingsCommand = new MvxAsyncCommand(async () =>
    {
        await NavigationService.Navigate<GeneratorRandomSymbolsSheetViewModel>();
    }));

    #endregion Commands

    #region Properties

    /// <summary>
    /// Advanced-mode options default to length 8 with all four character classes on; unlike the
    /// simple-mode options, they are held only in these fields.
    /// </summary>
    private int _passwordLength = 8;
    public int PasswordLength
    {
        get => _passwordLength;
        set => SetProperty(ref _passwordLength, value);
    }

    private bool _isSymbolsSelected = true;
    public bool IsSymbolsSelected
    {
        get => _isSymbolsSelected;
        set => SetProperty(ref _isSymbolsSelected, value);
    }

    private bool _isNumbersSelected = true;
    public bool IsNumbersSelected
    {
        get => _isNumbersSelected;
        set => SetProperty(ref _isNumbersSelected, value);
    }

    private bool _isUppercaseSelected = true;
    public bool IsUppercaseSelected
    {
        get => _isUppercaseSelected;
        set => SetProperty(ref _isUppercaseSelected, value);
    }

    private bool _isLowercaseSelected = true;
    public bool IsLowercaseSelected
    {
        get => _isLowercaseSelected;
        set => SetProperty(ref _isLowercaseSelected, value);
    }

    public bool IsLettersToNumbers
    {
        get => SettingsService.IsLettersToNumbers;
        set
        {
            SettingsService.IsLettersToNumbers = value;
            // Switching converts the existing password instead of generating a new one, and stores
            // the converted model back into simplePassword.
            simplePassword = value ? simplePassword.LettersToNumbers() : simplePassword.NumbersToLetters();
            GeneratedPassword = simplePassword.SetFormat(SettingsService.SelectedFormat).ToString();
        }
    }

    public bool IsRandomNumberAtTheEnd
    {
        get => SettingsService.IsRandomNumbersAtTheEnd;
        set
        {
            // The choice is stored before the suffix changes.
            SettingsService.IsRandomNumbersAtTheEnd = value;

            if (value)
            {
                // Turning the option on appends NumbersCount random picks from Numbers to
                // AdditionalNumbers, for example two characters when NumbersCount is 2; turning it
                // off clears the suffix.
                for (int i = 0; i < SettingsService.NumbersCount; i++)
                {
                    simplePassword.AdditionalNumbers += SettingsService.Numbers.OrderBy(x => Guid.NewGuid()).First();
                }
            }
            else
            {
                simplePassword.AdditionalNumbers = string.Empty;
            }

            GeneratedPassword = simplePassword.SetFormat(SettingsService.SelectedFormat).ToString();
        }
    }

    public bool IsRandomSymbolsAtTheEnd
    {
        get => SettingsService.IsRandomSymbolsAtTheEnd;
        set
        {
            SettingsService.IsRandomSymbolsAtTheEnd = value;

            if (value)
            {
                // Same handling as the numbers option, using Symbols and SymbolsCount.
                for (int i = 0; i < SettingsService.SymbolsCount; i++)
                {
                    simplePassword.AdditionalSymbols += SettingsService.Symbols.OrderBy(x => Guid.NewGuid()).First();
                }
            }
            else
            {
                simplePassword.AdditionalSymbols = string.Empty;
            }

            GeneratedPassword = simplePassword.SetFormat(SettingsService.SelectedFormat).ToString();
        }
    }

    private string _generatedPassword;
    public string GeneratedPassword
    {
        get => _generatedPassword;
        set
        {
            // SetPasswordStrength runs on every assignment, even when SetProperty finds the value
            // unchanged.
            SetProperty(ref _generatedPassword, value);
            SetPasswordStrength();
        }
    }

    public string SelectedFormat
    {
        get
        {
            switch (SettingsService.SelectedFormat)
            {
                case Format.Default:
                    return GetTranslation(LanguageKey.Default);
                case Format.Pascal:
                    // The two case-style names are fixed literals, the other formats use
                    // translated labels, and a format not listed shows an empty label.
                    return "PascalCase";
                case Format.Camel:
                    return "camelCase";
                case Format.RandomUpper:
                    return GetTranslation(LanguageKey.Uppercase);
                case Format.RandomLower:
                    return GetTranslation(LanguageKey.Lowercase);
                default:
                    return string.Empty;
            }
        }
    }

    private Color _passwordStrengthColor;
    public Color PasswordStrengthColor
    {
        get => _passwordStrengthColor;
        set => SetProperty(ref _passwordStrengthColor, value);
    }

    public bool IsAdvancedPasswords
    {
        get => SettingsService.IsAdvancedPasswords;
        set
        {
            SettingsService.IsAdvancedPasswords = value;
            // Notified by hand because the value lives in SettingsService, not in a field that
            // SetProperty could track.
            RaisePropertyChanged(nameof(IsAdvancedPasswords));
            ScheduleLayoutAnimationEvent?.Invoke(this, EventArgs.Empty);
            // Regenerates right away so the shown password matches the newly chosen mode.
            ProcessGenerateCommand.Execute();
        }
    }

    #endregion Properties
}
