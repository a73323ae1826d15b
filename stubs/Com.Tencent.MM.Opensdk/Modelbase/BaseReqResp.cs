// Stand-in for the WeChat open SDK's request/response bases (com.tencent.mm.opensdk.modelbase).
namespace Com.Tencent.MM.Opensdk.Modelbase
{
    public abstract partial class BaseReq : Java.Lang.Object
    {
        public abstract int Type { get; }
    }

    public abstract partial class BaseResp : Java.Lang.Object
    {
        public abstract int Type { get; }

        // the Java field errCode: 0 success, -1 error, -2 user cancelled
        public int _errCode { get; set; }
    }
}
