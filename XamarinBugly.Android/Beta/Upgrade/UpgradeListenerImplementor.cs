/*
 * Relays Java upgrade callbacks to .NET: the registered peer implements IUpgradeListener, and each
 * OnUpgrade packs its result code, UpgradeInfo and forced and silent flags into an
 * UpgradeEventArgs, then raises Handler with the sender supplied at construction. UpgradeEventArgs
 * exposes these values through getters only, so handlers cannot change them.
 */
#pragma warning disable 1591

namespace Com.Tencent.Bugly.Beta.Upgrade {

	public class UpgradeEventArgs : global::System.EventArgs {

		/// <summary>
		/// Arguments map by position: p0 to ResultCode, p1 to Info, p2 to IsForced and p3 to
		/// IsSilent, so callers must keep that order.
		/// </summary>
		public UpgradeEventArgs (int p0, global::Com.Tencent.Bugly.Beta.UpgradeInfo p1, bool p2, bool p3)
		{
			this.resultCode = p0;
			this.info = p1;
			this.isForced = p2;
			this.isSilent = p3;
		}

		public int ResultCode {
			get {
				return this.resultCode;
			}
		}

		public global::Com.Tencent.Bugly.Beta.UpgradeInfo Info {
			get {
				return this.info;
			}
		}

		public bool IsForced {
			get {
				return this.isForced;
			}
		}

		public bool IsSilent {
			get {
				return this.isSilent;
			}
		}

		int resultCode;
		global::Com.Tencent.Bugly.Beta.UpgradeInfo info;
		bool isForced;
		bool isSilent;
	}

	[global::Android.Runtime.Register ("mono/com/tencent/bugly/beta/upgrade/UpgradeListenerImplementor")]
	internal sealed class IUpgradeListenerImplementor : global::Java.Lang.Object, global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeListener {

		public IUpgradeListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/tencent/bugly/beta/upgrade/UpgradeListenerImplementor", "()V"),
				global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			// The base call only starts the Java object; this finishes it before the sender is
			// stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		object sender;

		public global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Upgrade.UpgradeEventArgs> Handler;

		public void OnUpgrade (int p0, global::Com.Tencent.Bugly.Beta.UpgradeInfo p1, bool p2, bool p3)
		{
			// A local copy keeps the null check and the invocation on the same delegate even if
			// Handler changes in between.
			global::System.EventHandler<global::Com.Tencent.Bugly.Beta.Upgrade.UpgradeEventArgs> __h = Handler;
			if (__h != null)
				__h (sender, new global::Com.Tencent.Bugly.Beta.Upgrade.UpgradeEventArgs (p0, p1, p2, p3));
		}

		internal static bool __IsEmpty (IUpgradeListenerImplementor value)
		{
			// True when no subscriber remains; value must not be null or this throws.
			return value.Handler == null;
		}
	}
}
