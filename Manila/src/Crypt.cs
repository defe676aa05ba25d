using System;
using System.Security.Cryptography;
using System.Text;

namespace Manila
{
    /// <summary>
    /// Encrypts the passwords of the settings files: TripleDES keyed by the MD5 hash of the key,
    /// the cipher text written as Base64.
    /// </summary>
    public static class Crypt
    {
        public static string Md5Encrypt(string text, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(Transform(data, key, true));
        }

        /// <summary>
        /// An empty stored value is an empty password.
        /// </summary>
        public static string Md5Decrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            byte[] data = Convert.FromBase64String(text);
            return Encoding.UTF8.GetString(Transform(data, key, false));
        }

        private static byte[] Transform(byte[] data, string key, bool encrypt)
        {
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            {
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform transform = encrypt ? des.CreateEncryptor() : des.CreateDecryptor())
                {
                    return transform.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }
    }
}
