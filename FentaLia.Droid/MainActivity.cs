/*
 * Hosts the Xamarin.Forms app on Android and connects Forms messages to native SDKs. OnCreate
 * initialises the dialog, popup, WeChat, Bugly, Essentials and Forms libraries before
 * LoadApplication. It then subscribes to MessagingCenter messages for upgrade checks and for
 * WeChat and Alipay payments. Both payment handlers post the same user name, job number and pay
 * limit to a server endpoint and pass the reply to the matching SDK. Alipay results are shown
 * through AliPayEntryActivity. OnBackPressed closes popups first, then pops pages, and exits only
 * on a second press within two seconds on the root page.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Alipay.Sdk.App;
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Modelpay;
using Com.Tencent.MM.Opensdk.Openapi;
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace FentaLia.Droid
{
    /// <summary>
    /// Portrait is also forced in OnCreate, and the listed configuration changes are handled
    /// without recreating the activity.
    /// </summary>
    [Activity(Label = "@string/app_name", MainLauncher = true, Icon = "@drawable/icon", Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        // 上一次点击返回键的时间
        private DateTime? lastBackKeyDownTime = null;

        // 主窗口的静态引用
        internal static MainActivity instance;

        // 微信的 SDK 接口
        private IWXAPI wxApi;

        // 创建界面
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // 初始化 UserDialogs
            Acr.UserDialogs.UserDialogs.Init(this);

            // 弹出对话框控件的初始化动作
            Rg.Plugins.Popup.Popup.Init(this);

            // 记录主窗口
            instance = this;

            // 通过 WXAPIFactory 工厂，获取 IWXAPI 实例
            wxApi = WXAPIFactory.CreateWXAPI(this, Global.WeChatAppID);

            // 初始化 Bugly 组件（参见： https://bugly.qq.com/docs/user-guide/instruction-manual-xamarin-android/ ）
            Com.Tencent.Bugly.Bugly.Init(ApplicationContext, Global.BuglyAppID, true);

            // 禁止屏幕旋转
            RequestedOrientation = ScreenOrientation.Portrait;

            // 初始化 Essentials
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);

            // 初始化 Forms
            Forms.Init(this, savedInstanceState);

            // 加载程序
            LoadApplication(new App());

            // 订阅并处理【检查 App 的升级】的消息
            MessagingCenter.Subscribe<AboutUSPage>(this, Global.CheckAppUpgrade, (sender) =>
            {
                // 调用 Bugly 组件进行检查升级
                Com.Tencent.Bugly.Beta.Beta.CheckAppUpgrade();
            });

            // 订阅并处理【通过微信支付】的消息
            MessagingCenter.Subscribe<object, PayParam>(this, Global.WeChatPay, (sender, args) =>
            {
                // MessagingCenter runs this handler on the sender's thread, and the HTTP post
                // below is a blocking call, so that thread waits for the server reply.
                var payParam = args;
                // 从服务端获取预支付微信订单 ID
                var strPrepayPayUrl = Global.PostMainURL + "/member/ajax/create_prepayid_wechat.ashx" + "?sid=" + Global.GetRandomSID();
                // Text fields are URL-escaped, so a user name "a b" is sent as "a%20b"; PayLimit
                // is appended in its plain string form.
                var strPrepayPostParam = "user_name=" + System.Uri.EscapeDataString(payParam.UserName);
                strPrepayPostParam += "&job_num=" + System.Uri.EscapeDataString(payParam.JobNum);
                strPrepayPostParam += "&pay_limit=" + payParam.PayLimit;
                strPrepayPostParam += "&pay_source=2";
                string strPayPrepayResult;
                try
                {
                    strPayPrepayResult = HttpHelper.HttpPost(strPrepayPayUrl, strPrepayPostParam);
                }
                catch (Exception ex)
                {
                    // 请求失败时提示原因,不调用微信支付
                    Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
                    // Returning here skips the JSON parsing, so no request reaches WeChat when the
                    // post throws.
                    return;
                }

                // 调用微信支付
                var payResultObj = (JObject)JsonConvert.DeserializeObject(strPayPrepayResult);
                // The reply must be a JSON object holding all seven keys; a missing key yields
                // null, and ToString then throws.
                var intentAppId = payResultObj["appid"].ToString();
                var intentPartnerId = payResultObj["partner_id"].ToString();
                var intentPrepayId = payResultObj["prepay_id"].ToString();
                var intentWXPackage = payResultObj["package_value"].ToString();
                var intentNonceStr = payResultObj["nonce_str"].ToString();
                var intentTimeStamp = payResultObj["timestamp"].ToString();
                var intentSign = payResultObj["sign"].ToString();
                // Every PayReq value comes straight from the server reply; nothing here computes
                // or checks the sign.
                PayReq request = new PayReq();
                request.AppId = intentAppId;
                request.PartnerId = intentPartnerId;
                request.PrepayId = intentPrepayId;
                request.PackageValue = intentWXPackage;
                request.NonceStr = intentNonceStr;
                request.TimeStamp = intentTimeStamp;
                request.Sign = intentSign;
                // The result of the payment is not handled in this method.
                wxApi.SendReq(request);
            });

            // 订阅并处理【通过支付宝支付】的消息
            MessagingCenter.Subscribe<object, PayParam>(this, Global.AlipayPay, (sender, args) =>
            {
                // Unlike the WeChat handler, the work runs inside Task.Run, so the post and PayV2
                // stay off the calling thread.
                var payParam = args;
                // 操作比较耗时的话：还是得放在子线程中执行
                Task.Run(() =>
                {
                    // 从服务端取得支付宝支付信息
                    var strAlipayPrepayPayOrderUrl = Global.PostMainURL + "/member/ajax/create_order_alipay.ashx" + "?sid=" + Global.GetRandomSID();
                    var strAlipayPrepayPostParam = "user_name=" + System.Uri.EscapeDataString(payParam.UserName);
                    strAlipayPrepayPostParam += "&job_num=" + System.Uri.EscapeDataString(payParam.JobNum);
                    strAlipayPrepayPostParam += "&pay_limit=" + payParam.PayLimit;
                    strAlipayPrepayPostParam += "&pay_source=2";
                    string strAlipayPrepayOrder;
                    try
                    {
                        strAlipayPrepayOrder = HttpHelper.HttpPost(strAlipayPrepayPayOrderUrl, strAlipayPrepayPostParam);
                    }
                    catch (Exception ex)
                    {
                        // 请求失败时提示原因,不调用支付宝支付
                        Device.BeginInvokeOnMainThread(() => Toast.MakeText(this, ex.Message, ToastLength.Long).Show());
                        // Toasts must be shown on the UI thread, hence BeginInvokeOnMainThread;
                        // returning stops before PayTask is created.
                        return;
                    }

                    // 实例化 PayTask 类
                    PayTask apay = new PayTask(this);

                    // 调用支付宝支付
                    var aplipayResult = apay.PayV2(strAlipayPrepayOrder, true);

                    // 跳转到 AliPayEntryActivity 显示结果
                    var intentAlipay = new Intent(this, typeof(AliPayEntryActivity));
                    // Of the entries PayV2 returns, only resultStatus is forwarded, as the extra
                    // that AliPayEntryActivity switches on.
                    intentAlipay.PutExtra("resultStatus", aplipayResult["resultStatus"]);
                    StartActivity(intentAlipay);
                });
            });
        }

        // 请求权限的回调方法，必须添加，否则无法回调子类要实现的方法
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
            [GeneratedEnum] Permission[] grantResults)
        {
            // 初始化 Essentials
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            // 系统的做法
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        // 返回键的重写方法
        public override void OnBackPressed()
        {
            // Captured before any branch, so the two-second comparison uses the moment of this
            // press.
            var backDownTime = DateTime.Now;
            var rootPage = Xamarin.Forms.Application.Current.MainPage;
            // The popup library is asked first, so an open popup takes the key before page
            // navigation or exit is considered.
            if (Rg.Plugins.Popup.Popup.SendBackPressed(null))
            {
                // 收回 Xamarin.Forms.Application.Current.MainPage 里的对话窗口
                PopupNavigation.Instance.PopAsync();
            }
            else
            {
                // More than one page on the stack means there is a page to return to; with one
                // page the app is on its root page.
                if (rootPage.Navigation.NavigationStack.Count > 1)
                {
                    // 非首页则弹出当前页面
                    rootPage.Navigation.PopAsync();
                }
                else
                {
                    // 首页则需再按一次返回键才交给系统处理
                    if (lastBackKeyDownTime == null || backDownTime.Subtract((DateTime)lastBackKeyDownTime).TotalSeconds > 2)
                    {
                        // Example: presses at 0 s and 1.5 s exit the app; at 0 s and 3 s, the
                        // second press shows this toast again and restarts the window.
                        var toast = Toast.MakeText(this, "再按一次退出程序", ToastLength.Short);
                        toast.SetGravity(GravityFlags.Center, 0, 0);
                        toast.Show();
                        // Takes a fresh DateTime.Now rather than backDownTime, so the window
                        // starts just after this press was captured.
                        lastBackKeyDownTime = DateTime.Now;
                    }
                    else
                    {
                        // Only this path passes the key to the platform, which closes the
                        // activity.
                        base.OnBackPressed();
                    }
                }
            }
        }
    }
}
