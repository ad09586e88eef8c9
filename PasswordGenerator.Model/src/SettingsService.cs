/*
 * Each property is a key in one JSON object: its getter returns the stored value or the default it
 * passes, and its setter writes the new value and rewrites the whole file. Read loads the file
 * once and keeps the object, so later reads and writes work in memory. The lock covers each read
 * and each write, so concurrent setters do not interleave file writes.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PasswordGenerator.Model.Enums;

namespace PasswordGenerator.Model;

/// <summary>
/// App settings, kept in one JSON file in the app data folder; each change is written to the file
/// at once, so a value survives a restart.
/// </summary>
public static class SettingsService
{
    /// <summary>
    /// Default lists, kept as JSON text and deserialized whenever the key is absent, so each get
    /// returns a fresh list.
    /// </summary>
    public const string defaultNumbers = "[\"0\",\"1\",\"2\",\"3\",\"4\",\"5\",\"6\",\"7\",\"8\",\"9\"]";
    public const string defaultSymbols = "[\"!\",\"@\",\"#\",\"$\",\"%\",\"&\",\"*\",\"?\",\"-\",\"_\"]";

    private static readonly object sync = new();
    private static (string Path, JObject Settings) cache;

    private static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PasswordGenerator.settings.json");

    public static int AppRunCount { get => Get(0); set => Set(value); }
    public static AuthorizationType AuthorizationType { get => Get(AuthorizationType.None); set => Set(value); }
    public static int ClearClipboardTime { get => Get(60000); set => Set(value); }
    public static bool IsAdvancedPasswords { get => Get(false); set => Set(value); }
    public static bool IsAuthorizationTypeInitialized { get => Get(false); set => Set(value); }
    public static bool IsConsentGranted { get => Get(false); set => Set(value); }
    public static bool IsDisabledAds { get => Get(false); set => Set(value); }
    public static bool IsLettersToNumbers { get => Get(false); set => Set(value); }
    public static bool IsNightMode { get => Get(false); set => Set(value); }
    public static bool IsPrivacyConfirmed { get => Get(false); set => Set(value); }
    public static bool IsRandomNumbersAtTheEnd { get => Get(false); set => Set(value); }
    public static bool IsRandomSymbolsAtTheEnd { get => Get(false); set => Set(value); }
    public static DateTime LastInterstitialDisplayDate { get => Get(DateTime.MinValue.ToUniversalTime()); set => Set(value.ToUniversalTime()); }
    public static string Npa { get => Get("1"); set => Set(value); }
    /// <summary>
    /// Get returns a new list each time, so editing it stores nothing; assign the property to save
    /// a change.
    /// </summary>
    public static List<string> Numbers { get => Get(JsonConvert.DeserializeObject<List<string>>(defaultNumbers)); set => Set(value); }
    public static List<string> Symbols { get => Get(JsonConvert.DeserializeObject<List<string>>(defaultSymbols)); set => Set(value); }
    public static int NumbersCount { get => Get(2); set => Set(value); }
    public static int SymbolsCount { get => Get(2); set => Set(value); }
    public static string Pin { get => Get<string>(null); set => Set(value); }
    public static Format SelectedFormat { get => Get(Format.Default); set => Set(value); }
    /// <summary>
    /// By default, every letter swap is selected.
    /// </summary>
    public static List<LetterToNumberId> SelectedLetterToNumberSettings { get => Get(Enum.GetValues<LetterToNumberId>().ToList()); set => Set(value); }

    /// <summary>
    /// CallerMemberName makes the calling property's name the key, so renaming a property orphans
    /// its saved value and it reads as the default.
    /// </summary>
    private static T Get<T>(T defaultValue, [CallerMemberName] string key = null)
    {
        lock (sync)
        {
            // The default is not written back; a missing key stays missing until it is set.
            return Read().TryGetValue(key, out var token) ? token.ToObject<T>() : defaultValue;
        }
    }

    private static void Set<T>(T value, [CallerMemberName] string key = null)
    {
        lock (sync)
        {
            var settings = Read();
            // A null is stored as a JSON null, so the key still exists.
            settings[key] = value is null ? JValue.CreateNull() : JToken.FromObject(value);
            File.WriteAllText(FilePath, settings.ToString());
        }
    }

    /// <summary>
    /// The file is read once for its folder and kept; a new app data folder is read anew.
    /// </summary>
    private static JObject Read()
    {
        var path = FilePath;
        if (cache.Path != path)
            cache = (path, File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject());
        return cache.Settings;
    }
}
