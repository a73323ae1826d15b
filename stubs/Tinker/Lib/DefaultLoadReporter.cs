// Stands in for the Tinker SDK's com.tencent.tinker.lib.reporter.DefaultLoadReporter (binding base class).
using System;
using Android.Runtime;

namespace Com.Tencent.Tinker.Lib.Reporter
{
    [Register("com/tencent/tinker/lib/reporter/DefaultLoadReporter", DoNotGenerateAcw = true)]
    public class DefaultLoadReporter : Java.Lang.Object
    {
        protected DefaultLoadReporter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
