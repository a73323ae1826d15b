/*
 * Backs an about page: it shows app details read from AppClass.Global and offers commands to copy
 * contact details, check for updates and open the license and privacy pages. Each tap handler
 * turns its row grey for 150 ms and then back to white, using setters that raise change
 * notifications through BaseViewModel. The license and privacy handlers need internet access. Each
 * fetches its address from the server only while that value is empty, and then pushes the page.
 * Platform checks in the constructor and the update handler choose the Android or iOS behaviour.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace FentaLia.ViewModels
{
    class AboutUSViewModel : BaseViewModel
    {
        /// <summary>
        /// Background of the update row; OnCheckNewVerTapCommand briefly sets it grey.
        /// </summary>
        private Color checkNewVerBgColor;
        public Color CheckNewVerBgColor
        {
            get { return checkNewVerBgColor; }
            set
            {
                // The setter raises PropertyChanged only when the value really changes, so
                // assigning the same colour does nothing.
                if (checkNewVerBgColor != value)
                {
                    checkNewVerBgColor = value;
                    OnPropertyChanged("CheckNewVerBgColor");
                }
            }
        }

        private Color useLicenseBgColor;
        public Color UseLicenseBgColor
        {
            get { return useLicenseBgColor; }
            set
            {
                if (useLicenseBgColor != value)
                {
                    useLicenseBgColor = value;
                    OnPropertyChanged("UseLicenseBgColor");
                }
            }
        }


        private Color privacyPolicyBgColor;
        public Color PrivacyPolicyBgColor
        {
            get { return privacyPolicyBgColor; }
            set
            {
                if (privacyPolicyBgColor != value)
                {
                    privacyPolicyBgColor = value;
                    OnPropertyChanged("PrivacyPolicyBgColor");
                }
            }
        }


        private string upgradeTextName;
        public string UpgradeTextName
        {
            get { return upgradeTextName; }
            set
            {
                if (upgradeTextName != value)
                {
                    upgradeTextName = value;
                    OnPropertyChanged("UpgradeTextName");
                }
            }
        }


        private string currentVer;
        public string CurrentVer
        {
            get { return currentVer; }
            set
            {
                if (currentVer != value)
                {
                    currentVer = value;
                    OnPropertyChanged("CurrentVer");
                }
            }
        }

        private bool isVisiblePrivacy;
        public bool IsVisiblePrivacy
        {
            get { return isVisiblePrivacy; }
            set
            {
                if (isVisiblePrivacy != value)
                {
                    isVisiblePrivacy = value;
                    OnPropertyChanged("IsVisiblePrivacy");
                }
            }
        }

        /// <summary>
        /// These auto-properties raise no change notification, so changing them after construction
        /// won't refresh bound views.
        /// </summary>
        public string OfficialWeChat { get; set; }
        public string OfficialWebsite { get; set; }

        public string CopyRight { get; set; }

        public ICommand CheckNewVerTapCommand { get; set; }
        public ICommand CopyWeChatCommand { get; set; }
        public ICommand CopyURLCommand { get; set; }
        public ICommand PrivacyPolicyCommand { get; set; }
        public ICommand UseLicenseTapCommand { get; set; }

        public AboutUSViewModel()
        {
            // The constructor writes the backing fields directly, so these starting values skip
            // the setters' notifications.
            checkNewVerBgColor = Color.White;
            useLicenseBgColor = Color.White;
            privacyPolicyBgColor = Color.White;
            isVisiblePrivacy = true;

            OfficialWeChat = AppClass.Global.OfficialWeChat;
            OfficialWebsite = AppClass.Global.OfficialWebsite;
            CopyRight = AppClass.Global.CopyRight;

            // On a platform that is neither Android nor iOS, both branches are skipped:
            // UpgradeTextName stays null and IsVisiblePrivacy stays true.
            if (Device.RuntimePlatform == Device.Android)
            {
                UpgradeTextName = "检查新版本";
                IsVisiblePrivacy = true;
            }

            if (Device.RuntimePlatform == Device.iOS)
            {
                UpgradeTextName = "版本更新";
                IsVisiblePrivacy = false;
            }


            // For example, a Global.CurrentVer of "2.1.0" is shown as the prefix followed by
            // "v2.1.0".
            CurrentVer = "版本 v" + AppClass.Global.CurrentVer;
            CheckNewVerTapCommand = new Command(OnCheckNewVerTapCommand);
            CopyWeChatCommand = new Command(OnCopyWeChatCommand);
            CopyURLCommand = new Command(OnCopyURLCommand);
            UseLicenseTapCommand = new Command(OnUseLicenseTapCommand);
            PrivacyPolicyCommand = new Command(OnPrivacyPolicyCommand);
        }

        private async void OnCopyWeChatCommand()   //复制公众号
        {
            // The toast appears only after the clipboard write has completed.
            await Clipboard.SetTextAsync(OfficialWeChat);
            Services.UserToast.XFToast("复制成功");
        }
        private async void OnCopyURLCommand()    //复制网址
        {
            await Clipboard.SetTextAsync(OfficialWebsite);
            Services.UserToast.XFToast("复制成功");
        }

        /// <summary>
        /// 检测新版本
        /// </summary>
        private async void OnCheckNewVerTapCommand()
        {
            // The await lets the grey colour render for 150 ms before it is reset, which gives the
            // user tap feedback.
            CheckNewVerBgColor = Color.FromHex("#dedede");
            await Task.Delay(150);
            CheckNewVerBgColor = Color.White;

            if (Device.RuntimePlatform == Device.Android)
            {
                // Android sends a message under the key AppClass.Global.CheckAppUpgrade with a new
                // AboutUSPage as sender; only subscribers registered for that sender type and key
                // receive it.
                MessagingCenter.Send<Views.AboutUSPage>(new Views.AboutUSPage(), AppClass.Global.CheckAppUpgrade);
            }

            if (Device.RuntimePlatform == Device.iOS)
            {
                // iOS skips the message and opens the configured update address in the browser.
                await Browser.OpenAsync(AppClass.Global.AppUpdateiOSURL);
            }
        }

        /// <summary>
        /// 打开开源协议
        /// </summary>
        private async void OnUseLicenseTapCommand()
        {
            UseLicenseBgColor = Color.FromHex("#dedede");
            await Task.Delay(150);
            UseLicenseBgColor = Color.White;

            // This check comes after the flash, so the row still flashes when the device is
            // offline.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                Services.UserToast.XFToast("没有连接网络");
                return;
            }

            // The address is fetched only while it is null or empty; once it is stored in
            // AppClass.Global, later taps skip the request.
            if (AppClass.Global.LicenseAppURL == "" || AppClass.Global.LicenseAppURL == null)
            {
                // HttpGet runs off the UI thread, and the response body is stored as the address.
                try
                {
                    AppClass.Global.LicenseAppURL = await Task.Run(() => AppClass.HttpHelper.HttpGet(AppClass.Global.PostMainURL + "/member/ajax/login_pre_license_url_get.ashx?sid=" + AppClass.Global.GetRandomSID()));
                }
                catch (Exception e)
                {
                    // If the request fails, the exception message is shown and the page is not
                    // opened; the address stays empty, so the next tap tries again.
                    Services.UserToast.XFToast(e.Message);
                    return;
                }
            }
            // The page is pushed, with animation, onto the navigation stack of the current
            // MainPage.
            await Application.Current.MainPage.Navigation.PushAsync(new Views.LicensePage(), true);
        }

        /// <summary>
        /// 打开隐私协议
        /// </summary>
        private async void OnPrivacyPolicyCommand()
        {
            PrivacyPolicyBgColor = Color.FromHex("#dedede");
            await Task.Delay(150);
            PrivacyPolicyBgColor = Color.White;

            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                Services.UserToast.XFToast("没有连接网络");
                return;
            }

            // This uses the same fetch-once rule as the license handler, but keeps its value in
            // PrivacyPolicyURL.
            if (AppClass.Global.PrivacyPolicyURL == "" || AppClass.Global.PrivacyPolicyURL == null)
            {
                try
                {
                    AppClass.Global.PrivacyPolicyURL = await Task.Run(() => AppClass.HttpHelper.HttpGet(AppClass.Global.PostMainURL + "/member/ajax/login_pre_privacy_url_get.ashx?sid=" + AppClass.Global.GetRandomSID()));
                }
                catch (Exception e)
                {
                    // A failed request leaves PrivacyPolicyURL unset, so the next tap repeats the
                    // request.
                    Services.UserToast.XFToast(e.Message);
                    return;
                }
            }

            await Application.Current.MainPage.Navigation.PushAsync(new Views.PrivacyPage(), true);
        }
    }
}
