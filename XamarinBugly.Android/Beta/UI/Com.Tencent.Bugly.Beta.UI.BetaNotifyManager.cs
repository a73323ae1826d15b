/*
 * Wraps a Java notification-manager class so .NET code can read and write its static singleton
 * field and two instance fields, and call its two instance methods. All members go through one
 * static member table, keyed by strings that join a JNI name and its signature. Field getters take
 * over the local reference that a read returns. Setters create a temporary local reference and
 * free it in a finally block once the write is done. Each method has a native callback, reached
 * through a delegate built on first use, that lets Java land on managed overrides.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Tencent.Bugly.Beta.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']"
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/BetaNotifyManager", DoNotGenerateAcw=true)]
	public class BetaNotifyManager : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/field[@name='instance']"
		[global::Android.Runtime.Register ("instance")]
		public static global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager? Instance {
			get {
				// The id joins the Java field name with its JNI type descriptor, and the lookup
				// uses both parts.
				const string __id = "instance.Lcom/tencent/bugly/beta/ui/BetaNotifyManager;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from the read to the wrapper lookup,
				// which frees it. A Java null field comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "instance.Lcom/tencent/bugly/beta/ui/BetaNotifyManager;";
				// A null value becomes a zero handle, so Java null is stored in the static field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					// The temporary reference is freed even when the write throws, so repeated
					// sets do not build up local references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/field[@name='REQUEST_CODE_DOWNLOAD']"
		[Register ("REQUEST_CODE_DOWNLOAD")]
		public const int RequestCodeDownload = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/field[@name='REQUEST_CODE_UPGRADE']"
		[Register ("REQUEST_CODE_UPGRADE")]
		public const int RequestCodeUpgrade = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/field[@name='intentFilter']"
		[Register ("intentFilter")]
		public string? IntentFilter {
			get {
				const string __id = "intentFilter.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetString turns the Java string into a managed string and frees the local
				// reference, because of TransferLocalRef. A Java null gives null.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "intentFilter.Ljava/lang/String;";
				// NewString copies the managed string into a new Java string, which is held by a
				// local reference until the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/field[@name='task']"
		[Register ("task")]
		public global::Com.Tencent.Bugly.Beta.Download.DownloadTask? Task {
			get {
				const string __id = "task.Lcom/tencent/bugly/beta/download/DownloadTask;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Returns the managed wrapper for the stored Java object, or null when the field
				// holds Java null.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "task.Lcom/tencent/bugly/beta/download/DownloadTask;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Built once for the type and shared by every field, method and class-handle member above
		/// and below.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/bugly/beta/ui/BetaNotifyManager", typeof (BetaNotifyManager));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the base class tell a call made on this exact type
		/// from one made on a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance; transfer says whether the
		/// wrapper takes over the passed reference.
		/// </summary>
		protected BetaNotifyManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_initNotify_Lcom_tencent_bugly_beta_download_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetInitNotify_Lcom_tencent_bugly_beta_download_DownloadTask_Handler ()
		{
			// Built on first request. The Register attribute on InitNotify names this getter,
			// which is how the runtime gets the callback for managed subclasses that override the
			// method.
			if (cb_initNotify_Lcom_tencent_bugly_beta_download_DownloadTask_ == null)
				cb_initNotify_Lcom_tencent_bugly_beta_download_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InitNotify_Lcom_tencent_bugly_beta_download_DownloadTask_);
			return cb_initNotify_Lcom_tencent_bugly_beta_download_DownloadTask_;
		}

		static void n_InitNotify_Lcom_tencent_bugly_beta_download_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles are borrowed from the Java call, so DoNotTransfer leaves them owned by
			// Java. The call then dispatches virtually to any managed override.
			global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager? __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InitNotify (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/method[@name='initNotify' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.beta.download.DownloadTask']]"
		[global::Android.Runtime.Register ("initNotify", "(Lcom/tencent/bugly/beta/download/DownloadTask;)V", "GetInitNotify_Lcom_tencent_bugly_beta_download_DownloadTask_Handler")]
		public unsafe virtual void InitNotify (global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null task is sent to Java as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The member table compares the runtime type with the threshold type to choose a
				// virtual or a non-virtual Java call. Because of this, an override that calls the
				// base method does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initNotify.(Lcom/tencent/bugly/beta/download/DownloadTask;)V", this, __args);
			} finally {
				// Keeps the task wrapper alive until the Java call returns, so its handle stays
				// valid for the whole call.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_postDownloadNotify;
#pragma warning disable 0169
		static Delegate GetPostDownloadNotifyHandler ()
		{
			// Same lazy delegate cache as the initNotify handler, here for the call that has no
			// arguments.
			if (cb_postDownloadNotify == null)
				cb_postDownloadNotify = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PostDownloadNotify);
			return cb_postDownloadNotify;
		}

		static void n_PostDownloadNotify (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager? __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BetaNotifyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The handle is borrowed from Java; the call goes to the managed object behind it.
			__this.PostDownloadNotify ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.ui']/class[@name='BetaNotifyManager']/method[@name='postDownloadNotify' and count(parameter)=0]"
		[global::Android.Runtime.Register ("postDownloadNotify", "()V", "GetPostDownloadNotifyHandler")]
		public unsafe virtual void PostDownloadNotify ()
		{
			// No arguments are passed, so the argument pointer is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("postDownloadNotify.()V", this, null);
		}
	}
}
