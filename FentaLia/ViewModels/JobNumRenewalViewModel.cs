/*
 * Lists the signed-in user's job numbers for renewal and opens a payment popup for the tapped one.
 * The constructor sets Global.CurrentPayPage, loads the list through FuncMod.LoadJobNums and
 * subscribes to the Global.PayedUpdateRenewal message. That message's handler reloads the list,
 * and on iOS it also sends Global.PurchaseEnd. The refresh command reloads the list in the same
 * way.
 */
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.Views;
using System.Threading.Tasks;

namespace FentaLia.ViewModels
{
    class JobNumRenewalViewModel : BaseViewModel
    {
        /// <summary>
        /// Bound to the refresh control. It is held false while the list loads and set back to true
        /// afterwards.
        /// </summary>
        private bool isEnabledRefresh = true;
        private ObservableCollection<JobNumItem> jobNums;
        private FuncMod funcMod = new FuncMod();

        public bool IsEnabledRefresh
        {
            get { return isEnabledRefresh; }
            set
            {
                if (isEnabledRefresh != value)
                {
                    isEnabledRefresh = value;
                    OnPropertyChanged(nameof(IsEnabledRefresh));
                }
            }
        }

        public ObservableCollection<JobNumItem> JobNums
        {
            get { return jobNums; }
            private set
            {
                if (jobNums != value)
                {
                    jobNums = value;
                    OnPropertyChanged(nameof(JobNums));
                }
            }
        }

        public ICommand RenewalJobNumCommand { get; set; }
        public ICommand RefreshRenewalCommand { get; set; }

        public JobNumRenewalViewModel()
        {
            Global.CurrentPayPage = "2";

            LoadJobNumsCollection();

            RenewalJobNumCommand = new Command<JobNumItem>(OnRenewalJobNumCommand);
            RefreshRenewalCommand = new Command(OnRefreshRenewalCommand);
            // With this view model as subscriber, each PayedUpdateRenewal message reloads the list
            // from FuncMod.
            MessagingCenter.Subscribe<object>(this, Global.PayedUpdateRenewal, (sender) =>
            {
                LoadJobNumsCollection();

                //----这个处理是在购买成功后发送消息支付界面关闭
                if (Device.RuntimePlatform == Device.iOS)
                {
                    MessagingCenter.Send<object>(new object(), Global.PurchaseEnd);
                }
            });
        }

        private void OnRefreshRenewalCommand()
        {
            LoadJobNumsCollection();
        }

        private void LoadJobNumsCollection()
        {
            IsEnabledRefresh = false;

            // The empty collection is replaced at once by the loaded one, so bindings see two
            // change notifications in a row.
            JobNums = new ObservableCollection<JobNumItem>();
            JobNums = funcMod.LoadJobNums(Global.UserName);

            IsEnabledRefresh = true;
        }

        /// <summary>
        /// The tapped row's text switches to one color for 150 ms and then to another before the
        /// popup opens. The item itself is handed to PayMenuPage.
        /// </summary>
        private async void OnRenewalJobNumCommand(JobNumItem objJobNum)
        {
            objJobNum.JobNumTextColor = Color.FromHex("#22ac38");
            await Task.Delay(150);
            objJobNum.JobNumTextColor = Color.FromHex("#1783ee");

            await PopupNavigation.Instance.PushAsync(new PayMenuPage(objJobNum));
        }
    }
}
