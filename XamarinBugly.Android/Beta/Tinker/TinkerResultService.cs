/*
 * Lets .NET code create, subclass and look up the Java Tinker result service, which extends
 * DefaultTinkerResultService. Every JNI lookup goes through one static member table keyed by the
 * Java class name. The class_ref, JniPeerMembers, ThresholdClass and ThresholdType properties all
 * read from that table. The two constructors either wrap an existing Java handle or create a new
 * Java object.
 */
using System;
using Android.Runtime;
using Com.Tencent.Tinker.Lib.Service;
using Java.Interop;
using System.ComponentModel;

namespace Com.Tencent.Bugly.Beta.Tinker;

[global::Android.Runtime.Register("com/tencent/bugly/beta/tinker/TinkerResultService", DoNotGenerateAcw = true)]
public class TinkerResultService : DefaultTinkerResultService
{
    /// <summary>
    /// Hides the parent's class_ref, so code that reaches it through this type gets the handle of
    /// this Java class and not the parent's.
    /// </summary>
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

    /// <summary>
    /// Wraps a Java object that already exists, and transfer decides whether this peer takes over
    /// the JNI reference it is given.
    /// </summary>
    protected TinkerResultService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    static readonly JniPeerMembers _members =
        new XAPeerMembers("com/tencent/bugly/beta/tinker/TinkerResultService", typeof(TinkerResultService));

    [global::Android.Runtime.Register(".ctor", "()V", "")]
    public unsafe TinkerResultService() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // A nonzero Handle means a Java object is already bound to this peer, and creating another
        // would leave two Java objects for one managed instance.
        if (Handle != IntPtr.Zero)
            return;

        // Passing GetType() lets a managed subclass create its own registered Java class, and the
        // local reference is handed to SetHandle before FinishCreateInstance runs the Java "()V"
        // constructor.
        JniObjectReference result = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
        SetHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance("()V", this, null);
    }

}
