/*
 * Edits one job number entry. The constructor copies the item's number, remark and limit into
 * bindable properties and picks the two radio-button highlight colors from the limit. The save
 * command validates the input, checks for Internet access and posts the values to the server. Only
 * on a "1" reply does it close the page and write the new values back into the same item. The
 * checked-changed command only recolors the options; the limit that is saved comes from
 * IsCheckedManager.
 */
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.Services;
using FentaLia.Utilitys;
using FentaLia.Views;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace FentaLia.ViewModels
{
    class JobNumEditViewModel : BaseViewModel
    {
        /// <summary>
        /// Each property below raises OnPropertyChanged only when the new value differs, so
        /// assigning the same value again sends no change notification to the view.
        /// </summary>
        private string jobNum;
        public string JobNum {
            get { return jobNum; }
            set {
                if (jobNum != value)
                {
                    jobNum = value;
                    OnPropertyChanged("JobNum");
                }
            }
        }
        private string remark;
        public string Remark{
            get { return remark; }
            set { 
                if(remark!=value)
                {
                    remark = value;
                    OnPropertyChanged("Remark");
                }
            }
        }
        private Color managerLimitColor;
        public Color ManagerLimitColor
        {
            get { return managerLimitColor; }
            set
            {
                if (managerLimitColor != value)
                {
                    managerLimitColor = value;
                    OnPropertyChanged("ManagerLimitColor");
                }
            }
        }
        private Color operatorLimitColor;
        public Color OperatorLimitColor
        {
            get { return operatorLimitColor; }
            set
            {
                if (operatorLimitColor != value)
                {
                    operatorLimitColor = value;
                    OnPropertyChanged("OperatorLimitColor");
                }
            }
        }
        private bool isCheckedManager;
        public bool IsCheckedManager
        {
            get { return isCheckedManager; }
            set {
                if(isCheckedManager!=value)
                {
                    isCheckedManager = value;
                    OnPropertyChanged("IsCheckedManager");
                }
            }
        }
        private bool isCheckedOperator=true;
        public bool IsCheckedOperator
        {
            get { return isCheckedOperator; }
            set
            {
                if (isCheckedOperator != value)
                {
                    isCheckedOperator = value;
                    OnPropertyChanged("IsCheckedOperator");
                }
            }
        }
        public ICommand CheckedChangedLimitCommand { set; get; }
        public ICommand SaveJobNumCommand { set; get; }
        public JobNumEditViewModel(JobNumItem jobNumItem)
        {
            JobNum = jobNumItem.JobNum;
            Remark = jobNumItem.Remark;
            // Only the exact string "1" selects the manager limit; null, "0" or any other value
            // falls to the operator branch.
            if (jobNumItem.Limits == "1")
            {
                IsCheckedManager = true;
                IsCheckedOperator = false;
                ManagerLimitColor = Color.FromHex(Colors.RadioButtonSelectedColor);
                OperatorLimitColor = Color.FromHex(Colors.UnifiedTextColor);
            }
            else
            {
                IsCheckedManager = false;
                IsCheckedOperator = true;
                ManagerLimitColor = Color.FromHex(Colors.UnifiedTextColor);
                OperatorLimitColor = Color.FromHex(Colors.RadioButtonSelectedColor);
            }
            CheckedChangedLimitCommand = new Command<RadioButton>(OnCheckedChangedLimitCommand);
            // The lambda captures the caller's jobNumItem, so a successful save updates that same
            // object rather than a copy.
            SaveJobNumCommand = new Command(()=> { OnSaveJobNumCommand(jobNumItem); });
        }
        private async void OnSaveJobNumCommand(JobNumItem jobNumItem)
        {
            // Only null or empty is rejected here; a number of spaces alone passes and goes to the
            // server as typed.
            if (JobNum==null||JobNum=="")
            {
                UserToast.XFToast("请输入工号");
                return;
            }
            // Any access level other than full Internet stops the save before a request is built,
            // and nothing is changed.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserToast.RgToast("没有连接网络");
                return;
            }
            string limitName;
            string limit;
            // The limit is taken from IsCheckedManager alone; IsCheckedOperator is not read, so
            // manager unchecked always saves "0".
            if (IsCheckedManager)
            {
                limit = "1";
                limitName = "管理工号";
            }
            else
            {
                limit = "0"; 
                limitName = "普通工号";
            }
            // An empty or null remark is posted as "&remark=" with no value.
            string inRemark = "";
            if (Remark!=null&&Remark!="")
            {
                inRemark = GlobalObject.Escape(Remark);
            }
            try
            {
                string url = Global.PostMainURL + "/member/ajax/jobnumber_edit_app.ashx?sid=" + Global.GetRandomSID();
                string postData = "user_name=" + Uri.EscapeDataString(Global.UserName);
                postData += "&job_number=" + Uri.EscapeDataString(JobNum);
                postData += "&remark="+ inRemark;
                postData += "&limits=" + limit;
                // Only "1" means the server stored the change. Any other reply is shown as a toast
                // and the page stays open with the item unchanged.
                string result = HttpHelper.HttpPost(url, postData);
                if (result != "1")
                {
                    UserToast.XFToast(result);
                    return;
                }
                // The item is written only after PopAsync completes, so the previous page holds
                // the old values until then. OperFlag is set to true on every successful save.
                await Application.Current.MainPage.Navigation.PopAsync();
                jobNumItem.JobNum = JobNum;
                jobNumItem.Remark = Remark;
                jobNumItem.OperFlag = true;
                jobNumItem.Limits = limit;
                jobNumItem.LimitName = limitName;
                UserToast.XFToast("修改成功");
            }
            catch (Exception ex)
            {
                // Any exception in the try block, from the post or from navigation, ends up here.
                // If it is thrown before the item assignments run, the item keeps its old values.
                await Application.Current.MainPage.DisplayAlert("提示", ex.Message, "确定");
            }
        }
        /// <summary>
        /// Only the two colors change here; IsCheckedManager and IsCheckedOperator are not touched.
        /// The button's Value is parsed as an integer: 1 highlights the manager option and any
        /// other integer highlights the operator option. A non-numeric Value makes int.Parse throw,
        /// and a null Value throws on ToString.
        /// </summary>
        private void OnCheckedChangedLimitCommand(RadioButton rbLimit)
        {
            if(int.Parse(rbLimit.Value.ToString())==1)
            {
                ManagerLimitColor = Color.FromHex(Colors.RadioButtonSelectedColor);
                OperatorLimitColor = Color.FromHex(Colors.UnifiedTextColor);
            }
            else
            {
                ManagerLimitColor = Color.FromHex(Colors.UnifiedTextColor);
                OperatorLimitColor = Color.FromHex(Colors.RadioButtonSelectedColor);
            }
        }
    }
}
