/*
 * Asks for the current job number's password and checks it against the server before opening the
 * job-number management page. Empty input and missing network are rejected locally with a toast.
 * Otherwise it posts the login, reads the comma-separated reply, reports a "lose" state by its
 * flag, rejects the job number when its expiry comes before the server's date, and on success
 * closes the popup and navigates. IsBusy is true while idle and set to false while a request is in
 * progress, and every failure path sets it back to true.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Essentials;

using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;

using FentaLia.Models;
using FentaLia.ViewModels;
using FentaLia.Views;
using FentaLia.AppClass;
using FentaLia.Services;

namespace FentaLia.ViewModels
{
    class PopupAuthViewModel : BaseViewModel
    {
        public ICommand AuthConfirmCommand { get; set; }
        public string AuthPassWord { get; set; }

        /// <summary>
        /// Inverted sense: true means idle; starts true so the view is enabled before any request.
        /// </summary>
        bool isBusy = true;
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

        public PopupAuthViewModel()
        {
            AuthConfirmCommand = new Command(OnAuthConfirmCommand);
        }

        async void OnAuthConfirmCommand()
        {
            try
            {
                if (AuthPassWord == null || AuthPassWord == "")
                {
                    UserToast.RgToast("请输入当前工号密码");
                    return;
                }
                if (Connectivity.NetworkAccess != Xamarin.Essentials.NetworkAccess.Internet)
                {
                    UserToast.RgToast("没有连接网络");
                    return;
                }

                // Marks the request as running; each later exit except success restores it to
                // true.
                IsBusy = false;

                var postURL = Global.PostMainURL + "/member/ajax/client_login.ashx" + "?sid=" + Global.GetRandomSID();
                var postData = "user_name=" + Uri.EscapeDataString(Global.UserName);
                postData = postData + "&job_number=" + Uri.EscapeDataString(Global.JobNum);
                postData = postData + "&pass_word=" + Uri.EscapeDataString(AuthPassWord);

                // The blocking HttpPost runs on a worker thread so the UI thread stays free while
                // waiting.
                var returnMsg = await Task.Run(() => HttpHelper.HttpPost(postURL, postData));

                // The reply has the form "state,flag,field[valdavel]sdate". A reply with no comma
                // makes the split throw, and the catch shows that error.
                var returnState = returnMsg.Split(',')[0];
                var returnFlag = returnMsg.Split(',')[1];
                // Flags "0", "1" and "2" mean unknown user, missing or disabled job number, and
                // wrong password; each shows its toast and ends the attempt.
                if (returnState == "lose")
                {
                    if (returnFlag == "0")
                    {
                        UserToast.RgToast("用户名不存在!");
                        IsBusy = true;
                        return;
                    }
                    if (returnFlag == "1")
                    {
                        UserToast.RgToast("工号不存在或已停用");
                        IsBusy = true;
                        return;
                    }
                    if (returnFlag == "2")
                    {
                        UserToast.RgToast("密码不正确");
                        IsBusy = true;
                        return;
                    }
                }

                // The third field holds two date strings joined by "[valdavel]"; the job number
                // counts as expired when the first is earlier than the second.
                var filedAndSdate = returnMsg.Split(',')[2];
                var field = Regex.Split(filedAndSdate, "\\[valdavel\\]")[0];
                var sdate = Regex.Split(filedAndSdate, "\\[valdavel\\]")[1];

                if (Convert.ToDateTime(field) < Convert.ToDateTime(sdate))
                {
                    UserToast.RgToast("工号已到期");
                    IsBusy = true;
                    return;
                }

                // The password popup is closed before navigating, so the management page is not
                // covered by it.
                await PopupNavigation.Instance.PopAsync(true);
                await Shell.Current.GoToAsync("JobNumManagePage");
            }
            catch (Exception ex)
            {
                // Catches network failures and malformed replies alike, including a missing field
                // index or a date string Convert.ToDateTime cannot parse.
                await Application.Current.MainPage.DisplayAlert("提示", ex.Message, "确定");

                IsBusy = true;
            }
        }
    }
}
