/*
 * Shows the outcome of an Alipay payment. MainActivity starts this activity with a "resultStatus"
 * string extra, and OnCreate turns that code into a prompt text. Only status "9000" also
 * broadcasts Global.Payed through MessagingCenter, so Forms pages can react to a completed
 * payment. The confirm button closes the screen again.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;

namespace FentaLia.Droid
{
    [Activity(Label = "@string/app_name", Theme = "@android:style/Theme.Translucent.NoTitleBar.Fullscreen")]
    public class AliPayEntryActivity : Activity
    {
        // 确认按钮
        private Button btnConfirm;
        // 支付提示
        private TextView tvPayPrompt;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // 设置视图
            SetContentView(Resource.Layout.activity_pay);

            // 获取 layout 里的控件
            btnConfirm = FindViewById<Button>(Resource.Id.btnConfirm);
            // The handler is attached before the status is read, so the button works whatever
            // prompt is shown.
            btnConfirm.Click += OnConfirmClick;
            tvPayPrompt = FindViewById<TextView>(Resource.Id.tvPayPrompt);

            // 获取支付成功与否的状态标识
            var strResultStatus = Intent.GetStringExtra("resultStatus");
            // A missing extra gives null, which matches no case and falls through to the default
            // prompt.
            switch (strResultStatus)
            {
                case "9000":
                    tvPayPrompt.Text = "支付成功";
                    // 发送消息
                    Xamarin.Forms.MessagingCenter.Send<object>(new object(), AppClass.Global.Payed);
                    break;
                case "4000":
                    tvPayPrompt.Text = "支付失败";
                    break;
                case "5000":
                    tvPayPrompt.Text = "重复请求";
                    break;
                case "6001":
                    tvPayPrompt.Text = "用户中途取消";
                    break;
                case "6002":
                    tvPayPrompt.Text = "网络链接错误";
                    break;
                default:
                    tvPayPrompt.Text = "其它支付错误";
                    break;
            }
        }

        // 确认按钮点击事件
        private void OnConfirmClick(object sender, EventArgs e)
        {
            // Uses the standard back handling, which finishes this activity.
            OnBackPressed();
        }
    }
}
