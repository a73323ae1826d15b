/*
 * Drives a two-stage self-renewal screen. The user enters a user name, job number and password,
 * and the check command posts them to a login endpoint and parses a comma-separated reply. On
 * success the view moves from the first stage to the second and shows the expiry date, plus a
 * job-number list for grades other than "0". Picking a listed job number, or the current one,
 * opens a payment popup. After payment a MessagingCenter message reloads the expiry time and list
 * through the same method the refresh command uses.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using FentaLia.AppClass;
using FentaLia.Views;
using FentaLia.Services;
using Xamarin.Essentials;
using System.Text.RegularExpressions;
using FentaLia.Models;
using Rg.Plugins.Popup.Services;

namespace FentaLia.ViewModels
{
    partial class SelfRenewalViewModel : BaseViewModel
    {
        /// <summary>
        /// True while the credential-entry stage is shown; the check command clears it and sets
        /// IsSecondShow, and the back command reverses both.
        /// </summary>
        bool isFirstShow;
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

        bool isSecondShow;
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

        /// <summary>
        /// Starts OrangeRed while SecondRenewalColor starts Gray; the two swap on each stage
        /// change, so the current stage's colour is OrangeRed.
        /// </summary>
        Color firstCheckColor;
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

        Color secondRenewalColor;
        public Color SecondRenewalColor
        {
            get { return secondRenewalColor; }
            set
            {
                if (secondRenewalColor != value)
                {
                    secondRenewalColor = value;
                    OnPropertyChanged("SecondRenewalColor");
                }
            }
        }

        string userName;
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

        string jobNum;
        public string JobNum
        {
            get { return jobNum; }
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
        /// Plain property without change notification; only the check command reads it, to build
        /// the login request.
        /// </summary>
        public string PassWord { get; set; }

        string expireTime;
        public string ExpireTime
        {
            get { return expireTime; }
            set
            {
                if (expireTime != value)
                {
                    expireTime = value;
                    OnPropertyChanged("ExpireTime");
                }
            }
        }

        /// <summary>
        /// Set false while the check command's login request runs and back to true on each of its
        /// exits, failures included; the constructor starts it true.
        /// </summary>
        bool isBusy;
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

        bool isVisibleJobnum;
        public bool IsVisibleJobnum
        {
            get { return isVisibleJobnum; }
            set
            {
                if (isVisibleJobnum != value)
                {
                    isVisibleJobnum = value;
                    OnPropertyChanged("IsVisibleJobnum");
                }
            }
        }

        /// <summary>
        /// Cleared at the start of LoadJobNumsCollection and set again at its end, which is reached
        /// after errors too because the catch does not rethrow.
        /// </summary>
        bool isEnabledRefresh;
        public bool IsEnabledRefresh
        {
            get { return isEnabledRefresh; }
            set
            {
                if (isEnabledRefresh != value)
                {
                    isEnabledRefresh = value;
                    OnPropertyChanged("IsEnabledRefresh");
                }
            }
        }

        /// <summary>
        /// Set true after a successful check and false when the back command returns to the first
        /// stage.
        /// </summary>
        bool isVisibleRefresh;
        public bool IsVisibleRefresh
        {
            get { return isVisibleRefresh; }
            set
            {
                if (isVisibleRefresh != value)
                {
                    isVisibleRefresh = value;
                    OnPropertyChanged("IsVisibleRefresh");
                }
            }
        }

        ObservableCollection<JobNumItem> renewalJobNums;
        public ObservableCollection<JobNumItem> RenewalJobNums
        {
            get { return renewalJobNums; }
            private set
            {
                if (renewalJobNums != value)
                {
                    renewalJobNums = value;
                    OnPropertyChanged("RenewalJobNums");
                }

            }
        }

        public ICommand RefreshRenewalCommand { get; set; }
        public ICommand RenewalCheckCommand { get; set; }
        public ICommand CurrentJobNumRenewalCommand { get; set; }
        public ICommand RenewalJobNumCommand { get; set; }
        public ICommand BackPrevCommand { get; set; }
        public ICommand RenewalCurrentJobNumCommand { get; set; }

        /// <summary>
        /// funcMod loads the job-number list; currentUserGrade holds the grade from the last
        /// successful check and stays null until then.
        /// </summary>
        FuncMod funcMod;
        string currentUserGrade;

        public SelfRenewalViewModel()
        {
            IsFirstShow = true;
            firstCheckColor = Color.OrangeRed;
            secondRenewalColor = Color.Gray;


            IsBusy = true;
            IsVisibleJobnum = true;
            IsEnabledRefresh = true;

            funcMod = new FuncMod();
            Global.CurrentPayPage = "3";

            RefreshRenewalCommand = new Command(OnRefreshRenewalCommand);
            RenewalCheckCommand = new Command(OnRenewalCheckCommand); 
            RenewalCurrentJobNumCommand = new Command(OnRenewalCurrentJobNumCommand);
            RenewalJobNumCommand = new Command<JobNumItem>(OnRenewalJobNumCommand);
            BackPrevCommand = new Command(OnBackPrevCommand);

            // Reloads the expiry time and list whenever this message arrives; on iOS it then sends
            // PurchaseEnd.
            MessagingCenter.Subscribe<object>(this, Global.PayedUpdateSelfRenewal, (sender) =>
            {
                LoadJobNumsCollection();

                if (Device.RuntimePlatform == "iOS")
                {
                    MessagingCenter.Send<object>(new object(), Global.PurchaseEnd);
                }
            });

        }

        void OnRefreshRenewalCommand()
        {
            LoadJobNumsCollection();

        }

        private void LoadJobNumsCollection()
        {
            // Refresh stays disabled for the whole reload, so another tap cannot start an
            // overlapping one.
            IsEnabledRefresh = false;

            try
            {
                // Uses the fields as currently entered, while the list below uses Global.UserName,
                // which the check command sets on success.
                ExpireTime =FuncMod.GetServerExpireTime(UserName, JobNum);

                // Before any successful check currentUserGrade is null, which is not "0", so the
                // list loads then too; only a grade of exactly "0" skips it.
                if (currentUserGrade != "0")
                {
                    RenewalJobNums = new ObservableCollection<JobNumItem>();
                    RenewalJobNums =funcMod.LoadJobNums(Global.UserName);
                }
            }
            catch (Exception ex)
            {
                // A failed request keeps the values shown and says why.
                Xamarin.Forms.Application.Current.MainPage.DisplayAlert("提示", ex.Message, "确定");
            }

            IsEnabledRefresh = true;
        }

        private async void OnRenewalJobNumCommand(JobNumItem objJobNum)
        {
            // Flashes the tapped item's text colour for 150 ms before restoring it, then opens the
            // payment popup for that item.
            objJobNum.JobNumTextColor = Color.FromHex("#22ac38");
            await Task.Delay(150);
            objJobNum.JobNumTextColor = Color.FromHex("#1783ee");

            await PopupNavigation.Instance.PushAsync(new PayMenuPage(objJobNum), true);
        }

        async void OnRenewalCurrentJobNumCommand()
        {
            // Builds an item from the entered user name and job number, so the current job number
            // is paid through the same popup as listed ones.
            JobNumItem objJobNum = new JobNumItem();
            objJobNum.JobNum = JobNum;
            objJobNum.UserName = UserName;

            await PopupNavigation.Instance.PushAsync(new PayMenuPage(objJobNum), true);
        }


        /// <summary>
        /// The two checks are independent: in the first stage the page is popped, while in the
        /// second the view only returns to the first stage and hides refresh.
        /// </summary>
        void OnBackPrevCommand(object obj)
        {
            if (IsFirstShow)
            {
                Xamarin.Forms.Application.Current.MainPage.Navigation.PopAsync();
            }

            if (IsSecondShow)
            {
                IsFirstShow = true;
                IsSecondShow = false;

                FirstCheckColor = Color.OrangeRed;
                SecondRenewalColor = Color.Gray;

                IsVisibleRefresh = false;

            }
        }

        void OnRenewalCheckCommand()
        {
           
            // Fields are checked in order: user name, job number, password, then network access;
            // the first failure shows a toast and returns before any request.
            if (UserName == null || UserName == "")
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

            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserToast.RgToast("没有连接网络");
                return;
            }

            try
            {
                IsBusy = false;

                // Each value is URL-encoded, so an & or = inside a password cannot split the form
                // body; a random sid is appended to the query.
                string strUrlApproval = Global.PostMainURL + "/member/ajax/client_login.ashx?sid=" + Global.GetRandomSID() ;
                string strPostApproval = "user_name=" + Uri.EscapeDataString(UserName);
                strPostApproval += "&job_number=" + Uri.EscapeDataString(JobNum);
                strPostApproval += "&pass_word=" + Uri.EscapeDataString(PassWord);
                string sReturnInfo = HttpHelper.HttpPost(strUrlApproval, strPostApproval);

                // The reply is read as result, grade, then expiry, split on commas; a reply with
                // fewer fields throws IndexOutOfRangeException, which the catch shows as an alert.
                string sResult = sReturnInfo.Split(',')[0];
                string sGrade = sReturnInfo.Split(',')[1];

                // A "lose" result with grade 0, 1 or 2 stops with a matching toast; any other
                // result or grade goes on to the expiry parsing.
                if (sResult == "lose")
                {
                    if (sGrade == "0")
                    {
                        UserToast.XFToast("用户名不存在");
                        IsBusy = true;
                        return;
                    }

                    if (sGrade == "1")
                    {
                        UserToast.XFToast("工号不存在或已停用");
                        IsBusy = true;
                        return;
                    }

                    if (sGrade == "2")
                    {
                        UserToast.XFToast("用户名和密码不正确");
                        IsBusy = true;
                        return;
                    }
                }

                // The third field carries the expiry time followed by a "[valdavel]" marker and
                // more text; only the part before the marker is kept.
                string sLoseTime = Regex.Split(sReturnInfo.Split(',')[2], "\\[valdavel\\]")[0];

                // DateTime.Parse follows the current culture and throws on text it cannot read,
                // which also lands in the catch; any time of day is dropped by the yyyy-MM-dd
                // format.
                ExpireTime = DateTime.Parse(sLoseTime).ToString("yyyy-MM-dd");
                
                IsFirstShow = false;
                IsSecondShow = true;
                FirstCheckColor = Color.Gray;
                SecondRenewalColor = Color.OrangeRed;

                // Grade "0" hides the job-number section and leaves RenewalJobNums as it was; any
                // other grade shows it and loads the list for the entered user name.
                if (sGrade == "0")
                {
                    IsVisibleJobnum = false;
                }
                else
                {
                    IsVisibleJobnum = true;
                    RenewalJobNums = funcMod.LoadJobNums(UserName);
                }

                // The refresh path reads this grade and reloads the list unless it is "0", as the
                // list is shown above.
                currentUserGrade = sGrade;
                // Later refreshes through LoadJobNumsCollection load the list by Global.UserName,
                // so the checked name is stored there.
                Global.UserName = UserName;
                IsVisibleRefresh = true;

                IsBusy = true;
            }
            catch (Exception ex)
            {
                // Network, index and parsing errors all end here with the exception message in an
                // alert, and IsBusy is restored before returning.
                Xamarin.Forms.Application.Current.MainPage.DisplayAlert("提示", ex.Message, "确定");

                IsBusy = true;
                return;
            }
            
        }

    }
}
