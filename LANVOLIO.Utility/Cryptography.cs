using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LANVOLIO.Utility
{
    /// <summary>
    /// AES encryption of passwords with the shared secret. The key and IV are derived from the
    /// secret and a fixed salt, so the same text always gives the same cipher text: sign-in and
    /// password checks compare cipher texts.
    /// </summary>
    public static class Cryptography
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("LANVOLIO.Utility.Cryptography");

        /// <summary>
        /// Encrypts the text and returns it as Base64.
        /// </summary>
        public static string EncryptStringAES(string plainText, string sharedSecret)
        {
            using (Aes aes = CreateAes(sharedSecret))
            using (MemoryStream output = new MemoryStream())
            {
                using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                using (StreamWriter writer = new StreamWriter(crypto))
                {
                    writer.Write(plainText);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>
        /// Decrypts Base64 cipher text made by EncryptStringAES with the same secret.
        /// </summary>
        public static string DecryptStringAES(string cipherText, string sharedSecret)
        {
            using (Aes aes = CreateAes(sharedSecret))
            using (CryptoStream crypto = new CryptoStream(new MemoryStream(Convert.FromBase64String(cipherText)), aes.CreateDecryptor(), CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(crypto))
            {
                return reader.ReadToEnd();
            }
        }

        private static Aes CreateAes(string sharedSecret)
        {
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(sharedSecret, Salt))
            {
                Aes aes = Aes.Create();
                aes.Key = key.GetBytes(32);
                aes.IV = key.GetBytes(16);
                return aes;
            }
        }
    }
}
