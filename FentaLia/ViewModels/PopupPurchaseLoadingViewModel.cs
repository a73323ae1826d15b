/*
 * Drives the purchase loading popup, whose title follows purchase progress sent through
 * MessagingCenter. Purchasing and Purchased change the text. PurchaseEnd shows a success alert and
 * closes the popup, and PurchaseFail does the same with the failure text.
 */
using FentaLia.AppClass;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace FentaLia.ViewModels
{
    class PopupPurchaseLoadingViewModel : BaseViewModel
    {
        private string loadingTitle;

        public string LoadingTitle
        {
            get => loadingTitle;
            set
            {
                if (loadingTitle != value)
                {
                    loadingTitle = value;
                    OnPropertyChanged("LoadingTitle");
                }
            }
        }

        public PopupPurchaseLoadingViewModel()
        {
            LoadingTitle = "请求苹果服务器";

            // Subscriptions are made in the constructor with this instance as the subscriber, so
            // each new view model adds its own set.
            MessagingCenter.Subscribe<object>(this, Global.Purchasing, (sender) =>
            {
                LoadingTitle = "工号续费中";
            });

            MessagingCenter.Subscribe<object>(this, Global.Purchased, (sender) =>
            {
                LoadingTitle = "续费成功";
            });

            MessagingCenter.Subscribe<object>(this, Global.PurchaseEnd, (sender) =>
            {
                // Neither call is awaited, so the popup starts closing without waiting for the
                // alert.
                App.Current.MainPage.DisplayAlert("温馨提示", "续费成功", "确认");
                PopupNavigation.Instance.PopAsync();
            });

            MessagingCenter.Subscribe<object, string>(this, Global.PurchaseFail, (sender, args) =>
            {
                // The failure message arrives as the string argument and is shown unchanged as the
                // alert body.
                App.Current.MainPage.DisplayAlert("温馨提示", args, "确认");
                PopupNavigation.Instance.PopAsync();
            });
        }
    }
}
