// Stand-in for the Alipay SDK's PayTask. There is no Alipay app here: every order is answered
// at once as one the user cancelled (resultStatus 6001).
using System.Collections.Generic;
using Android.App;

namespace Com.Alipay.Sdk.App
{
    public partial class PayTask : Java.Lang.Object
    {
        // The resultStatus PayV2 answers: "6001" (user cancelled). Only a test's own call sets another.
        public static string ResultStatus { get; set; } = "6001";

        public PayTask(Activity activity)
        {
        }

        public IDictionary<string, string> PayV2(string orderInfo, bool isShowPayLoading)
        {
            return new Dictionary<string, string>
            {
                ["resultStatus"] = ResultStatus,
                ["result"] = "",
                ["memo"] = "",
            };
        }
    }
}
