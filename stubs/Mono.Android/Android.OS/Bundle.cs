// Stand-in for Android.OS.Bundle.
using System;
using Android.Runtime;

namespace Android.OS
{
    public sealed partial class Bundle : Java.Lang.Object
    {
        public Bundle()
        {
        }

        public Bundle(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
