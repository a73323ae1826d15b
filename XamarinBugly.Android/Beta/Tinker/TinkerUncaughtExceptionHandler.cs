/*
 * Wraps the Java uncaught-exception handler used with Tinker, so managed code can build it, call
 * it, or override it. Calls from .NET to UncaughtException go through the shared member table to
 * the Java virtual method. Calls from Java into a managed override arrive through the registered
 * connector method. That connector builds a cached delegate around n_UncaughtException, which
 * turns the raw JNI handles back into managed objects and calls the virtual method. The same
 * static table also backs the class, type and constructor members.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.ComponentModel;

namespace Com.Tencent.Bugly.Beta.Tinker;

[global::Android.Runtime.Register("com/tencent/bugly/beta/tinker/TinkerUncaughtExceptionHandler", DoNotGenerateAcw = true)]
public class TinkerUncaughtExceptionHandler : global::Java.Lang.Object, Java.Lang.Thread.IUncaughtExceptionHandler
{
    /// <summary>
    /// Mirrors the Java field MAX_CRASH_COUNT, and because it is a C# const, the value 3 is copied
    /// into calling assemblies when they are compiled.
    /// </summary>
    [global::Android.Runtime.Register("MAX_CRASH_COUNT")]
    public const int MaxCrashCount = 3;

    internal static new IntPtr
        class_ref
    {
        get
        {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers
    {
        get
        {
            return _members;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected override IntPtr ThresholdClass
    {
        get
        {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected override global::System.Type ThresholdType
    {
        get
        {
            return _members.ManagedPeerType;
        }
    }

    protected TinkerUncaughtExceptionHandler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    static readonly JniPeerMembers _members =
        new XAPeerMembers("com/tencent/bugly/beta/tinker/TinkerUncaughtExceptionHandler", typeof(TinkerUncaughtExceptionHandler));

    [global::Android.Runtime.Register(".ctor", "()V", "")]
    public unsafe TinkerUncaughtExceptionHandler() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // As in the constructor above, a nonzero Handle means a Java object is already bound, so
        // only a fresh peer goes on to create one.
        if (Handle != IntPtr.Zero)
            return;

        JniObjectReference result = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
        SetHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance("()V", this, null);
    }

#pragma warning disable 0169
    /// <summary>
    /// Holds the connector delegate, which stays null until the first call of the getter below and
    /// is then reused for later registrations.
    /// </summary>
    static Delegate? cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
#pragma warning restore 0169

    static Delegate GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler()
    {
        // JNINativeWrapper.CreateDelegate wraps the static method so that managed exceptions
        // thrown inside it are handled at the JNI boundary.
        if (cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ is null)
            cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_);
        return cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
    }

    static void n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
    {
        // Every handle is borrowed with DoNotTransfer, so the JNI references stay owned by the
        // Java caller, and a null thread or throwable passes through unchecked despite the !
        // operators.
        TinkerUncaughtExceptionHandler __this = global::Java.Lang.Object.GetObject<TinkerUncaughtExceptionHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        Java.Lang.Thread? p0 = global::Java.Lang.Object.GetObject<Java.Lang.Thread>(native_p0, JniHandleOwnership.DoNotTransfer);
        Java.Lang.Throwable? p1 = global::Java.Lang.Object.GetObject<Java.Lang.Throwable>(native_p1, JniHandleOwnership.DoNotTransfer);
        __this.UncaughtException(p0!, p1!);
    }

    [global::Android.Runtime.Register("uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler")]
    public virtual unsafe void UncaughtException(Java.Lang.Thread p0, Java.Lang.Throwable p1)
    {
        try
        {
            // Holds two stack slots, one for each Java parameter, and a null argument becomes
            // IntPtr.Zero, which Java receives as null.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : p1.Handle);
            // The key joins the Java method name with its JNI signature, and a virtual call means
            // a Java subclass override is the one that runs.
            _members.InstanceMethods.InvokeVirtualVoidMethod("uncaughtException.(Ljava/lang/Thread;Ljava/lang/Throwable;)V", this, __args);
        }
        finally
        {
            // Keeps both managed wrappers reachable until the JNI call returns, so their handles
            // stay valid while Java uses them.
            global::System.GC.KeepAlive(p0);
            global::System.GC.KeepAlive(p1);
        }
    }

}
