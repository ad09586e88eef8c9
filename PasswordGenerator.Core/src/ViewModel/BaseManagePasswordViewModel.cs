/*
 * Holds the shared form state and commands for adding and editing a password entry, while
 * subclasses supply the save logic and prefilled values. Every change to Password_1 recomputes a
 * strength colour, and each password field has a visibility toggle that flips between two icon
 * names. Between ViewCreated and ViewDestroy it listens for UpdateIconMessage so an icon chosen
 * elsewhere lands in Icon, and SetIconCommand opens the icon picker with the current icon.
 * Validity flags start true and are only lowered by subclass save commands.
 */
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using PasswordGenerator.DataAccess.Repository;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;
using PasswordGenerator.Service;
using System.Drawing;

namespace PasswordGenerator.Core.ViewModel
{
    /// <summary>
    /// T is the navigation parameter type, restricted to reference types: a string for adding and a
    /// PasswordEntity for editing.
    /// </summary>
    public class BaseManagePasswordViewModel<T> : BaseViewModel<T> where T : class
    {
        protected readonly IPasswordRepository _passwordRepository;
        protected readonly IEncryptionService _encryptionService;

        /// <summary>
        /// Set in ViewCreated and released in ViewDestroy; the two calls have to stay paired, or
        /// the subscription outlives the view.
        /// </summary>
        MvxSubscriptionToken updateIconToken;

        public BaseManagePasswordViewModel(Microsoft.Extensions.Logging.ILoggerFactory logProvider, MvvmCross.Navigation.IMvxNavigationService navigationService, IPasswordRepository passwordRepository, IEncryptionService encryptionService) : base(logProvider, navigationService)
        {
            _passwordRepository = passwordRepository;
            _encryptionService = encryptionService;
        }

        public override void ViewCreated()
        {
            base.ViewCreated();
            updateIconToken = messenger.Subscribe((UpdateIconMessage msg) =>
            {
                Icon = msg.Icon;
                // IsIconSets has no setter of its own, so its change has to be announced by hand
                // after Icon changes.
                RaisePropertyChanged(nameof(IsIconSets));
            });
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            messenger.Unsubscribe<UpdateIconMessage>(updateIconToken);
            base.ViewDestroy(viewFinishing);
        }

        IMvxAsyncCommand _setIconCommand;
        public IMvxAsyncCommand SetIconCommand
        {
            get
            {
                return _setIconCommand ?? (_setIconCommand = new MvxAsyncCommand(async () =>
                {
                    // The current icon, possibly null, is passed as the navigation parameter; in
                    // this class Icon changes only through the UpdateIconMessage handler.
                    await NavigationService.Navigate<IconsViewModel, string>(Icon);
                }));
            }
        }

        IMvxCommand _changeInputTypePassword_1;
        public IMvxCommand ChangeInputTypePassword_1
        {
            get
            {
                return _changeInputTypePassword_1 ?? (_changeInputTypePassword_1 = new MvxCommand(() =>
                {
                    IsPassword_1_Visible = !IsPassword_1_Visible;
                    // The icon names the next action: while the text is visible the hide icon is
                    // offered, otherwise the eye.
                    Password_1_Icon = IsPassword_1_Visible ? "ic_hide" : "ic_eye";
                }));
            }
        }


        IMvxCommand _changeInputTypePassword_2;
        public IMvxCommand ChangeInputTypePassword_2
        {
            get
            {
                return _changeInputTypePassword_2 ?? (_changeInputTypePassword_2 = new MvxCommand(() =>
                {
                    IsPassword_2_Visible = !IsPassword_2_Visible;
                    Password_2_Icon = IsPassword_2_Visible ? "ic_hide" : "ic_eye";
                }));
            }
        }

        string _password_1;
        public string Password_1
        {
            get { return _password_1; }
            set
            {
                SetProperty(ref _password_1, value);
                // Runs on every assignment, even when SetProperty found the value unchanged.
                SetPasswordStrength(value);
            }
        }

        string _password_2;
        public string Password_2
        {
            get { return _password_2; }
            // Password_2 does not trigger a strength update; only the first field drives the
            // colour.
            set { SetProperty(ref _password_2, value); }
        }

        string _tag;
        public string Tag
        {
            get { return _tag; }
            set { SetProperty(ref _tag, value); }
        }

        string _loginOrEmail;
        public string LoginOrEmail
        {
            get { return _loginOrEmail; }
            set { SetProperty(ref _loginOrEmail, value); }
        }

        string _icon;
        public string Icon
        {
            get { return _icon; }
            set { SetProperty(ref _icon, value); }
        }

        /// <summary>
        /// Colours the strength indicator from Common.CalculatePasswordStrength; for example a
        /// result of Medium gives orange and Strong gives green.
        /// </summary>
        void SetPasswordStrength(string value)
        {
            // VeryWeak and Weak share red. A strength outside these cases leaves the previous colour
            // in place.
            switch (Common.CalculatePasswordStrength(value))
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

            // Raises a notification even when the colour did not change, which SetProperty alone
            // would skip.
            RaisePropertyChanged(nameof(PasswordStrengthColor));
        }

        string _password_1_Icon = "ic_eye";
        public string Password_1_Icon
        {
            get { return _password_1_Icon; }
            set { SetProperty(ref _password_1_Icon, value); }
        }

        string _password_2_Icon = "ic_eye";
        public string Password_2_Icon
        {
            get { return _password_2_Icon; }
            set { SetProperty(ref _password_2_Icon, value); }
        }

        /// <summary>
        /// Computed from Icon on each read; null and empty both count as no icon.
        /// </summary>
        public bool IsIconSets => !string.IsNullOrEmpty(Icon);

        /// <summary>
        /// Starts true so no field shows an error before the first save attempt.
        /// </summary>
        bool _isPassword_1_Valid = true;
        public bool IsPassword_1_Valid
        {
            get { return _isPassword_1_Valid; }
            set { SetProperty(ref _isPassword_1_Valid, value); }
        }

        bool _isPassword_2_Valid = true;
        public bool IsPassword_2_Valid
        {
            get { return _isPassword_2_Valid; }
            set { SetProperty(ref _isPassword_2_Valid, value); }
        }

        /// <summary>
        /// Starts false, which matches the initial ic_eye icon of Password_1_Icon.
        /// </summary>
        bool _isPassword_1_Visible;
        public bool IsPassword_1_Visible
        {
            get { return _isPassword_1_Visible; }
            set { SetProperty(ref _isPassword_1_Visible, value); }
        }

        bool _isPassword_2_Visible;
        public bool IsPassword_2_Visible
        {
            get { return _isPassword_2_Visible; }
            set { SetProperty(ref _isPassword_2_Visible, value); }
        }

        bool _isTagValid = true;
        public bool IsTagValid
        {
            get { return _isTagValid; }
            set { SetProperty(ref _isTagValid, value); }
        }

        /// <summary>
        /// Holds the default Color until Password_1 is first assigned.
        /// </summary>
        Color _passwordStrengthColor;
        public Color PasswordStrengthColor
        {
            get { return _passwordStrengthColor; }
            set { SetProperty(ref _passwordStrengthColor, value); }
        }
    }
}
