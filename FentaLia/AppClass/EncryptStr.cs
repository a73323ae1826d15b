/*
 * Decrypts Base64 text with DES in CBC mode and PKCS7 padding, using the ASCII bytes of one
 * constant as both key and IV.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace FentaLia.AppClass
{
    /// <summary>
    /// 字符串DES解密(服务器端加密)
    /// </summary>
    public class EncryptStr
    {
        /// <summary>
        /// 密钥和向量
        /// </summary>
        private const string DesKey = "valdavel";

        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="str">Base64格式的密文</param>
        /// <returns>明文</returns>
        public static string DisencryptPassword(string str)
        {
            // DES needs exactly 8 key bytes and an 8-byte IV; the constant is 8 ASCII characters,
            // so it fills both.
            byte[] keyBytes = Encoding.ASCII.GetBytes(DesKey);
            byte[] inputBytes = Convert.FromBase64String(str);
            using (DES des = DES.Create())
            {
                des.Mode = CipherMode.CBC;
                des.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform decryptor = des.CreateDecryptor(keyBytes, keyBytes))
                {
                    // Bad Base64 or bad padding throws to the caller, as nothing here catches it.
                    byte[] outputBytes = decryptor.TransformFinalBlock(inputBytes, 0, inputBytes.Length);
                    return Encoding.UTF8.GetString(outputBytes);
                }
            }
        }
    }
}
