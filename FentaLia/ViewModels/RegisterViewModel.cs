/*
 * Drives a two-step registration screen: step one collects a user name, phone number, SMS code and
 * an agreement tick, and step two collects a password and its confirmation. IsFirstShow and
 * IsSecondShow choose the visible step, and FirstCheckColor and SecondSetPWColor paint the active
 * step orange-red. The handlers that call the server check their inputs and network access first,
 * then build URL-escaped form fields under Global.PostMainURL for HttpHelper and report problems
 * with toasts. The step-two confirm request reuses the UserName, Tel and VerificationCode that
 * step one checked, without checking them again.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Essentials;
using FentaLia.Services;
using Rg.Plugins.Popup.Services;
using FentaLia.Views;
using FentaLia.AppClass;

namespace FentaLia.ViewModels
{
    partial class RegisterViewModel:BaseViewModel
    {
        /// <summary>
        /// Visibility flag for step one; the constructor sets it true, and OnNextSetPWCommand and
        /// OnBackPrevCommand always flip it together with IsSecondShow.
        /// </summary>
        private bool isFirstShow;
        public bool IsFirstShow {
            get
            {
                return this.isFirstShow;
            }set
            {
                // Raises the change notification only on a real change; the other notifying
                // properties in this class use the same guard.
                if (this.isFirstShow != value)
                {
                    this.isFirstShow = value;
                    OnPropertyChanged("IsFirstShow");
                }
            }
        }

        private bool isSecondShow;
        public bool IsSecondShow {
            get
            {
                return this.isSecondShow;
            }set
            {
                if (this.isSecondShow != value)
                {
                    this.isSecondShow = value;
                    OnPropertyChanged("IsSecondShow");
                }
            }
        }


        /// <summary>
        /// Orange-red while step one is active and gray otherwise; SecondSetPWColor always holds
        /// the opposite pair of colors.
        /// </summary>
        private Color firstCheckColor;
        public Color FirstCheckColor
        {
            get
            {
                return this.firstCheckColor;
            }set
            {
                if (this.firstCheckColor != value)
                {
                    this.firstCheckColor = value;
                    OnPropertyChanged("FirstCheckColor");
                }
            }
        }

        private Color secondSetPWColor;
        public Color SecondSetPWColor
        {
            get
            {
                return this.secondSetPWColor;
            }set
            {
                if (this.secondSetPWColor != value)
                {
                    this.secondSetPWColor = value;
                    OnPropertyChanged("SecondSetPWColor");
                }
            }
        }

        private Color agreementSelectedColor;
        public Color AgreementSelectedColor {
            get
            {
                return this.agreementSelectedColor;
            }set
            {
                if (this.agreementSelectedColor != value)
                {
                    this.agreementSelectedColor = value;
                    OnPropertyChanged("AgreementSelectedColor");
                }
            }
        }


        /// <summary>
        /// Holds the agreement tick without change notification, so the view sees it only through
        /// AgreementSelectedColor; OnNextSetPWCommand refuses to continue while it is false.
        /// </summary>
        private bool AgreementSelected { get; set; }


        private string userName;
        public string UserName
        {
            get
            {
                return this.userName;
            }set
            {
                if (this.userName != value)
                {
                    this.userName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// Tel, VerificationCode and the two password properties are plain auto-properties: the
        /// view can write them, but nothing assigned here is pushed back to the view.
        /// </summary>
        public string Tel { get; set; }

        public string VerificationCode { get; set; }

        public string PassWord { get; set; }

        public string AgainPassWord { get; set; }

        private Color verifiBackgroundColor;
        public Color VerifiBackgroundColor
        {
            get
            {
                return this.verifiBackgroundColor;
            }set
            {
                if (this.verifiBackgroundColor != value)
                {
                    this.verifiBackgroundColor = value;
                    OnPropertyChanged("VerifiBackgroundColor");
                }
            }
        }

        /// <summary>
        /// Caption of the verification button; the countdown in OnGetVerifiCodeCommand overwrites
        /// it each second and restores this exact text when it ends.
        /// </summary>
        private string getVerificationCodeText = "获取验证码";
        public string GetVerificationCodeText
        {
            get
            {
                return this.getVerificationCodeText;
            }set
            {
                if (this.getVerificationCodeText != value)
                {
                    this.getVerificationCodeText = value;
                    OnPropertyChanged("GetVerificationCodeText");
                }
            }
        }

        /// <summary>
        /// Starts true and is set false only while the resend countdown runs; the countdown's final
        /// tick sets it true again.
        /// </summary>
        private bool isBusy = true;
        public bool IsBusy
        {
            get
            {
                return this.isBusy;
            }
            set
            {
                if (this.isBusy != value)
                {
                    this.isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }

        public ICommand GetVerifiCodeCommand { get; set; }
        public ICommand NextSetPWCommand { get; set; }
        public ICommand SelectAgreementCommand { get; set; }
        public ICommand OpenAgreementCommand { get; set; }
        public ICommand ConfirmCommand { get; set; }
        public ICommand BackPrevCommand { get; set; }

        public ICommand UserNameChangedCommand { get; set; }

        /// <summary>
        /// Puts the screen into step one, with the agreement unticked and the verification button
        /// in its ready color.
        /// </summary>
        public RegisterViewModel()
        {
            IsFirstShow = true;
            FirstCheckColor = Color.OrangeRed;
            SecondSetPWColor = Color.Gray;
            AgreementSelectedColor = Color.FromHex("#dedddd");
            VerifiBackgroundColor = Color.FromHex("#029bff");

            GetVerifiCodeCommand = new Command(OnGetVerifiCodeCommand);
            NextSetPWCommand = new Command(OnNextSetPWCommand);
            SelectAgreementCommand = new Command(OnSelectAgreementCommand);
            OpenAgreementCommand = new Command(OnOpenAgreementCommand);
            ConfirmCommand = new Command(OnConfirmCommand);
            BackPrevCommand = new Command(OnBackPrevCommand);

            UserNameChangedCommand = new Command<string>(OnUserNameChangedCommand);
        }



        /// <summary>
        /// UserName receives whatever FuncMod.HandleEnglishChar returns for the typed text, not the
        /// raw text.
        /// </summary>
        void OnUserNameChangedCommand(string str)
        {
            UserName = FuncMod.HandleEnglishChar(str);
        }

        /// <summary>
        /// Toggles the tick and swaps between orange-red and the same unselected color the
        /// constructor uses.
        /// </summary>
        void OnSelectAgreementCommand()
        {
            if (!AgreementSelected)
            {
                AgreementSelected = true;
                AgreementSelectedColor = Color.OrangeRed;
            }
            else
            {
                AgreementSelected = false;
                AgreementSelectedColor = Color.FromHex("#dedddd");
            }

        }

        /// <summary>
        /// An empty phone number or no internet stops with a toast, and a thrown request shows the
        /// exception message. Only the exact reply "1" starts the countdown; any other reply is
        /// dropped without a message.
        /// </summary>
        void OnGetVerifiCodeCommand(object obj)
        {
            if (Tel == null || Tel == "")
            {
                UserToast.XFToast("请输入手机号");
                return;
            }
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserToast.RgToast("没有连接网络");
                return;
            }
            // Captured by the timer lambda, so every tick decrements this one local variable.
            int secondInterval;

            string url = Global.PostMainURL + "/member/ajax/send_sms_code.ashx?sid=" + Global.GetRandomSID();
            string param = "tel=" + Uri.EscapeDataString(Tel);
            string result;
            try
            {
                result = HttpHelper.HttpPost(url, param);
            }
            catch (Exception e)
            {
                UserToast.XFToast(e.Message);
                return;
            }

            if (result == "1")
            {
                IsBusy = false;
                VerifiBackgroundColor = Color.FromHex("#e1e1e1");
                // Worked example: the first tick reads 60 and shows "重新发送(60)"; the 60th tick
                // shows (1); the 61st tick reads 0, restores the caption, colour and IsBusy, and
                // returns false to stop the timer.
                secondInterval = 60;

                Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                {
                    // The posted action shows the count this tick read, and the stop check below
                    // reads the same count, whenever that action runs.
                    int count = secondInterval--;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if(count == 0)
                        {
                            GetVerificationCodeText = "获取验证码";
                            IsBusy = true;
                            VerifiBackgroundColor = Color.FromHex("#029bff");
                        }
                        else
                        {
                            GetVerificationCodeText = "重新发送(" + count.ToString() + ")";
                        }
                    });

                    if(count == 0)
                    {
                        return false;
                    }
                    return true;
                });
            }
        }


        /// <summary>
        /// The checks run in a fixed order, and the first one that fails shows its toast and
        /// returns. A reply of "1" switches the screen to step two; any other reply text is shown
        /// as a toast and the screen stays on step one.
        /// </summary>
        void OnNextSetPWCommand(object obj)
        {
            if(UserName == null || UserName == "")
            {
                UserToast.XFToast("请输入用户名");
                return;
            }
            if (Tel == null || Tel == "")
            {
                UserToast.XFToast("请输入手机号");
                return;
            }
            if(VerificationCode==null || VerificationCode == "")
            {
                UserToast.XFToast("请输入验证码");
                return;
            }
            if (!AgreementSelected)
            {
                UserToast.XFToast("请阅读并同意《客服小助手使用协议》");
                return;
            }
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserToast.RgToast("没有连接网络");
                return;
            }

            try
            {

                // Every request in this class appends a fresh sid from Global.GetRandomSID.
                string url = Global.PostMainURL + "/member/ajax/register_validate_app.ashx?sid=" + Global.GetRandomSID();
                string param = "user_name=" + Uri.EscapeDataString(UserName);
                param += "&tel=" + Uri.EscapeDataString(Tel);
                param += "&reg_validate=" + Uri.EscapeDataString(VerificationCode);
                string result = HttpHelper.HttpPost(url, param);

                if (result == "1")
                {
                    IsFirstShow = false;
                    IsSecondShow = true;
                    FirstCheckColor = Color.Gray;
                    SecondSetPWColor = Color.OrangeRed;

                }
                else
                {
                    UserToast.XFToast(result);
                }
            }
            catch(Exception e)
            {
                UserToast.XFToast(e.Message);
            }

        }


        /// <summary>
        /// The agreement URL is fetched only while Global.LicenseAppURL is null or empty, then
        /// cached there with its CRLF line breaks removed, so later opens reuse it. The network
        /// check still runs even when the URL is already cached.
        /// </summary>
        async void OnOpenAgreementCommand()
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserToast.RgToast("没有连接网络");
                return;
            }

            if(Global.LicenseAppURL == "" || Global.LicenseAppURL == null)
            {
                try
                {
                    Global.LicenseAppURL = HttpHelper.HttpGet(Global.PostMainURL + "/member/ajax/login_pre_param_get_app.ashx?sid=" + Global.GetRandomSID());
                    Global.LicenseAppURL = Global.LicenseAppURL.Replace("\r\n", "");
                }
                catch (Exception e)
                {
                    UserToast.XFToast(e.Message);
                    return;
                }
            }

            
            await Application.Current.MainPage.Navigation.PushAsync(new LicensePage());
        }

        /// <summary>
        /// reg_source is "2" on Android and "3" on every other platform. Both password fields must
        /// be non-empty and at least 6 characters long, and they must match: "abc123" twice passes,
        /// while "abc12" stops at the length check.
        /// </summary>
        void OnConfirmCommand(object obj)
        {
            string reg_source;
            if (Device.RuntimePlatform == Device.Android)
            {
                reg_source = "2";
            }
            else
            {
                reg_source = "3";
            }


            if(PassWord == null || PassWord == "")
            {
                UserToast.XFToast("请输入密码");
                return;
            }
            if(PassWord.Length < 6)
            {
                UserToast.XFToast("密码长度不能低6个字符");
                return;
            }
            if(AgainPassWord == null || AgainPassWord == "")
            {
                UserToast.XFToast("确认密码");
                return;
            }
            if(AgainPassWord.Length < 6)
            {
                UserToast.XFToast("确认密码长度不能低6个字符");
                return;
            }
            if(PassWord != AgainPassWord)
            {
                UserToast.XFToast("两次密码不一样，请重新输入");
                return;
            }
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserToast.RgToast("没有连接网络");
                return;
            }
            try
            {

                string url = Global.PostMainURL + "/member/ajax/register.ashx?sid=" + Global.GetRandomSID();
                string param = "user_name=" + Uri.EscapeDataString(UserName);
                // AgainPassWord is sent here; the earlier equality check guarantees it matches
                // PassWord.
                param += "&pass_word=" + Uri.EscapeDataString(AgainPassWord);
                // The qq, email and weixin fields are always sent empty.
                param += "&qq=";
                param += "&email=";
                param += "&tel=" + Uri.EscapeDataString(Tel);
                param += "&weixin=";
                param += "&reg_validate=" + Uri.EscapeDataString(VerificationCode);
                param += "&reg_source=" + reg_source;
                string result = HttpHelper.HttpPost(url, param);
       
                // The server reply is shown in an alert whatever it says, and the screen does not
                // navigate away.
                Application.Current.MainPage.DisplayAlert("提示", result, "确定");
            }
            catch(Exception e)
            {
                Application.Current.MainPage.DisplayAlert("提示", e.Message, "确定");
            }

        }

        /// <summary>
        /// The order of these checks matters: if the step-two branch ran first, it would set
        /// IsFirstShow to true and the same tap would also pop the page.
        /// </summary>
        void OnBackPrevCommand(object obj)
        {
            if (IsFirstShow)
                Application.Current.MainPage.Navigation.PopAsync();

            if (IsSecondShow)
            {
                IsFirstShow = true;
                IsSecondShow = false;
                FirstCheckColor = Color.OrangeRed;
                SecondSetPWColor = Color.Gray;
            }
        }
    }
}
