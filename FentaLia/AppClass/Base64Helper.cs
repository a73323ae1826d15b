/*
 * Converts text to and from Base64, using UTF-8 unless an encoding is passed; each one-argument
 * overload forwards to its two-argument form.
 */
namespace FentaLia.AppClass 
{
    public class Base64Helper
    {
        public static string Base64Encode(string source)
        {
            return Base64Encode(System.Text.Encoding.UTF8, source);
        }

        public static string Base64Encode(System.Text.Encoding encodeType, string source)
        {
            string encode = string.Empty;
            // A null source throws here, outside the try; for example "hi" gives the bytes 0x68
            // 0x69, which encode as "aGk=".
            byte[] bytes = encodeType.GetBytes(source);
            try
            {
                encode = System.Convert.ToBase64String(bytes);
            }
            catch
            {
                encode = source;
            }
            return encode;
        }

        public static string Base64Decode(string result)
        {
            return Base64Decode(System.Text.Encoding.UTF8, result);
        }

        public static string Base64Decode(System.Text.Encoding encodeType, string result)
        {
            string decode = string.Empty;
            // Text that is not valid Base64 throws here, outside the try; only a failure in
            // GetString makes the method return the input unchanged.
            byte[] bytes = System.Convert.FromBase64String(result);
            try
            {
                decode = encodeType.GetString(bytes);
            }
            catch
            {
                decode = result;
            }
            return decode;
        }
    }
}
