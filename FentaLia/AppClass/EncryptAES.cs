/*
 * Encrypts UTF-8 text with AES into Base64 and decrypts it back. Both directions derive the same
 * key and IV from one constant seed on every call. Text encrypted here therefore decrypts here
 * only while that seed stays unchanged.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace FentaLia.AppClass
{
    /// <summary>
    /// 知识点描述的AES加密解密(同步到服务器的是密文)
    /// </summary>
    public class EncryptAES
    {
        /// <summary>
        /// 密钥种子,256位密钥取其SHA256,向量取其MD5
        /// </summary>
        private const string KeySeed = "FentaLia#valdavel";

        private static byte[] GetKey()
        {
            using (SHA256 sha = SHA256.Create())
            {
                // SHA-256 yields 32 bytes, so the cipher runs as AES-256.
                return sha.ComputeHash(Encoding.UTF8.GetBytes(KeySeed));
            }
        }

        private static byte[] GetIV()
        {
            using (MD5 md5 = MD5.Create())
            {
                // MD5 yields 16 bytes, exactly one AES block, which is the IV size AES requires.
                return md5.ComputeHash(Encoding.UTF8.GetBytes(KeySeed));
            }
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="plainText">明文</param>
        /// <returns>Base64格式的密文</returns>
        public static string Encrypt(string plainText)
        {
            // A null plainText throws here, since Encrypt has no catch.
            byte[] inputBytes = Encoding.UTF8.GetBytes(plainText);
            // Aes.Create defaults to CBC with PKCS7 padding, so an empty string still encrypts to
            // one padded 16-byte block, which is 24 Base64 characters.
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(GetKey(), GetIV()))
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(inputBytes, 0, inputBytes.Length));
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="cipherText">Base64格式的密文</param>
        /// <returns>明文,解密失败返回 err-01</returns>
        public static string Decrypt(string cipherText)
        {
            // Every failure, including null or malformed Base64 and a wrong key or padding, is
            // caught and returns err-01, so callers must check for that string instead of an
            // exception.
            try
            {
                byte[] inputBytes = Convert.FromBase64String(cipherText);
                using (Aes aes = Aes.Create())
                using (ICryptoTransform decryptor = aes.CreateDecryptor(GetKey(), GetIV()))
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(inputBytes, 0, inputBytes.Length));
                }
            }
            catch
            {
                return "err-01";
            }
        }
    }
}
