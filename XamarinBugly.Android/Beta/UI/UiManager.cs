/*
 * Binds the Java class com/tencent/bugly/beta/ui/UiManager. A static method and a static property
 * call Java static methods, and two static properties read static java.util.Map fields. Each of
 * these goes through JNI on every access and returns a converted managed value. The remaining
 * members are the usual peer plumbing and constructors, and all of them resolve through _members.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Bugly.Beta.UI
{
    [Register("com/tencent/bugly/beta/ui/UiManager", DoNotGenerateAcw = true)]
    public class UiManager : Java.Lang.Object
    {
        /// <summary>
        /// Invokes the Java static method canShowUpgrade with no arguments and returns its boolean
        /// result.
        /// </summary>
        [Android.Runtime.Register("canShowUpgrade", "()Z", "")]
        public static unsafe bool CanShowUpgrade()
        {
            return _members.StaticMethods.InvokeBooleanMethod("canShowUpgrade.()Z", null);
        }

        public static unsafe string TopAct
        {
            [Register("getTopAct", "()Ljava/lang/String;", "")]
            get
            {
                // GetString turns the returned Java string into a managed string and, under
                // TransferLocalRef, takes over the local reference. A null Java result gives null.
                return Android.Runtime.JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getTopAct.()Ljava/lang/String;", null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TEMP_CAN_SHOW_UPGRADE_CHECKER")]
        public static System.Collections.IDictionary TempCanShowUpgradeChecker
        {
            get
            {
                // The key pairs the field name with the signature Ljava/util/Map;. The Map is
                // fetched and wrapped as an IDictionary again on every read.
                return Android.Runtime.JavaDictionary.FromJniHandle(_members.StaticFields.GetObjectValue("TEMP_CAN_SHOW_UPGRADE_CHECKER.Ljava/util/Map;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TEMP_TOP_SHOW_CHECKER")]
        public static System.Collections.IDictionary TempTopShowChecker
        {
            get
            {
                // Same steps as TempCanShowUpgradeChecker, but for the TEMP_TOP_SHOW_CHECKER
                // field.
                return Android.Runtime.JavaDictionary.FromJniHandle(_members.StaticFields.GetObjectValue("TEMP_TOP_SHOW_CHECKER.Ljava/util/Map;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object without running a Java constructor. It is protected so
        /// that subclasses can forward it.
        /// </summary>
        protected UiManager(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java UiManager through the no-argument constructor, using the same
        /// bound-check, create, bind and finish order as the other bindings.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe UiManager() : base(System.IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;
            global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
            this.SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Member table for the Java class. Its JNI name has to match the Register attribute on
        /// UiManager.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/tencent/bugly/beta/ui/UiManager", typeof(UiManager));
    }
}
