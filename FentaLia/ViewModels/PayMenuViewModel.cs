/*
 * Drives the payment popup for one job number. The constructor builds the plan, pay-way and button
 * lists for the current platform, then restores the last saved plan and pay way, which only the
 * Android confirm path writes to Preferences. The two Select methods keep exactly one item
 * highlighted in each list and record its ID. On confirm, Android closes the popup and broadcasts
 * a PayParam through MessagingCenter under the chosen way's key. iOS instead posts an order
 * request to the server and, on a "success" reply, starts an in-app purchase for the selected
 * product ID; cancel only closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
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
    class PayMenuViewModel : BaseViewModel
    {
        /// <summary>
        /// Display text with the "工号：" label in front, bound through JobNum; _jobNum keeps the bare
        /// number used in payment requests.
        /// </summary>
        string jobNum;
        string _jobNum;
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

        bool isPayWayVisible = true;
        public bool IsPayWayVisible
        {
            get { return isPayWayVisible; }
            set
            {
                if (isPayWayVisible != value)
                {
                    isPayWayVisible = value;
                    OnPropertyChanged("IsPayWayVisible");
                }
            }
        }

        public ICommand PayLimitSelectCommand { get; set; }
        public ICommand PayWaySelectCommand { get; set; }
        public ICommand PayMenuItemTapCommand { get; set; }

        public List<PayLimitItem> PayLimitItems { get; set; }
        public List<PayWayItem> PayWayItems { get; set; }
        public List<PayMenuItem> PayMenuItems { get; set; }

        string SelectedPayWay { get; set; }
        string SelectedPayLimit { get; set; }

        /// <summary>
        /// CreatePayMenuItem must run first, because the lines below index PayLimitItems and
        /// PayWayItems.
        /// </summary>
        public PayMenuViewModel(JobNumItem jobNumItem)
        {
            CreatePayMenuItem();

            JobNum = "工号：" + jobNumItem.JobNum;
            _jobNum = jobNumItem.JobNum;

            PayWayItems[1].IsBoxViewVisible = false;
            // Saved values are item IDs "1" or "2", turned into a list index by subtracting one;
            // with nothing saved, "2" selects the second plan, index 1.
            SelectedPayLimit = Preferences.Get("DefaultPayLimit", "2");
            SelectPayLimit(PayLimitItems[int.Parse(SelectedPayLimit) - 1]);
            SelectedPayWay = Preferences.Get("DefaultPayWay", "1");
            SelectPayWay(PayWayItems[int.Parse(SelectedPayWay) - 1]);

            // The pay-way chooser is hidden on iOS, where the confirm path uses in-app purchase
            // and never reads SelectedPayWay.
            if(Device.RuntimePlatform == "iOS") { IsPayWayVisible = false; } else { IsPayWayVisible = true; }

            // The initial selection above calls the Select methods directly, so these commands
            // only serve later taps.
            PayLimitSelectCommand = new Command<PayLimitItem>(OnPayLimitSelectCommand);
            PayWaySelectCommand = new Command<PayWayItem>(OnPayWaySelectCommand);
            PayMenuItemTapCommand = new Command<PayMenuItem>(OnPayMenuItemTapCommand);
        }

        void OnPayWaySelectCommand(PayWayItem selectedItem)
        {
            SelectPayWay(selectedItem);
        }

        /// <summary>
        /// Matching is by reference, so selectedItem must be one of the instances in PayWayItems;
        /// any other object leaves every item grey but still sets SelectedPayWay.
        /// </summary>
        void SelectPayWay(PayWayItem selectedItem)
        {
            for (var i = 0; i < PayWayItems.Count; i++)
            {
                if (selectedItem == PayWayItems[i])
                {
                    PayWayItems[i].ItemIconColor = Color.OrangeRed;
                }
                else
                {
                    PayWayItems[i].ItemIconColor = Color.FromHex("#dfdfdf");
                }
            }

            SelectedPayWay = selectedItem.ID;
        }

        void OnPayLimitSelectCommand(PayLimitItem selectedItem)
        {
            SelectPayLimit(selectedItem);
        }

        /// <summary>
        /// Same reference-matching rule as SelectPayWay; on iOS the stored ID is a product ID
        /// rather than "1" or "2".
        /// </summary>
        void SelectPayLimit(PayLimitItem selectedItem)
        {
            for (var i = 0; i < PayLimitItems.Count; i++)
            {
                if (selectedItem == PayLimitItems[i])
                {
                    PayLimitItems[i].PayMenuLimitBgColor = Color.FromHex("#fff3eb");
                    PayLimitItems[i].PayMenuLimitBorderColor = Color.FromHex("#e79b6a");
                }
                else
                {
                    PayLimitItems[i].PayMenuLimitBgColor = Color.White;
                    PayLimitItems[i].PayMenuLimitBorderColor = Color.FromHex("#ececec");
                }
            }

            SelectedPayLimit = selectedItem.ID;
        }

        async void OnPayMenuItemTapCommand(PayMenuItem payMenuItem)
        {
            // Flashes the tapped row grey for 150 ms as press feedback before acting.
            payMenuItem.PayMenuItemBgColor = Color.FromHex("#dedede");
            await Task.Delay(150);
            payMenuItem.PayMenuItemBgColor = Color.White;

            // ID "1" is the confirm row and "2" the cancel row, as created in CreatePayMenuItem;
            // cancel reaches the else branch and only closes the popup.
            if (payMenuItem.ID=="1")
            {
                if (Device.RuntimePlatform == "Android")
                {
                    var payParam = new PayParam();
                    payParam.UserName = Global.UserName;
                    payParam.JobNum = _jobNum;
                    payParam.PayLimit = SelectedPayLimit;

                    // The popup is closed before the message goes out, so the payment flow started
                    // by the subscriber runs without it.
                    await PopupNavigation.Instance.PopAsync(true);

                    // Way "1" goes to the Global.WeChatPay subscriber and "2" to Global.AlipayPay;
                    // any other value sends nothing.
                    if (SelectedPayWay == "1")
                    {
                        MessagingCenter.Send<object, PayParam>(new object(), Global.WeChatPay, payParam);
                    }
                    if (SelectedPayWay == "2")
                    {
                        MessagingCenter.Send<object, PayParam>(new object(), Global.AlipayPay, payParam);
                    }

                    // Saving here makes this plan and way the defaults the constructor restores
                    // next time.
                    Preferences.Set("DefaultPayLimit", SelectedPayLimit);
                    Preferences.Set("DefaultPayWay", SelectedPayWay);
                }

                if (Device.RuntimePlatform == "iOS")
                {
                    if (Connectivity.NetworkAccess != Xamarin.Essentials.NetworkAccess.Internet)
                    {
                        await Application.Current.MainPage.DisplayAlert("温馨提示", "没有连接网络", "确认");
                        return;
                    }

                    await PopupNavigation.Instance.PopAsync(true);
                    // The pay menu is swapped for a loading popup that stays open during the
                    // request; the failure paths below pop it again.
                    await PopupNavigation.Instance.PushAsync(new PopupPurchaseLoadingPage(), true);

                    //ApplePay
                    var prepayPostURL = Global.PostMainURL + "/member/ajax/create_order_applepurchase.ashx" + "?sid=" + Global.GetRandomSID();
                    // Form-encoded body; user and job number are escaped, while pay_limit is the
                    // selected product ID and pay_source is fixed at 3.
                    var prepayPostData = "user_name=" + Uri.EscapeDataString(Global.UserName);
                    prepayPostData = prepayPostData + "&job_num=" + Uri.EscapeDataString(_jobNum);
                    prepayPostData = prepayPostData + "&pay_limit=" + SelectedPayLimit;
                    prepayPostData = prepayPostData + "&pay_source=3";

                    string returnApplePay;
                    try
                    {
                        // The blocking HttpPost runs on a worker thread so the UI thread stays
                        // free while waiting.
                        returnApplePay = await Task.Run(() => HttpHelper.HttpPost(prepayPostURL, prepayPostData));
                    }
                    catch (Exception ex)
                    {
                        await Application.Current.MainPage.DisplayAlert("温馨提示", ex.Message, "确认");
                        await PopupNavigation.Instance.PopAsync(true);
                        return;
                    }
                    // A successful reply is "success,<order number>"; the order number and job
                    // number are stored globally before the purchase is started.
                    if (returnApplePay.Split(',')[0] == "success")
                    {
                        Global.CurrentPurchaseOrderNo = returnApplePay.Split(',')[1];
                        Global.CurrentPurchaseJobNum = _jobNum;

                        DependencyService.Get<FentaLia.Interfaces.IInAppPurchase>().PurchaseProduct(SelectedPayLimit);
                    }
                    else
                    {
                        // On any other reply, its raw text is shown as the error message.
                        await Application.Current.MainPage.DisplayAlert("温馨提示", returnApplePay, "确认");
                        await PopupNavigation.Instance.PopAsync(true);
                    }
                }
            }
            else
            {
                await PopupNavigation.Instance.PopAsync(true);
            }
        }

        /// <summary>
        /// Android plan IDs "1" and "2" match the saved-preference values; iOS plan IDs are store
        /// product IDs with iOS-specific prices.
        /// </summary>
        void CreatePayMenuItem()
        {
            if (Device.RuntimePlatform == "Android")
            {
                PayLimitItems = new List<PayLimitItem>
                {
                    new PayLimitItem { ID = "1", LimitPrice = Global.MonthAmount + "元", LimitName = "一个月" },
                    new PayLimitItem { ID = "2", LimitPrice = Global.YearAmount + "元", LimitName = "一年" }
                };
            }
            if (Device.RuntimePlatform == "iOS")
            {
                PayLimitItems = new List<PayLimitItem>
                {
                    new PayLimitItem { ID = Global.OneMonthProductId, LimitPrice = Global.MonthAmountiOS + "元", LimitName = "一个月" },
                    new PayLimitItem { ID = Global.OneYearProductId, LimitPrice = Global.YearAmountiOS + "元", LimitName = "一年" }
                };
            }

            PayWayItems = new List<PayWayItem>
            {
                new PayWayItem { ID = "1", ImgSource = "weixin_pay.png", ItemName = "微信" },
                new PayWayItem { ID = "2", ImgSource = "alipay.png", ItemName = "支付宝" },
            };

            PayMenuItems = new List<PayMenuItem>
            {
                new PayMenuItem { ID = "1", ItemName = "确认支付" },
                new PayMenuItem { ID = "2", ItemName = "取消" }
            };      
        }
    }
}
