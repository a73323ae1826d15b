/*
 * Binds the Java class com/tencent/bugly/beta/tinker/TinkerApplicationLike as a managed subclass
 * of the Tinker DefaultApplicationLike binding. It exposes one constant, one static getter that
 * calls a static Java method, and a six-argument constructor. The constructor marshals its
 * parameters into a JNI argument array before it creates the Java object. All JNI access goes
 * through the static _members table.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Java.Lang;

namespace Com.Tencent.Bugly.Beta.Tinker {
    /// <summary>
    /// No Java wrapper is generated for this class. It is not sealed, so the constructor passes
    /// this.GetType() and the runtime can tell when a managed subclass is being built.
    /// </summary>
    [Android.Runtime.Register("com/tencent/bugly/beta/tinker/TinkerApplicationLike", DoNotGenerateAcw = true)]
    public class TinkerApplicationLike : Com.Tencent.Tinker.Entry.DefaultApplicationLike{
        #region TinkerApplicationLike
        /// <summary>
        /// A compile-time constant that is copied into callers, so reading it needs no JNI call.
        /// Register only records which Java field it mirrors.
        /// </summary>
        [Android.Runtime.Register("TAG")]
        public const string Tag = "Tinker.TinkerApplicationLike";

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
        /// Runtime entry for wrapping an existing Java object. It is protected so that managed
        /// subclasses can forward to it.
        /// </summary>
        protected TinkerApplicationLike(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        
        /// <summary>
        /// Calls the static Java method getTinkerPatchApplicationLike on every read, with no
        /// arguments.
        /// </summary>
        public static unsafe global::Com.Tencent.Tinker.Entry.ApplicationLike TinkerPatchApplicationLike {
            [global::Android.Runtime.Register("getTinkerPatchApplicationLike", "()Lcom/tencent/tinker/entry/ApplicationLike;", "")]
            get {
                const string __id = "getTinkerPatchApplicationLike.()Lcom/tencent/tinker/entry/ApplicationLike;";
                // GetObject wraps the returned reference as an ApplicationLike. TransferLocalRef
                // hands the JNI local reference over to that wrapper.
                return global::Java.Lang.Object. GetObject <global::Com.Tencent.Tinker.Entry.ApplicationLike> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The signature describes Application, int, boolean, long, long and Intent, which is the
        /// order in which the six parameters are marshalled below.
        /// </summary>
        [Android.Runtime.Register(".ctor", "(Landroid/app/Application;IZJJLandroid/content/Intent;)V", "")]
        public unsafe TinkerApplicationLike(Android.App.Application p0, int p1, bool p2, long p3, long p4, Android.Content.Intent p5) : base(System.IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The peer is already bound to a Java object, so no second one is created.
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;
            try
            {
                // Six stack slots, one for each Java parameter. Their order has to match the
                // signature string.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[6];
                // A null Application is sent as a zero handle, which Java receives as null. The
                // Intent in p5 is handled the same way.
                __args[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? System.IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(p1);
                __args[2] = new global::Java.Interop.JniArgumentValue(p2);
                __args[3] = new global::Java.Interop.JniArgumentValue(p3);
                __args[4] = new global::Java.Interop.JniArgumentValue(p4);
                __args[5] = new global::Java.Interop.JniArgumentValue(p5 == null ? System.IntPtr.Zero : ((Java.Lang.Object)p5).Handle);
                // The start and finish calls take the same signature and the same argument array,
                // so the Java constructor receives exactly these six values.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(Landroid/app/Application;IZJJLandroid/content/Intent;)V", this.GetType(), __args);
                this.SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/app/Application;IZJJLandroid/content/Intent;)V", this, __args);
            }
            finally
            {
                // Only raw handles reached JNI, so these calls keep p0 and p5 reachable until the
                // JNI work above has returned, even if it throws.
                GC.KeepAlive(p0);
                GC.KeepAlive(p5);
            }
        }

        private static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/tencent/bugly/beta/tinker/TinkerApplicationLike", typeof(TinkerApplicationLike));
        #endregion
    }
}
