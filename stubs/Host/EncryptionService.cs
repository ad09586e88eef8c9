// Stand-in for the Android EncryptionService and the device key store: AES-GCM with a key kept in
// the app data folder, written as "ciphertext]iv" in Base64 as the Android one writes it.
using System.Security.Cryptography;
using System.Text;
using PasswordGenerator.Service;

namespace PasswordGenerator.Host;

public class EncryptionService : IEncryptionService
{
    private const int TagSize = 16;

    private static byte[] GetKey()
    {
        var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PasswordGenerator.key");
        if (!File.Exists(path))
        {
            File.WriteAllBytes(path, RandomNumberGenerator.GetBytes(32));
        }
        return File.ReadAllBytes(path);
    }

    public string Encrypt(string data)
    {
        var plain = Encoding.UTF8.GetBytes(data);
        var iv = RandomNumberGenerator.GetBytes(AesGcm.NonceByteSizes.MaxSize);
        var encrypted = new byte[plain.Length + TagSize];
        using var aes = new AesGcm(GetKey(), TagSize);
        aes.Encrypt(iv, plain, encrypted.AsSpan(0, plain.Length), encrypted.AsSpan(plain.Length));
        return $"{Convert.ToBase64String(encrypted)}]{Convert.ToBase64String(iv)}";
    }

    public string Decrypt(string data)
    {
        var parts = data.Split("]");
        var encrypted = Convert.FromBase64String(parts[0]);
        var plain = new byte[encrypted.Length - TagSize];
        using var aes = new AesGcm(GetKey(), TagSize);
        aes.Decrypt(Convert.FromBase64String(parts[1]), encrypted.AsSpan(0, plain.Length), encrypted.AsSpan(plain.Length), plain);
        return Encoding.UTF8.GetString(plain);
    }
}
