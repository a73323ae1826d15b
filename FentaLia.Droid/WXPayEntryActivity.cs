/*
 * Receives WeChat Pay results. The WeChat app launches this translucent activity, and the SDK's
 * HandleIntent parses the launching intent and calls back OnResp. OnResp shows the outcome on a
 * waiting screen and, on success, broadcasts Global.Payed through MessagingCenter. The confirm
 * button simply closes the screen.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using FentaLia.AppClass;
using System;
using Com.Tencent.MM.Opensdk.Openapi;
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Constants;

namespace FentaLia.Droid
{
    /// <summary>
    /// The WeChat SDK delivers pay results to an activity named wxapi.WXPayEntryActivity under the
    /// app package, hence the fixed Name and Exported, while SingleTop sends a repeat launch to
    /// OnNewIntent instead.
    /// </summary>
    [Activity(Label = "@string/app_name", Theme = "@android:style/Theme.Translucent.NoTitleBar.Fullscreen", Name = "com.valdavel.fentalia.wxapi.WXPayEntryActivity", Exported = true, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    public class WXPayEntryActivity : Activity, IWXAPIEventHandler
    {

        private readonly string appID = Global.WeChatAppID;
        private Button btnConfirm;
        private TextView tvPayPrompt;
        private IWXAPI wxApi;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.paywait_layout);

            btnConfirm = this.FindViewById<Button>(Resource.Id.btnConfirm);
            btnConfirm.Click += OnConfirmClick;

            tvPayPrompt = this.FindViewById<TextView>(Resource.Id.tvPayPrompt);

            wxApi = WXAPIFactory.CreateWXAPI(this, appID);
            wxApi.HandleIntent(Intent, this);
        }

        private void OnConfirmClick(object sender, EventArgs e)
        {
            OnBackPressed();
        }

        protected override void OnNewIntent(Android.Content.Intent intent)
        {
            base.OnNewIntent(intent);

            // Replacing Intent keeps the activity's current intent in step with the latest result
            // before it is handled.
            Intent = intent;
            wxApi.HandleIntent(intent, this);
        }

        public void OnReq(BaseReq req)
        {
        }

        public void OnResp(BaseResp resp)
        {
            if (resp.Type == ConstantsAPI.CommandPayByWx)
            {
                // In WeChat result codes, 0 means success, -2 means the user cancelled, and any
                // other value is shown as a failure.
                switch (resp._errCode)
                {
                    case 0:
                        tvPayPrompt.Text = "支付成功";
                        // Subscribers must register with object as the sender type to receive this
                        // message.
                        Xamarin.Forms.MessagingCenter.Send<object>(new object(), Global.Payed);
                        break;
                    case -2:
                        tvPayPrompt.Text = "您已取消支付";
                        break;
                    default:
                        tvPayPrompt.Text = "支付失败";
                        break;
                }
            }
        }
    }
}
