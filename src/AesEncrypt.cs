/*
 * Symmetric string encryption with the Rijndael provider. Encrypt turns the text into encoded
 * bytes, encrypts them with PKCS7 padding and returns Base64, and Decrypt reverses each step, so
 * both calls must use the same key, mode and encoding. Null or empty input returns null instead of
 * throwing.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace VelraTro.Security.Upstream.QianNan
{
    public static class AesEncrypt
    {
        public static string Encrypt(string str, string key, CipherMode mode = CipherMode.CBC, Encoding encoding = null)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            var result = str;
            encoding = encoding ?? Encoding.UTF8;
            var toEncryptArray = encoding.GetBytes(str);
            // The key's encoded bytes serve as both Key and IV, so with the default 128-bit block
            // the key must encode to exactly 16 bytes, for example 16 ASCII characters; any other
            // length makes the provider throw.
            var keyArray = encoding.GetBytes(key);
            using (var aesProvider = new RijndaelManaged
            {
                Key = keyArray,
                IV = keyArray,
                Mode = mode,
                Padding = PaddingMode.PKCS7
            })
            using (var encryptor = aesProvider.CreateEncryptor())
            {
                var resultArray = encryptor.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                result = Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }

            return result;
        }

        public static string Decrypt(string str, string key, CipherMode mode = CipherMode.CBC, Encoding encoding = null)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            encoding = encoding ?? Encoding.UTF8;
            string result = str;
            // Input that is not valid Base64 throws FormatException here, and nothing in Decrypt
            // catches it.
            var toDecryptArray = Convert.FromBase64String(str);
            var keyArray = encoding.GetBytes(key);
            using (var aesProvider = new RijndaelManaged
            {
                Key = keyArray,
                IV = keyArray,
                Mode = mode,
                Padding = PaddingMode.PKCS7
            })
            using (var decryptor = aesProvider.CreateDecryptor())
            {
                var resultArray = decryptor.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                result = encoding.GetString(resultArray);
            }

            return result;
        }
    }
}
