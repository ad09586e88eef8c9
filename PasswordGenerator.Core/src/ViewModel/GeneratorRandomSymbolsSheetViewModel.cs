/*
 * Lets the user edit the set of symbols and the count used for random symbols. Symbols holds the
 * set as one string, joined from settings when the view model is built. SaveCommand rejects an
 * empty string, stores one entry per character along with the count, publishes a refresh and
 * closes the sheet. RestoreCommand writes the default symbols straight into settings.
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
    public class GeneratorRandomSymbolsSheetViewModel : BaseViewModel
    {
		public GeneratorRandomSymbolsSheetViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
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
					// Only a null or empty string is rejected. Because IsValid is reassigned on
					// each attempt, a valid save after a failed one resets it to true.
					IsValid = !string.IsNullOrEmpty(Symbols);

					if (!IsValid)
					{
						ShowToast(LanguageKey.EnterValidCharacters);
						return;
					}

					// The string is split into single characters with duplicates kept, so "#!#" is
					// stored as ["#", "!", "#"].
					SettingsService.Symbols = Symbols.Select(x => x.ToString()).ToList();
					SettingsService.SymbolsCount = SymbolsCount;

					messenger.Publish(new RefreshGeneratorSymbolsMessage(this));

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
					// The defaults go into settings immediately, so Cancel afterwards does not
					// undo them. The text box is then refilled by joining the entries with no
					// separator.
					SettingsService.Symbols = JsonConvert.DeserializeObject<List<string>>(SettingsService.defaultSymbols);
					Symbols = string.Join("", SettingsService.Symbols);
				});
			}
		}
		#endregion

		#region Properties
		private string _symbols = string.Join("", SettingsService.Symbols);
		public string Symbols
		{
			get => _symbols;
			set => SetProperty(ref _symbols, value);
		}

		private int _symbolsCount = SettingsService.SymbolsCount;
		public int SymbolsCount
		{
			get => _symbolsCount;
			set => SetProperty(ref _symbolsCount, value);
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
