// Stand-in for the WeChat open SDK's API (com.tencent.mm.opensdk.openapi). There is no WeChat app here:
// a pay request is answered at once, like a user who cancels, by starting the app's
// <package>.wxapi.WXPayEntryActivity with the response in its intent.
using Android.Content;
using Android.Runtime;
using Com.Tencent.MM.Opensdk.Constants;
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Modelpay;

namespace Com.Tencent.MM.Opensdk.Openapi
{
    public partial interface IWXAPI : IJavaObject
    {
        bool SendReq(BaseReq req);

        bool HandleIntent(Intent intent, IWXAPIEventHandler handler);
    }

    public partial interface IWXAPIEventHandler : IJavaObject
    {
        void OnReq(BaseReq req);

        void OnResp(BaseResp resp);
    }

    public partial class WXAPIFactory : Java.Lang.Object
    {
        // The errCode the pay response carries: -2 (user cancelled). Only a test's own call sets another.
        public static int PayErrCode { get; set; } = -2;

        public static IWXAPI CreateWXAPI(Context context, string appId) => new WXApi(context);

        sealed class WXApi : Java.Lang.Object, IWXAPI
        {
            const string CommandType = "_wxapi_command_type";
            const string ErrCode = "_wxapi_baseresp_errcode";
            const string PrepayId = "_wxapi_payresp_prepayid";

            readonly Context context;

            public WXApi(Context context)
            {
                this.context = context;
            }

            public bool SendReq(BaseReq req)
            {
                if (!(req is PayReq pay))
                    return false;
                var intent = new Intent().SetClassName(context.PackageName, context.PackageName + ".wxapi.WXPayEntryActivity");
                intent.PutExtra(CommandType, ConstantsAPI.CommandPayByWx);
                intent.PutExtra(ErrCode, PayErrCode);
                intent.PutExtra(PrepayId, pay.PrepayId);
                context.StartActivity(intent);
                return true;
            }

            public bool HandleIntent(Intent intent, IWXAPIEventHandler handler)
            {
                if (intent?.GetIntExtra(CommandType, 0) != ConstantsAPI.CommandPayByWx)
                    return false;
                handler.OnResp(new PayResp { _errCode = intent.GetIntExtra(ErrCode, 0), PrepayId = intent.GetStringExtra(PrepayId) });
                return true;
            }
        }
    }
}
