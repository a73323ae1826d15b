/*
 * Binds a Java class so managed code can read its static long field, build instances through a
 * Context constructor or two static factories, and call two instance methods. Every call goes
 * through _members using a JNI name-and-signature string. The handler getters build delegates that
 * route Java calls on these methods back into the virtual Evaluate and Apply, so a managed
 * subclass override also receives calls made from Java.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Proguard
{
    [Register("com/tencent/bugly/proguard/H", DoNotGenerateAcw = true)]
    public class ComponentHandler : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/bugly/proguard/H", typeof(ComponentHandler));

        static Delegate cb_a_I;
        static Delegate cb_a_II;

        [Register("b")]
        public static long Limit
        {
            // Reads static field "b" as a long on every access; nothing is cached.
            get { return _members.StaticFields.GetInt64Value("b.J"); }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used to wrap an existing Java object; transfer decides whether this wrapper takes
        /// ownership of the reference.
        /// </summary>
        protected ComponentHandler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe ComponentHandler(Android.Content.Context p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already attached to this peer, so a second
            // one must not be created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                // The start call returns a new local reference. SetHandle takes ownership of it,
                // and must do so before the finish call, which is given this wrapper.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;)V", this, __args);
            }
            finally
            {
                // Keeps p0 reachable until the JNI calls return, so its handle stays valid while
                // Java uses it.
                GC.KeepAlive(p0);
            }
        }

        [Register("a", "()Lcom/tencent/bugly/proguard/H;", "")]
        public static unsafe ComponentHandler Create()
        => GetObject<ComponentHandler>(_members.StaticMethods.InvokeObjectMethod("a.()Lcom/tencent/bugly/proguard/H;", null).Handle, JniHandleOwnership.TransferLocalRef);

        [Register("a", "(Landroid/content/Context;)Lcom/tencent/bugly/proguard/H;", "")]
        public static unsafe ComponentHandler CreateFromContext(Android.Content.Context p0)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("a.(Landroid/content/Context;)Lcom/tencent/bugly/proguard/H;", __args);
                // As in Create, the wrapper takes ownership of the returned local reference; p0 is
                // kept alive by the finally block until the call completes.
                return GetObject<ComponentHandler>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        static Delegate GetA_IHandler()
        {
            // Built lazily once and cached statically for all instances.
            if (cb_a_I == null)
                cb_a_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_Z(n_A_I));
            return cb_a_I;
        }

        static bool n_A_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            // Resolves the managed peer of the Java receiver and calls the virtual Evaluate, so a
            // managed override answers the Java call.
            return GetObject<ComponentHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Evaluate(p0);
        }

        [Register("a", "(I)Z", "GetA_IHandler")]
        public virtual unsafe bool Evaluate(int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Passes the int unchanged and returns the boolean result of the Java method.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("a.(I)Z", this, __args);
        }

        static Delegate GetA_IIHandler()
        {
            if (cb_a_II == null)
                cb_a_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_V(n_A_II));
            return cb_a_II;
        }

        static void n_A_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            // Same routing as n_A_I, forwarding both ints to the virtual Apply.
            GetObject<ComponentHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Apply(p0, p1);
        }

        [Register("a", "(II)V", "GetA_IIHandler")]
        public virtual unsafe void Apply(int p0, int p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // Both ints are passed in order as the two arguments of the Java method, which returns
            // nothing.
            _members.InstanceMethods.InvokeVirtualVoidMethod("a.(II)V", this, __args);
        }
    }
}
