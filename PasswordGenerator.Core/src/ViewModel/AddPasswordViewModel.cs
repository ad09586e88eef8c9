/*
 * Handles saving a new password entry, optionally prefilled with a password passed in at
 * navigation. SpecificPrepare copies a non-empty parameter into both password fields. SaveCommand
 * then checks that password, confirmation and tag are non-empty and that the two passwords match
 * after trimming. The first successful save encrypts the password, adds a new entity through the
 * repository, publishes AddPasswordMessage, shows a toast and closes the view. If the entity field
 * is already set, the same fields are written onto it and it goes through Update with
 * UpdatePasswordMessage instead.
 */
using MvvmCross.Commands;
using PasswordGenerator.DataAccess.Repository;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;
using PasswordGenerator.Service;

namespace PasswordGenerator.Core.ViewModel
{
    public class AddPasswordViewModel : BaseManagePasswordViewModel<string>
    {
        public AddPasswordViewModel(Microsoft.Extensions.Logging.ILoggerFactory logProvider, MvvmCross.Navigation.IMvxNavigationService navigationService, IPasswordRepository passwordRepository, IEncryptionService encryptionService) : base(logProvider, navigationService, passwordRepository, encryptionService)
        {
        }

        public override void ViewCreated()
        {
            base.ViewCreated();
            Title = GetTranslation(LanguageKey.register);
        }

        /// <summary>
        /// Starts null, so the first save takes the add branch; it is assigned only inside
        /// SaveCommand.
        /// </summary>
        PasswordEntity entity;

        public override void SpecificPrepare(string parameter)
        {
            if (!string.IsNullOrEmpty(parameter))
            {
                // Both fields get the same text, so the match check passes unless the user edits
                // one; setting Password_1 also recolours the strength indicator.
                Password_1 = Password_2 = parameter;
            }
        }

        IMvxAsyncCommand _saveCommand;
        public IMvxAsyncCommand SaveCommand
        {
            get
            {
                return _saveCommand ?? (_saveCommand = new MvxAsyncCommand(async () =>
                {
                    // All three flags are computed before any test, so every empty field is marked
                    // invalid at once rather than only the first.
                    IsPassword_1_Valid = !string.IsNullOrEmpty(Password_1);
                    IsPassword_2_Valid = !string.IsNullOrEmpty(Password_2);
                    IsTagValid = !string.IsNullOrEmpty(Tag);

                    if (!(IsPassword_1_Valid && IsPassword_2_Valid && IsTagValid))
                    {
                        ShowToast(LanguageKey.validation_message, false);
                        return;
                    }


                    // The match ignores surrounding whitespace, so "Abc " and "Abc" count as equal.
                    // Only Password_1, trimmed, is stored.
                    IsPassword_2_Valid = Password_1.Trim().Equals(Password_2.Trim());

                    if (!IsPassword_2_Valid)
                    {
                        ShowToast(LanguageKey.passwords_are_different, false);
                        return;
                    }

                    if (entity == null)
                    {
                        // Only the encrypted password is trimmed; Tag and LoginOrEmail are stored
                        // as typed.
                        entity = new PasswordEntity(
                            value: _encryptionService.Encrypt(Password_1.Trim()),
                            tag: Tag,
                            icon: Icon,
                            login: LoginOrEmail,
                            comment: "com.totalbattle");

                        if (await _passwordRepository.Add(entity))
                        {
                            // Subscribers receive the saved entity before this view closes.
                            messenger.Publish(new AddPasswordMessage(this, entity));
                            ShowToast(LanguageKey.password_successfully_completed, false);
                            await NavigationService.Close(this);
                        }
                        else
                        {
                            ShowToast(LanguageKey.something_went_wrong, false);
                        }
                    }
                    else
                    {
                        // Reuses the existing entity, overwriting value, tag, icon and login
                        // before Update.
                        entity.Value = _encryptionService.Encrypt(Password_1.Trim());
                        entity.Tag = Tag;
                        entity.Icon = Icon;
                        entity.LoginOrEmail = LoginOrEmail;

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
                    }
                }));
            }
        }
    }
}
