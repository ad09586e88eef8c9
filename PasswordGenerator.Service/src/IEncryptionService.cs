/*
 * Declares paired string transforms, Encrypt and Decrypt, each taking and returning text.
 */
namespace PasswordGenerator.Service;

public interface IEncryptionService
{
    string Encrypt(string data);
    string Decrypt(string data);
}
