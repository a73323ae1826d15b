/*
 * Turns Java calls on an IActiveListener peer into a .NET event: OnActive wraps its string in
 * ActiveEventArgs and invokes Handler with the sender given at construction, and does nothing when
 * no handler is attached.
 */
#pragma warning disable 1591

namespace Com.Tencent.Bugly.Beta.Upgrade {

	public class ActiveEventArgs : global::System.EventArgs {

		public ActiveEventArgs (string p0)
		{
			this.content = p0;
		}

		public string Content {
			get {
				return this.content;
			}
		}

		string content;
	}

	[global::Android.Runtime.Register ("mono/com/tencent/bugly/beta/upgrade/ActiveListenerImplementor")]
	internal sealed class IActiveListenerImplementor : global::Java.Lang.Object, global::Com.Tencent.Bugly.Beta.Upgrade.IActiveListener {

		public IActiveListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/tencent/bugly/beta/upgrade/ActiveListenerImplementor", "()V"),
				global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java instance that the base call started, using the same no-argument
			// constructor signature.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		object sender;

		public global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Upgrade.ActiveEventArgs> Handler;

		public void OnActive (string p0)
		{
			// Reads Handler once into a local, so a handler removed between the check and the call
			// cannot cause a null invocation.
			global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Upgrade.ActiveEventArgs> __h = Handler;
			if (__h != null)
				__h (sender, new global::Com.Tencent.Bugly.Beta.Upgrade.ActiveEventArgs (p0));
		}

		internal static bool __IsEmpty (IActiveListenerImplementor value)
		{
			// True when no delegate remains attached; a null value throws here.
			return value.Handler == null;
		}
	}
}
