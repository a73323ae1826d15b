using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using FentaLia.Models;
using System.Threading.Tasks;
using FentaLia.Views;
using Xamarin.Essentials;
using System.Collections.Generic;

namespace FentaLia.ViewModels
{
    /// <summary>
    /// View model for the staff account list page. The XAML creates it as the page's
    /// BindingContext, so the list loads as soon as the page is built.
    /// </summary>
    public class JobNumManageViewModel : BaseViewModel
    {
        private ObservableCollection<JobNum> jobNums;

        public JobNumManageViewModel()
        {
            // Runs before the commands are assigned, so any dialog or failure here happens with
            // the commands still null.
            GetData();

            ChangePassWordCommand = new Command<JobNum>((value) => ChangePassWord(value));
            JobNumEditCommand = new Command<JobNum>((value) => JobNumEdit(value));
			JobNumDelCommand = new Command<JobNum>((value) => JobNumDel(value));
			JobNumNewCommand = new Command(JobNumNew);

            IsBusy = false;

			// Only applies when an account was picked or created earlier in this session.
			if (WeChatHelper.currentJobNum != null)
				this.BindingContext = WeChatHelper.currentJobNum;
        }

        public Command JobNumRefreshCommand { get; set; }

        private void GetData()
        {
            // Starts empty so the list binds to a collection even when the response is empty or
            // the call fails.
            JobNums = new ObservableCollection<JobNum>();

            var context = HttpContext.Instance;
            context.httpType = RequestType.获得工号管理列表;

            // Lists the accounts for the logged-in user's JobNum.
            context.DataRequest(new Parameter { JobNum = WeChatHelper.LoginUserModel.JobNum });

            var responseJson = context.ResponseBody.ToString();

            // An empty response leaves the list empty and shows no alert.
            if (string.IsNullOrEmpty(responseJson))
                return;

            var response = JsonHelper.DeserializeObject(responseJson);

            if (response.IsSuccess)
            {
                // Keeps a shared copy in WeChatHelper.jobNums that matches what the list shows.
                WeChatHelper.jobNums = JsonHelper.DeserializeObject<List<JobNum>>(response.DataTable.ToString());
                JobNums = new ObservableCollection<JobNum>(WeChatHelper.jobNums);
            }
            else
                WeChatUtils.Dialog.Alert(response.Message);
        }

        public async Task PageUnBusy()
        {
            IsBusy = false;
            await Task.FromResult(0);
        }

        public Command JobNumNewCommand { get; set; }
        /// <summary>
        /// 新增工号试图
        /// </summary>
        async void JobNumNew()
        {
            // A blank JobNum tells the detail page it is adding a new account, not editing one.
            WeChatHelper.currentJobNum = new JobNum();
            await Shell.Current.Navigation.PushAsync(new JobNumManageDetailPage());
        }

        /// <summary>
		/// 删除工号
		/// </summary>
		public Command JobNumDelCommand { get; set; }
        async void JobNumDel(JobNum jobNum)
        {
            if (jobNum == null)
                return;
            //alert提示
            var isOk = await WeChatUtils.Dialog.ConfirmAsync("确定要删除工号【" + jobNum.JobNumName + "】？");

            //如果取消则关闭窗口
            if (!isOk)
                return;

            WeChatUtils.Wait.Show("工号处理中...");

            var context = HttpContext.Instance;
            context.httpType = RequestType.删除工号;

            // SysCode comes from the version info, so deleting depends on
            // WeChatHelper.VersionsInfo being set.
            var responseJson = context.DataRequest(new Parameter
            {
                Id = jobNum.Id,
                SysCode= WeChatHelper.VersionsInfo.SysCode
            });

            var response = JsonHelper.DeserializeObject(responseJson);

            if (response.IsSuccess)
            {
                //操作成功
                WeChatUtils.Dialog.Success(response.Message, () =>
                {
                    // Reloads only after the user closes the success dialog, then replaces JobNums
                    // with a new collection.
                    GetData();
                });
            }
            else
                WeChatUtils.Dialog.TimedLoadingListen("", response.Message);

            // Hides the wait indicator on both paths, but only when no exception is thrown.
            WeChatUtils.Wait.Hide();
        }

		/// <summary>
		/// 修改工号
		/// </summary>
		public Command JobNumEditCommand { get; set; }
        async void JobNumEdit(JobNum model)
        {
            if (model == null)
                return;

            var isOk = await WeChatUtils.Dialog.ConfirmAsync("确定要编辑工号【" + model.JobNumName + "】？");

            //如果取消则关闭窗口
            if (!isOk)
                return;

            // Passes the selected entry itself to the detail page through
            // WeChatHelper.currentJobNum.
            WeChatHelper.currentJobNum = model;
            await Shell.Current.Navigation.PushAsync(new JobNumManageDetailPage());
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        public Command ChangePassWordCommand { get; set; }

        async void ChangePassWord(JobNum model)
        {
            if (model == null)
                return;

            var isOk = await WeChatUtils.Dialog.ConfirmAsync("确定要重置工号【" + model.JobNumName + "】密码？");
            if (isOk)
            {
                WeChatUtils.Wait.Show("请求数据中...");

                var context = HttpContext.Instance;
                context.httpType = RequestType.修改密码;

                // Sends the entry's own Password and Id with its JobNum.
                var responseJson = context.DataRequest(new Parameter
                {
                    JobNum = model != null ? model.JobNum : WeChatHelper.LoginUserModel.JobNum,
                    Password = model.Password,
                    JobNumId = model.Id
                });

                var response = JsonHelper.DeserializeObject(responseJson);

                if (response.IsSuccess)
                {
                    //操作成功
                    WeChatUtils.Dialog.Success(response.Message, () =>
                    {
                        GetData();
                    });
                }
                else
                    WeChatUtils.Dialog.TimedLoadingListen("", response.Message);

                WeChatUtils.Wait.Hide();
            }
        }

        public ObservableCollection<JobNum> JobNums
        {
            set { SetProperty(ref jobNums, value); }
            get { return jobNums; }
        }

    }
}
