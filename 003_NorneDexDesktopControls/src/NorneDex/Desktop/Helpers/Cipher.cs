using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace NorneDex.Desktop.Helpers
{
    /// <summary>
    /// Encrypts text with a key string (AES-256, with a random salt and IV, and an HMAC that makes
    /// a wrong key or changed data fail with a CryptographicException). The result is Base64.
    /// </summary>
    public class Cipher
    {
        private const int SaltSize = 16;
        private const int IvSize = 16;
        private const int MacSize = 32;

        public string Encrypt(string plainText, string key)
        {
            var salt = Random(SaltSize);
            var iv = Random(IvSize);
            var (encryptionKey, macKey) = DeriveKeys(key, salt);
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(encryptionKey, iv))
            {
                var plain = Encoding.UTF8.GetBytes(plainText);
                var data = salt.Concat(iv).Concat(encryptor.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
                using (var hmac = new HMACSHA256(macKey))
                    return Convert.ToBase64String(data.Concat(hmac.ComputeHash(data)).ToArray());
            }
        }

        public string Decrypt(string cipherText, string key)
        {
            var all = Convert.FromBase64String(cipherText);
            if (all.Length < SaltSize + IvSize + MacSize)
                throw new CryptographicException("The encrypted text is too short.");

            var data = all.Take(all.Length - MacSize).ToArray();
            var (encryptionKey, macKey) = DeriveKeys(key, data.Take(SaltSize).ToArray());
            using (var hmac = new HMACSHA256(macKey))
                if (!hmac.ComputeHash(data).SequenceEqual(all.Skip(data.Length)))
                    throw new CryptographicException("The key does not fit the encrypted text.");

            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(encryptionKey, data.Skip(SaltSize).Take(IvSize).ToArray()))
            {
                var encrypted = data.Skip(SaltSize + IvSize).ToArray();
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length));
            }
        }

        private static (byte[], byte[]) DeriveKeys(string key, byte[] salt)
        {
            using (var derive = new Rfc2898DeriveBytes(key ?? "", salt, 10000))
                return (derive.GetBytes(32), derive.GetBytes(32));
        }

        private static byte[] Random(int size)
        {
            var bytes = new byte[size];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            return bytes;
        }
    }
}
