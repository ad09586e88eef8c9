/*
 * Drives the generator screen of a fully set-up app, each test in its own AppHost, and checks
 * passwords by pattern rather than by exact text. Options are changed through the view model's
 * properties, through the static SettingsService, or through messenger messages. ShowGenerator and
 * Regenerate wait for a password to appear, because one can be produced off the calling thread.
 * Options that only reformat the current password are read back at once.
 */
using System.Text.RegularExpressions;
using PasswordGenerator.Core.ViewModel;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Tests;

/// <summary>
/// Simple and advanced passwords, the generator's sheets, copy, share, QR and the ad step.
/// </summary>
public class GeneratorJobsTests
{
    /// <summary>
    /// The first password can arrive after Show returns, so this waits until it is non-empty before
    /// anything reads it.
    /// </summary>
    private static async Task<GeneratorViewModel> ShowGenerator(AppHost host)
    {
        var generator = await host.Show<GeneratorViewModel>();
        AppHost.WaitUntil(() => !string.IsNullOrEmpty(generator.GeneratedPassword));
        return generator;
    }

    /// <summary>
    /// Blanking the password first means the wait ends only once the change has produced a
    /// password; otherwise the old value would pass the check at once.
    /// </summary>
    private static string Regenerate(GeneratorViewModel generator, Action change)
    {
        generator.GeneratedPassword = "";
        change();
        AppHost.WaitUntil(() => generator.GeneratedPassword != "");
        return generator.GeneratedPassword;
    }

    [Fact]
    public async Task Simple_password_swaps_letters_adds_numbers_and_symbols_and_takes_the_format()
    {
        using var host = new AppHost();
        var generator = await ShowGenerator(host);
        // The default format gives two words, each starting with a capital, such as BlueFox, with
        // no digits or symbols yet.
        Assert.Matches("^[A-Z][a-z]+[A-Z][a-z]+$", generator.GeneratedPassword);

        generator.IsLettersToNumbers = true;
        // With the default swaps on, no a, e, i, o or s of either case survives. The check runs
        // straight after the setter, so the swap must apply to the current password at once.
        Assert.DoesNotMatch("[aeiosAEIOS]", generator.GeneratedPassword);
        generator.IsLettersToNumbers = false;
        Assert.Matches("^[A-Z][a-z]+[A-Z][a-z]+$", generator.GeneratedPassword);

        generator.IsRandomNumberAtTheEnd = true;
        Assert.Matches("[a-z][0-9]{2}$", generator.GeneratedPassword);
        generator.IsRandomSymbolsAtTheEnd = true;
        // The suffix order is words, then two digits, then two non-alphanumeric symbols.
        Assert.Matches("[a-z][0-9]{2}[^a-zA-Z0-9]{2}$", generator.GeneratedPassword);

        // The screen doesn't watch the static setting, so the message makes it reread the format
        // and recase the current words while keeping the suffix.
        SettingsService.SelectedFormat = Format.Camel;
        host.Messenger.Publish(new RefreshGeneratorFormatMessage(this));
        Assert.Matches("^[a-z]+[A-Z][a-z]+[0-9]{2}", generator.GeneratedPassword);
        Assert.Equal("camelCase", generator.SelectedFormat);
        Assert.Equal(System.Drawing.Color.Green, generator.PasswordStrengthColor);

        var next = Regenerate(generator, () => generator.ProcessGenerateCommand.Execute());
        Assert.Matches("^[a-z]+[A-Z][a-z]+[0-9]{2}[^a-zA-Z0-9]{2}$", next);
    }

    [Fact]
    public async Task Advanced_password_has_the_length_and_classes_chosen()
    {
        using var host = new AppHost();
        var generator = await ShowGenerator(host);
        generator.PasswordLength = 24;
        generator.IsSymbolsSelected = false;

        generator.IsUppercaseSelected = false;
        // Turning on advanced mode itself generates a new password, so it runs inside Regenerate.
        // The result is exactly 24 characters, lowercase letters and digits only.
        Assert.Matches("^[a-z0-9]{24}$", Regenerate(generator, () => generator.IsAdvancedPasswords = true));

        generator.IsUppercaseSelected = true;
        generator.IsLowercaseSelected = false;
        generator.IsNumbersSelected = false;
        Assert.Matches("^[A-Z]{24}$", Regenerate(generator, () => generator.ProcessGenerateCommand.Execute()));
    }

    [Fact]
    public async Task Format_sheet_saves_the_choice_and_reformats_the_password()
    {
        using var host = new AppHost();
        var generator = await ShowGenerator(host);
        var sheet = await host.Show<GeneratorFormatSheetViewModel>();
        // The sheet fills in its current choice after it opens; Default is the starting format in
        // a fresh data folder.
        AppHost.WaitUntil(() => sheet.SelectedFormat != null);
        Assert.Equal(Format.Default, sheet.SelectedFormat.Value);

        // Picking a format is enough: it is saved, the sheet closes back to the generator, and the
        // generator shows the format's display name.
        sheet.SelectedFormat = sheet.Formats.Single(x => x.Value == Format.RandomLower);
        Assert.Equal(Format.RandomLower, SettingsService.SelectedFormat);
        Assert.Same(generator, host.Top);
        Assert.Equal("Lowercase", generator.SelectedFormat);
    }

