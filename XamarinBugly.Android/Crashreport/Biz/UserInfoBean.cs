/*
 * Wraps a Java class so Android managed code can use it. Each Java instance field is exposed as a
 * C# property that reads or writes the field through JNI on every access, with nothing cached on
 * the managed side. All lookups go through one shared static _members table, which the properties,
 * constructors and method wrappers all reuse. The constructors create the Java object and attach
 * its handle. DescribeContents and WriteToParcel forward to the Java Parcelable methods, and
 * static connector callbacks carry Java-side calls back into C#. The string and map setters
 * convert the managed value to a temporary local JNI reference and release it once the field is
 * set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;

using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Crashreport.Biz
{
        /// <summary>
        /// DoNotGenerateAcw = true means no Java callable wrapper is produced for this type; it
        /// binds to the existing Java class at the registered path instead.
        /// </summary>
        [Register("com/tencent/bugly/crashreport/biz/UserInfoBean", DoNotGenerateAcw = true)]
        public class UserInfoBean : Java.Lang.Object, IParcelable
        {
            /// <summary>
            /// Every field and method lookup below passes a "name.descriptor" string to this table,
            /// e.g. "a.J" for a Java long field a or "c.Ljava/lang/String;" for a String field c.
            /// Name and descriptor must match the Java declaration exactly.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/bugly/crashreport/biz/UserInfoBean", typeof(UserInfoBean));

            /// <summary>
            /// Connector delegates start null and are created lazily by the matching Get...Handler
            /// method, then reused for every later call.
            /// </summary>
            static Delegate cb_describeContents;
            static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

            [Register("CREATOR")]
            public static IParcelableCreator Creator
            {
                get
                {
                    // Reads the Java static CREATOR field on every access. TransferLocalRef hands
                    // the returned local reference to the wrapper, so no reference is left behind
                    // here.
                    return Java.Lang.Object.GetObject<IParcelableCreator>(_members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("a")]
            public long SessionId
            {
                get
                {
                    // Each getter is a live JNI read and no copy is kept in C#, so two reads can
                    // differ if Java code changes the field in between. The J descriptor is a Java
                    // long, read as Int64.
                    return _members.InstanceFields.GetInt64Value("a.J", this);
                }
                set
                {
                    // Writes straight into the Java field; no managed-side state needs to be kept
                    // in step.
                    _members.InstanceFields.SetValue("a.J", this, value);
                }
            }

            [Register("b")]
            public int UserType
            {
                get
                {
                    return _members.InstanceFields.GetInt32Value("b.I", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("b.I", this, value);
                }
            }

            [Register("c")]
            public string Account
            {
                get
                {
                    // The field read yields a local reference. TransferLocalRef lets GetString
                    // build the C# string and then release that reference.
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("c.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    // NewString creates a Java String as a local reference. Once SetValue stores
                    // it, the Java field holds the object on its own, so the finally block can
                    // delete the local reference whether or not the assignment throws.
                    IntPtr value_ = JNIEnv.NewString(value);
                    try
                    {
                        // JniObjectReferenceType.Invalid wraps the raw handle without giving the
                        // wrapper ownership, leaving its release to the finally block.
                        _members.InstanceFields.SetValue("c.Ljava/lang/String;", this, new JniObjectReference(value_, JniObjectReferenceType.Invalid));
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value_);
                    }
                }
            }

            [Register("d")]
            public string DeviceId
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("d.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    IntPtr value_ = JNIEnv.NewString(value);
                    try
                    {
                        _members.InstanceFields.SetValue("d.Ljava/lang/String;", this, new JniObjectReference(value_, JniObjectReferenceType.Invalid));
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value_);
                    }
                }
            }

            [Register("e")]
            public long FirstLoginTime
            {
                get
                {
                    return _members.InstanceFields.GetInt64Value("e.J", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("e.J", this, value);
                }
            }

            [Register("f")]
            public long LastLoginTime
            {
                get
                {
                    return _members.InstanceFields.GetInt64Value("f.J", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("f.J", this, value);
                }
            }

            [Register("g")]
            public long CreateTime
            {
                get
                {
                    return _members.InstanceFields.GetInt64Value("g.J", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("g.J", this, value);
                }
            }

            [Register("h")]
            public long UpdateTime
            {
                get
                {
                    return _members.InstanceFields.GetInt64Value("h.J", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("h.J", this, value);
                }
            }

            [Register("i")]
            public long ExpireTime
            {
                get
                {
                    return _members.InstanceFields.GetInt64Value("i.J", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("i.J", this, value);
                }
            }

            [Register("j")]
            public string Nickname
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("j.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    IntPtr value_ = JNIEnv.NewString(value);
                    try
                    {
                        _members.InstanceFields.SetValue("j.Ljava/lang/String;", this, new JniObjectReference(value_, JniObjectReferenceType.Invalid));
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value_);
                    }
                }
            }

            [Register("k")]
            public long Score
            {
                get
                {
                    return _members.InstanceFields.GetInt64Value("k.J", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("k.J", this, value);
                }
            }

            [Register("l")]
            public bool IsVerified
            {
                get
                {
                    // The Z descriptor is a Java boolean.
                    return _members.InstanceFields.GetBooleanValue("l.Z", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("l.Z", this, value);
                }
            }

            [Register("m")]
            public string Email
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("m.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    IntPtr value_ = JNIEnv.NewString(value);
                    try
                    {
                        _members.InstanceFields.SetValue("m.Ljava/lang/String;", this, new JniObjectReference(value_, JniObjectReferenceType.Invalid));
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value_);
                    }
                }
            }

            [Register("n")]
            public string Phone
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("n.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    IntPtr value_ = JNIEnv.NewString(value);
                    try
                    {
                        _members.InstanceFields.SetValue("n.Ljava/lang/String;", this, new JniObjectReference(value_, JniObjectReferenceType.Invalid));
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value_);
                    }
                }
            }

            [Register("o")]
            public int Level
            {
                get
                {
                    return _members.InstanceFields.GetInt32Value("o.I", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("o.I", this, value);
                }
            }

            [Register("p")]
            public int Rank
            {
                get
                {
                    return _members.InstanceFields.GetInt32Value("p.I", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("p.I", this, value);
                }
            }

            [Register("q")]
            public int Status
            {
                get
                {
                    return _members.InstanceFields.GetInt32Value("q.I", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("q.I", this, value);
                }
            }

            [Register("r")]
            public IDictionary ExtraInfo
            {
                get
                {
                    // The field holds a java.util.Map. FromJniHandle wraps it as an IDictionary
                    // and takes over the local reference returned by the read.
                    return JavaDictionary.FromJniHandle(_members.InstanceFields.GetObjectValue("r.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    // ToLocalJniHandle converts the managed dictionary into a local Java Map
                    // reference. That reference is deleted after the assignment, following the
                    // same pattern as the string setters.
                    IntPtr value_ = JavaDictionary.ToLocalJniHandle(value);
                    try
                    {
                        _members.InstanceFields.SetValue("r.Ljava/util/Map;", this, new JniObjectReference(value_, JniObjectReferenceType.Invalid));
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value_);
                    }
                }
            }

            [Register("s")]
            public IDictionary Properties
            {
                get
                {
                    return JavaDictionary.FromJniHandle(_members.InstanceFields.GetObjectValue("s.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    IntPtr value_ = JavaDictionary.ToLocalJniHandle(value);
                    try
                    {
                        _members.InstanceFields.SetValue("s.Ljava/util/Map;", this, new JniObjectReference(value_, JniObjectReferenceType.Invalid));
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value_);
                    }
                }
            }

            internal static IntPtr class_ref
            {
                get
                {
                    // Raw handle of the Java class, taken from the peer type held by _members.
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get
                {
                    // Hands the shared lookup table to the base Java.Lang.Object machinery, so it
                    // resolves members against the same Java class as this type.
                    return _members;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    // ThresholdClass and ThresholdType report this binding's Java class and
                    // managed type to the base class; both come from _members.
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps an existing Java object. transfer states whether this wrapper takes ownership
            /// of javaReference or leaves it with the caller.
            /// </summary>
            protected UserInfoBean(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "()V", "")]
            public unsafe UserInfoBean() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A nonzero Handle means a Java object is already attached to this instance, so a
                // second one must not be created.
                if (base.Handle != IntPtr.Zero)
                    return;

                // Creation happens in three steps that must stay in this order:
                // StartCreateInstance returns the new Java object for GetType(), SetHandle
                // attaches it to this wrapper, and only then FinishCreateInstance completes
                // construction with the ()V signature.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }

            [Register(".ctor", "(Landroid/os/Parcel;)V", "")]
            public unsafe UserInfoBean(Parcel p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Same guard as the parameterless constructor: an attached Java object must not be
                // replaced.
                if (base.Handle != IntPtr.Zero)
                    return;

                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null parcel is passed as a zero handle, which Java receives as null.
                    __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                    // Follows the same start, attach, finish order as the parameterless
                    // constructor, using the (Landroid/os/Parcel;)V constructor signature and the
                    // parcel argument.
                    JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(Landroid/os/Parcel;)V", GetType(), __args);
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance("(Landroid/os/Parcel;)V", this, __args);
                }
                finally
                {
                    // Keeps p0 reachable until the JNI calls return, so its Java reference cannot
                    // be released while its raw handle is still sitting in __args.
                    GC.KeepAlive(p0);
                }
            }

            static Delegate GetDescribeContentsHandler()
            {
                // Created on first request and cached. There is no lock, so concurrent first calls
                // may each build a delegate around the same method before one is stored.
                if (cb_describeContents == null)
                    cb_describeContents = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_DescribeContents));
                return cb_describeContents;
            }

            static int n_DescribeContents(IntPtr jnienv, IntPtr native__this)
            {
                // Entry point used when Java calls describeContents. GetObject looks up the
                // managed wrapper for native__this without taking ownership of that reference,
                // then dispatches to the C# method, which may be overridden.
                var __this = Java.Lang.Object.GetObject<UserInfoBean>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.DescribeContents();
            }

            [Register("describeContents", "()I", "GetDescribeContentsHandler")]
            public virtual unsafe int DescribeContents()
            {
                // Makes a virtual JNI call to Java describeContents and returns its int result
                // unchanged.
                return _members.InstanceMethods.InvokeVirtualInt32Method("describeContents.()I", this, null);
            }

            static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
            {
                // Same lazy, unlocked caching as the describeContents connector.
                if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                    cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_WriteToParcel_Landroid_os_Parcel_I));
                return cb_writeToParcel_Landroid_os_Parcel_I;
            }

            static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
            {
                var __this = Java.Lang.Object.GetObject<UserInfoBean>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The parcel reference is borrowed from the Java caller; DoNotTransfer leaves its
                // release to JNI.
                var p0 = Java.Lang.Object.GetObject<Parcel>(native_p0, JniHandleOwnership.DoNotTransfer);
                // The int flags are cast without any check, so bits that ParcelableWriteFlags does
                // not name pass through unchanged.
                var p1 = (ParcelableWriteFlags)native_p1;
                __this.WriteToParcel(p0, p1);
            }

            [Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
            public virtual unsafe void WriteToParcel(Parcel p0, [GeneratedEnum] ParcelableWriteFlags p1)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    // The Java method takes a Parcel and an int, so the parcel becomes its handle
                    // (zero if null) and the flags enum is cast back to int.
                    __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                    __args[1] = new JniArgumentValue((int)p1);
                    // Makes a virtual JNI call to Java writeToParcel, which writes this object's
                    // data into p0.
                    _members.InstanceMethods.InvokeVirtualVoidMethod("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
                }
                finally
                {
                    // Keeps p0 alive until the call returns, so its handle stays valid while
                    // __args is in use.
                    GC.KeepAlive(p0);
                }
            }
        }
    }
