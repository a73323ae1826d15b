/*
 * Binds the Java class com.tencent.bugly.beta.Beta so managed code can call its static
 * checkAppUpgrade method through JNI. The _members table resolves the Java class once per type.
 * CheckAppUpgrade looks up the static method through it by name and signature, then invokes it
 * with no arguments.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta {

	/// <summary>Wrapper for native Java class com.tencent.bugly.beta.Beta, the upgrade module's entry.</summary>
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/Beta", DoNotGenerateAcw=true)]
	public partial class Beta : global::Java.Lang.Object {

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/bugly/beta/Beta", typeof (Beta));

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

		/// <summary>
		/// The runtime calls this when it needs a managed wrapper for an existing Java Beta object;
		/// transfer tells the base how to treat the incoming reference.
		/// </summary>
		protected Beta (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Checks manually for a newer app version; the Java side shows what it finds.
		/// </summary>
		[global::Android.Runtime.Register ("checkAppUpgrade", "()V", "")]
		public static unsafe void CheckAppUpgrade ()
		{
			// The id joins the Java method name and its JNI signature; ()V means no arguments and
			// no return value. StaticMethods resolves the id once and reuses the result.
			const string __id = "checkAppUpgrade.()V";
			try {
				// A null argument pointer is passed because the method takes no arguments; the
				// finally block is empty because no JNI references were created.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}
	}
}
