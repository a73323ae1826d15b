/*
 * Process-wide static settings and login state, loaded partly from a server, plus a small
 * URL-escape helper and synchronous HTTP GET and POST wrappers. GetServerConfigParam calls
 * HttpHelper.HttpGet, splits the delimited reply into fields and assigns them to the static
 * properties of Global, saving the four prices to Xamarin.Essentials Preferences. Because every
 * member of Global is static, any page reading these values sees whatever the last assignment
 * left, including the defaults set here before the server call runs. HttpPost shares one cookie
 * container across calls, so cookies set by one response are sent with later posts.
 */
namespace FentaLia.AppClass
{
    using FentaLia.ViewModels;
    using System;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using Xamarin.Essentials;

    /// <summary>
    /// Every member is static, so nothing depends on an instance; values live for the lifetime of
    /// the process.
    /// </summary>
    public class Global : BaseViewModel
    {
        public const int WholeTakeCount = -1;
        public const int PartTakeCount = 20;

        /// <summary>
        /// 采购单
        /// </summary>
        public static string CurrentPurchaseOrderNo;
        /// <summary>
        ///已接单人
        /// </summary>
        public static string CurrentPurchaseJobNum;

        /// <summary>
        /// 接口URL
        /// </summary>
        public static string PostMainURL { get; set; } = "https://online.helpdesk.example";
        /// <summary>
        /// 同步系统的服务器的连接字符串
        /// </summary>
        public static string SynServerConn { get; set; }
        /// <summary>
        /// 学习版的syncfusion控件的许可
        /// </summary>
        public static string SyncfusionLicense { get; set; } = "YOUR_SYNCFUSION_LICENSE_KEY";
        /// <summary>
        /// 上传图片大小限制
        /// </summary>
        public static double UploadPicSize { get; set; }
        /// <summary>
        /// 是否允许同步
        /// </summary>
        public static string SynSwitch { get; set; }
        /// <summary>
        /// APP检查会话状态的间隔时长
        /// </summary>
        public static int LoginCheckInterval { get; set; }
        /// <summary>
        /// 学习版下载地址
        /// </summary>
        public static string CourseAppURL { get; set; }
        /// <summary>
        /// 企业版下载地址
        /// </summary>
        public static string LicenseAppURL { get; set; }
        /// <summary>
        /// 隐私政策
        /// </summary>
        public static string PrivacyPolicyURL { get; set; }
        /// <summary>
        /// 赞助包月价格
        /// </summary>
        public static string MonthAmount { get; set; } = "10";
        /// <summary>
        /// 赞助包年价格
        /// </summary>
        public static string YearAmount { get; set; } = "56";
        /// <summary>
        /// 赞助包月价格iOS
        /// </summary>
        public static string MonthAmountiOS { get; set; } = "12";
        /// <summary>
        /// 赞助包年价格iOS
        /// </summary>
        public static string YearAmountiOS { get; set; } = "68";
        /// <summary>
        /// 赞助包月的AppStore内购ID
        /// </summary>
        public static string OneMonthProductId { get; set; } = "com.valdavel.FentaLia.NonRenewal.OneMonth";
        /// <summary>
        /// 赞助包年的AppStore内购ID
        /// </summary>
        public static string OneYearProductId { get; set; } = "com.valdavel.FentaLia.NonRenewal.OneYear";
        /// <summary>
        /// 到期时间
        /// </summary>
        public static string ExpireTime { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public static string UserName { get; set; }
        /// <summary>
        /// 工号
        /// </summary>
        public static string JobNum { get; set; }

        /// <summary>
        /// 用户的权限级别
        /// </summary>
        public static string CurrentUserGrade { get; set; }
        /// <summary>
        /// 类别模式
        /// </summary>
        public static int TypeID { get; set; }
        public static bool DefaultLoadFlag { get; set; }
        /// <summary>
        /// 分页每次获取的知识数量
        /// </summary>
        public static int TakeCount { get; set; }
        /// <summary>
        /// 保存知识列表当前的排序模式
        /// </summary>
        public static int DefaultSort { get; set; }
        /// <summary>
        /// 全局的类别删除模式
        /// </summary>
        public static bool CategoryDelMode { get; set; }
        /// <summary>
        /// 网络状态
        /// </summary>
        public static bool NetWorkState { get; set; }
        /// <summary>
        /// 类别模式 List CategUniqueID
        /// </summary>
        public static string CurCategUniqueID { get; set; }
        /// <summary>
        /// 账号不存在
        /// </summary>
        public static bool UserNoExist { get; set; }
        /// <summary>
        /// 工号不存在
        /// </summary>
        public static bool JobnumNoExist { get; set; }
        /// <summary>
        /// 密码错误
        /// </summary>
        public static bool WrongPassword { get; set; }
        /// <summary>
        /// 工号过期
        /// </summary>
        public static bool JobnumExpired { get; set; }
        /// <summary>
        /// 刷新知识列表
        /// </summary>
        public static string RefreshData = "RefreshData";
        /// <summary>
        /// 更新排序标识
        /// </summary>
        public static string UpdateReorder = "UpdateReorder";
        /// <summary>
        /// 当前用户的登录会话Guid
        /// </summary>
        public static string GlobalGuid { get; set; }
        /// <summary>
        /// 当前版本号
        /// </summary>
        public static string CurrentVer { get; set; }

        /// <summary>
        /// 增加一个类别
        /// </summary>
        public static string NewShowCategList = "NewShowCategList";
        /// <summary>
        /// 删除类别
        /// </summary>
        public static string DelShowCategList = "DelShowCategList";
        /// <summary>
        /// 知识列表
        /// </summary>
        public static string ShowKnowlList = "ShowKnowlList";
        /// <summary>
        /// 检测App版本更新
        /// </summary>
        public static string CheckAppUpgrade = "CheckAppUpgrade";

        /// <summary>
        /// 拉起支付宝支付
        /// </summary>
        public static string AlipayPay = "AlipayPay";
        /// <summary>
        //拉起微信支付
        /// </summary>
        public static string WeChatPay = "WeChatPay";
        /// <summary>
        ////支付成功
        /// </summary>
        public static string Payed = "Payed";
        /// <summary>
        //////支付成功 更新MyEquity
        /// </summary>
        public static string PayedUpdateMy = "PayedUpdateMy";
        /// <summary>
        //////支付成功 更新Renewal
        /// </summary>
        public static string PayedUpdateRenewal = "PayedUpdateRenewal";
        /// <summary>
        //////支付成功 更新RenewalSelf
        /// </summary>
        public static string PayedUpdateSelfRenewal = "PayedUpdateSelfRenewal";

        /// <summary>
        /// 支付失败 / 取消
        /// </summary>
        public static string PayFail = "PayFail";
        /// <summary>
        /// 支付失败/ 取消更新MyEquity
        /// </summary>
        public static string PayFailUpdateMy = "PayFailUpdateMy";
        /// <summary>
        /// 支付失败 / 取消更新Renewal
        /// </summary>
        public static string PayFailUpdateRenewal = "PayFailUpdateRenewal";
        /// <summary>
        /// 支付失败 / 取消更新RenewalSelf
        /// </summary>
        public static string PayFailUpdateSelfRenewal = "PayFailUpdateSelfRenewal";

        /// <summary>
        /// 当前界面 web 支付 我的权益页面/工号续费页面 赞助界面(本人续费)
        /// </summary>
        public static string CurrentPayPage { get; set; }
        /// <summary>
        /// 微信的appid
        /// </summary>
        public static string WeChatAppID = "YOUR_WECHAT_APP_ID";
        /// <summary>
        /// 腾讯的Bugly的AppID
        /// </summary>
        public static string BuglyAppID = "YOUR_BUGLY_APP_ID";

        /// <summary>
        /// These five are string values equal to their own names, like the other name-valued fields
        /// above.
        /// </summary>
        public static string GetApplePrice = "GetApplePrice";
        public static string Purchasing = "Purchasing";
        public static string Purchased = "Purchased";
        public static string PurchaseEnd = "PurchaseEnd";
        public static string PurchaseFail = "PurchaseFail";

        /// <summary>
        /// 客服小助手公众号
        /// </summary>
        public static string OfficialWeChat = "example_official";
        /// <summary>
        /// 客服小助手官网
        /// </summary>
        public static string OfficialWebsite = "https://www.helpdesk.example";
        /// <summary>
        /// 关于版权
        /// </summary>
        public static string CopyRight = "示例软件工作室 版权所有 ©helpdesk.example";
        /// <summary>
        /// 在线编辑页面错误Web URL
        /// </summary>
        public static string Web_Error = "file:///android_asset/error.html";

        /// <summary>
        /// iOS的AppStore下载地址
        /// </summary>
        public static string AppUpdateiOSURL = "https://apps.apple.com/cn/app/%E5%AE%A2%E6%9C%8D%E5%B0%8F%E5%8A%A9%E6%89%8B-%E6%96%B9%E4%BE%BF%E5%BF%AB%E6%8D%B7/id1584450815";

        /// <summary>
        /// Makes a blocking HTTP call and runs on the calling thread. Exceptions from HttpGet, from
        /// double.Parse or int.Parse on a malformed field, or an IndexOutOfRangeException if the
        /// reply has fewer than thirteen top-level fields, all propagate, since nothing here
        /// catches them. When that happens, the properties assigned before the failing step keep
        /// their new values and the rest keep their old ones.
        /// </summary>
        public static void GetServerConfigParam()
        {
            //获取服务器上保存的配置参数, SID 是一个防止URL 缓存的一个随机数
            string getConfigResult = HttpHelper.HttpGet(PostMainURL + $"/member/ajax/softparam_get_app.ashx?sid={GetRandomSID()}");
            // The split uses a regular expression that ignores case, so the marker may arrive in
            // any letter case. Field positions are fixed: 0 is the upload size, 1 holds the nested
            // connection parts, 2 and 3 are the switch and interval, 4 to 6 are URLs, and 8 to 12
            // are prices and the update URL.
            string[] getConfigArray = Regex.Split(getConfigResult, @"\[#valdavel#\]", RegexOptions.IgnoreCase);
            string[] getSynConnArry;
            // Uses double.Parse with the current culture, so the decimal separator the device
            // expects must match what the server sends.
            UploadPicSize = double.Parse(getConfigArray[0]);
            // Field 1 is split again on a second marker and must yield at least four parts in the
            // order user, password, catalog, server.
            getSynConnArry = Regex.Split(getConfigArray[1], @"\[valdavel\]", RegexOptions.IgnoreCase);

            string Uid = getSynConnArry[0];
            // The password part is passed through EncryptStr.DisencryptPassword before it is
            // placed in the connection string.
            string Pwd = EncryptStr.DisencryptPassword(getSynConnArry[1]);
            string Catlog = getSynConnArry[2];
            string Server = getSynConnArry[3];
            // The parts are joined as plain key=value pairs, so with user u, password p, catalog c
            // and server s the result is "Data Source=s;Initial Catalog=c;User ID=u;Password=p".
            // No quoting is applied, so a semicolon inside any part would split that part into
            // another key.
            SynServerConn = "Data Source=" + Server + ";" +
                "Initial Catalog=" + Catlog + ";" +
                "User ID=" + Uid + ";" +
                "Password=" + Pwd;
            SynSwitch = getConfigArray[2];
            // Parsed as a whole number; a blank or non-numeric field throws a FormatException
            // here, after the earlier properties have already been set.
            LoginCheckInterval = int.Parse(getConfigArray[3]);
            CourseAppURL = getConfigArray[4];
            LicenseAppURL = getConfigArray[5];
            PrivacyPolicyURL = getConfigArray[6];
            MonthAmount = getConfigArray[8];
            YearAmount = getConfigArray[9];
            MonthAmountiOS = getConfigArray[10];
            YearAmountiOS = getConfigArray[11];
            AppUpdateiOSURL = getConfigArray[12];


            // Only the four prices are written to Preferences, so they outlast a restart. Every
            // other value from the reply exists only in memory until this method runs again.
            Preferences.Set("MonthAmount", MonthAmount);
            Preferences.Set("YearAmount", YearAmount);
            Preferences.Set("MonthAmountiOS", MonthAmountiOS);
            Preferences.Set("YearAmountiOS", YearAmountiOS);
        }

        /// <summary>
        /// Creates a new Random on each call and returns NextDouble as text, such as "0.5831...".
        /// It only has to differ between requests so the GET URL is not served from a cache.
        /// </summary>
        public static string GetRandomSID()
        {
            Random rd = new Random();
            return rd.NextDouble().ToString();
        }

        /// <summary>
        /// Seeds Random from a new Guid's hash, so two calls in the same instant still differ.
        /// Next(1, 10000000) yields 1 to 9999999, and the "00000000" format pads to eight digits:
        /// 42 becomes "00000042" and the maximum becomes "09999999".
        /// </summary>
        public static string GetRandomNum()
        {
            return new Random(Guid.NewGuid().GetHashCode()).Next(1, 10000000).ToString("00000000");
        }
    }

