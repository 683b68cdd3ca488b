namespace LORRIVO
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;

    public static class Crypto
    {
        internal const string Inputkey = "YOUR_ENCRYPTION_KEY";

        internal const string IOSkey = "YOUR_ENCRYPTION_KEY";

        internal const string IOSiv = "YOUR_IOS_IV_HERE";

        /// <summary>
        /// Check whether a string is a valid base64 string
        /// </summary>
        /// <param name="base64String">The input string to validate</param>
        /// <returns>True, if the input string is a valid Base64 string</returns>
        private static Boolean IsBase64String(string base64String)
        {
            base64String = base64String.Trim();
            // Checks length and alphabet only. "QUJD" passes and "QUJ" fails on length; a string
            // with three trailing '=' passes here but is still rejected by FromBase64String, which
            // ends in the catch.
            return (base64String.Length % 4 == 0) && Regex.IsMatch(base64String, @"^[a-zA-Z0-9\+/]*={0,3}$", RegexOptions.None);
        }

        /// <summary>
        /// Create a new object of RijndaelManaged class with key and IV specified
        /// </summary>
        /// <param name="salt">Additional string used as password</param>
        private static RijndaelManaged NewRijndaelManaged(string salt)
        {
            // Rfc2898DeriveBytes also throws if the ASCII salt is under 8 bytes. Non-ASCII
            // characters become '?', so salts that differ only in such characters give the same
            // key.
            if (salt == null) throw new ArgumentNullException("salt");
            var saltBytes = Encoding.ASCII.GetBytes(salt);
            var key = new Rfc2898DeriveBytes(Inputkey, saltBytes);

            var aesAlg = new RijndaelManaged();
            // Key and IV come from one derived byte stream: 32 key bytes (KeySize 256), then 16 IV
            // bytes (BlockSize 128). Swapping these two lines changes both values and stops
            // existing ciphertext from decrypting.
            aesAlg.Key = key.GetBytes(aesAlg.KeySize / 8);
            aesAlg.IV = key.GetBytes(aesAlg.BlockSize / 8);

            return aesAlg;
        }

        /// <summary>
        /// Encrypt the input string by Rijndael algorithm
        /// </summary>
        /// <param name="plainString">The input string to be encrypted</param>
        /// <param name="encString">The string value output as encrypted ciphered string</param>
        /// <param name="salt">Additional string used as password, to be supplied by the caller</param>
        public static bool EncryptRijndael(string plainString, ref string encString, string salt)
        {
            try
            {
                if (string.IsNullOrEmpty(plainString))
                    throw new ArgumentNullException("Not a valid text");

                // Decryption needs the same salt, since salt fixes both key and IV.
                var aesAlg = NewRijndaelManaged(salt);
                var encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                var msEncrypt = new MemoryStream();
                // The CryptoStream must be closed before ToArray so the final padded block is
                // written.
                using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                using (var swEncrypt = new StreamWriter(csEncrypt))
                {
                    swEncrypt.Write(plainString);
                }

                encString = Convert.ToBase64String(msEncrypt.ToArray());
                return true;
            }
            catch (Exception ex)
            {
                // On failure the output holds the exception message, so callers must check the
                // return value first.
                encString = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Decrypt the input string by Rijndael algorithm
        /// </summary>
        /// <param name="cipherText">The input string to be decrypted</param>
        /// <param name="decString">The string value output as decrypted plain text string</param>
        /// <param name="salt">Additional string used as password, to be supplied by the caller</param>
        public static bool DecryptRijndael(string cipherText, ref string decString, string salt)
        {
            try
            {
                if (string.IsNullOrEmpty(cipherText))
                    throw new ArgumentNullException("cipherText");

                if (!IsBase64String(cipherText))
                    throw new Exception("The cipherText input parameter is not base64 encoded");

                var aesAlg = NewRijndaelManaged(salt);

                var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);
                var cipher = Convert.FromBase64String(cipherText);

                using (var msDecrypt = new MemoryStream(cipher))
                using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                using (var srDecrypt = new StreamReader(csDecrypt))
                {
                    // A wrong salt or damaged data usually fails on padding here and returns
                    // false.
                    decString = srDecrypt.ReadToEnd();
                }

                return true;
            }
            catch (Exception ex)
            {
                decString = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Encrypt the input string with the fixed key and IV shared with the iOS client
        /// </summary>
        /// <param name="plainString">The input string to be encrypted</param>
        /// <param name="encString">The string value output as encrypted ciphered string</param>
        public static bool EncryptIOS(string plainString, ref string encString)
        {
            try
            {
                // Both iOS methods take no salt, so every call shares IOSkey and IOSiv and must
                // match the client's values exactly.
                var encIOS = new CryptoIOS();

                var keyBytes = encIOS.getHashSha256(IOSkey, 32);
                var encData = encIOS.encrypt(plainString, keyBytes, IOSiv);

                encString = encData;
                return true;
            }
            catch (Exception ex)
            {
                encString = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Decrypt the input string with the fixed key and IV shared with the iOS client
        /// </summary>
        /// <param name="encString">The input string to be decrypted</param>
        /// <param name="decString">The string value output as decrypted plain text string</param>
        public static bool DecryptIOS(string encString, ref string decString)
        {
            try
            {
                var decIOS = new CryptoIOS();
                var keyBytes = decIOS.getHashSha256(IOSkey, 32);
                var DecData = decIOS.decrypt(encString, keyBytes, IOSiv);

                decString = DecData;
                return true;
            }
            catch (Exception ex)
            {
                decString = ex.Message;
                return false;
            }

        }
    }
}
