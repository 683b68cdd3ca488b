namespace LORRIVO
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// AES in CBC mode with the key and IV shared with the iOS client, used by Crypto.EncryptIOS
    /// and Crypto.DecryptIOS. Key and IV are text; their UTF-8 bytes are used.
    /// </summary>
    public class CryptoIOS
    {
        /// <summary>
        /// The SHA-256 hash of the text as lower-case hex, cut to the asked length.
        /// </summary>
        public string getHashSha256(string text, int length)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                var hex = new StringBuilder();
                foreach (var b in hash)
                    hex.Append(b.ToString("x2"));
                return hex.Length > length ? hex.ToString(0, length) : hex.ToString();
            }
        }

        public string encrypt(string plainText, string key, string iv)
        {
            using (var aes = NewAes(key, iv))
            {
                var plain = Encoding.UTF8.GetBytes(plainText);
                var cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(cipher);
            }
        }

        public string decrypt(string cipherText, string key, string iv)
        {
            using (var aes = NewAes(key, iv))
            {
                var cipher = Convert.FromBase64String(cipherText);
                var plain = aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length);
                return Encoding.UTF8.GetString(plain);
            }
        }

        private static Aes NewAes(string key, string iv)
        {
            var aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Encoding.UTF8.GetBytes(key);
            aes.IV = Encoding.UTF8.GetBytes(iv);
            return aes;
        }
    }
}
