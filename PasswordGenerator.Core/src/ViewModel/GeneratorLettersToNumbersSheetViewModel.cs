/*
 * Edits which letter-to-digit substitutions the generator uses, shown as five checkboxes.
 * ViewCreated copies the stored selection into the five flags, and the user toggles them.
 * SaveCommand writes the flags back as a list, publishes a refresh message and closes the sheet.
 * CancelCommand closes without writing anything, so any toggles made since the sheet opened are
 * dropped.
 */
using System.Collections.Generic;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Core.ViewModel
{
    public class GeneratorLettersToNumbersSheetViewModel : BaseViewModel
    {
		public GeneratorLettersToNumbersSheetViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
        {

        }

        public override void ViewCreated()
        {
            base.ViewCreated();

            // Each flag is true only if its id is somewhere in the stored list, so the order of
            // that list and any duplicate entries make no difference here.
            IsA4Checked = SettingsService.SelectedLetterToNumberSettings.Contains(LetterToNumberId.AToFour);
            IsE3Checked = SettingsService.SelectedLetterToNumberSettings.Contains(LetterToNumberId.EToThree);
            IsI1Checked = SettingsService.SelectedLetterToNumberSettings.Contains(LetterToNumberId.IToOne);
            IsO0Checked = SettingsService.SelectedLetterToNumberSettings.Contains(LetterToNumberId.OToZero);
            IsS5Checked = SettingsService.SelectedLetterToNumberSettings.Contains(LetterToNumberId.SToFive);
        }

		#region Commands
		private IMvxAsyncCommand _cancelCommand;
		public IMvxAsyncCommand CancelCommand
		{
			get
			{
				return _cancelCommand ??= new MvxAsyncCommand(async () =>
				{
					await NavigationService.Close(this);
				});
			}
		}

		private IMvxAsyncCommand _saveCommand;
		public IMvxAsyncCommand SaveCommand
		{
			get
			{
				return _saveCommand ??= new MvxAsyncCommand(async () =>
				{
					// The list is rebuilt from scratch in the fixed order A, E, I, O, S, whatever
					// order the ids were stored in before. With E and S checked it becomes
					// [EToThree, SToFive], and with nothing checked an empty list is stored.
					var list = new List<LetterToNumberId>();
					if (IsA4Checked)
					{
						list.Add(LetterToNumberId.AToFour);
					}
					if (IsE3Checked)
					{
						list.Add(LetterToNumberId.EToThree);
					}
                    if (IsI1Checked)
					{
						list.Add(LetterToNumberId.IToOne);
					}
					if (IsO0Checked)
					{
						list.Add(LetterToNumberId.OToZero);
					}
					if (IsS5Checked)
					{
						list.Add(LetterToNumberId.SToFive);
					}

					// The list is stored before the message is published, so a listener that reads
					// the settings when it refreshes sees the new list.
					SettingsService.SelectedLetterToNumberSettings = list;

					messenger.Publish(new RefreshGeneratorLettersToNumbersMessage(this));

					await NavigationService.Close(this);
				});
			}
		}
		#endregion

		#region Properties
		private bool _isA4Checked;
		public bool IsA4Checked
		{
			get => _isA4Checked ;
			set => SetProperty(ref _isA4Checked, value);
		}

        private bool _isE3Checked;
		public bool IsE3Checked
		{
			get => _isE3Checked ;
			set => SetProperty(ref _isE3Checked, value);
		}

		private bool _isI1Checked;
        public bool IsI1Checked
		{
			get => _isI1Checked ;
			set => SetProperty(ref _isI1Checked, value);
		}

		private bool _isO0Checked;
		public bool IsO0Checked
		{
			get => _isO0Checked ;
			set => SetProperty(ref _isO0Checked, value);
		}

		private bool _isS5Checked;
		public bool IsS5Checked
		{
			get => _isS5Checked ;
			set => SetProperty(ref _isS5Checked, value);
		}
		#endregion
	}
}
