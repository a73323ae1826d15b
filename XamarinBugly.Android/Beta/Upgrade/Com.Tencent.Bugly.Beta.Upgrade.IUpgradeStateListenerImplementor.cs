/*
 * Turns Java upgrade-state callbacks into .NET events. Each of the five EventArgs types carries
 * the one boolean that Java passes with its callback. The implementor is a Java-visible object
 * made through the no-argument constructor of its own registered Java class. When Java calls one
 * of its five methods, it raises the matching handler with the stored sender and a new args
 * object, and does nothing if that handler is unset.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Tencent.Bugly.Beta.Upgrade {
	// event args for OnDownloadCompleted
	public class DownloadCompletedEventArgs : global::System.EventArgs
	{
		/// <summary>
		/// Stores the flag exactly as Java passed it with the download-completed callback; the
		/// wrapper gives it no meaning of its own.
		/// </summary>
		public DownloadCompletedEventArgs (bool p0)
		{
			this.p0 = p0;
		}

		bool p0;
		public bool CompletedFlag
		{
			get { return p0; }
		}
	}

	// event args for OnUpgradeFailed
	public class UpgradeFailedEventArgs : global::System.EventArgs
	{
		/// <summary>
		/// Like the other args types here, it holds one read-only boolean set at construction.
		/// </summary>
		public UpgradeFailedEventArgs (bool p0)
		{
			this.p0 = p0;
		}

		bool p0;
		public bool FailedFlag
		{
			get { return p0; }
		}
	}

	// event args for OnUpgradeNoVersion
	public class UpgradeNoVersionEventArgs : global::System.EventArgs
	{
		public UpgradeNoVersionEventArgs (bool p0)
		{
			this.p0 = p0;
		}

		bool p0;
		public bool NoVersionFlag
		{
			get { return p0; }
		}
	}

	// event args for OnUpgradeSuccess
	public class UpgradeSuccessEventArgs : global::System.EventArgs
	{
		public UpgradeSuccessEventArgs (bool p0)
		{
			this.p0 = p0;
		}

		bool p0;
		public bool SuccessFlag
		{
			get { return p0; }
		}
	}

	// event args for OnUpgrading
	public class UpgradingEventArgs : global::System.EventArgs
	{
		public UpgradingEventArgs (bool p0)
		{
			this.p0 = p0;
		}

		bool p0;
		public bool UpgradingFlag
		{
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/tencent/bugly/beta/upgrade/UpgradeStateListenerImplementor")]
	internal sealed class IUpgradeStateListenerImplementor : global::Java.Lang.Object, IUpgradeStateListener {
		object sender;

		/// <summary>
		/// StartCreateInstance makes the Java object before the base constructor runs, and
		/// FinishCreateInstance runs its Java constructor once this peer holds the handle. The
		/// sender is kept for every event raised later.
		/// </summary>
		public IUpgradeStateListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/tencent/bugly/beta/upgrade/UpgradeStateListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<DownloadCompletedEventArgs>? OnDownloadCompletedHandler;

		public void OnDownloadCompleted (bool p0)
		{
			// The handler is copied to a local first, so an unsubscribe on another thread between
			// the check and the call cannot lead to a call through null.
			global::System.EventHandler<DownloadCompletedEventArgs> handler = this.OnDownloadCompletedHandler;
			if (handler != null)
				handler (this.sender, new DownloadCompletedEventArgs (p0));
		}

		public global::System.EventHandler<UpgradeFailedEventArgs>? OnUpgradeFailedHandler;

		public void OnUpgradeFailed (bool p0)
		{
			// Same copy-then-check pattern as OnDownloadCompleted, with a new args object built on
			// each call.
			global::System.EventHandler<UpgradeFailedEventArgs> handler = this.OnUpgradeFailedHandler;
			if (handler != null)
				handler (this.sender, new UpgradeFailedEventArgs (p0));
		}

		public global::System.EventHandler<UpgradeNoVersionEventArgs>? OnUpgradeNoVersionHandler;

		public void OnUpgradeNoVersion (bool p0)
		{
			global::System.EventHandler<UpgradeNoVersionEventArgs> handler = this.OnUpgradeNoVersionHandler;
			if (handler != null)
				handler (this.sender, new UpgradeNoVersionEventArgs (p0));
		}

		public global::System.EventHandler<UpgradeSuccessEventArgs>? OnUpgradeSuccessHandler;

		public void OnUpgradeSuccess (bool p0)
		{
			global::System.EventHandler<UpgradeSuccessEventArgs> handler = this.OnUpgradeSuccessHandler;
			if (handler != null)
				handler (this.sender, new UpgradeSuccessEventArgs (p0));
		}

		public global::System.EventHandler<UpgradingEventArgs>? OnUpgradingHandler;

		public void OnUpgrading (bool p0)
		{
			global::System.EventHandler<UpgradingEventArgs> handler = this.OnUpgradingHandler;
			if (handler != null)
				handler (this.sender, new UpgradingEventArgs (p0));
		}

		/// <summary>
		/// Checks all five handler fields. It returns false as soon as any single handler is set,
		/// for example only OnUpgradingHandler.
		/// </summary>
		internal static bool __IsEmpty (IUpgradeStateListenerImplementor value)
		{
			return value.OnDownloadCompletedHandler == null && value.OnUpgradeFailedHandler == null && value.OnUpgradeNoVersionHandler == null && value.OnUpgradeSuccessHandler == null && value.OnUpgradingHandler == null;
		}
	}
}