    [Fact]
    public async Task Letters_to_numbers_sheet_saves_the_checked_swaps_and_cancel_keeps_them()
    {
        using var host = new AppHost();
        var generator = await ShowGenerator(host);
        generator.IsLettersToNumbers = true;
        var sheet = await host.Show<GeneratorLettersToNumbersSheetViewModel>();
        Assert.True(sheet.IsA4Checked && sheet.IsS5Checked);

        sheet.IsA4Checked = false;
        // Cancel must not write the unchecked box, so A to 4 stays saved.
        await sheet.CancelCommand.ExecuteAsync();
        Assert.Contains(LetterToNumberId.AToFour, SettingsService.SelectedLetterToNumberSettings);

        sheet = await host.Show<GeneratorLettersToNumbersSheetViewModel>();
        (sheet.IsA4Checked, sheet.IsE3Checked, sheet.IsI1Checked, sheet.IsO0Checked) = (false, false, false, false);
        await sheet.SaveCommand.ExecuteAsync();
        Assert.Equal(new[] { LetterToNumberId.SToFive }, SettingsService.SelectedLetterToNumberSettings);
        Assert.Same(generator, host.Top);
        // With only S to 5 left and no random digits, neither the reformatted password nor a new
        // one holds s, S or a digit from 0 to 4; for example, OrangeSnake becomes Orange5nake.
        Assert.DoesNotMatch("[sS0-4]", generator.GeneratedPassword);
        Assert.DoesNotMatch("[sS0-4]", Regenerate(generator, () => generator.ProcessGenerateCommand.Execute()));
    }

    [Fact]
    public async Task Numbers_and_symbols_sheets_refuse_an_empty_entry_save_and_restore()
    {
        using var host = new AppHost();
        var generator = await ShowGenerator(host);
        generator.IsRandomNumberAtTheEnd = true;
        generator.IsRandomSymbolsAtTheEnd = true;

        var numbers = await host.Show<GeneratorRandomNumbersSheetViewModel>();
        Assert.Equal("0123456789", numbers.Numbers);
        numbers.Numbers = "";
        await numbers.SaveCommand.ExecuteAsync();
        Assert.False(numbers.IsValid);
        Assert.Contains("[toast] Enter at least one character", host.Output);
        Assert.Equal(10, SettingsService.Numbers.Count);

        (numbers.Numbers, numbers.NumbersCount) = ("7", 3);
        await numbers.SaveCommand.ExecuteAsync();
        Assert.Equal(new[] { "7" }, SettingsService.Numbers);

        var symbols = await host.Show<GeneratorRandomSymbolsSheetViewModel>();
        (symbols.Symbols, symbols.SymbolsCount) = ("#", 1);
        await symbols.SaveCommand.ExecuteAsync();
        // Three digits drawn from the only allowed 7 and one symbol from the only allowed # give
        // the suffix 777#, so the generator has picked up both sheets' saves.
        Assert.EndsWith("777#", generator.GeneratedPassword);

        numbers = await host.Show<GeneratorRandomNumbersSheetViewModel>();
        numbers.RestoreCommand.Execute();
        // Restore writes the default digits at once, so Cancel doesn't undo it, while the count of
        // 3 stays as saved.
        await numbers.CancelCommand.ExecuteAsync();
        Assert.Equal("0123456789", string.Concat(SettingsService.Numbers));
        Assert.Equal(3, SettingsService.NumbersCount);
    }

    [Fact]
    public async Task Generate_shows_an_ad_first_then_copy_share_qr_and_save_take_the_password()
    {
        using var host = new AppHost();
        var generator = await ShowGenerator(host);
        var password = generator.GeneratedPassword;
        var adShown = false;
        generator.ShowAdEvent += (_, _) => adShown = true;

        generator.GenerateCommand.Execute();
        Assert.True(adShown);
        Assert.Contains("[loading] Loading ad...", host.Output);
        // While ads are on, Generate only starts the ad and leaves the password as it was.
        Assert.Equal(password, generator.GeneratedPassword);

        SettingsService.IsDisabledAds = true;
        password = Regenerate(generator, () => generator.GenerateCommand.Execute());

        generator.CopyCommand.Execute();
        Assert.Equal(password, host.Helper.Clipboard);
        generator.ShareCommand.Execute();
        Assert.Contains($"[share] {password}", host.Output);

        await generator.QrCodeCommand.ExecuteAsync();
        var qr = Assert.IsType<QrCodeViewModel>(host.Top);
        Assert.Equal(password, qr.Value);
        await qr.CloseCommand.ExecuteAsync();

        await generator.SaveCommand.ExecuteAsync();
        var add = Assert.IsType<AddPasswordViewModel>(host.Top);
        Assert.Equal((password, password), (add.Password_1, add.Password_2));
    }
}
