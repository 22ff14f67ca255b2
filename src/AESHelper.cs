/*
 * Extension methods that encrypt a UTF-8 string and return Base64, and reverse that: decode
 * Base64, decrypt, then read the bytes as UTF-8. Both use Rijndael in ECB mode with PKCS7 padding.
 * The key is the UTF-8 bytes of the key string, so that byte count must be a legal key size (16,
 * 24 or 32) or assigning Key throws. A round trip works only when both calls get the same key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ETHotfix
{
    public static class AESHelper
    {
        /// <summary>
        /// 加密
        /// </summary>
        public static string AESEncrypt(this string encryptStr, string key)
        {
            byte[] keyArray = Encoding.UTF8.GetBytes(key);

            byte[] toEncryptArray = Encoding.UTF8.GetBytes(encryptStr);

            var rDel = new RijndaelManaged
            {
                Key = keyArray,
                Mode = System.Security.Cryptography.CipherMode.ECB,
                Padding = System.Security.Cryptography.PaddingMode.PKCS7

            };

            ICryptoTransform cTransform = rDel.CreateEncryptor();

            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// 解密
        /// </summary>
        public static string AESDencrypt(this string encryptStr, string key)
        {
            byte[] keyArray = Encoding.UTF8.GetBytes(key);
            // Input that is not valid Base64 throws FormatException here, before any decryption.
            byte[] toEncryptArray = Convert.FromBase64String(encryptStr);
            var rDel = new RijndaelManaged
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
            ICryptoTransform cTransform = rDel.CreateDecryptor();
            // With a wrong key, the PKCS7 padding check usually fails and throws
            // CryptographicException.
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Encoding.UTF8.GetString(resultArray);
        }
    }
}
