/*
 * Encrypts UTF-8 text into Base64 and back with AES in ECB mode and PKCS7 padding, using the UTF-8
 * bytes of the given string as the key; Decrypt reverses Encrypt only when given the same key
 * string.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace MiriRia.Utils
{
    public class AesUtils
    {
        public static string Encrypt(string toEncrypt, string key)
        {
            // RijndaelManaged accepts only 16, 24 or 32 byte keys, so the key string must encode
            // to one of those lengths or setting Key throws.
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = rDel.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);

        }

        public static String Decrypt(String toDecrypt,String key)
        {
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
            byte[] toDecryptArray = Convert.FromBase64String(toDecrypt);

            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = rDel.CreateDecryptor();
            // Invalid Base64 already fails at FromBase64String; a wrong key or damaged data
            // usually fails here on the padding check.
            byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
            return UTF8Encoding.UTF8.GetString(resultArray);
        }
    }
}
