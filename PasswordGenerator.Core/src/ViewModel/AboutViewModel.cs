/*
 * Backs the about screen, setting its translated title at construction and exposing a version
 * label.
 */
using MvvmCross.Commands;
using PasswordGenerator.Core;
using PasswordGenerator.Model.Enums;
using System;

namespace PasswordGenerator.Core.ViewModel
{
    public class AboutViewModel : BaseViewModel
    {
        public AboutViewModel(Microsoft.Extensions.Logging.ILoggerFactory logProvider, MvvmCross.Navigation.IMvxNavigationService navigationService) : base(logProvider, navigationService)
        {
            Title = GetTranslation(LanguageKey.about);
        }

        /// <summary>
        /// Recomputed on each read as the helper's version name followed by the literal " v.".
        /// </summary>
        public string Version => $"{helperService.VersionName} v.";
    }
}
