/*
 * Edits or deletes one stored password entry passed in as a PasswordEntity. SpecificPrepare
 * decrypts its value into both password fields and copies tag, login and icon into the shared form
 * state, keeping the decrypted text for change detection. SaveCommand repeats the add screen's
 * checks, writes the fields back with a fresh UTC modification time and updates through the
 * repository. DeleteCommand asks for confirmation before deleting by Id. Each success publishes a
 * message, shows a toast and closes the view.
 */
using MvvmCross.Commands;
using PasswordGenerator.DataAccess.Repository;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;
using PasswordGenerator.Service;
using System;
using System.Threading.Tasks;

namespace PasswordGenerator.Core.ViewModel
{
    public class EditPasswordViewModel : BaseManagePasswordViewModel<PasswordEntity>
    {
        public EditPasswordViewModel(Microsoft.Extensions.Logging.ILoggerFactory logProvider, MvvmCross.Navigation.IMvxNavigationService navigationService, IPasswordRepository passwordRepository, IEncryptionService encryptionService) : base(logProvider, navigationService, passwordRepository, encryptionService)
        {
            // Uses the same register title key as the add screen.
            Title = GetTranslation(LanguageKey.register);
        }

        PasswordEntity entity;
        /// <summary>
        /// The plaintext as loaded, used only by HasChanges; saving does not refresh it.
        /// </summary>
        string decryptedPass;

        /// <summary>
        /// Requires a non-null entity; the entity reference itself is kept and later mutated by
        /// SaveCommand.
        /// </summary>
        public override void SpecificPrepare(PasswordEntity parameter)
        {
            entity = parameter;
            Password_1 = Password_2 = decryptedPass = _encryptionService.Decrypt(entity.Value);
            Tag = entity.Tag;
            LoginOrEmail = entity.LoginOrEmail;
            Icon = entity.Icon;
        }

        IMvxCommand _saveCommand;
        public IMvxCommand SaveCommand
        {
            get
            {
                return _saveCommand ?? (_saveCommand = new MvxCommand(() =>
                {
                    // The work runs on a thread-pool thread and the command returns at once, so
                    // validation flags and toasts are set from that thread.
                    Task.Run(async () =>
                    {
                        IsPassword_1_Valid = !string.IsNullOrEmpty(Password_1);
                        IsPassword_2_Valid = !string.IsNullOrEmpty(Password_2);
                        IsTagValid = !string.IsNullOrEmpty(Tag);

                        if (!(IsPassword_1_Valid && IsPassword_2_Valid && IsTagValid))
                        {
                            ShowToast(LanguageKey.validation_message, false);
                            return;
                        }

                        // Same rule as adding: surrounding whitespace is ignored, and only trimmed
                        // Password_1 is encrypted.
                        IsPassword_2_Valid = Password_1.Trim().Equals(Password_2.Trim());

                        if (!IsPassword_2_Valid)
                        {
                            ShowToast(LanguageKey.passwords_are_different, false);
                            return;
                        }

                        entity.Value = _encryptionService.Encrypt(Password_1.Trim());
                        entity.Tag = Tag;
                        entity.Icon = Icon;
                        entity.LoginOrEmail = LoginOrEmail;
                        // Only the edit path stamps the modification time, in UTC.
                        entity.LastModifiedDate = DateTime.UtcNow;

                        if (await _passwordRepository.Update(entity))
                        {
                            messenger.Publish(new UpdatePasswordMessage(this, entity));
                            ShowToast(LanguageKey.password_successfully_completed, false);
                            await NavigationService.Close(this);
                        }
                        else
                        {
                            ShowToast(LanguageKey.something_went_wrong, false);
                        }
                    });
                }));
            }
        }

        IMvxCommand _deleteCommand;
        public IMvxCommand DeleteCommand
        {
            get
            {
                return _deleteCommand ?? (_deleteCommand = new MvxCommand(() =>
                {
                    // The repository is touched only from the confirm callback; the decline
                    // callback does nothing.
                    ShowPopup(GetTranslation(LanguageKey.confirmation), GetTranslation(LanguageKey.are_you), GetTranslation(LanguageKey.yes), async () =>
                    {
                        if (await _passwordRepository.Delete(entity.Id))
                        {
                            // The message carries only the Id, not the entity.
                            messenger.Publish(new DeleteMessage(this, entity.Id));
                            ShowToast(LanguageKey.successfully_deleted, false);
                            await NavigationService.Close(this);
                        }
                        else
                        {
                            ShowToast(LanguageKey.something_went_wrong, false);
                        }
                    }, GetTranslation(LanguageKey.no), () =>
                    {
                        //close popup
                    }, true);
                }));
            }
        }

        /// <summary>
        /// Compares raw text with the decrypted original, so whitespace counts: original "abc" with
        /// Password_1 "abc " gives true even though saving would store the same trimmed value.
        /// </summary>
        public bool HasChanges => decryptedPass != Password_1 || decryptedPass != Password_2 || entity.Tag != Tag || entity.Icon != Icon || entity.LoginOrEmail != LoginOrEmail;
    }
}
