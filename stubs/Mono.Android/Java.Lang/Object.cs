// Stand-in for Mono.Android's Java.Lang.Object. There is no JVM: each peer is bound to a record of
// Java.Interop.JniPeerRecords, and its handle is a number naming that record.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        /// <summary>Creates a Java object of the class this type is registered as.</summary>
        public Object()
        {
            SetHandle(JniPeerRecords.NewObject(JniPeerRecords.JavaName(GetType())), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = JniPeerRecords.Adopt(this, value, transfer);
        }

        /// <summary>The managed peer of the Java object behind <paramref name="handle"/>: the one bound to it, or a new T (or T's Invoker) made by its (IntPtr, JniHandleOwnership) constructor.</summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            var record = JniPeerRecords.Get(handle);
            if (JniPeerRecords.PeerOf(record) is T peer) {
                if (transfer != JniHandleOwnership.DoNotTransfer)
                    JniPeerRecords.Delete(handle);
                return peer;
            }
            var type = JniPeerRecords.PeerType(typeof(T), record.Class);
            return (T) Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { handle, transfer }, null);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => GetObject<T>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            JniPeerRecords.Release(this, Handle);
            Handle = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
