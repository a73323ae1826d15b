/*
 * Changes the current user's own password. The user name and job number come from Global, and the
 * user must supply the original password. After local checks and a network check, the form is
 * posted with flag=1. A reply of "0" means the original password was rejected and "1" means
 * success. The page closes only on success.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using FentaLia.Services;
using Xamarin.Essentials;
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.ViewModels;
using System.Net;

namespace FentaLia.ViewModels
{
    /// <summary>
    /// Unlike ChangeJobNumPWViewModel, it needs no item argument because the job number comes from
    /// the logged-in session.
    /// </summary>
    class ChangePWViewModel : BaseViewModel
    {
        private string userName;
        private string jobNum;
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get
            {
                return userName;
            }
            set
            {
                // Raises PropertyChanged only on a real change, so the values set in the
                // constructor reach the bound labels.
                if (userName != value)
                {
                    userName = value;
                    OnPropertyChanged(nameof(UserName));
                }
            }
        }
        /// <summary>
        /// 厂号
        /// </summary>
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
                    OnPropertyChanged(nameof(JobNum));
                }
            }
        }
        /// <summary>
        /// 原始密码
        /// </summary>
        public string OriginalPassword { get; set; }
        /// <summary>
        /// 新密码
        /// </summary>
        public string NewPassword { get; set; }
        /// <summary>
        /// 确认新密码
        /// </summary>
        public string ConfirmNewPassword { get; set; }
        /// <summary>
        /// 完成按钮命令
        /// </summary>
        public ICommand CompleteCommand { get; set; }
        /// <summary>
        /// 修改密码构造
        /// </summary>
        public ChangePWViewModel()
        {
            // Assigning through the properties rather than the fields raises PropertyChanged for
            // the initial values.
            UserName = Global.UserName;
            JobNum = Global.JobNum;
            CompleteCommand = new Command(OnCompleteCommand);
        }
        /// <summary>
        /// 完成按钮命令方法
        /// </summary>
        private async void OnCompleteCommand()
        {
            
            // The original password only has to be non-empty here, and whether it is correct is
            // decided by the server reply.
            if (OriginalPassword == null || OriginalPassword == "")
            {
                UserToast.XFToast("请输入原密码");
                return;
            }
           
            if (NewPassword == null || NewPassword == "")
            {
                UserToast.XFToast("请输入新密码");
                return;
            }
            // Both new password entries must be at least 6 characters. A 5-character entry stops
            // here before the match check.
            if (NewPassword.Length < 6)
            {
                UserToast.XFToast("密码长度不能低6个字符");
                return;
            }
            if (ConfirmNewPassword == null || ConfirmNewPassword == "")
            {
                UserToast.XFToast("再输入一次新密码");
                return;
            }
            if (ConfirmNewPassword.Length < 6)
            {
                UserToast.XFToast("密码长度不能低6个字符");
                return;
            }
            // Compared only after both lengths pass, so a short confirmation reports the length
            // message rather than a mismatch.
            if (NewPassword != ConfirmNewPassword)
            {
                UserToast.XFToast("两次密码不一样，请重新输入!");
                return;
            }
            // Without internet access, nothing is sent and the entered values stay in place for a
            // retry.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet) //没有网络
            {
                UserToast.RgToast("没有连接网络", null);
                return;
            }
            try
            {

                //发送请求的url链接和字符串
                string url = Global.PostMainURL + "/member/ajax/change_jobnum_pw_app.ashx?sid=" + Global.GetRandomSID();
                // Values are URL encoded, so a password containing & or + is sent as typed.
                string pars = "user_name=" + Uri.EscapeDataString(UserName);
                // Sends the bound JobNum, which starts as Global.JobNum.
                pars = pars + "&job_num=" + Uri.EscapeDataString(JobNum);
                pars = pars + "&original_pw=" + Uri.EscapeDataString(OriginalPassword);
                pars = pars + "&new_pass_word=" + Uri.EscapeDataString(NewPassword);
                // flag=1, together with original_pw, tells the shared endpoint to verify the old
                // password before changing it.
                pars = pars + "&flag=1";
                // The reply is compared as a plain string, so any whitespace around "0" or "1"
                // would fall through to the failure toast.
                var res = HttpHelper.HttpPost(url, pars);
                // "0" means the original password is wrong and only "1" is success. On any other
                // reply, including an empty one, the password is unchanged.
                if (res == "0")
                {
                    UserToast.XFToast("原始密码不正确");
                    return;
                }
                if (res != "1")
                {
                    UserToast.XFToast("密码修改失败");
                    return;
                }
                UserToast.XFToast("密码修改成功");
                // The page is left only on success. Otherwise it stays so the user can retry.
                await App.Current.MainPage.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                // Exceptions surface as an alert with the exception message, and the page is not
                // popped.
                await Application.Current.MainPage.DisplayAlert("提示", ex.Message, "确定");
            }
        }
    }
}
