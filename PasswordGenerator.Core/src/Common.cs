/*
 * Builds memorable passwords from a random colour and animal, optionally followed by random digits
 * and symbols whose counts and character sets come from SettingsService. It also grades any
 * password by counting the character classes it contains, and supplies the list of icon names.
 */
using PasswordGenerator.Model;
using PasswordGenerator.Model.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace PasswordGenerator.Core
{
    public class Common
    {
        /// <summary>
        /// With 13 colours and 43 animals there are 559 colour-animal pairs before digits, symbols
        /// or formatting are added.
        /// </summary>
        private static readonly List<string> colors = new List<string>()
        {
            "Black","Blue", "Brown" , "Gold", "Green" , "Grey", "Orange" , "Pink" , "Purple", "Red" , "Silver", "White", "Yellow"
        };

        private static readonly List<string> animals = new List<string>()
        {
            "Ant", "Bat", "Bee", "Butterfly", "Cat", "Cow", "Coyote", "Crab", "Deer", "Dog", "Dolphin", "Donkey", "Duck", "Eagle",
            "Elephant", "Emu", "Fox", "Giraffe", "Goat", "Hamster", "Hen", "Hornet", "Horse", "Kangaroo", "Leopard", "Lion", "Monkey",
            "Mouse", "Owl", "Panda", "Pig", "Rabbit", "Shark", "Sheep", "Snake", "Spider", "Tiger", "Tuna",
            "Turkey", "Turtle", "Wasp", "Whale", "Zebra"
        };

        public static SimplePasswordModel GetSimplePassword(Format format, bool isLettersToNumbers, bool isRandomNumberAtTheEnd, bool isRandomSymbolsAtTheEnd)
        {
            // GetInt32 treats its bound as exclusive, so the index always falls within 0 to Count
            // - 1 of a non-empty list.
            string color = colors[RandomNumberGenerator.GetInt32(colors.Count)];
            string animal = animals[RandomNumberGenerator.GetInt32(animals.Count)];
            string numbers = string.Empty;
            string symbols = string.Empty;

            if (isRandomNumberAtTheEnd)
            {
                // Each digit is drawn on its own, so repeats are allowed. A NumbersCount of zero
                // leaves numbers empty. An empty Numbers set makes GetInt32 throw, because its
                // bound must be above zero.
                for (var i = 0; i < SettingsService.NumbersCount; i++)
                {
                    numbers += SettingsService.Numbers.ElementAt(RandomNumberGenerator.GetInt32(SettingsService.Numbers.Count()));
                }
            }

            if (isRandomSymbolsAtTheEnd)
            {
                // Same drawing as the digits above, using SymbolsCount and Symbols.
                for (var j = 0; j < SettingsService.SymbolsCount; j++)
                {
                    symbols += SettingsService.Symbols.ElementAt(RandomNumberGenerator.GetInt32(SettingsService.Symbols.Count()));
                }
            }

            var password = new SimplePasswordModel(color, animal, numbers, symbols);

            // The letters the letters-to-numbers sheet saved are swapped, both cases, e.g. with all
            // five "Orange" becomes "0r4ng3" and "Snake" becomes "5n4k3".
            return (isLettersToNumbers ? password.LettersToNumbers() : password).SetFormat(format);
        }

        /// <summary>
        /// One point is given for each of: length of at least 8, an uppercase letter, a lowercase
        /// letter, a digit, and any other character. For example, "Orange1!" scores 5 and is
        /// Strong, "0r4ng3" scores 2 and is Weak, and an empty string scores 0 and is VeryWeak.
        /// </summary>
        public static PasswordStrength CalculatePasswordStrength(string password)
        {
            int score = 0;

            if (password.Length >= 8)
                score++;

            if (password.Any(x => char.IsUpper(x)))
                score++;

            if (password.Any(x => char.IsLower(x)))
                score++;

            if (password.Any(x => char.IsDigit(x)))
                score++;

            // Spaces and punctuation both earn this point, since anything that is neither a letter
            // nor a digit counts.
            if (password.Any(x => !char.IsLetterOrDigit(x)))
                score++;

            if (score >= 5)
            {
                return PasswordStrength.Strong;
            }
            else if (score >= 4)
            {
                return PasswordStrength.Good;
            }
            else if (score >= 3)
            {
                return PasswordStrength.Medium;
            }
            else if (score >= 2)
            {
                return PasswordStrength.Weak;
            }
            else
            {
                return PasswordStrength.VeryWeak;
            }
        }

        /// <summary>
        /// Every read builds a new list, so changes a caller makes to it are not kept.
        /// </summary>
        public static List<string> Icons => new List<string>
                {
                     "", "ic_amazon", "ic_apple", "ic_behance", "ic_bitcoin","ic_chrome", "ic_digg", "ic_discord", "ic_dribble", "ic_dropbox", "ic_facebook", "ic_mozillafirefox", "ic_google_plus", "ic_googledrive", "ic_googleplayapps",
                     "ic_hbo", "ic_instagram",  "ic_itunes", "ic_linkedin", "ic_messenger", "ic_microsoft", "ic_microsoftoffice","ic_microsoftoutlook" , "ic_microsoftteams" , "ic_netflix",
                     "ic_opera", "ic_paypal", "ic_pinterest", "ic_reddit", "ic_safari", "ic_skype", "ic_slack", "ic_snapchat", "ic_soundcloud",
                     "ic_spotify", "ic_steam", "ic_telegram", "ic_tumblr" , "ic_twitch", "ic_twitter", "ic_vimeo", "ic_whatsapp", "ic_windows",
                     "ic_xiaomi", "ic_yahoo", "ic_youtube",
                };
    }
}
