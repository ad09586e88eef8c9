using System.Security.Cryptography;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Model;

/// <summary>
/// A color and an animal word, then the numbers and symbols suffix, which is never re-cased.
/// SetFormat cases the words once, so ToString gives the same text until the model changes.
/// </summary>
public class SimplePasswordModel
{
    private static readonly Dictionary<LetterToNumberId, (char Letter, char Number)> swaps = new()
    {
        [LetterToNumberId.AToFour] = ('a', '4'),
        [LetterToNumberId.EToThree] = ('e', '3'),
        [LetterToNumberId.IToOne] = ('i', '1'),
        [LetterToNumberId.OToZero] = ('o', '0'),
        [LetterToNumberId.SToFive] = ('s', '5')
    };

    private string color;
    private string animal;
    private Format format;
    private string formattedWords;

    public string AdditionalNumbers { get; set; }
    public string AdditionalSymbols { get; set; }

    public SimplePasswordModel(string color, string animal, string numbers, string symbols)
    {
        this.color = color;
        this.animal = animal;
        AdditionalNumbers = numbers;
        AdditionalSymbols = symbols;
        SetFormat(Format.Default);
    }

    public SimplePasswordModel SetFormat(Format format)
    {
        this.format = format;
        formattedWords = format switch
        {
            Format.Pascal => Capitalize(color) + Capitalize(animal),
            Format.Camel => color.ToLower() + Capitalize(animal),
            Format.RandomUpper => RandomCase(color + animal, char.ToUpper, char.ToLower),
            Format.RandomLower => RandomCase(color + animal, char.ToLower, char.ToUpper),
            _ => color + animal
        };
        return this;
    }

    /// <summary>
    /// Swaps in both words the letters named by the saved settings, both cases, after undoing
    /// earlier swaps so a letter taken off the settings comes back.
    /// </summary>
    public SimplePasswordModel LettersToNumbers()
    {
        var selected = SettingsService.SelectedLetterToNumberSettings;
        color = ToNumbers(ToLetters(color), selected);
        animal = ToNumbers(ToLetters(animal), selected);
        return SetFormat(format);
    }

    /// <summary>
    /// Swaps the numbers back; the words start with a capital letter, as the word lists do.
    /// </summary>
    public SimplePasswordModel NumbersToLetters()
    {
        color = ToLetters(color);
        animal = ToLetters(animal);
        return SetFormat(format);
    }

    public override string ToString() => formattedWords + AdditionalNumbers + AdditionalSymbols;

    private static string ToNumbers(string word, List<LetterToNumberId> selected) =>
        selected.Select(id => swaps[id]).Aggregate(word, (w, swap) => w.Replace(swap.Letter, swap.Number).Replace(char.ToUpper(swap.Letter), swap.Number));

    private static string ToLetters(string word) => new(word.Select((c, i) =>
    {
        var swap = swaps.Values.FirstOrDefault(x => x.Number == c);
        return swap.Letter == default ? c : i == 0 ? char.ToUpper(swap.Letter) : swap.Letter;
    }).ToArray());

    private static string Capitalize(string word) => word.Length == 0 ? word : char.ToUpper(word[0]) + word[1..].ToLower();

    private static string RandomCase(string words, Func<char, char> picked, Func<char, char> rest) =>
        new(words.Select(c => RandomNumberGenerator.GetInt32(2) == 0 ? picked(c) : rest(c)).ToArray());
}
