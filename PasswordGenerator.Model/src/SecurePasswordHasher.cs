/*
 * Hash and Verify share one string format, so Verify reads the count, salt and hash back from what
 * Hash wrote.
 */
using System.Security.Cryptography;

namespace PasswordGenerator.Model;

/// <summary>
/// Salted PBKDF2 hashes; the result holds the iteration count, the salt and the hash.
/// </summary>
public static class SecurePasswordHasher
{
    private const int SaltSize = 16;
    private const int HashSize = 32;
    private const int Iterations = 100000;

    public static string Hash(string password)
    {
        var salt = RandomNumberGenerator.GetBytes(SaltSize);
        var hash = Rfc2898DeriveBytes.Pbkdf2(password, salt, Iterations, HashAlgorithmName.SHA256, HashSize);
        // For example "100000$<salt base64>$<hash base64>"; a 16-byte salt is 24 Base64
        // characters.
        return $"{Iterations}${Convert.ToBase64String(salt)}${Convert.ToBase64String(hash)}";
    }

    public static bool Verify(string password, string hashed)
    {
        if (string.IsNullOrEmpty(hashed))
            return false;

        var parts = hashed.Split('$');
        var expected = Convert.FromBase64String(parts[2]);
        // The count, salt and length come from the stored string, not the constants, so a hash
        // made with other settings still verifies.
        var hash = Rfc2898DeriveBytes.Pbkdf2(password, Convert.FromBase64String(parts[1]), int.Parse(parts[0]), HashAlgorithmName.SHA256, expected.Length);
        return CryptographicOperations.FixedTimeEquals(hash, expected);
    }
}
