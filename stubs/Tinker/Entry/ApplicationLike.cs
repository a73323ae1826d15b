// Stands in for the Tinker SDK's com.tencent.tinker.entry.ApplicationLike / DefaultApplicationLike (binding base classes).
using System;
using Android.Runtime;

namespace Com.Tencent.Tinker.Entry
{
    /// <summary>
    /// Only the JNI constructor is bound here, not the SDK class's lifecycle callbacks.
    /// </summary>
    [Register("com/tencent/tinker/entry/ApplicationLike", DoNotGenerateAcw = true)]
    public class ApplicationLike : Java.Lang.Object
    {
        protected ApplicationLike(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("com/tencent/tinker/entry/DefaultApplicationLike", DoNotGenerateAcw = true)]
    public class DefaultApplicationLike : ApplicationLike
    {
        protected DefaultApplicationLike(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
