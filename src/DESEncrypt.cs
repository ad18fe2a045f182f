/*
 * DES string encryption. The first eight characters of the key, as UTF-8, serve as both key and
 * IV, the payload is streamed through a CryptoStream, and the result is Base64 text. Null or empty
 * input returns an empty string. Encrypt lets failures propagate, while Decrypt returns its input
 * unchanged on any failure.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace VelraTro.Security.Upstream.QianNan
{
    public static class DESEncrypt
    {
        public static string Encrypt(string plainText, string strKey)
        {
            if (string.IsNullOrEmpty(plainText))
            {
                return string.Empty;
            }

            string result = plainText;
            try
            {
                // Substring(0, 8) throws when the key is shorter than eight characters, and any
                // non-ASCII character among those eight makes the UTF-8 bytes longer than the
                // eight DES requires.
                byte[] securityKey = Encoding.UTF8.GetBytes(strKey.Substring(0, 8));
                byte[] securityIv = Encoding.UTF8.GetBytes(strKey.Substring(0, 8));
                byte[] inputText = Encoding.UTF8.GetBytes(plainText);
                using (var provider = new DESCryptoServiceProvider())
                using (MemoryStream stream = new MemoryStream())
                using (CryptoStream cryptoStream = new CryptoStream(stream, provider.CreateEncryptor(securityKey, securityIv), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(inputText, 0, inputText.Length);
                    // FlushFinalBlock writes the padded last block; reading the stream before this
                    // call would lose the final bytes.
                    cryptoStream.FlushFinalBlock();
                    result = Convert.ToBase64String(stream.ToArray());
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        public static string Decrypt(string encryptedText, string strKey)
        {
            if (string.IsNullOrEmpty(encryptedText))
            {
                return string.Empty;
            }

            string result = encryptedText;
            try
            {
                byte[] inputEncryptBytes = Convert.FromBase64String(encryptedText);
                using (var provider = new DESCryptoServiceProvider())
                {
                    provider.Key = Encoding.UTF8.GetBytes(strKey.Substring(0, 8));
                    provider.IV = Encoding.UTF8.GetBytes(strKey.Substring(0, 8));
                    using (MemoryStream stream = new MemoryStream())
                    using (CryptoStream cryptoStream = new CryptoStream(stream, provider.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(inputEncryptBytes, 0, inputEncryptBytes.Length);
                        cryptoStream.FlushFinalBlock();
                        result = Encoding.UTF8.GetString(stream.ToArray());
                    }
                }
            }
            catch (Exception)
            {
                // Bad Base64, a short key and wrong padding all end up here, so callers cannot
                // tell a failed decryption from text that was never encrypted.
                result = encryptedText;
            }

            return result;
        }
    }
}
