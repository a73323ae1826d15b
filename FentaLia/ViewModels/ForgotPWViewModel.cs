/*
 * Runs a three-step password recovery form. Step one checks the user name, phone number and SMS
 * code with the server. Step two loads the staff IDs for that user and lets the user pick either
 * the account itself or one ID. Step three posts a new password. The step handlers and the back
 * command change the visibility flags and marker colours together, and ChangePWFlag, set on step
 * two, decides which reset endpoint the confirm command calls. A separate command asks for the SMS
 * code and starts a one-second timer that keeps its button disabled while it counts down. Each
 * server call is a HttpHelper.HttpPost form post whose reply string is either compared with "1" or
 * shown to the user.
 */
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.Services;
using FentaLia.Utilitys;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace FentaLia.ViewModels
{
    /// <summary>
    /// Three-step password recovery. Exactly one of IsFirstShow, IsSecondShow and IsThirdShow
    /// should be true, and the step marker colours follow it: OrangeRed for the current step, Gray
    /// for the others.
    /// </summary>
    class ForgotPWViewModel : BaseViewModel
    {
        /// <summary>
        /// The form opens on step one: this flag starts true and the other two start false, which
        /// matches the OrangeRed first marker and the Gray second and third markers below.
        /// </summary>
        private bool isFirstShow = true;
        public bool IsFirstShow
        {
            get { return isFirstShow; }
            set
            {
                if (isFirstShow != value)
                {
                    isFirstShow = value;
                    OnPropertyChanged("IsFirstShow");
                }
            }
        }
        private bool isSecondShow = false;
        public bool IsSecondShow
        {
            get { return isSecondShow; }
            set
            {
                if (isSecondShow != value)
                {
                    isSecondShow = value;
                    OnPropertyChanged("IsSecondShow");
                }
            }
        }
        private bool isThirdShow = false;
        public bool IsThirdShow
        {
            get { return isThirdShow; }
            set
            {
                if (isThirdShow != value)
                {
                    isThirdShow = value;
                    OnPropertyChanged("IsThirdShow");
                }
            }
        }
        private Color firstCheckColor = Color.OrangeRed;
        public Color FirstCheckColor
        {
            get { return firstCheckColor; }
            set
            {
                if (firstCheckColor != value)
                {
                    firstCheckColor = value;
                    OnPropertyChanged("FirstCheckColor");
                }
            }
        }
        private Color secondSelectJobNumColor = Color.Gray;
        public Color SecondSelectJobNumColor
        {
            get { return secondSelectJobNumColor; }
            set
            {
                if (secondSelectJobNumColor != value)
                {
                    secondSelectJobNumColor = value;
                    OnPropertyChanged("SecondSelectJobNumColor");
                }
            }
        }
        private Color thirdSetPWColor = Color.Gray;
        public Color ThirdSetPWColor
        {
            get { return thirdSetPWColor; }
            set
            {
                if (thirdSetPWColor != value)
                {
                    thirdSetPWColor = value;
                    OnPropertyChanged("ThirdSetPWColor");
                }
            }
        }
        private string userName;
        public string UserName
        {
            get { return userName; }
            set
            {
                if (userName != value)
                {
                    userName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }
        private string userJobNum;
        public string UserJobNum
        {
            get { return userJobNum; }
            set
            {
                if (userJobNum != value)
                {
                    userJobNum = value;
                    OnPropertyChanged("UserJobNum");
                }
            }
        }
        private string forgotPWUserName;
        public string ForgotPWUserName
        {
            get { return forgotPWUserName; }
            set
            {
                if (forgotPWUserName != value)
                {
                    forgotPWUserName = value;
                    OnPropertyChanged("ForgotPWUserName");
                }
            }
        }
        /// <summary>
        /// Tel and VerificationCode are plain auto-properties that raise no change notification, so
        /// setting them from code would not refresh a bound view. Tel is read by every server call,
        /// and VerificationCode is read by the validation and confirm calls.
        /// </summary>
        public string Tel { get; set; }
        public string VerificationCode { get; set; }
        /// <summary>
        /// The countdown writes this same blue back when it reaches zero, so both places must use
        /// the same value.
        /// </summary>
        private Color verifiBackgroundColor = Color.FromHex("#029bff");
        public Color VerifiBackgroundColor
        {
            get { return verifiBackgroundColor; }
            set
            {
                if (verifiBackgroundColor != value)
                {
                    verifiBackgroundColor = value;
                    OnPropertyChanged("VerifiBackgroundColor");
                }
            }
        }
        /// <summary>
        /// The countdown also writes this text back when it reaches zero.
        /// </summary>
        private string getVerificationCodeText = "获取验证码";
        public string GetVerificationCodeText
        {
            get { return getVerificationCodeText; }
            set
            {
                if (getVerificationCodeText != value)
                {
                    getVerificationCodeText = value;
                    OnPropertyChanged("GetVerificationCodeText");
                }
            }
        }
        /// <summary>
        /// IsBusy true means the "get code" button is enabled; it stays false while the 60-second
        /// countdown runs.
        /// </summary>
        private bool isBusy = true;
        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                if (isBusy != value)
                {
                    isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }
        /// <summary>
        /// IsBusyNext is set false around the validation call and back to true on both the success
        /// and the failure path.
        /// </summary>
        private bool isBusyNext = true;
        public bool IsBusyNext
        {
            get { return isBusyNext; }
            set
            {
                if (isBusyNext != value)
                {
                    isBusyNext = value;
                    OnPropertyChanged("IsBusyNext");
                }
            }
        }
        private string newPassWord;
        public string NewPassWord
        {
            get { return newPassWord; }
            set
            {
                if (newPassWord != value)
                {
                    newPassWord = value;
                    OnPropertyChanged("NewPassWord");
                }
            }
        }
        private string againNewPassWord;
        public string AgainNewPassWord
        {
            get { return againNewPassWord; }
            set
            {
                if (againNewPassWord != value)
                {
                    againNewPassWord = value;
                    OnPropertyChanged("AgainNewPassWord");
                }
            }
        }
        public ICommand GetVerifiCodeCommand { set; get; }
        public ICommand NextSelectJobNumCommand { set; get; }
        public ICommand ChangeAccountPWCommand { set; get; }
        public ICommand ChangeJobNumPWCommand { set; get; }
        public ICommand BackPrevCommand { set; get; }
        public ICommand ConfirmCommand { set; get; }

        /// <summary>
        /// "1" means reset the account's own password and "2" a staff ID's; it is chosen on step
        /// two and read by OnConfirmCommand.
        /// </summary>
        private string ChangePWFlag;

        /// <summary>
        /// funcMod is used only to load the staff ID list after validation succeeds.
        /// </summary>
        FuncMod funcMod = new FuncMod();

        /// <summary>
        /// Each successful validation replaces this instance instead of filling it, so the private
        /// setter's change notification is what makes a bound list show the new items.
        /// </summary>
        private ObservableCollection<JobNumItem> changesPWJobNums = new ObservableCollection<JobNumItem>();
        public ObservableCollection<JobNumItem> ChangesPWJobNums
        {
            get
            {
                return changesPWJobNums;
            }
            private set
            {
                if (changesPWJobNums != value)
                {
                    changesPWJobNums = value;
                    this.OnPropertyChanged("ChangesPWJobNums");
                }
            }
        }

        public ForgotPWViewModel()
        {
            GetVerifiCodeCommand = new Command(OnGetVerifiCodeCommand);
            NextSelectJobNumCommand = new Command(OnNextSelectJobNumCommand);
            ConfirmCommand = new Command(OnConfirmCommand);
            BackPrevCommand = new Command(OnBackPrevCommand);
            ChangeAccountPWCommand = new Command(OnChangeAccountPWCommand);
            // Command<JobNumItem> passes the CommandParameter as a JobNumItem, so the bound
            // parameter must be the row item; the handler reads its JobNum and changes its
            // JobNumTextColor.
            ChangeJobNumPWCommand = new Command<JobNumItem>(OnChangeJobNumPWCommand);
        }
        /// <summary>
        /// Null becomes an empty field so every key is always present in the form body.
        /// </summary>
        private static string FormValue(string value)
        {
            // Example: "a b&c" becomes "a%20b%26c", so an & or = typed by the user stays inside
            // its own field and cannot split the form body into extra fields.
            return value == null ? "" : Uri.EscapeDataString(value);
        }
        private async void OnChangeJobNumPWCommand(JobNumItem objJobNum)
        {
            ChangePWFlag = "2";
            // Green for 150 ms, then blue again, as tap feedback before moving to step three.
            objJobNum.JobNumTextColor = Color.FromHex("#22ac38");
            await Task.Delay(150);
            objJobNum.JobNumTextColor = Color.FromHex("#1783ee");
            // IsFirstShow is left as it is, since it is already false while step two is shown.
            IsSecondShow = false;
            IsThirdShow = true;
            SecondSelectJobNumColor = Color.Gray;
            ThirdSetPWColor = Color.OrangeRed;
            UserJobNum = objJobNum.JobNum;
            // Both password fields are cleared each time step three is entered, so text typed
            // earlier is not carried into the new choice.
            NewPassWord = "";
            AgainNewPassWord = "";
        }
        private void OnChangeAccountPWCommand()
        {
            ChangePWFlag = "1";
            IsSecondShow = false;
            IsThirdShow = true;
            SecondSelectJobNumColor = Color.Gray;
            ThirdSetPWColor = Color.OrangeRed;
            // For the account itself, the name shown on step three is the user name.
            UserJobNum = UserName;
            NewPassWord = "";
            AgainNewPassWord = "";
        }
        /// <summary>
        /// A code request needs only Tel; the user name is not checked here, so a code can be
        /// requested before the other step-one fields are filled.
        /// </summary>
        private void OnGetVerifiCodeCommand(object obj)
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
            // Every request URL in this class carries a sid query value from Global.GetRandomSID.
            string url = Global.PostMainURL + "/member/ajax/send_sms_code.ashx?sid=" + Global.GetRandomSID();
            string postData = "tel=" + FormValue(Tel);
            string result;
            try
            {
                // The call returns the reply string directly, so the handler waits for it before
                // going on. Any exception is shown as an alert, and the countdown does not start.
                result = HttpHelper.HttpPost(url, postData);
            }
            catch (Exception ex)
            {
                Application.Current.MainPage.DisplayAlert("提示", ex.Message, "确定");
                return;
            }
            // Only "1" starts the countdown; any other reply is dropped without a message.
            if (result == "1")
                {
                // IsBusy, the button text and the grey background change here together, and they
                // are restored together on the tick that reaches zero.
                IsBusy = false;
                VerifiBackgroundColor = Color.FromHex("#e1e1e1");
                // The timer lambda captures secondInterval and counts it down on each tick. The
                // first tick reads 60 and leaves 59, and the 61st tick reads 0, so the button
                // comes back about 61 seconds after the reply.
                int secondInterval = 60; 
                // The timer fires once a second. It sets text 60, 59, ... 1, and on the tick that
                // reaches 0 it restores the button. The posted UI callback and the zero check below
                // both use the count this tick read, so the order they run in does not matter.
                Device.StartTimer(new System.TimeSpan(0, 0, 1), () =>
                {
                    // Post-decrement: count gets the value from before the decrement, so the first
                    // label shows 60 and not 59.
                    int count = secondInterval--;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (count == 0)
                        {
                            GetVerificationCodeText = "获取验证码";
                            IsBusy = true;
                            VerifiBackgroundColor = Color.FromHex("#029bff");
                        }
                        else
                        {
                            GetVerificationCodeText = "重新发送(" + count + ")";
                        }
                    });
                    // Returning false stops the timer; true keeps it running for another second.
                    if (count == 0)
                    {
                        return false;
                    }
                    return true;
                });
            }
        }
        /// <summary>
        /// Runs on step three. The phone number and code entered on step one are sent again with
        /// the new password, so they must stay filled across the step changes.
        /// </summary>
        private void OnConfirmCommand(object obj)
        {
            // Checks run in a fixed order and stop at the first failure, each with its own toast.
            // The network check comes last, so input errors are reported even when offline.
            if (NewPassWord == null || NewPassWord == "")
            {
                UserToast.XFToast("请输入新密码");
                return;
            }
            // Both fields must be at least 6 characters and must match; only the second field is
            // sent.
            if (NewPassWord.Length < 6)
            {
                UserToast.XFToast("新密码长度不能低6个字符");
                return;
            }
            if (AgainNewPassWord == null || AgainNewPassWord == "")
            {
                UserToast.XFToast("确认新密码");
                return;
            }
            if (AgainNewPassWord.Length < 6)
            {
                UserToast.XFToast("确认新密码长度不能低6个字符");
                return;
            }
            // String != compares ordinally and is case-sensitive: "Abc123" and "abc123" do not
            // match and stop here.
            if (NewPassWord != AgainNewPassWord)
            {
                UserToast.XFToast("两次密码不一样，请重新输入");
                return;
            }
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserToast.RgToast("没有连接网络");
                return;
            }
            string postData;
            try
            {
                // Any ChangePWFlag value other than "1" takes the staff ID branch.
                if (ChangePWFlag == "1")
                {
                    string url = Global.PostMainURL + "/member/ajax/retrieve_pw.ashx?sid=" + Global.GetRandomSID();
                    postData = "user_name=" + FormValue(UserName);
                    postData += "&tel=" + FormValue(Tel);
                    postData += "&tel_validate=" + FormValue(VerificationCode);
                    // After the equality check above, AgainNewPassWord holds the same text as
                    // NewPassWord.
                    postData += "&new_password=" + FormValue(AgainNewPassWord);
                    postData += "&mobile_flag=2";
                    string result = HttpHelper.HttpPost(url, postData);
                    // The result is not awaited and the page stays put; the user leaves through the
                    // back command.
                    Application.Current.MainPage.DisplayAlert("提示", result, "确定");
                }
                else
                {
                    string url = Global.PostMainURL + "/member/ajax/retrieve_jobnum_pw_app.ashx?sid=" + Global.GetRandomSID();
                    postData = "user_name=" + FormValue(UserName);
                    // job_num is UserJobNum, which OnChangeJobNumPWCommand set from the tapped
                    // item.
                    postData += "&job_num=" + FormValue(UserJobNum);
                    postData += "&tel=" + FormValue(Tel);
                    postData += "&tel_validate=" + FormValue(VerificationCode);
                    postData += "&new_password=" + FormValue(AgainNewPassWord);
                    string result = HttpHelper.HttpPost(url, postData);
                    // The server reply is shown as it is, whether or not the reset succeeded; no
                    // step, flag or field is changed afterwards.
                    Application.Current.MainPage.DisplayAlert("提示", result, "确定");
                }
            }
            catch (Exception ex)
            {
                Application.Current.MainPage.DisplayAlert("提示", ex.Message, "确定");
            }
        }
        /// <summary>
        /// The Next button on step one. User name, phone number and code must all be non-empty
        /// before the network is checked, and the first empty field stops the handler with its own
        /// toast.
        /// </summary>
        private void OnNextSelectJobNumCommand()
        {
            if (UserName == null || UserName == "")
            {
                UserToast.XFToast("请输入用户名");
                return;
            }
            if (Tel == null || Tel == "")
            {
                UserToast.XFToast("请输入手机号");
                return;
            }
            if (VerificationCode == null || VerificationCode == "")
            {
                UserToast.XFToast("请输入验证码");
                return;
            }
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserToast.RgToast("没有连接网络");
                return;
            }
            try
            {
                string url = Global.PostMainURL + "/member/ajax/retrieve_pw_validate.ashx?sid=" + Global.GetRandomSID();
                string postData = "user_name=" + FormValue(UserName);
                postData += "&tel=" + FormValue(Tel);
                postData += "&tel_validate=" + FormValue(VerificationCode);
                // mobile_flag=2 is also sent in the account reset on step three, but not in the
                // staff ID reset.
                postData += "&mobile_flag=2";
                // The reply decides the step: "1" moves the form to step two, and any other text
                // is shown to the user.
                string result = HttpHelper.HttpPost(url, postData);
                // IsBusyNext changes only after HttpPost has returned, and it is set back to true
                // at the end of both the success and the failure branch.
                IsBusyNext = false;
                if (result == "1")
                {
                    IsFirstShow = false;
                    IsSecondShow = true;
                    IsThirdShow = false;
                    FirstCheckColor = Color.Gray;
                    SecondSelectJobNumColor = Color.OrangeRed;
                    ThirdSetPWColor = Color.Gray;
                    // The staff ID list is loaded for the UserName typed on this form.
                    ChangesPWJobNums = funcMod.LoadJobNums(UserName);
                }
                else
                {
                    // A reply other than "1" becomes the toast text, and the form stays on step
                    // one with all fields kept.
                    UserToast.Toast(result);
                }
                IsBusyNext = true;
            }
            catch (Exception ex)
            {
                // On an exception the step does not change, and IsBusyNext is restored here
                // because the line after the if/else is skipped.
                Application.Current.MainPage.DisplayAlert("提示", ex.Message, "确定");
                IsBusyNext = true;
            }
        }
        private void OnBackPrevCommand(object obj)
        {
            // The checks are separate ifs, not else-ifs. Each branch turns its own flag false
            // before a later check runs, so one tap moves back exactly one step.
            if (IsFirstShow == true)
            {
                // On step one the page is popped without awaiting.
                Application.Current.MainPage.Navigation.PopAsync();
            }
            // From step two, back returns to step one. The fields typed there are kept, but the
            // loaded ID list stays until the next successful validation replaces it.
            if (IsSecondShow == true)
            {
                IsFirstShow = true;
                IsSecondShow = false;
                IsThirdShow = false;
                FirstCheckColor = Color.OrangeRed;
                SecondSelectJobNumColor = Color.Gray;
                ThirdSetPWColor = Color.Gray;
            }
            // From step three, back returns to step two. The ID list from that step is still
            // loaded, and ChangePWFlag keeps its value until a new choice is made.
            if (IsThirdShow == true)
            {
                IsFirstShow = false;
                IsSecondShow = true;
                IsThirdShow = false;
                FirstCheckColor = Color.Gray;
                SecondSelectJobNumColor = Color.OrangeRed;
                ThirdSetPWColor = Color.Gray;
            }
        }
    }
}
