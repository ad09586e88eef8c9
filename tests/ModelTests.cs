/*
 * Checks the model layer directly: password strength, the formats and letter swaps of
 * SimplePasswordModel, PIN hashing, settings persistence and the repository. The letter-swap,
 * settings and repository tests first create an AppHost, which points the data folder at a
 * temporary one. The rest call the types directly.
 */
using PasswordGenerator.Core;
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Tests;

public class ModelTests
{
    /// <summary>
    /// Each row adds one trait and moves up one level: a capital, then a digit, then a length of
    /// eight, then a symbol. An empty string counts as very weak.
    /// </summary>
    [Theory]
    [InlineData("", PasswordStrength.VeryWeak)]
    [InlineData("blue", PasswordStrength.VeryWeak)]
    [InlineData("Blue", PasswordStrength.Weak)]
    [InlineData("Blue4", PasswordStrength.Medium)]
    [InlineData("BlueFox4", PasswordStrength.Good)]
    [InlineData("Bl4eFox#", PasswordStrength.Strong)]
    public void Strength_counts_length_cases_digits_and_symbols(string password, PasswordStrength expected)
    {
        Assert.Equal(expected, Common.CalculatePasswordStrength(password));
    }

    [Fact]
    public void Formats_case_the_words_and_leave_the_suffix()
    {
        // Words, digits and symbols are passed separately, so a format recases only the words and
        // leaves the suffix 12#a as it is, lowercase a included.
        var model = new SimplePasswordModel("Blue", "Fox", "12", "#a");

        Assert.Equal("BlueFox12#a", model.ToString());
        Assert.Equal("BlueFox12#a", model.SetFormat(Format.Pascal).ToString());
        Assert.Equal("blueFox12#a", model.SetFormat(Format.Camel).ToString());

        // SetFormat changes the model itself, since the later ToString matches its result. The
        // random formats only scramble case: lowering gives bluefox back, and the first seven
        // characters are still the words.
        var upper = model.SetFormat(Format.RandomUpper).ToString();
        Assert.Equal(upper, model.ToString());
        Assert.Equal("bluefox12#a", upper.ToLower());
        Assert.Equal("12#a", upper[7..]);
        Assert.Equal("BLUEFOX", model.SetFormat(Format.RandomLower).ToString()[..7].ToUpper());
    }

    [Fact]
    public void Letters_to_numbers_follow_the_saved_swaps_and_swap_back()
    {
        // The swaps read the saved settings, whose defaults turn O, a, e and S into 0, 4, 3 and 5.
        using var host = new AppHost();
        var model = new SimplePasswordModel("Orange", "Snake", "", "");

        Assert.Equal("0r4ng35n4k3", model.LettersToNumbers().ToString());
        // Swapping back restores the original capitals, not just the letters.
        Assert.Equal("OrangeSnake", model.NumbersToLetters().ToString());

        SettingsService.SelectedLetterToNumberSettings = new List<LetterToNumberId> { LetterToNumberId.SToFive };
        // With only S to 5 saved, camelCase orangeSnake becomes orange5nake.
        Assert.Equal("orange5nake", model.SetFormat(Format.Camel).LettersToNumbers().ToString());
    }

    [Fact]
    public void Pin_hash_verifies_the_right_pin_only()
    {
        var hash = SecurePasswordHasher.Hash("1234");

        // The same PIN hashes differently each time, yet both hashes verify it; a null stored hash
        // verifies nothing.
        Assert.NotEqual(hash, SecurePasswordHasher.Hash("1234"));
        Assert.True(SecurePasswordHasher.Verify("1234", hash));
        Assert.False(SecurePasswordHasher.Verify("1235", hash));
        Assert.False(SecurePasswordHasher.Verify("1234", null));
    }

    [Fact]
    public void Settings_survive_a_reload()
    {
        var folder = Directory.CreateTempSubdirectory("pg-settings-").FullName;
        using (new AppHost())
        {
            Assert.Equal(60000, SettingsService.ClearClipboardTime);
            Assert.Equal(10, SettingsService.Numbers.Count);
            SettingsService.AuthorizationType = AuthorizationType.Biometric;
            SettingsService.Symbols = new List<string> { "#" };
            SettingsService.LastInterstitialDisplayDate = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            // The copy is made inside the using block, while the host's folder still exists.
            // Pointing XDG_DATA_HOME at the copy afterwards checks that values, a UTC date
            // included, are read back from the file.
            File.Copy(Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME")!, "PasswordGenerator.settings.json"), Path.Combine(folder, "PasswordGenerator.settings.json"));
        }

        Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
        Assert.Equal(AuthorizationType.Biometric, SettingsService.AuthorizationType);
        Assert.Equal(new List<string> { "#" }, SettingsService.Symbols);
        Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc), SettingsService.LastInterstitialDisplayDate);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
    }

    [Fact]
    public async Task Repository_adds_updates_and_deletes_on_the_database_file()
    {
        using var host = new AppHost();
        var entity = new PasswordEntity("secret", "Mail", "ic_yahoo", "me@mail.example", "");

        Assert.True(await host.Repository.Add(entity));
        entity.Tag = "Work mail";
        Assert.True(await host.Repository.Update(entity));
        Assert.Equal("Work mail", Assert.Single(await host.Repository.GetAll()).Tag);

        Assert.True(await host.Repository.Delete(entity.Id));
        // Deleting or updating an entry that is already gone returns false.
        Assert.False(await host.Repository.Delete(entity.Id));
        Assert.False(await host.Repository.Update(entity));
        Assert.Empty(await host.Repository.GetAll());
    }
}
