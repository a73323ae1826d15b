/*
 * Lets managed code call the single method of a Java interface on a Java object, and lets Java
 * reach a managed implementation of that method through a native callback. The constructor first
 * checks that the handle is an instance of the interface class. It then keeps a global reference
 * to the object's runtime class. Process looks up the method ID against that class on first use
 * and invokes it. Dispose releases the global class reference before base disposal.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Proguard
{
    [Register("com/tencent/bugly/proguard/I", DoNotGenerateAcw = true)]
    internal class CancelSignalInvoker : Java.Lang.Object, CancelSignal
    {
        /// <summary>
        /// Member lookup tied to the Java interface type; also the source of java_class_ref, which
        /// Validate checks handles against.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/bugly/proguard/I", typeof(CancelSignalInvoker));

        /// <summary>
        /// Global reference to the wrapped object's concrete runtime class, not the interface. It
        /// is owned by this instance, is freed in Dispose, and is used for method lookup.
        /// </summary>
        IntPtr class_ref;
        static Delegate cb_a_Ljava_lang_Object_;
        /// <summary>
        /// Per-instance method ID cache; zero means Process has not looked it up yet.
        /// </summary>
        IntPtr id_a_Ljava_lang_Object_;

        static IntPtr java_class_ref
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
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static CancelSignal GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return GetObject<CancelSignal>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor call, so a handle of the wrong type throws
        /// InvalidCastException before any wrapper state is set up.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.tencent.bugly.proguard.I"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            // Zeroed so that a repeated Dispose does not delete the same global reference twice.
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public CancelSignalInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The local class reference is promoted to a global one so it stays valid beyond the
            // current JNI frame, then deleted at once.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate GetA_Ljava_lang_Object_Handler()
        {
            // Built once and shared by every instance because the field is static.
            if (cb_a_Ljava_lang_Object_ == null)
                cb_a_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_A_Ljava_lang_Object_));
            return cb_a_Ljava_lang_Object_;
        }

        static void n_A_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Entry point from Java: it wraps the incoming references without taking ownership,
            // then dispatches to the managed Process.
            var __this = GetObject<CancelSignal>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = GetObject<Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Process(p0);
        }

        public unsafe void Process(Java.Lang.Object p0)
        {
            if (id_a_Ljava_lang_Object_ == IntPtr.Zero)
                id_a_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "a", "(Ljava/lang/Object;)V");
            JValue* __args = stackalloc JValue[1];
            // A null argument is passed to Java as a null reference.
            __args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
            JNIEnv.CallVoidMethod(Handle, id_a_Ljava_lang_Object_, __args);
        }
    }
}
