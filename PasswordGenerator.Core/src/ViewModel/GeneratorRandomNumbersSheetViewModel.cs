/*
 * Lets the user edit the set of digits and the count used for random numbers. Numbers holds the
 * set as one string, joined from settings when the view model is built. SaveCommand checks the
 * string, splits it back into one-character entries, stores them with the count, publishes a
 * refresh and closes. RestoreCommand writes the default set straight into settings.
 */
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Core.ViewModel
{
    public class GeneratorRandomNumbersSheetViewModel : BaseViewModel
    {
		public GeneratorRandomNumbersSheetViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
        {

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
					// Only a null or empty string fails the check. IsValid is updated on every
					// save attempt, so a later valid save clears an earlier failure.
					IsValid = !string.IsNullOrEmpty(Numbers);

					if (!IsValid)
					{
						ShowToast(LanguageKey.EnterValidCharacters);
						return;
					}

					// Each character becomes its own entry and duplicates are kept, so "1223" is
					// stored as ["1", "2", "2", "3"].
					SettingsService.Numbers = Numbers.Select(x => x.ToString()).ToList();
					SettingsService.NumbersCount = NumbersCount;

					messenger.Publish(new RefreshGeneratorNumbersMessage(this));

					await NavigationService.Close(this);
				});
			}
		}

		private MvxCommand _restoreCommand;
		public IMvxCommand RestoreCommand
		{
			get
			{
				return _restoreCommand ??= new MvxCommand(() =>
				{
					// The defaults go into settings at once, so they stay stored even if the sheet
					// is cancelled afterwards. The text box is then refilled by joining the
					// entries with no separator.
					SettingsService.Numbers = JsonConvert.DeserializeObject<List<string>>(SettingsService.defaultNumbers);
					Numbers = string.Join("", SettingsService.Numbers);
				});
			}
		}
		#endregion

		#region Properties
		private string _numbers = string.Join("", SettingsService.Numbers);
		public string Numbers
		{
			get => _numbers;
			set => SetProperty(ref _numbers, value);
		}

		private int _numbersCount = SettingsService.NumbersCount;
		public int NumbersCount
		{
			get => _numbersCount;
			set => SetProperty(ref _numbersCount, value);
		}

		private bool _isValid = true;
		public bool IsValid
		{
			get => _isValid;
			set => SetProperty(ref _isValid, value);
		}
		#endregion
	}
}
