/*
 * Binds the Java class TinkerLoadReporter, which extends the Tinker DefaultLoadReporter binding.
 * It adds only the peer plumbing and one constructor that takes a Context. The constructor puts
 * the Context handle into a one-slot JNI argument array and creates the Java object with signature
 * (Landroid/content/Context;)V. It then binds the object and runs the Java constructor, keeping
 * the Context alive until JNI is done with it.
 */
using System;
using Android.Content;
using Android.Runtime;

namespace Com.Tencent.Bugly.Beta.Tinker {
    [Android.Runtime.Register("com/tencent/bugly/beta/tinker/TinkerLoadReporter", DoNotGenerateAcw = true)]
    public class TinkerLoadReporter : Com.Tencent.Tinker.Lib.Reporter.DefaultLoadReporter {
        internal static System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object without running a Java constructor. It is protected so
        /// that subclasses can pass it on.
        /// </summary>
        protected TinkerLoadReporter(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Android.Runtime.Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe TinkerLoadReporter(Android.Content.Context p0) : base(System.IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The peer is already bound to a Java object, so creating another one is skipped.
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null Context goes to Java as a zero handle, which Java receives as null.
                __args[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? System.IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                // this.GetType() lets the runtime account for a managed subclass of this unsealed
                // class when it allocates the Java object.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;)V", this.GetType(), __args);
                this.SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;)V", this, __args);
            }
            finally
            {
                // Only the raw handle of p0 was passed, so this keeps the Context reachable until
                // the JNI calls above have finished.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Member table for the Java class, shared by the constructor and the peer overrides.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/tencent/bugly/beta/tinker/TinkerLoadReporter", typeof(TinkerLoadReporter));
    }
}
