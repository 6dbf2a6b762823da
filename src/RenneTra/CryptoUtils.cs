/*
 * Provides reversible AES text encryption with a fixed built-in key and IV, and a salted MD5
 * digest that hides its four-digit salt inside the 32-character output. Md5SaltCrypto builds that
 * digest; checkMd5Salt reads the salt back out, rebuilds the digest from the plain text and
 * compares.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime;
using System.IO;
using System.Security.Cryptography;

namespace RenneTra
{
    public class CryptoUtils
    {
        /// <summary>
        /// Builds a new array on every read.
        /// </summary>
        private static Byte[] Key
        {
            get
            {
                return UTF8Encoding.UTF8.GetBytes("AES_KEY_PLACEHOLDER_REPLACE_ME!!");
            }
        }

        private static Byte[] Vector
        {
            get
            {
                return UTF8Encoding.UTF8.GetBytes("AES_IV_PLACEHLDR");
            }
        }

        public static string AesCrypto(string src)
        {
            byte[] encryptBytes = UTF8Encoding.UTF8.GetBytes(src);
            String encrypt = null;
            // Rijndael.Create defaults to CBC mode with PKCS7 padding, and Vector serves as its
            // initialization vector.
            Rijndael aes = Rijndael.Create();
            using (MemoryStream mStream = new MemoryStream())
            {
                using (CryptoStream cStream = new CryptoStream(mStream, aes.CreateEncryptor(Key, Vector), CryptoStreamMode.Write))
                {
                    cStream.Write(encryptBytes, 0, encryptBytes.Length);
                    cStream.FlushFinalBlock();
                    // Read only after FlushFinalBlock has written the last padded block into
                    // mStream.
                    encrypt = Convert.ToBase64String(mStream.ToArray());
                }
            }
            aes.Clear();

            return encrypt;
        }

        public static string AESDecrypt(string encryptStr)
        {
            byte[] encryptBytes = Convert.FromBase64String(encryptStr);
            String decryptMsg = null;
            Rijndael aes = Rijndael.Create();
            using (MemoryStream mStream = new MemoryStream())
            {
                using (CryptoStream cStream = new CryptoStream(mStream, aes.CreateDecryptor(Key, Vector), CryptoStreamMode.Write))
                {
                    cStream.Write(encryptBytes, 0, encryptBytes.Length);
                    // Strips the padding; a wrong key or altered ciphertext typically throws
                    // CryptographicException here.
                    cStream.FlushFinalBlock();
                    decryptMsg = UTF8Encoding.UTF8.GetString(mStream.ToArray());
                }
            }
            aes.Clear();

            return decryptMsg;
        }

        private static string Md5Crypto(String src, String salt)
        {
            MD5 md5 = MD5.Create();
            byte[] srcbytes = null;

            // A null or empty salt hashes src alone.
            if (!string.IsNullOrEmpty(salt))
            {
                srcbytes = Encoding.UTF8.GetBytes(src + salt);
            }
            else
            {
                srcbytes = Encoding.UTF8.GetBytes(src);
            }

            byte[] encryptbytes = md5.ComputeHash(srcbytes);
            StringBuilder builder = new StringBuilder();
            foreach (byte b in encryptbytes)
            {
                builder.Append(b.ToString("x2"));
            }
            return builder.ToString();
        }

        public static String Md5SaltCrypto(String src)
        {
            byte[] randomBytes = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(randomBytes);
            }
            // Gives a salt from 1000 to 9998, always four digits; e.g. a random value of 10000
            // gives 10000 % 8999 = 1001, so salt "2001".
            string salt = (1000 + BitConverter.ToUInt32(randomBytes, 0) % 8999).ToString();

            string cryptopwd = Md5Crypto(src, salt);

            // For salt 2001: "200" + hash digits 5 to 32 + "1", again 32 characters.
            return salt.Substring(0, 3) + cryptopwd.Substring(4, cryptopwd.Length - 4) + salt.Substring(3, 1);
        }

        public static bool checkMd5Salt(string src, string cryptopwd)
        {
            // Recovers the salt from the first three characters and the last one at index 31; a
            // string shorter than 32 characters makes Substring throw.
            string salt1 = cryptopwd.Substring(0, 3);
            string salt2 = cryptopwd.Substring(31, 1);
            string salt = salt1 + salt2;
            string encrypt = Md5Crypto(src, salt);

            encrypt = salt.Substring(0, 3) + encrypt.Substring(4, encrypt.Length - 4) + salt.Substring(3, 1);

            if (encrypt.Equals(cryptopwd))
            {
                return true;
            }

            return false;
        }

    }
}
