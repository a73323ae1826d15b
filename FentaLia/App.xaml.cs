/*
 * Chooses the first page at startup and, when possible, logs the user back in with saved
 * credentials. With no internet the login page is shown at once. Otherwise the Syncfusion license
 * is registered and a saved user name, job number and password are posted to the server's login
 * handler. The reply is a comma-separated string: field one flags failure, field two holds a
 * failure code or the user grade, and field three holds the expiry and server times. Failures, an
 * expired account or any exception open the login page, and success fills Global and opens the
 * shell.
 */
using Rg.Plugins.Popup.Services;
using Syncfusion.Licensing;
using System;
using System.Net;
using System.Text.RegularExpressions;
using FentaLia.AppClass;
using FentaLia.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia
{
    public partial class App : Application
    {

        /// <summary>
        /// These start empty, and an empty value counts as not saved in the check before the
        /// auto-login.
        /// </summary>
        private string UserName = "";
        private string JobNum = "";
        private string PassWord = "";

        public App()
        {
            InitializeComponent();
            // The version is read before the network check, so it is set on both the offline and
            // online paths.
            Global.CurrentVer = DependencyService.Get<Interfaces.IAppVersion>().GetAppVersion();

            try
            {
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    Global.NetWorkState = true;
                    SyncfusionLicenseProvider.RegisterLicense(Global.SyncfusionLicense);
                }
                else
                {
                    Global.NetWorkState = false;
                    // Offline startup never tries an auto-login, and the return skips reading the
                    // saved credentials.
                    MainPage = new NavigationPage(new LoginPage());
                    return;
                }

                if (Preferences.ContainsKey("UserName"))
                {
                    UserName = Preferences.Get("UserName", "");
                }

                if (Preferences.ContainsKey("JobNum"))
                {
                    JobNum = Preferences.Get("JobNum", "");
                }

                // The password comes from SecureStorage, unlike the other two values, and a
                // missing key becomes an empty string.
                PassWord = SecureStorage.GetAsync("PassWord").Result ?? "";

                // All three values must be present, or the login page is shown without contacting
                // the server.
                if (UserName != "" && JobNum != "" && PassWord != "")
                {
                    string url = Global.PostMainURL + "/member/ajax/client_login.ashx?sid=" + Global.GetRandomSID();
                    string encoded_data = "user_name=" + Uri.EscapeDataString(UserName);
                    encoded_data = encoded_data + "&job_number=" + Uri.EscapeDataString(JobNum);
                    encoded_data = encoded_data + "&pass_word=" + Uri.EscapeDataString(PassWord);
                    // Each value is escaped so that characters such as '&' or '=' cannot split the
                    // form body.
                    string retval = HttpHelper.HttpPost(url, encoded_data);

                    // A reply with fewer than two comma fields throws here, and the catch block
                    // then shows the login page.
                    string t1 = retval.Split(',')[0];    //"lose"
                    string t2 = retval.Split(',')[1];    //UserGrade;
                    // A "lose" reply with a code other than 0, 1 or 2 matches no branch and goes
                    // on to parse field three.
                    if (t1 == "lose")
                    {
                        if (t2 == "0")      //用户名不存在
                        {
                            Global.UserNoExist = true;
                            MainPage = new NavigationPage(new LoginPage());
                            return;
                        }
                        if (t2 == "1")      //账号不存在
                        {
                            Global.JobnumNoExist = true;
                            MainPage = new NavigationPage(new LoginPage());
                            return;
                        }
                        if (t2 == "2")      //密码错误
                        {
                            Global.WrongPassword = true;
                            MainPage = new NavigationPage(new LoginPage());
                            return;
                        }
                    }

                    // Field three holds two times separated by the literal "[valdavel]", whose
                    // brackets are escaped in the regex.
                    string t3 = retval.Split(',')[2];    //过期时间+'[valdavel]'+服务器当前时间
                    string expiretime = Regex.Split(t3, @"\[valdavel\]")[0];
                    string ncurrenttime = Regex.Split(t3, @"\[valdavel\]")[1];

                    // The expiry is compared with the server's time rather than the device clock,
                    // so changing the phone's date does not affect the result.
                    if (Convert.ToDateTime(expiretime)<Convert.ToDateTime(ncurrenttime))    //账号已过期
                    {
                        Global.JobnumExpired = true;
                        MainPage= new NavigationPage(new LoginPage());
                        return;
                    }

                    Global.UserName = UserName;
                    Global.JobNum = JobNum;
                    Global.CurrentUserGrade = t2;
                    // Only the date part of the expiry is kept, in year-month-day form.
                    Global.ExpireTime = Convert.ToDateTime(Regex.Split(t3, @"\[valdavel\]")[0]).ToString("yyyy-MM-dd");

                    // These defaults apply when a setting was never saved: type 1, sort 4, delete
                    // mode on, and load flag off.
                    Global.TypeID = Preferences.Get("DefaultType", 1);
                    Global.DefaultSort = Preferences.Get("DefaultSort", 4);
                    Global.CategoryDelMode = Preferences.Get("CategoryDelMode", true);
                    Global.DefaultLoadFlag= Preferences.Get("DefaultLoadFlag", false);

                    // A load flag of false selects the whole take count, and true selects the part
                    // count.
                    if (Global.DefaultLoadFlag == false)
                    {
                        Global.TakeCount = Global.WholeTakeCount;
                    }
                    else
                    {
                        Global.TakeCount = Global.PartTakeCount;
                    }

                    Global.GetServerConfigParam();

                    FuncMod.UpdateLoginSession(UserName, JobNum);

                    // The shell is created only after the Global session values above are set.
                    MainPage = new AppShell();
                }
                else
                {
                    MainPage = new NavigationPage(new LoginPage());
                }
            }
            catch(Exception)
            {
                MainPage = new NavigationPage(new LoginPage());
            }
        }

        protected override void OnStart()
        {
            // A payment message is forwarded as one of three update messages, chosen by
            // CurrentPayPage "1", "2" or "3"; any other value forwards nothing.
            MessagingCenter.Subscribe<Object>(this, Global.Payed, (sender) =>
            {
                if (Global.CurrentPayPage == "1")
                {
                    MessagingCenter.Send<Object>(new object(), Global.PayedUpdateMy);
                }
                if (Global.CurrentPayPage == "2")
                {
                    MessagingCenter.Send<Object>(new object(), Global.PayedUpdateRenewal);
                }
                if (Global.CurrentPayPage == "3")
                {
                    MessagingCenter.Send<Object>(new object(), Global.PayedUpdateSelfRenewal);
                }
            });
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
