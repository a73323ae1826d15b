/*
 * Maps Chinese characters to the uppercase first letter of their pinyin. Each character is encoded
 * to GB2312, and the code range that holds it picks the letter. Only codes between the first and
 * last entries of areaCodes get a letter; ASCII, characters GB2312 cannot encode and every other
 * code pass through unchanged.
 */
using System.Text;

namespace FentaLia.AppClass
{
    /// <summary>
    /// 汉字拼音首字母(GB2312一级汉字区位码)
    /// </summary>
    public class PYCharLib
    {
        /// <summary>
        /// 一级汉字各声母的起始编码,最后一个为结束边界
        /// </summary>
        private static readonly int[] areaCodes = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896,
                                                    50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        /// <summary>
        /// areaCodes has one more entry than letters, so areaCodes[i + 1] is always the upper bound
        /// for letter i.
        /// </summary>
        private const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        private static readonly Encoding gb2312;

        /// <summary>
        /// GB2312 is not built in on .NET Core-style runtimes; without registering
        /// CodePagesEncodingProvider, GetEncoding would throw.
        /// </summary>
        static PYCharLib()
        {
            //注册GB2312编码
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            gb2312 = Encoding.GetEncoding("GB2312");
        }

        /// <summary>
        /// 获取汉字的拼音首字母,非汉字保持原样
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>拼音首字母(大写)</returns>
        public static string GetChineseSpell(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                sb.Append(GetCharSpell(c));
            }
            return sb.ToString();
        }

        private static char GetCharSpell(char c)
        {
            if (c < 0x80)
            {
                return c;
            }

            byte[] bytes = gb2312.GetBytes(c.ToString());
            // A character GB2312 cannot encode comes back as a single fallback byte, so anything
            // other than two bytes is returned unchanged.
            if (bytes.Length != 2)
            {
                return c;
            }

            // The two bytes form a big-endian code: bytes 0xB0 and 0xA1 give 176 × 256 + 161 =
            // 45217, the first start value, so the result is 'A'.
            int code = bytes[0] * 256 + bytes[1];
            for (int i = 0; i < letters.Length; i++)
            {
                if (code >= areaCodes[i] && code < areaCodes[i + 1])
                {
                    return letters[i];
                }
            }
            //二级汉字及符号保持原样
            return c;
        }
    }
}
