using MvvmCross.Navigation;
using Microsoft.Extensions.Logging;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Core.ViewModel;

/// <summary>
/// Lists generator formats as radio options; picking one saves it and closes the sheet.
/// </summary>
public class GeneratorFormatSheetViewModel : BaseViewModel
{
    public List<RadioModel<Format>> Formats { get; set; }

    public GeneratorFormatSheetViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService)
    {
    }

    public override void ViewCreated()
    {
        base.ViewCreated();

        // Formats is filled off the calling thread, so it stays null until that work finishes.
        Task.Run(() =>
        {
            Formats = new List<RadioModel<Format>>
            {
                new(GetTranslation(LanguageKey.Default), Format.Default),
                new("PascalCase", Format.Pascal),
                new("camelCase", Format.Camel),
                new(GetTranslation(LanguageKey.Uppercase), Format.RandomUpper),
                new(GetTranslation(LanguageKey.Lowercase), Format.RandomLower)
            };

            // Filled after the view may have bound, so the list and its selection are announced.
            RaisePropertyChanged(nameof(Formats));
            RaisePropertyChanged(nameof(SelectedFormat));
        });
    }

    #region Properties
    public RadioModel<Format> SelectedFormat
    {
        get
        {
            // The selected item is derived from the saved setting, not stored here, so it always
            // mirrors SettingsService. It is null until Formats is filled.
            return Formats?.FirstOrDefault(x => x.Value == SettingsService.SelectedFormat);
        }
        set
        {
            // Setting the selection saves the format, notifies listeners and closes the sheet in
            // one step.
            SettingsService.SelectedFormat = value.Value;
            messenger.Publish(new RefreshGeneratorFormatMessage(this));

            NavigationService.Close(this);
        }
    }
    #endregion
}
