/*
 * Exposes the Java class com/tencent/bugly/beta/tinker/R and its four nested classes, R$color,
 * R$dimen, R$string and R$style, to managed code as bound peers. Each public static int property
 * reads one static int field of the matching Java class through JNI on every access, so no values
 * are held on the managed side. Each class keeps its own static JniPeerMembers table, and its
 * class handle, threshold overrides, field reads and constructors all go through that table. The
 * constructors share one pattern: return if a Java object is already bound, otherwise start the
 * Java instance, take its handle, then run the Java constructor.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Tencent.Bugly.Beta.Tinker {
    /// <summary>
    /// Register maps this type to the Java class name. DoNotGenerateAcw means no Java wrapper class
    /// is generated for it, so the Java class has to exist already in the bound library.
    /// </summary>
    [Android.Runtime.Register("com/tencent/bugly/beta/tinker/R", DoNotGenerateAcw = true)]
    public sealed class R : Java.Lang.Object {
        /// <summary>
        /// JNI class handle for the Java R class, resolved through _members on each read, for other
        /// code in the assembly that needs the raw class reference.
        /// </summary>
        internal static System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Gives the Java.Lang.Object base this class's member table, so instance JNI lookups
        /// resolve against the R Java class and not against a base class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }
        /// <summary>
        /// ThresholdClass and ThresholdType tell the binding base which Java class and managed type
        /// this binding ends at. The base compares them with the runtime type when it decides how
        /// to dispatch calls.
        /// </summary>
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
        /// Used by the runtime to wrap a Java object that already exists. The transfer value says
        /// who owns the incoming JNI reference, and no Java constructor is run.
        /// </summary>
        internal R(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
        }
        /// <summary>
        /// Creates a fresh Java R object. The base gets a zero handle with DoNotTransfer, so the
        /// peer starts unbound and the body does the binding.
        /// </summary>
        [Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe R() : base(System.IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer) {
            // A nonzero handle means a Java object is already attached to this peer, so returning
            // here avoids creating a second one.
            if (((global::Java.Lang.Object)this).Handle != System.IntPtr.Zero)
                return;
            // Allocates the Java object for the no-argument constructor signature ()V. The null
            // means there are no arguments to marshal.
            global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
            // Binds the new reference to this peer before the Java constructor runs.
            // TransferLocalRef hands ownership of the local reference to the peer, so it is not
            // released here.
            this.SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the object that is already bound. It depends on the
            // handle set just above, so these three calls have to stay in this order.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        /// <summary>
        /// Static member table for the Java class, built when the type initialises. Every member of
        /// R reads through it, and its JNI name has to match the Register attribute on the class.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/tencent/bugly/beta/tinker/R", typeof(R));

        #region R
        /// <summary>
        /// Binding of the nested Java class R$color. JNI names a nested class with a $ after the
        /// outer class name.
        /// </summary>
        [Android.Runtime.Register("com/tencent/bugly/beta/tinker/R$color", DoNotGenerateAcw = true)]
        public sealed class Color : Java.Lang.Object {
            /// <summary>
            /// Register names the Java field. The getter goes across JNI on every read and does not
            /// cache the value.
            /// </summary>
            [Android.Runtime.Register("colorAccent")]
            public static int ColorAccent {
                get {
                    // The lookup key is the field name followed by its JNI type signature, where
                    // .I means a Java int. If the name or type does not match the Java field, the
                    // lookup fails at run time.
                    return _members.StaticFields.GetInt32Value("colorAccent.I");
                }
            }
            [Android.Runtime.Register("colorPrimary")]
            public static int ColorPrimary {
                get {
                    return _members.StaticFields.GetInt32Value("colorPrimary.I");
                }
            }
            [Android.Runtime.Register("colorPrimaryDark")]
            public static int ColorPrimaryDark {
                get {
                    return _members.StaticFields.GetInt32Value("colorPrimaryDark.I");
                }
            }
            /// <summary>
            /// Same class-handle lookup as R.class_ref, but it goes through this nested class's own
            /// _members, so it yields the R$color class.
            /// </summary>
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
            internal Color(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
            }
            /// <summary>
            /// Same three create-and-bind steps as the R constructor, applied to an R$color
            /// instance.
            /// </summary>
            [Android.Runtime.Register(".ctor", "()V", "")]
            public unsafe Color() : base(System.IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer) {
                if (((global::Java.Lang.Object)this).Handle != System.IntPtr.Zero)
                    return;
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                this.SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            /// <summary>
            /// Member table for R$color, kept apart from the one in R, so that static field reads
            /// resolve against the nested Java class.
            /// </summary>
            private static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/tencent/bugly/beta/tinker/R$color", typeof(R.Color));
        }
        /// <summary>
        /// Binding of R$dimen. Its two int fields are read the same way as the fields in Color.
        /// </summary>
        [Android.Runtime.Register("com/tencent/bugly/beta/tinker/R$dimen", DoNotGenerateAcw = true)]
        public sealed class Dimen : Java.Lang.Object {
            [Android.Runtime.Register("activity_horizontal_margin")]
            public static int ActivityHorizontalMargin {
                get {
                    // Each access reads activity_horizontal_margin again through JNI, using the
                    // same name-plus-.I key form.
                    return _members.StaticFields.GetInt32Value("activity_horizontal_margin.I");
                }
            }
            [Android.Runtime.Register("activity_vertical_margin")]
            public static int ActivityVerticalMargin {
                get {
                    return _members.StaticFields.GetInt32Value("activity_vertical_margin.I");
                }
            }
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
            internal Dimen(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
            }
            [Android.Runtime.Register(".ctor", "()V", "")]
            public unsafe Dimen() : base(System.IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer) {
                if (((global::Java.Lang.Object)this).Handle != System.IntPtr.Zero)
                    return;
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                this.SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            /// <summary>
            /// Points at R$dimen. typeof(R.Dimen) ties the table to this nested managed type, which
            /// is what ThresholdType returns.
            /// </summary>
            private static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/tencent/bugly/beta/tinker/R$dimen", typeof(R.Dimen));
        }
        /// <summary>
        /// Binding of R$string. Inside R the nested name String hides System.String and
        /// Java.Lang.String, so code in R that means either of those has to qualify the name.
        /// </summary>
        [Android.Runtime.Register("com/tencent/bugly/beta/tinker/R$string", DoNotGenerateAcw = true)]
        public sealed class String : Java.Lang.Object {
            [Android.Runtime.Register("app_name")]
            public static int AppName {
                get {
                    // Returns the int held by the Java static field app_name, read fresh on every
                    // access.
                    return _members.StaticFields.GetInt32Value("app_name.I");
                }
            }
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
            internal String(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
            }
            [Android.Runtime.Register(".ctor", "()V", "")]
            public unsafe String() : base(System.IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer) {
                if (((global::Java.Lang.Object)this).Handle != System.IntPtr.Zero)
                    return;
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                this.SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            /// <summary>
            /// Member table for R$string, used by AppName and by this class's peer overrides.
            /// </summary>
            private static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/tencent/bugly/beta/tinker/R$string", typeof(R.String));
        }
        /// <summary>
        /// Binding of R$style, with two int fields read the same way as the other nested classes.
        /// </summary>
        [Android.Runtime.Register("com/tencent/bugly/beta/tinker/R$style", DoNotGenerateAcw = true)]
        public sealed class Style : Java.Lang.Object {
            [Android.Runtime.Register("AppBaseTheme")]
            public static int AppBaseTheme {
                get {
                    // Reads the AppBaseTheme int field through JNI on every access.
                    return _members.StaticFields.GetInt32Value("AppBaseTheme.I");
                }
            }
            [Android.Runtime.Register("AppTheme")]
            public static int AppTheme {
                get {
                    return _members.StaticFields.GetInt32Value("AppTheme.I");
                }
            }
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
            internal Style(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
            }
            [Android.Runtime.Register(".ctor", "()V", "")]
            public unsafe Style() : base(System.IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer) {
                if (((global::Java.Lang.Object)this).Handle != System.IntPtr.Zero)
                    return;
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                this.SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            /// <summary>
            /// Member table for R$style. The JNI name and typeof(R.Style) have to match this nested
            /// class.
            /// </summary>
            private static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/tencent/bugly/beta/tinker/R$style", typeof(R.Style));
        }
        #endregion
    }
}
