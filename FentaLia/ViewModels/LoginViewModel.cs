/*
 * Runs the login screen. On creation it reports problems recorded in Global flags, loads saved
 * settings into Global and, when Global.NetWorkState is set, fetches the server configuration. The
 * login command checks live connectivity and the three inputs, then posts them to the server and
 * reads a comma-separated reply. On success it stores the user in Global, Preferences and
 * SecureStorage and replaces the main page with AppShell. The other commands open the
 * forgot-password, self-renewal, register and about pages. When Global.NetWorkState is false, the
 * forgot-password and renewal commands register the Syncfusion license first, and renewal also
 * loads its amounts from Preferences.
 */
using FentaLia.AppClass;
using FentaLia.Views;
using System;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Syncfusion.Licensing;
using FentaLia.Services;

namespace FentaLia.ViewModels
{
    class LoginViewModel : BaseViewModel
    {
        private string userName;
        private string jobNum;        

        public string UserName
        {
            get
            {
                return userName;
            }
            set
            {
                if (userName != value)
                {
                    userName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }
        public string JobNum
        {
            get
            {
                return jobNum;
            }
            set
            {
                if (jobNum != value)
                {
                    jobNum = value;
                    OnPropertyChanged("JobNum");
                }
            }
        }
        /// <summary>
        /// Plain auto-property with no change notification, so setting it from code does not update
        /// the view.
        /// </summary>
        public string PassWord { get; set; }

        /// <summary>
        /// Starts true; login sets it false while its request is handled and back to true on each
        /// failure exit, so true means no login is in progress.
        /// </summary>
        private bool isBusy = true;        
        public bool IsBusy
        {
            get
            {
                return isBusy;
            }
            set
            {
                if (isBusy != value)
                {
                    isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }

        private string loginButtonText = "登陆";
        public string LoginButtonText
        {
            get
            {
                return loginButtonText;
            }
            set
            {
                if (loginButtonText != value)
                {
                    loginButtonText = value;
                    OnPropertyChanged("LoginButtonText");
                }
            }
        }

        public ICommand ForgotPWCommand { get; set; }
        public ICommand LoginCommand { get; set; }
        public ICommand SelfRenewalCommand { get; set; }
        public ICommand RegisterCommand { get; set; }
        public ICommand AboutCommand { get; set; }

        public LoginViewModel()
        {
            // Each flag is checked separately, so several toasts can appear when more than one is
            // set.
            if (!Global.NetWorkState)
            {
                UserToast.XFToast("没有连接网络");
            }

            if (Global.UserNoExist)
            {
                UserToast.XFToast("用户名不存在");
            }

            if (Global.JobnumNoExist)
            {
                UserToast.XFToast("工号不存在或已停用");
            }

            if (Global.WrongPassword)
            {
                UserToast.XFToast("密码不正确");
            }

            if (Global.JobnumExpired)
            {
                UserToast.XFToast("工号已到期");
            }

            //加载默认类型
            Global.TypeID = Preferences.Get("DefaultType", 1);

            //加载默认排序
            Global.DefaultSort = Preferences.Get("DefaultSort", 4);

            //加载分类删除模式
            Global.CategoryDelMode = Preferences.Get("CategoryDelMode", true);

            //加载默认加载模式
            Global.DefaultLoadFlag = Preferences.Get("DefaultLoadFlag", false);

            // The load flag chooses how many items are taken: false uses Global.WholeTakeCount,
            // true uses Global.PartTakeCount.
            if (Global.DefaultLoadFlag == false)
            {
                Global.TakeCount = Global.WholeTakeCount;
            }
            else
            {
                Global.TakeCount = Global.PartTakeCount;
            }

            //如果连接了网络，获取服务器端配置参数
            if (Global.NetWorkState)
            {
                try
                {
                    Global.GetServerConfigParam();
                }
                catch (Exception)
                {
                    //获取失败时按未连网处理,登陆时重新获取
                    Global.NetWorkState = false;
                }
            }

            ForgotPWCommand = new Command(OnForgotPWCommand);
            LoginCommand = new Command(OnLoginCommand);
            SelfRenewalCommand = new Command(OnSelfRenewalCommand);
            RegisterCommand = new Command(OnRegisterCommand);
            AboutCommand = new Command(OnAboutCommand);
        }
        
        private void OnAboutCommand()
        {
            Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new AboutUSPage());
        }

        private void OnForgotPWCommand()
        {
            // Uses the live Connectivity state for the check; Global.NetWorkState only decides
            // whether the license is registered here.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserToast.XFToast("没有连接网络");
                return;
            }

            if (!Global.NetWorkState)
            {
                SyncfusionLicenseProvider.RegisterLicense(Global.SyncfusionLicense);
            }

            Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new ForgotPWPage());
        }

        public void OnLoginCommand()
        {
            try
            {
                // Inputs are checked in the order network, user name, job number, password; the
                // first failure is reported and nothing is sent.
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    UserToast.XFToast("没有连接网络");
                    return;
                }
                
                if(UserName == null || UserName == "")
                {
                    UserToast.XFToast("请输入用户名");
                    return;
                }
                if (JobNum == null || JobNum == "")
                {
                    UserToast.XFToast("请输入工号");
                    return;
                }
                if (PassWord == null || PassWord == "")
                {
                    UserToast.XFToast("请输入密码");
                    return;
                }


                // Set false before the request; every failure path below, including the catch,
                // sets it back to true, while success leaves it false because the main page is
                // replaced.
                IsBusy = false;
                
                // The query carries a fresh Global.GetRandomSID() value, and each form field is
                // URL-escaped so ampersands, equals signs or spaces in it do not split the body.
                string url = Global.PostMainURL + "/member/ajax/client_login.ashx" + @"?sid=" + Global.GetRandomSID();
                string body = "user_name=" + Uri.EscapeDataString(UserName);
                body = body + "&job_number=" + Uri.EscapeDataString(JobNum);
                body = body + "&pass_word=" + Uri.EscapeDataString(PassWord);

                string result = HttpHelper.HttpPost(url, body);
                // The reply is read as comma-separated fields: a status, a code and extra data. A
                // reply with fewer fields throws here and ends in the alert in the catch block.
                string flag = result.Split(',')[0];
                string err = result.Split(',')[1];

                // Only codes "0", "1" and "2" return here; any other code continues to the date
                // parsing below.
                if (flag == "lose")
                {
                    if (err == "0")
                    {
                        UserToast.XFToast("用户名不存在");
                        IsBusy = true;
                        return;
                    }
                    else if (err == "1")
                    {
                        UserToast.XFToast("工号不存在或已停用");
                        IsBusy = true;
                        return;
                    }
                    else if (err == "2")
                    {
                        UserToast.XFToast("用户名和密码不正确");
                        IsBusy = true;
                        return;
                    }
                }

                //获取返回的扩展数据项
                string extData = result.Split(',')[2];
                // The extra data holds two dates joined by a bracketed marker, split with a
                // regular expression whose brackets are escaped; a missing marker makes index 1
                // throw.
                string datePart01 = Regex.Split(extData, "\\[valdavel\\]")[0];
                string datePart02 = Regex.Split(extData, "\\[valdavel\\]")[1];

                // The first date is kept as the expiry, and login is refused when it is earlier
                // than the second date. Dates that cannot be parsed throw FormatException and land
                // in the catch.
                if (Convert.ToDateTime(datePart01) < Convert.ToDateTime(datePart02))
                {
                    UserToast.XFToast("工号已到期");
                    IsBusy = true;
                    return;
                }

                //保存当前用户的登陆密码，用于后续修改密码验证原始密码
                Global.UserName = UserName;
                Global.JobNum = JobNum;
                // On success the second reply field is stored as the user grade.
                Global.CurrentUserGrade = err;
                // The expiry is kept as a yyyy-MM-dd string.
                Global.ExpireTime = DateTime.Parse(datePart01).ToString("yyyy-MM-dd");

                Preferences.Set("UserName", UserName);
                Preferences.Set("JobNum", JobNum);
                // Wait() blocks until SecureStorage finishes; a failure surfaces as an exception
                // handled by the catch below.
                SecureStorage.SetAsync("PassWord", PassWord).Wait();
                //密码只保存在安全存储中,清除早先明文保存的密码
                Preferences.Remove("PassWord");

                //如果本地未连网，连网后重新获取服务器端配置参数
                if (!Global.NetWorkState)
                {
                    // A fetch failure here is not caught locally, so it ends the login through the
                    // catch block.
                    Global.GetServerConfigParam();
                    SyncfusionLicenseProvider.RegisterLicense(Global.SyncfusionLicense);
                }
                
                //更新最后登陆
                FuncMod.UpdateLoginSession(UserName,JobNum);

                // Replacing MainPage discards the login navigation stack, so back navigation
                // cannot return here.
                Xamarin.Forms.Application.Current.MainPage = new AppShell();

            }
            catch (Exception e)
            {
                // Shows the exception message in an alert and sets IsBusy back to true so the user
                // can try again.
                Xamarin.Forms.Application.Current.MainPage.DisplayAlert("提示", e.Message, "确定");
                IsBusy = true;
            }
        }

        //账户自助续期
        public async void OnSelfRenewalCommand()
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserToast.XFToast("没有连接网络");
                return;
            }

            if (!Global.NetWorkState)
            {
                // Each amount falls back to its current Global value when nothing is stored in
                // Preferences.
                Global.MonthAmount  = Preferences.Get("MonthAmount", Global.MonthAmount);
                Global.YearAmount   = Preferences.Get("YearAmount", Global.YearAmount);
                Global.MonthAmountiOS = Preferences.Get("MonthAmountiOS", Global.MonthAmountiOS);
                Global.YearAmountiOS = Preferences.Get("YearAmountiOS", Global.YearAmountiOS);
                SyncfusionLicenseProvider.RegisterLicense(Global.SyncfusionLicense);
            }
            await Application.Current.MainPage.Navigation.PushAsync(new SelfRenewalPage());
        }

        public async void OnRegisterCommand()
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserToast.XFToast("没有连接网络");
                return;
            }
            await Application.Current.MainPage.Navigation.PushAsync(new RegisterPage());
        }
    }
}
