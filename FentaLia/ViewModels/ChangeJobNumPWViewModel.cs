/*
 * Sets a new password for a given job number. The user enters the password twice. Input is checked
 * locally, then network access is checked. The form is posted to the server with flag=2, and no
 * original password is sent. The page is popped only when the server replies "1".
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using FentaLia.Services;
using Xamarin.Essentials;
using FentaLia.AppClass;
using FentaLia.Models;
using System.Net;

namespace FentaLia.ViewModels
{
    class ChangeJobNumPWViewModel : BaseViewModel
    {
        private string newPassWord;
        private string againPassWord;
        /// <summary>
        /// 新密码
        /// </summary>
        public string NewPassWord
        {
            get
            {
                return newPassWord;
            }
            set
            {
                // Raises PropertyChanged only when the value actually changes, so re-entering the
                // same text does not notify the view.
                if (newPassWord != value)
                {
                    newPassWord = value;
                    OnPropertyChanged(nameof(NewPassWord));
                }
            }
        }
        /// <summary>
        /// 确认再一次输入密码
        /// </summary>
        public string AgainPassWord
        {
            get
            {
                return againPassWord;
            }
            set
            {
                if (againPassWord != value)
                {
                    againPassWord = value;
                    OnPropertyChanged(nameof(AgainPassWord));
                }
            }
        }
        /// <summary>
        /// 保存密码命令
        /// </summary>
        public ICommand SavePassWordCommand { get; set; }
        /// <summary>
        /// 修改密码构造
        /// </summary>
        /// <param name="jobNumItem"></param>
        public ChangeJobNumPWViewModel(JobNumItem jobNumItem)
        {
            // The lambda captures jobNumItem, so each command run posts for the job number the
            // page was opened with.
            SavePassWordCommand = new Command(() => OnSavePassWordCommand(jobNumItem));
        }
        /// <summary>
        /// 保存密码命令方法
        /// </summary>
        private async void OnSavePassWordCommand(JobNumItem jobNumItem)
        {
            // Checks run in order and the first failure shows its toast and returns, so only one
            // message appears at a time.
            if(NewPassWord==null||NewPassWord=="")
            {
                UserToast.XFToast("请输入密码");
                return;
            }
            // A minimum of 6 characters, so "abc12" (length 5) is rejected while "abc123" passes.
            if(NewPassWord.Length<6)
            {
                UserToast.XFToast("密码长度不能低6个字符");
                return;
            }
            if(AgainPassWord==null||AgainPassWord=="")
            {
                UserToast.XFToast("确认密码");
                return;
            }
            if (AgainPassWord.Length < 6)
            {
                UserToast.XFToast("确认密码长度不能低6个字符");
                return;
            }
            // An exact, case-sensitive string comparison, so "Abc123" and "abc123" count as
            // different.
            if(NewPassWord!=AgainPassWord)
            {
                UserToast.XFToast("两次密码不一样，请重新输入");
                return;
            }
            if (Connectivity.NetworkAccess != NetworkAccess.Internet) //没有网络
            {
                UserToast.RgToast("没有连接网络", null);
                return;
            }
            try
            {
                //发送请求的url链接和字符串
                string url = Global.PostMainURL + "/member/ajax/change_jobnum_pw_app.ashx?sid=" + Global.GetRandomSID();
                // The values are URL encoded, so characters like & or = in them reach the server
                // as typed.
                string pars = "user_name=" + Uri.EscapeDataString(Global.UserName);
                // Sends the job number of the item passed in, not Global.JobNum.
                pars = pars + "&job_num=" + Uri.EscapeDataString(jobNumItem.JobNum); 
                pars = pars + "&new_pass_word=" + Uri.EscapeDataString(NewPassWord);
                // flag=2 marks this request as a reset without the original password, while
                // ChangePWViewModel posts flag=1 to the same endpoint.
                pars = pars + "&flag=2";
                var res = HttpHelper.HttpPost(url, pars);
                // Only "1" shows a success toast. Any other reply says the change failed and
                // keeps the page open.
                if (res == "1")
                {
                    UserToast.XFToast("密码修改成功");
                }
                else
                {
                    UserToast.XFToast("密码修改失败");
                    return;
                }

                // Reached only after a "1" reply, because the failure branch returns first.
                await App.Current.MainPage.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                // Any exception from the request is shown as an alert with its message, and the
                // page stays open.
                await Application.Current.MainPage.DisplayAlert("提示", ex.Message, "确定");
            }
        }
    }
}
