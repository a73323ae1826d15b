// Stand-in for the java.lang / java.io peer types the bindings name (Throwable, Class, Thread, Runnable, File).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public partial class Throwable : Exception, IJavaObject
    {
        /// <summary>
        /// Message stays the default .NET text for the type; Xamarin.Android's Throwable takes its
        /// message from the Java object.
        /// </summary>
        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = JniPeerRecords.Adopt(this, handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public void Dispose()
        {
            JniPeerRecords.Release(this, Handle);
            Handle = IntPtr.Zero;
        }
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed partial class Class : Object
    {
        internal Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    [Register("java/lang/Thread", DoNotGenerateAcw = true)]
    public partial class Thread : Object
    {
        protected Thread(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("java/lang/Thread$UncaughtExceptionHandler", "", "Java.Lang.Thread/IUncaughtExceptionHandlerInvoker")]
        public partial interface IUncaughtExceptionHandler : IJavaObject, IJavaPeerable
        {
            void UncaughtException(Thread t, Throwable e);
        }
    }

    [Register("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
    public partial interface IRunnable : IJavaObject, IJavaPeerable
    {
        void Run();
    }
}

namespace Java.IO
{
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public partial class File : Java.Lang.Object
    {
        protected File(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
