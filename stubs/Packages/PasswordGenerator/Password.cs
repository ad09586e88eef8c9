// Stand-in for the PasswordGenerator package (not served by NuGet here): a random password of the
// given length drawn from the chosen character classes.
using System.Security.Cryptography;

namespace PasswordGenerator
{
    public class Password(bool includeLowercase, bool includeUppercase, bool includeNumeric, bool includeSpecial, int passwordLength)
    {
        public string Next()
        {
            var classes = new[]
            {
                (includeLowercase, "abcdefghijklmnopqrstuvwxyz"),
                (includeUppercase, "ABCDEFGHIJKLMNOPQRSTUVWXYZ"),
                (includeNumeric, "0123456789"),
                (includeSpecial, "!@#$%^&*()-_=+[]{};:,.?")
            }.Where(x => x.Item1).Select(x => x.Item2).ToArray();
            var all = string.Concat(classes);
            return new string(Enumerable.Range(0, passwordLength).Select(_ => all[RandomNumberGenerator.GetInt32(all.Length)]).ToArray());
        }
    }
}
