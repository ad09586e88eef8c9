/*
 * Backs a sheet of actions on one saved password: copy login, copy password, edit, delete and show
 * as QR code. The password arrives through SpecificPrepare and every action reads it from that
 * field. Each action is wrapped in a command and passed to ProcessWithAuthorization, which runs it
 * directly, after a PIN check, or through the biometric helper depending on
 * SettingsService.AuthorizationType. The stored password value is kept encrypted and is decrypted
 * only inside the copy and QR actions.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Microsoft.Extensions.Logging;
using PasswordGenerator.DataAccess.Repository;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;
using PasswordGenerator.Service;

namespace PasswordGenerator.Core.ViewModel;

public class EditPasswordSheetViewModel : BaseViewModel<PasswordModel>
{
    /// <summary>
    /// The commands dereference this, so they rely on SpecificPrepare having run first.
    /// </summary>
    PasswordModel password;
    /// <summary>
    /// Held so the PIN result handler can remove its own subscription once it fires.
    /// </summary>
    MvxSubscriptionToken pinVerifiedMessageToken;

    public string Icon { get; set; }
    public string Tag { get; set; }

    /// <summary>
    /// False for both a null and an empty icon name.
    /// </summary>
    public bool HasIcon => !string.IsNullOrEmpty(Icon);

    private readonly IPasswordRepository _passwordRepository;
    private readonly IEncryptionService _encryptionService;

    public EditPasswordSheetViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService, IPasswordRepository passwordRepository, IEncryptionService encryptionService) : base(logProvider, navigationService)
    {
        _passwordRepository = passwordRepository;
        _encryptionService = encryptionService;
    }

    public override void SpecificPrepare(PasswordModel parameter)
    {
        password = parameter;

        Icon = parameter.Icon;
        Tag = parameter.Tag;
    }

    /// <summary>
    /// Runs the given action according to the chosen authorization type, then closes this sheet; a
    /// type value not listed in the switch runs nothing and leaves the sheet open.
    /// </summary>
    private async Task ProcessWithAuthorization(IMvxCommand process)
    {
        switch (SettingsService.AuthorizationType)
        {
            case AuthorizationType.None:
                process.Execute();
                await NavigationService.Close(this);
                break;

            case AuthorizationType.Pin:
                // The handler is registered before the PIN screen opens so it is already in place
                // when that screen publishes its result.
                pinVerifiedMessageToken = messenger.Subscribe<PinVerifiedMessage>(async (msg) =>
                {
                    // A wrong PIN skips the action, but the subscription is still removed and the
                    // sheet still closed.
                    if (msg.IsPinCorrect)
                    {
                        process.Execute();
                    }

                    // Unsubscribing here keeps a later PIN verification elsewhere from re-running
                    // this action.
                    messenger.Unsubscribe<PinVerifiedMessage>(pinVerifiedMessageToken);

                    await NavigationService.Close(this);
                });

                await NavigationService.Navigate<VerifyPinViewModel>();
                break;

            case AuthorizationType.Biometric:
                // The sheet closes once the biometric helper returns, whatever its outcome.
                await ProcessBiometricWithAction(process);
                await NavigationService.Close(this);
                break;
        }
    }

    #region Properties
    IMvxAsyncCommand _copyLoginCommand;
    public IMvxAsyncCommand CopyLoginCommand
    {
        get
        {
            return _copyLoginCommand ??
                (_copyLoginCommand = new MvxAsyncCommand(async () =>
                {
                    await ProcessWithAuthorization(new MvxCommand(() =>
                    {
                        helperService.CopyText(password.Entity.LoginOrEmail);
                        ShowToast(GetTranslation(LanguageKey.SuccessfullyCopiedToClipboard));
                    }));
                }));
        }
    }

    IMvxAsyncCommand _copyCommand;
    public IMvxAsyncCommand CopyCommand
    {
        get
        {
            return _copyCommand ??
                (_copyCommand = new MvxAsyncCommand(async () =>
                {
                    await ProcessWithAuthorization(new MvxCommand(() =>
                    {
                        // The stored value is encrypted, so it is decrypted just before being
                        // copied.
                        helperService.CopyText(_encryptionService.Decrypt(password.Entity.Value));
                        ShowToast(GetTranslation(LanguageKey.PasswordCopiedToClipboard));
                    }));
                }));
        }
    }

    IMvxAsyncCommand _editCommand;
    public IMvxAsyncCommand EditCommand
    {
        get
        {
            return _editCommand ??
                (_editCommand = new MvxAsyncCommand(async () =>
                {
                    await ProcessWithAuthorization(new MvxCommand(async () =>
                    {
                        await NavigationService.Navigate<EditPasswordViewModel, PasswordEntity>(password.Entity);
                    }));
                }));
        }
    }

    IMvxAsyncCommand _deleteCommand;
    public IMvxAsyncCommand DeleteCommand
    {
        get
        {
            return _deleteCommand ??
                (_deleteCommand = new MvxAsyncCommand(async () =>
                {
                    // Deletion asks for confirmation first; authorization is requested only after
                    // the user confirms, and Cancel does nothing.
                    ShowPopup(GetTranslation(LanguageKey.DeletePassword), GetTranslation(LanguageKey.IsDeletePasswordDescription), GetTranslation(LanguageKey.Delete), async () =>
                    {
                        await ProcessWithAuthorization(new MvxCommand(async () =>
                        {
                            // The repository reports success as a bool; on false only an error
                            // toast is shown and no message is published.
                            bool isDeleted = await _passwordRepository.Delete(password.Entity.Id);

                            if (isDeleted)
                            {
                                // The message carries the deleted entity's id.
                                messenger.Publish(new DeleteMessage(this, password.Entity.Id));
                                ShowToast(LanguageKey.PasswordDeleted);

                                await NavigationService.Close(this);
                            }
                            else
                            {
                                ShowToast(LanguageKey.ErrorPasswordDeleteTryAgain);
                            }
                        }));
                    }, GetTranslation(LanguageKey.Cancel), () => { }, true);
                }));
        }
    }

    IMvxAsyncCommand _qrCommand;
    public IMvxAsyncCommand QrCommand
    {
        get
        {
            return _qrCommand ??
                (_qrCommand = new MvxAsyncCommand(async () =>
                {
                    await ProcessWithAuthorization(new MvxCommand(async () =>
                    {
                        // The QR screen receives the decrypted plain-text password as its string
                        // parameter.
                        await NavigationService.Navigate<QrCodeViewModel, string>(_encryptionService.Decrypt(password.Entity.Value));
                    }));
                }));
        }
    }
    #endregion
}
