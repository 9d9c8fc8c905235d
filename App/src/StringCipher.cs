/*
 * Encrypts and decrypts strings with AES (Rijndael), using a key and IV both derived from a
 * password by PBKDF2 with a fixed salt, and carries the ciphertext as Base64 text. The
 * two-argument Encrypt and Decrypt take the password from the caller. The one-argument overloads
 * use the class's built-in key and return an empty string for null or empty input instead of
 * throwing. A string encrypted with a given password round-trips only through Decrypt with that
 * same password.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace App
{
    public sealed class StringCipher
    {
        #region---属性---

        #region AesSaltBytes-盐值
        /// <summary>
        /// The salt bytes come from Encoding.Default, which can differ between runtimes and
        /// machines, so encrypting and decrypting must agree on it to derive the same key.
        /// </summary>
        private static byte[] AesSaltBytes
        {
            get
            {
                /* Aes盐值 */
                return Encoding.Default.GetBytes("SALT_PLACEHOLDER");
            }
        }
        #endregion

        //密钥
        private static string StrKey = "KEY_PLACEHOLDER";
        #endregion

        #region
        #region Encrypt-加密
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="strPassword"></param>
        /// <returns></returns>
        public static string Encrypt(string strText, string strPassword)
        {

            // Empty input, not just null, raises ArgumentNullException here.
            if (string.IsNullOrEmpty(strText))
            {
                throw new ArgumentNullException("strText");
            }

            if (string.IsNullOrEmpty(strPassword))
            {
                throw new ArgumentNullException("strPassword");
            }

            string encryStr = null;

            RijndaelManaged objAES = null;

            try
            {

                // PBKDF2 stretches the password with the salt into as many key and IV bytes as
                // requested.
                Rfc2898DeriveBytes objKeyGenerator = new Rfc2898DeriveBytes(strPassword, AesSaltBytes);

                objAES = new RijndaelManaged();

                // The key and IV are read in that order from one generator. With the default
                // 256-bit key and 128-bit block, the first 32 derived bytes become the key and the
                // next 16 the IV, and Decrypt repeats the same two calls to rebuild both.
                objAES.Key = objKeyGenerator.GetBytes(objAES.KeySize / 8);
                objAES.IV = objKeyGenerator.GetBytes(objAES.BlockSize / 8);

                ICryptoTransform objEncryptor = objAES.CreateEncryptor(objAES.Key, objAES.IV);

                // The writer and crypto stream must be disposed before ToArray below, because
                // closing them flushes the last padded block into the memory stream.
                using (MemoryStream objCryptoMemStream = new MemoryStream())
                {
                    using (CryptoStream objCryptoStream = new CryptoStream(objCryptoMemStream, objEncryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter objCryptoStreamWriter = new StreamWriter(objCryptoStream))
                        {
                            // StreamWriter encodes the text as UTF-8 by default, and the
                            // StreamReader in Decrypt reads it back the same way.
                            objCryptoStreamWriter.Write(strText);
                        }
                    }

                    encryStr = Convert.ToBase64String(objCryptoMemStream.ToArray());

                }

            }
            finally
            {

                // The AES object is disposed even when an exception propagates out of the try
                // block.
                if (objAES != null)
                {
                    ((IDisposable)objAES).Dispose();
                }

            }

            return encryStr;

        }
        #endregion

        #region Decrypt-解密
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="strPassword"></param>
        /// <returns></returns>
        public static string Decrypt(string strText, string strPassword)
        {

            if (string.IsNullOrEmpty(strText))
            {
                throw new ArgumentNullException("strText");
            }

            if (string.IsNullOrEmpty(strPassword))
            {
                throw new ArgumentNullException("strPassword");
            }

            string decStr = null;

            RijndaelManaged objAES = null;

            try
            {
                Rfc2898DeriveBytes objKeyGenerator = new Rfc2898DeriveBytes(strPassword, AesSaltBytes);

                objAES = new RijndaelManaged();

                // The same order of GetBytes calls as in Encrypt is required, or the key and IV
                // will not match.
                objAES.Key = objKeyGenerator.GetBytes(objAES.KeySize / 8);
                objAES.IV = objKeyGenerator.GetBytes(objAES.BlockSize / 8);

                ICryptoTransform objDecryptor = objAES.CreateDecryptor(objAES.Key, objAES.IV);

                // Input that is not valid Base64 throws FormatException here. A wrong password or
                // altered data can fail the padding check with a CryptographicException while
                // reading.
                using (MemoryStream objCryptoMemStream = new MemoryStream(Convert.FromBase64String(strText)))
                {
                    using (CryptoStream objCryptoStream = new CryptoStream(objCryptoMemStream, objDecryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader objCryptoStreamReader = new StreamReader(objCryptoStream))
                        {
                            decStr = objCryptoStreamReader.ReadToEnd();
                        }
                    }
                }

            }
            finally
            {
                if (objAES != null)
                {
                    ((IDisposable)objAES).Dispose();
                }

            }

            return decStr;

        }
        #endregion

        #region Encrypt-加密
        /// <summary>
        /// 密钥加密
        /// 固定密钥
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string Encrypt(string password)
        {
            // Unlike the two-argument form, null or empty input returns empty here without
            // encrypting.
            if (string.IsNullOrEmpty(password))
            {
                return string.Empty;
            }
            return Encrypt(password, StrKey);
        }
        #endregion

        #region Decrypt-解密
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string Decrypt(string password)
        {
            // Mirrors Encrypt(string): only text produced with the built-in key decrypts here.
            if (string.IsNullOrEmpty(password))
            {
                return string.Empty;
            }
            return Decrypt(password, StrKey);
        }

        #endregion
        #endregion
    }
}
