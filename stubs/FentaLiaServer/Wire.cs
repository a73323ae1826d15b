// Stands in for the member web service's request and reply handling: form bodies as ASP.NET reads them, and the app's EncryptStr scheme (encrypt side).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Microsoft.AspNetCore.Http;

namespace FentaLiaServer
{
    /// <summary>
    /// A posted form. The app sends values with Uri.EscapeDataString (fixed codes unescaped) and remark as
    /// "%uXXXX" escapes, so each value is decoded like ASP.NET's HttpUtility.UrlDecode does.
    /// A missing field reads as "".
    /// </summary>
    public sealed class Form
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string this[string name] => values.TryGetValue(name, out var v) ? v : "";

        public static async Task<Form> ReadAsync(HttpRequest request)
        {
            var form = new Form();
            string body;
            using (var reader = new StreamReader(request.Body, Encoding.UTF8))
            {
                body = await reader.ReadToEndAsync();
            }
            foreach (var pair in body.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string name = HttpUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq), Encoding.UTF8);
                string value = eq < 0 ? "" : HttpUtility.UrlDecode(pair.Substring(eq + 1), Encoding.UTF8);
                // ASP.NET keeps the first of repeated names too (joined by ','); the app never repeats one.
                form.values.TryAdd(name, value);
            }
            return form;
        }
    }

    /// <summary>
    /// The app's EncryptStr: DES, CBC, PKCS7, key and IV both ASCII "valdavel", UTF-8 text, Base64 output.
    /// The app decrypts (DisencryptPassword); the server encrypts.
    /// </summary>
    public static class EncryptStr
    {
        static readonly byte[] KeyIV = Encoding.ASCII.GetBytes("valdavel");

        public static string Encrypt(string plain)
        {
            using var des = DES.Create();
            des.Key = KeyIV;
            des.IV = KeyIV;
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            using var enc = des.CreateEncryptor();
            byte[] data = Encoding.UTF8.GetBytes(plain);
            return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
        }
    }
}
