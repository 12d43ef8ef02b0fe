/*
 * Turns Base64 ciphertext back into UTF-8 text with AES, using a key and IV that PBKDF2 derives
 * from the pass phrase over a fixed salt with 1000 iterations.
 */
using System;
using System.Security.Cryptography;
using System.Text;
namespace Juxtapose
{
    class JxtEncryption
    {
        private const string DefaultPassPhrase = "Juxtapose";
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("JxtEncryption");

        public string DecryptString(string cipherText, string passPhrase)
        {
            // An empty pass phrase falls back to the default, and a null one throws when Length is
            // read.
            if (passPhrase.Length == 0) { passPhrase = DefaultPassPhrase; }
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            using (Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(passPhrase, Salt, 1000))
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(keyBytes.GetBytes(32), keyBytes.GetBytes(16)))
            {
                // Decrypts the whole input in one call with the default Aes settings, CBC mode and
                // PKCS7 padding.
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length));
            }
        }
    }
}
