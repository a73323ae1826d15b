// Stands in for the Tinker SDK's com.tencent.tinker.lib.service.DefaultTinkerResultService (binding base class).
using System;
using Android.Runtime;

namespace Com.Tencent.Tinker.Lib.Service
{
    [Register("com/tencent/tinker/lib/service/DefaultTinkerResultService", DoNotGenerateAcw = true)]
    public class DefaultTinkerResultService : Java.Lang.Object
    {
        protected DefaultTinkerResultService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