    class GlobalObject
    {
        /// <summary>
        /// Encoding.Unicode is little-endian UTF-16, so each code unit yields two bytes, low byte
        /// first. Writing byte i+1 before byte i gives the familiar big-endian %uXXXX form: "A" has
        /// bytes 41 00 and becomes "%u0041". Characters outside the basic plane come out as two %u
        /// groups, and an empty input returns an empty string.
        /// </summary>
        public static string Escape(string s)
        {
            StringBuilder sb = new StringBuilder();
            byte[] byStr = Encoding.Unicode.GetBytes(s);
            for (int i = 0; i < byStr.Length; i += 2)
            {
                sb.Append("%u");
                sb.Append(byStr[i + 1].ToString("X2"));
                sb.Append(byStr[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Expects exactly the output of Escape. Remove(0, 2) drops the leading "%u", so input
        /// shorter than two characters throws. Each remaining piece must hold at least four hex
        /// digits: the first two become the high byte and the next two the low byte, and any
        /// characters after them are ignored. For example, "%u0041%u0042" splits into "0041" and
        /// "0042", which gives bytes 41 00 42 00 and the string "AB".
        /// </summary>
        public static string UnEscape(string s)
        {
            string[] temp = s.Remove(0, 2).Split(new string[] { "%u" }, StringSplitOptions.None);
            byte[] byStr = new byte[temp.Length * 2];
            int j = 0;
            for (int i = 0; i < temp.Length; i += 1)
            {
                byStr[j + 1] = Convert.ToByte(temp[i].Substring(0, 2), 16);
                byStr[j] = Convert.ToByte(temp[i].Substring(2, 2), 16);
                j += 2;
            }
            return Encoding.Unicode.GetString(byStr);
        }
    }



    /// <summary>
    /// Both methods block until the response arrives or the timeout elapses. They rethrow any
    /// failure as a new plain Exception that carries only the original message, so callers cannot
    /// catch by the specific web exception type.
    /// </summary>
    public class HttpHelper
    {
        /// <summary>
        /// HTTP POST请求
        /// 可用于向服务器提交数据
        /// </summary>
        /// <param name="url"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        public static string HttpPost(string url, string postData)
        {
            string result;
            try
            {
                // Sets the connection limit for the whole process, not just this request, and it
                // is reassigned on every call.
                System.Net.ServicePointManager.DefaultConnectionLimit = 512;
                // ContentLength must be the UTF-8 byte count, not the character count, and it must
                // be set before GetRequestStream is opened. A null postData throws here and
                // surfaces as the wrapped exception.
                byte[] bytes = Encoding.UTF8.GetBytes(postData.ToString());
                var httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                httpWebRequest.KeepAlive = false;//设置长链接
                httpWebRequest.Timeout = 30000;//设置超时
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                // Attaching the shared container sends any cookies stored by earlier posts. Only
                // HttpPost uses it, so GET requests carry no cookies.
                httpWebRequest.CookieContainer = m_Cookie;//发送cookie
                httpWebRequest.ContentLength = bytes.Length;
                Stream stream = httpWebRequest.GetRequestStream();
                //发送Post,开始执行
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();
                //发送完毕,开始响应
                var rsp = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
                // Stores the container back into the shared field so cookies from this response
                // apply to the next post.
                m_Cookie = httpWebRequest.CookieContainer;
                result = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8).ReadToEnd();
                httpWebRequest.Abort();
            }
            catch (Exception ex)
            {
                //请求失败时抛出异常,由调用方提示,不把异常信息当作服务器返回的数据
                throw new Exception(ex.Message);
            }
            return result;
        }


        /// <summary>
        /// HTTP GET请求
        /// 用于在服务器上获取数据
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string HttpGet(string url)
        {
            string result;
            try
            {
                System.Net.ServicePointManager.DefaultConnectionLimit = 512;


                var httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                // The GET timeout is 8 seconds, compared with 30 seconds for POST.
                httpWebRequest.Timeout = 8000;//设置超时
                var Rsp = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader sr = new StreamReader(Rsp.GetResponseStream(), Encoding.UTF8);
                StringBuilder builder = new StringBuilder();

                // ReadLine strips line breaks and the builder joins lines with nothing between
                // them, so a reply of "a\nb" becomes "ab". The field splitting in
                // GetServerConfigParam relies on markers, not line breaks.
                while (-1 != sr.Peek())
                {
                    builder.Append(sr.ReadLine());
                }
                result = builder.ToString();
                Rsp.Close();
                httpWebRequest.Abort();
            }
            catch (Exception ex)
            {
                //请求失败时抛出异常,由调用方提示,不把异常信息当作服务器返回的数据
                throw new Exception(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// A single static container shared by every HttpPost call, so a cookie-based login session
        /// persists for the life of the process.
        /// </summary>
        private static System.Net.CookieContainer m_Cookie = new System.Net.CookieContainer();
    }
}
