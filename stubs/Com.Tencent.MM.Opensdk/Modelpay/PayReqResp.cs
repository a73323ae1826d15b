// Stand-in for the WeChat open SDK's pay request and response (com.tencent.mm.opensdk.modelpay).
using Com.Tencent.MM.Opensdk.Constants;
using Com.Tencent.MM.Opensdk.Modelbase;

namespace Com.Tencent.MM.Opensdk.Modelpay
{
    public partial class PayReq : BaseReq
    {
        /// <summary>
        /// The WeChat SDK's PayReq has checkArgs, which rejects empty fields before sending; this
        /// stub class has no such check.
        /// </summary>
        public override int Type => ConstantsAPI.CommandPayByWx;

        public string AppId { get; set; }

        public string PartnerId { get; set; }

        public string PrepayId { get; set; }

        public string PackageValue { get; set; }

        public string NonceStr { get; set; }

        public string TimeStamp { get; set; }

        public string Sign { get; set; }
    }

    public partial class PayResp : BaseResp
    {
        public override int Type => ConstantsAPI.CommandPayByWx;

        public string PrepayId { get; set; }
    }
}
