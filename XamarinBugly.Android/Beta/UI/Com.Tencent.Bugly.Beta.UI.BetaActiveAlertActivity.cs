/*
 * Lets .NET code create or receive a Java activity class as a managed peer object. A shared static
 * member table finds the Java class by its JNI name. Each constructor binds the managed object to
 * a Java instance: one wraps a handle that Java passes in, and the other creates the instance
 * through the Java no-argument constructor.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Tencent.Bugly.Beta.UI {
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/BetaActiveAlertActivity", DoNotGenerateAcw=true)]
	public class BetaActiveAlertActivity : global::Android.App.Activity {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/bugly/beta/ui/BetaActiveAlertActivity", typeof (BetaActiveAlertActivity));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BetaActiveAlertActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BetaActiveAlertActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java created the object and the runtime is only
			// building its managed peer, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance makes the Java object from the runtime type of this, so a
				// managed subclass gets an instance of its own registered Java class.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
