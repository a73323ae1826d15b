/*
 * Shared helpers for the app. Server calls handle the login session, job number expiry, job number
 * lists and purchase records. Local helpers cover a SQLite use counter, full-width to half-width
 * text normalisation, and cache size and cleanup. Each server call builds a URL from
 * Global.PostMainURL plus a fresh Global.GetRandomSID value, then posts form-encoded fields
 * through HttpHelper.HttpPost. It then stores, parses or JSON-deserialises the reply text.
 * LoadJobNums, LoadPurchaseRecords and UpdateUseTime are instance methods and need a FuncMod
 * object; the rest are static.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using SQLite;
using Xamarin.Forms;
using FentaLia.Interfaces;
using FentaLia.Models;

namespace FentaLia.AppClass
{
    /// <summary>
    /// 公共方法模块
    /// </summary>
    class FuncMod
    {
        #region//更新登录会话
        /// <summary>
        /// 更新最后登陆时间,服务器生成新的会话Guid并保存到全局变量
        /// </summary>
        /// <param name="user">用户名</param>
        /// <param name="jobNum">工号</param>
        public static void UpdateLoginSession(string user, string jobNum)
        {
            string theUrl = Global.PostMainURL + "/member/ajax/session_guid_update_app.ashx?sid=" + Global.GetRandomSID();
            // Uri.EscapeDataString keeps characters such as & or = in a user name from splitting
            // the form body into extra fields.
            string thePostStr = "user_name=" + Uri.EscapeDataString(user);
            thePostStr += "&job_number=" + Uri.EscapeDataString(jobNum);
            //会话检查时与此Guid比较
            Global.GlobalGuid = HttpHelper.HttpPost(theUrl, thePostStr);
        }
        #endregion

        #region//获取服务器上工号的到期时间
        /// <summary>
        /// 获取服务器上工号的到期时间
        /// </summary>
        /// <param name="user">用户名</param>
        /// <param name="jobNum">工号</param>
        /// <returns>到期日期 yyyy-MM-dd</returns>
        public static string GetServerExpireTime(string user, string jobNum)
        {
            string theUrl = Global.PostMainURL + "/member/ajax/expire_time_get_app.ashx?sid=" + Global.GetRandomSID();
            string thePostStr = "user_name=" + Uri.EscapeDataString(user);
            thePostStr += "&job_number=" + Uri.EscapeDataString(jobNum);
            // The reply must be text Convert.ToDateTime can parse in the current culture, or a
            // FormatException is thrown; any time part is dropped, leaving year-month-day only.
            string theResult = HttpHelper.HttpPost(theUrl, thePostStr);
            return Convert.ToDateTime(theResult).ToString("yyyy-MM-dd");
        }
        #endregion

        #region//获取账号下的工号列表
        /// <summary>
        /// 获取账号下的工号列表
        /// </summary>
        /// <param name="user">用户名</param>
        /// <returns>工号集合</returns>
        public ObservableCollection<JobNumItem> LoadJobNums(string user)
        {
            string theUrl = Global.PostMainURL + "/member/ajax/jobnumber_list_app.ashx?sid=" + Global.GetRandomSID();
            string thePostStr = "user_name=" + Uri.EscapeDataString(user);
            // The reply is expected to be a JSON array of job number objects.
            string theResult = HttpHelper.HttpPost(theUrl, thePostStr);
            //到期时间是加密的,由JobNumItem解密
            return JsonConvert.DeserializeObject<ObservableCollection<JobNumItem>>(theResult);
        }
        #endregion

        #region//获取购买记录
        /// <summary>
        /// 获取购买记录
        /// </summary>
        /// <param name="user">用户名</param>
        /// <param name="jobNum">工号</param>
        /// <param name="grade">权限级别</param>
        /// <returns>购买记录集合</returns>
        public ObservableCollection<PurchaseRecordItem> LoadPurchaseRecords(string user, string jobNum, string grade)
        {
            string theUrl = Global.PostMainURL + "/member/ajax/purchase_record_list_app.ashx?sid=" + Global.GetRandomSID();
            string thePostStr = "user_name=" + Uri.EscapeDataString(user);
            // This endpoint reads job_num, not the job_number key the session and expiry calls
            // send.
            thePostStr += "&job_num=" + Uri.EscapeDataString(jobNum);
            // grade goes in unescaped, so it must not contain & or = characters.
            thePostStr += "&grade=" + grade;
            string theResult = HttpHelper.HttpPost(theUrl, thePostStr);
            // A JSON null reply gives null rather than an empty collection; malformed JSON throws
            // from Newtonsoft.
            return JsonConvert.DeserializeObject<ObservableCollection<PurchaseRecordItem>>(theResult);
        }
        #endregion

        #region//统计使用次数
        /// <summary>
        /// 统计使用次数,知识点的使用次数加1
        /// </summary>
        /// <param name="knowlUniqueId">知识点唯一标识</param>
        public void UpdateUseTime(string knowlUniqueId)
        {
            // Each call opens its own connection from the registered IDatabaseConn service, and
            // the using block closes it.
            using (SQLiteConnection conn = DependencyService.Get<IDatabaseConn>().DbConntection())
            {
                // The ? placeholder binds knowlUniqueId as a parameter; when no row has that
                // unique_id, nothing changes and no error is raised.
                conn.Execute("update knowledge set use_time=use_time+1 where unique_id=?", knowlUniqueId);
            }
        }
        #endregion

        #region//处理输入的英文字符
        /// <summary>
        /// 处理输入的英文字符,全角字母数字转为半角,去掉首尾空格
        /// </summary>
        /// <param name="str">输入的字符串</param>
        /// <returns>处理后的字符串</returns>
        public static string HandleEnglishChar(string str)
        {
            // Null and empty input come back as they are, so null stays null.
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            StringBuilder sb = new StringBuilder(str.Length);
            // Full-width forms U+FF01 to U+FF5E sit exactly 0xFEE0 above ASCII 0x21 to 0x7E. For
            // example, full-width A (U+FF21) minus 0xFEE0 gives 0x41, 'A'; U+3000, the full-width
            // space, maps to an ordinary space.
            foreach (char c in str)
            {
                if (c == '\u3000')
                {
                    //全角空格
                    sb.Append(' ');
                }
                else if (c >= '\uFF01' && c <= '\uFF5E')
                {
                    //全角字符转半角
                    sb.Append((char)(c - 0xFEE0));
                }
                else
                {
                    sb.Append(c);
                }
            }
            // Trim runs after conversion, so leading or trailing full-width spaces are removed as
            // well.
            return sb.ToString().Trim();
        }
        #endregion

        #region//文件及缓存
        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>文件大小,单位M</returns>
        public static double GetFileSize(string path)
        {
            // Bytes divided by 1024 twice gives megabytes: a 3,145,728-byte file returns 3.0. A
            // missing file throws when Length is read.
            return new FileInfo(path).Length / 1024.0 / 1024.0;
        }

        /// <summary>
        /// 获取缓存目录的总大小
        /// </summary>
        /// <param name="dir">缓存目录</param>
        /// <returns>显示的大小,如 1.25M</returns>
        public static string GetCacheTotalSize(string dir)
        {
            long totalSize = 0;
            if (Directory.Exists(dir))
            {
                // AllDirectories counts files in every nested folder; a missing dir skips the loop
                // and reports 0.00M.
                foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                {
                    totalSize += new FileInfo(file).Length;
                }
            }
            // The 0.00 format rounds to two decimals, so 1,310,720 bytes shows as 1.25M.
            return (totalSize / 1024.0 / 1024.0).ToString("0.00") + "M";
        }

        /// <summary>
        /// 删除目录下的所有文件和子目录,目录本身保留
        /// </summary>
        /// <param name="dir">目录</param>
        public static void DeleteDirectory(string dir)
        {
            if (!Directory.Exists(dir))
            {
                return;
            }

            // A file that cannot be deleted, for example one still open, is skipped without error
            // and stays behind.
            foreach (string file in Directory.GetFiles(dir))
            {
                try
                {
                    File.Delete(file);
                }
                catch
                {
                    //正在使用的文件跳过
                }
            }
            foreach (string subDir in Directory.GetDirectories(dir))
            {
                // The recursion empties the subfolder first because Directory.Delete without the
                // recursive flag throws on a non-empty folder; if anything stayed inside, the
                // catch leaves that folder in place.
                DeleteDirectory(subDir);
                try
                {
                    Directory.Delete(subDir);
                }
                catch
                {
                    //目录内有未删除的文件
                }
            }
        }
        #endregion
    }
}
