/*
 * Binds com.tencent.bugly.Bugly and exposes its static init method to managed code. Init converts
 * the managed arguments to JNI values and calls the Java method through the shared static-method
 * table. It then frees the temporary Java string it created, whether or not the call succeeds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly {

	/// <summary>Wrapper for native Java class com.tencent.bugly.Bugly, the SDK's start.</summary>
	[global::Android.Runtime.Register ("com/tencent/bugly/Bugly", DoNotGenerateAcw=true)]
	public partial class Bugly : global::Java.Lang.Object {

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/bugly/Bugly", typeof (Bugly));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		protected Bugly (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Starts crash reporting and Beta for the app id; the third argument is the SDK's debug mode.
		/// </summary>
		[global::Android.Runtime.Register ("init", "(Landroid/content/Context;Ljava/lang/String;Z)V", "")]
		public static unsafe void Init (global::Android.Content.Context p0, string p1, bool p2)
		{
			// The signature (Context, String, boolean) returning void must match the Java method
			// exactly, or the method lookup fails when Init is called.
			const string __id = "init.(Landroid/content/Context;Ljava/lang/String;Z)V";
			// NewString creates a JNI local reference holding the app id; a null p1 gives
			// IntPtr.Zero, which Java receives as null.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// stackalloc puts the three argument slots on the stack for this call only, which
				// is why the method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Context is sent as a Java null; otherwise the peer's JNI handle is
				// passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Runs even if the Java call throws, so the local string reference is always
				// freed. GC.KeepAlive keeps p0 reachable until the call has returned, so its
				// handle stays valid during the call.
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
