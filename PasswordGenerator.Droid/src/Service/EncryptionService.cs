/*
 * Encrypts and decrypts text with an AES-GCM key held in the Android Keystore, creating that key
 * on first use. Encrypt returns the Base64 ciphertext and the Base64 IV joined by ']', and Decrypt
 * splits that string back apart to rebuild the GCM parameters. Both methods fetch the key on every
 * call.
 */
using Android.Security.Keystore;
using Android.Util;
using Java.Security;
using Javax.Crypto;
using Javax.Crypto.Spec;
using PasswordGenerator.Service;
using System.Text;

namespace PasswordGenerator.Droid.Service
{
    public class EncryptionService : IEncryptionService
    {
        private const string ALIAS = "74fef43b41s6";
        private const string KEYSTORE = "AndroidKeyStore";
        private const string TRANSFORMATION = "AES/GCM/NoPadding";
     

        public EncryptionService()
        {
        }

        /// <summary>
        /// Returns the key stored under ALIAS, or generates and stores a new one if none exists, so
        /// the first Encrypt or Decrypt creates it.
        /// </summary>
        private IKey GetKeyFromKeyStore()
        {
            KeyStore keyStore = KeyStore.GetInstance(KEYSTORE);
            // The keystore must be loaded before it can be queried; the provider takes no input
            // stream.
            keyStore.Load(null);

            if (!keyStore.ContainsAlias(ALIAS))
            {
                var keyGenerator = KeyGenerator.GetInstance(KeyProperties.KeyAlgorithmAes, KEYSTORE);
                // Randomized encryption makes the keystore choose the IV, which is why Encrypt
                // reads it back with GetIV instead of supplying one.
                var parameterSpec = new KeyGenParameterSpec
                        .Builder(ALIAS,
                            KeyStorePurpose.Encrypt | KeyStorePurpose.Decrypt)
                        .SetBlockModes(KeyProperties.BlockModeGcm)
                        .SetRandomizedEncryptionRequired(true)
                        .SetEncryptionPaddings(KeyProperties.EncryptionPaddingNone)
                        .Build();

                keyGenerator.Init(parameterSpec);

                return keyGenerator.GenerateKey();
            }
            else
            {
                return keyStore.GetKey(ALIAS, null);
            }
        }

        public string Encrypt(string strText)
        {
            var key = GetKeyFromKeyStore();
            Cipher cipher = Cipher.GetInstance(TRANSFORMATION);
            cipher.Init(CipherMode.EncryptMode, key);

            var iv = cipher.GetIV();
            var encrypted = cipher.DoFinal(Encoding.UTF8.GetBytes(strText));

            // Base64 never produces ']', so Decrypt can split on it safely.
            return $"{Base64.EncodeToString(encrypted, Base64Flags.Default)}]{Base64.EncodeToString(iv, Base64Flags.Default)}";
        }

        public string Decrypt(string data)
        {
            var p = data.Split("]");
            Cipher cipher = Cipher.GetInstance(TRANSFORMATION);
            // 128 is the tag length in bits; the tag is at the end of p[0], and DoFinal throws if
            // it fails to verify.
            var spec = new GCMParameterSpec(128, Base64.Decode(p[1], Base64Flags.Default));
            cipher.Init(CipherMode.DecryptMode, GetKeyFromKeyStore(), spec);
            var decrypted = cipher.DoFinal(Base64.Decode(p[0], Base64Flags.Default));

            return Encoding.UTF8.GetString(decrypted);
        }
    }
}
