/*
 * Backs the job-number management screen. It loads the current user's job numbers into an
 * observable list and exposes commands to add, edit and delete an entry or change its password.
 * The add page receives this same JobNums collection, so it can update the list shown here. The
 * edit and password pages receive only the single item. Deletion posts to the server and removes
 * the row locally only after the server accepts it.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using FentaLia.Models;
using FentaLia.Views;
using Xamarin.Essentials;
using FentaLia.AppClass;
using FentaLia.Services;
using System.Windows.Input;

namespace FentaLia.ViewModels
{
    public class JobNumManageViewModel : BaseViewModel
    {
        public ObservableCollection<JobNumItem> JobNums { get; set; }
        public ICommand JobNumNewCommand { set; get; }
        public ICommand JobNumEditCommand { set; get; }
        public ICommand JobNumDelCommand { set; get; }
        public ICommand ChangePassWordCommand { set; get; }
        public Command JobNumRefreshCommand { get; set; }

        FuncMod funcMod = new FuncMod();
        public JobNumManageViewModel()
        {
            // Loaded once, when the view model is built, for whichever user Global.UserName holds
            // at that moment.
            JobNums = funcMod.LoadJobNums(Global.UserName);
            JobNumNewCommand = new Command(OnJobNumNewCommand);
            JobNumEditCommand = new Command<JobNumItem>(OnJobNumEditCommand);
            ChangePassWordCommand = new Command<JobNumItem>(OnChangePassWordCommand);
            JobNumDelCommand =new Command<JobNumItem>(OnJobNumDelCommand);
        }
        private async void OnJobNumDelCommand(JobNumItem jobNumItem)
        {
            try
            {
                // Job number "1001" is refused before the network check or confirmation; edit
                // applies the same guard, but password change does not.
                if (jobNumItem.JobNum=="1001")
                {
                    UserToast.XFToast("不能删除创建者1001");
                    return;
                }
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    UserToast.XFToast("没有连接网络");
                    return;
                }
                if (await Application.Current.MainPage.DisplayAlert("提示", "确认要删除此工号吗?", "确认", "取消") == true)
                {
                    // A fresh random sid is appended to each request's query string, while the
                    // user name and job number go URL-encoded in the form body, a null job number
                    // being sent as empty.
                    string url = Global.PostMainURL + "/member/ajax/jobnumber_del_app.ashx?sid=" + Global.GetRandomSID();
                    string postData = "user_name=" + Uri.EscapeDataString(Global.UserName);
                    postData += "&job_number=" + Uri.EscapeDataString(jobNumItem.JobNum ?? "");
                    string result = HttpHelper.HttpPost(url, postData);
                    // The row is removed only when the server answers "1"; any other reply is
                    // shown as a toast and the row stays.
                    if (result != "1")
                    {
                        UserToast.XFToast(result);
                        return;
                    }
                    JobNums.Remove(jobNumItem);
                    UserToast.XFToast("删除成功");
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the HTTP post, is shown in an alert, since an
                // async void handler has no caller to catch it.
                await Application.Current.MainPage.DisplayAlert("提示", ex.Message, "确定");
            }
        }
        private async void OnChangePassWordCommand(JobNumItem jobNumItem)
        {
            await Application.Current.MainPage.Navigation.PushAsync(new ChangeJobNumPWPage(jobNumItem));
        }
        private async void OnJobNumEditCommand(JobNumItem jobNumItem)
        {
            if (jobNumItem.JobNum == "1001")
            {
                UserToast.XFToast("不能编辑创建者1001");
                return;
            }
            await Application.Current.MainPage.Navigation.PushAsync(new JobNumEditPage(jobNumItem));
        }
        private async void OnJobNumNewCommand()
        {
            await Application.Current.MainPage.Navigation.PushAsync(new JobNumNewPage(JobNums));
        }
    }
}
