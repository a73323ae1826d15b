using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Beta.Upgrade {
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/upgrade/UpgradeListener", "", "Com.Tencent.Bugly.Beta.Upgrade.IUpgradeListenerInvoker")]
	public interface IUpgradeListener : IJavaObject, IJavaPeerable {

		[global::Android.Runtime.Register ("onUpgrade", "(ILcom/tencent/bugly/beta/UpgradeInfo;ZZ)V", "GetOnUpgrade_ILcom_tencent_bugly_beta_UpgradeInfo_ZZHandler:Com.Tencent.Bugly.Beta.Upgrade.IUpgradeListenerInvoker, XamarinBugly.Android")]
		unsafe void OnUpgrade (int p0, global::Com.Tencent.Bugly.Beta.UpgradeInfo p1, bool p2, bool p3);

	}

	[global::Android.Runtime.Register ("com/tencent/bugly/beta/upgrade/UpgradeStateListener", "", "Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListenerInvoker")]
	public interface IUpgradeStateListener : IJavaObject, IJavaPeerable {

		[global::Android.Runtime.Register ("onDownloadCompleted", "(Z)V", "GetOnDownloadCompleted_ZHandler:Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListenerInvoker, XamarinBugly.Android")]
		unsafe void OnDownloadCompleted (bool p0);

		[global::Android.Runtime.Register ("onUpgradeFailed", "(Z)V", "GetOnUpgradeFailed_ZHandler:Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListenerInvoker, XamarinBugly.Android")]
		unsafe void OnUpgradeFailed (bool p0);

		[global::Android.Runtime.Register ("onUpgradeNoVersion", "(Z)V", "GetOnUpgradeNoVersion_ZHandler:Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListenerInvoker, XamarinBugly.Android")]
		unsafe void OnUpgradeNoVersion (bool p0);

		[global::Android.Runtime.Register ("onUpgradeSuccess", "(Z)V", "GetOnUpgradeSuccess_ZHandler:Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListenerInvoker, XamarinBugly.Android")]
		unsafe void OnUpgradeSuccess (bool p0);

		[global::Android.Runtime.Register ("onUpgrading", "(Z)V", "GetOnUpgrading_ZHandler:Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListenerInvoker, XamarinBugly.Android")]
		unsafe void OnUpgrading (bool p0);

	}

	[global::Android.Runtime.Register ("com/tencent/bugly/beta/upgrade/ActiveListener", "", "Com.Tencent.Bugly.Beta.Upgrade.IActiveListenerInvoker")]
	public interface IActiveListener : IJavaObject, IJavaPeerable {

		[global::Android.Runtime.Register ("onActive", "(Ljava/lang/String;)V", "GetOnActive_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Upgrade.IActiveListenerInvoker, XamarinBugly.Android")]
		unsafe void OnActive (string p0);

	}

}

namespace Com.Tencent.Bugly.Beta.Download {

    [global::Android.Runtime.Register ("com/tencent/bugly/beta/download/DownloadListener", "", "Com.Tencent.Bugly.Beta.Download.IDownloadListenerInvoker")]
    public interface IDownloadListener : IJavaObject, IJavaPeerable {

        [global::Android.Runtime.Register ("onCompleted", "(Lcom/tencent/bugly/beta/download/DownloadTask;)V", "GetOnCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_Handler:Com.Tencent.Bugly.Beta.Download.IDownloadListenerInvoker, XamarinBugly.Android")]
        unsafe void OnCompleted (global::Com.Tencent.Bugly.Beta.Download.DownloadTask p0);

        [global::Android.Runtime.Register ("onFailed", "(Lcom/tencent/bugly/beta/download/DownloadTask;ILjava/lang/String;)V", "GetOnFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_Handler:Com.Tencent.Bugly.Beta.Download.IDownloadListenerInvoker, XamarinBugly.Android")]
        unsafe void OnFailed (global::Com.Tencent.Bugly.Beta.Download.DownloadTask p0, int p1, string p2);

        [global::Android.Runtime.Register ("onReceive", "(Lcom/tencent/bugly/beta/download/DownloadTask;)V", "GetOnReceive_Lcom_tencent_bugly_beta_download_DownloadTask_Handler:Com.Tencent.Bugly.Beta.Download.IDownloadListenerInvoker, XamarinBugly.Android")]
        unsafe void OnReceive (global::Com.Tencent.Bugly.Beta.Download.DownloadTask p0);

    }

    [global::Android.Runtime.Register ("com/tencent/bugly/beta/download/DownloadListener", DoNotGenerateAcw=true)]
    internal class IDownloadListenerInvoker : global::Java.Lang.Object, IDownloadListener {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/download/DownloadListener", typeof (IDownloadListenerInvoker));

        IntPtr class_ref;

        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get {
                return class_ref;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        public static new global::Com.Tencent.Bugly.Beta.Download.IDownloadListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.IDownloadListener> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.tencent.bugly.beta.download.DownloadListener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IDownloadListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate? cb_onCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_;
#pragma warning disable 0169
        static Delegate GetOnCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_Handler ()
        {
            if (cb_onCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_ == null)
                cb_onCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_);
            return cb_onCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_;
        }

        static void n_OnCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Tencent.Bugly.Beta.Download.IDownloadListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Tencent.Bugly.Beta.Download.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnCompleted (p0);
        }
#pragma warning restore 0169

        IntPtr id_onCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_;
        public unsafe void OnCompleted (global::Com.Tencent.Bugly.Beta.Download.DownloadTask p0)
        {
            if (id_onCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_ == IntPtr.Zero)
                id_onCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Lcom/tencent/bugly/beta/download/DownloadTask;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (Handle,  id_onCompleted_Lcom_tencent_bugly_beta_download_DownloadTask_, __args);
        }

        static Delegate? cb_onFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_Handler ()
        {
            if (cb_onFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_ == null)
                cb_onFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_);
            return cb_onFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_;
        }

        static void n_OnFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
        {
            global::Com.Tencent.Bugly.Beta.Download.IDownloadListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Tencent.Bugly.Beta.Download.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
            __this.OnFailed (p0, p1, p2);
        }
#pragma warning restore 0169

        IntPtr id_onFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_;
        public unsafe void OnFailed (global::Com.Tencent.Bugly.Beta.Download.DownloadTask p0, int p1, string p2)
        {
            if (id_onFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_ == IntPtr.Zero)
                id_onFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onFailed", "(Lcom/tencent/bugly/beta/download/DownloadTask;ILjava/lang/String;)V");
            IntPtr native_p2 = JNIEnv.NewString (p2);
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (native_p2);
            JNIEnv.CallVoidMethod (Handle,  id_onFailed_Lcom_tencent_bugly_beta_download_DownloadTask_ILjava_lang_String_, __args);
            JNIEnv.DeleteLocalRef (native_p2);
        }

        static Delegate? cb_onReceive_Lcom_tencent_bugly_beta_download_DownloadTask_;
#pragma warning disable 0169
        static Delegate GetOnReceive_Lcom_tencent_bugly_beta_download_DownloadTask_Handler ()
        {
            if (cb_onReceive_Lcom_tencent_bugly_beta_download_DownloadTask_ == null)
                cb_onReceive_Lcom_tencent_bugly_beta_download_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReceive_Lcom_tencent_bugly_beta_download_DownloadTask_);
            return cb_onReceive_Lcom_tencent_bugly_beta_download_DownloadTask_;
        }

        static void n_OnReceive_Lcom_tencent_bugly_beta_download_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Tencent.Bugly.Beta.Download.IDownloadListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Tencent.Bugly.Beta.Download.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnReceive (p0);
        }
#pragma warning restore 0169

        IntPtr id_onReceive_Lcom_tencent_bugly_beta_download_DownloadTask_;
        public unsafe void OnReceive (global::Com.Tencent.Bugly.Beta.Download.DownloadTask p0)
        {
            if (id_onReceive_Lcom_tencent_bugly_beta_download_DownloadTask_ == IntPtr.Zero)
                id_onReceive_Lcom_tencent_bugly_beta_download_DownloadTask_ = JNIEnv.GetMethodID (class_ref, "onReceive", "(Lcom/tencent/bugly/beta/download/DownloadTask;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (Handle,  id_onReceive_Lcom_tencent_bugly_beta_download_DownloadTask_, __args);
        }

    }

	public class CompletedEventArgs : global::System.EventArgs {
		public CompletedEventArgs (
			global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0				) : base ()
		{
			this.p0 = p0;
		}

		global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0;
		public global::Com.Tencent.Bugly.Beta.Download.DownloadTask? Task {
			get { return p0; }
		}
	}

	public class FailedEventArgs : global::System.EventArgs {
		public FailedEventArgs (
			global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0, 
			int p1, 
			string? p2				) : base ()
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0;
		public global::Com.Tencent.Bugly.Beta.Download.DownloadTask? Task {
			get { return p0; }
		}

		int p1;
		public int ErrorCode {
			get { return p1; }
		}

		string? p2;
		public string? Message {
			get { return p2; }
		}
	}

	public class ReceiveEventArgs : global::System.EventArgs {
		public ReceiveEventArgs (
			global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0				) : base ()
		{
			this.p0 = p0;
		}

		global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0;
		public global::Com.Tencent.Bugly.Beta.Download.DownloadTask? Task {
			get { return p0; }
		}
	}
	[global::Android.Runtime.Register ("mono/com/tencent/bugly/beta/download/DownloadListenerImplementor")]
	sealed class IDownloadListenerImplementor : Java.Lang.Object, IDownloadListener {

		object sender;

		public EventHandler<CompletedEventArgs> OnCompletedHandler;
		public EventHandler<FailedEventArgs> OnFailedHandler;
		public EventHandler<ReceiveEventArgs> OnReceiveHandler;
		public IDownloadListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/tencent/bugly/beta/download/DownloadListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle,
			                            "()V");
			this.sender = sender;
		}

		public void OnCompleted (global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0)
		{
			var __h = OnCompletedHandler;
			if (__h != null)
				__h (sender, new CompletedEventArgs (p0));
		}

		public void OnFailed (global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0, int p1, string? p2)
		{
			var __h = OnFailedHandler;
			if (__h != null)
				__h (sender, new FailedEventArgs (p0, p1, p2));
		}

		public void OnReceive (global::Com.Tencent.Bugly.Beta.Download.DownloadTask? p0)
		{
			var __h = OnReceiveHandler;
			if (__h != null)
				__h (sender, new ReceiveEventArgs (p0));
		}

		internal static bool __IsEmpty (IDownloadListenerImplementor value)
		{
			return value.OnCompletedHandler == null && value.OnFailedHandler == null && value.OnReceiveHandler == null;
		}
	}
}
namespace Com.Tencent.Bugly.Proguard {

	[global::Android.Runtime.Register ("com/tencent/bugly/proguard/I", "", "Com.Tencent.Bugly.Proguard.IIInvoker")]
	public interface CancelSignal : IJavaObject, IJavaPeerable {

		[global::Android.Runtime.Register ("a", "(Ljava/lang/Object;)V", "GetA_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Proguard.IIInvoker, XamarinBugly.Android")]
		unsafe void Process (global::Java.Lang.Object p0);

	}

}

namespace Com.Tencent.Bugly.Beta.Interfaces {

	[global::Android.Runtime.Register ("com/tencent/bugly/beta/interfaces/BetaPatchListener", "", "Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker")]
	public interface IBetaPatchListener : IJavaObject, IJavaPeerable {

		[global::Android.Runtime.Register ("onApplyFailure", "(Ljava/lang/String;)V", "GetOnApplyFailure_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, XamarinBugly.Android")]
		unsafe void OnApplyFailure (string p0);

		[global::Android.Runtime.Register ("onApplySuccess", "(Ljava/lang/String;)V", "GetOnApplySuccess_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, XamarinBugly.Android")]
		unsafe void OnApplySuccess (string p0);

		[global::Android.Runtime.Register ("onDownloadFailure", "(Ljava/lang/String;)V", "GetOnDownloadFailure_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, XamarinBugly.Android")]
		unsafe void OnDownloadFailure (string p0);

		[global::Android.Runtime.Register ("onDownloadReceived", "(JJ)V", "GetOnDownloadReceived_JJHandler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, XamarinBugly.Android")]
		unsafe void OnDownloadReceived (long p0, long p1);

		[global::Android.Runtime.Register ("onDownloadSuccess", "(Ljava/lang/String;)V", "GetOnDownloadSuccess_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, XamarinBugly.Android")]
		unsafe void OnDownloadSuccess (string p0);

		[global::Android.Runtime.Register ("onPatchReceived", "(Ljava/lang/String;)V", "GetOnPatchReceived_Ljava_lang_String_Handler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, XamarinBugly.Android")]
		unsafe void OnPatchReceived (string p0);

		[global::Android.Runtime.Register ("onPatchRollback", "()V", "GetOnPatchRollbackHandler:Com.Tencent.Bugly.Beta.Interfaces.IBetaPatchListenerInvoker, XamarinBugly.Android")]
		unsafe void OnPatchRollback ();

	}

}

namespace Com.Tencent.Bugly.Beta.UI {

	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/UILifecycleListener", "", "Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IUILifecycleListener : IJavaObject, IJavaPeerable {

		[global::Android.Runtime.Register ("onCreate", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/Object;)V", "GetOnCreate_Landroid_content_Context_Landroid_view_View_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker, XamarinBugly.Android")]
		unsafe void OnCreate (global::Android.Content.Context? p0, global::Android.Views.View? p1, global::Java.Lang.Object? p2);

		[global::Android.Runtime.Register ("onDestroy", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/Object;)V", "GetOnDestroy_Landroid_content_Context_Landroid_view_View_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker, XamarinBugly.Android")]
		unsafe void OnDestroy (global::Android.Content.Context? p0, global::Android.Views.View? p1, global::Java.Lang.Object? p2);

		[global::Android.Runtime.Register ("onPause", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/Object;)V", "GetOnPause_Landroid_content_Context_Landroid_view_View_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker, XamarinBugly.Android")]
		unsafe void OnPause (global::Android.Content.Context? p0, global::Android.Views.View? p1, global::Java.Lang.Object? p2);

		[global::Android.Runtime.Register ("onResume", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/Object;)V", "GetOnResume_Landroid_content_Context_Landroid_view_View_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker, XamarinBugly.Android")]
		unsafe void OnResume (global::Android.Content.Context? p0, global::Android.Views.View? p1, global::Java.Lang.Object? p2);

		[global::Android.Runtime.Register ("onStart", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/Object;)V", "GetOnStart_Landroid_content_Context_Landroid_view_View_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker, XamarinBugly.Android")]
		unsafe void OnStart (global::Android.Content.Context? p0, global::Android.Views.View? p1, global::Java.Lang.Object? p2);

		[global::Android.Runtime.Register ("onStop", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/Object;)V", "GetOnStop_Landroid_content_Context_Landroid_view_View_Ljava_lang_Object_Handler:Com.Tencent.Bugly.Beta.UI.IUILifecycleListenerInvoker, XamarinBugly.Android")]
		unsafe void OnStop (global::Android.Content.Context? p0, global::Android.Views.View? p1, global::Java.Lang.Object? p2);

	}

}

internal delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate void _JniMarshal_PPIJ_V (IntPtr jnienv, IntPtr klass, int p0, long p1);
internal delegate bool _JniMarshal_PPILLLZ_Z (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, bool p4);
internal delegate void _JniMarshal_PPILZZ_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, bool p2, bool p3);
internal delegate IntPtr _JniMarshal_PPILZ_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, bool p2);
internal delegate void _JniMarshal_PPIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
internal delegate long _JniMarshal_PPI_J (IntPtr jnienv, IntPtr klass, int p0);
internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
internal delegate bool _JniMarshal_PPI_Z (IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPJJ_V (IntPtr jnienv, IntPtr klass, long p0, long p1);
internal delegate void _JniMarshal_PPJZ_V (IntPtr jnienv, IntPtr klass, long p0, bool p1);
internal delegate IntPtr _JniMarshal_PPJ_L (IntPtr jnienv, IntPtr klass, long p0);
internal delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, long p0);
internal delegate bool _JniMarshal_PPJ_Z (IntPtr jnienv, IntPtr klass, long p0);
internal delegate void _JniMarshal_PPLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
internal delegate void _JniMarshal_PPLIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate void _JniMarshal_PPLJL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1, IntPtr p2);
internal delegate bool _JniMarshal_PPLJ_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
internal delegate IntPtr _JniMarshal_PPLLLLLZ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, bool p5);
internal delegate int _JniMarshal_PPLLLLZ_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, bool p4);
internal delegate IntPtr _JniMarshal_PPLLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate long _JniMarshal_PPLLLZ_J (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, bool p3);
internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate bool _JniMarshal_PPLLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate int _JniMarshal_PPLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate bool _JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPLZI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, int p2);
internal delegate void _JniMarshal_PPLZL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, IntPtr p2);
internal delegate void _JniMarshal_PPLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate IntPtr _JniMarshal_PPZLLLLLLLLLZ_L (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, IntPtr p8, IntPtr p9, bool p10);
internal delegate void _JniMarshal_PPZZZ_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1, bool p2);
internal delegate long _JniMarshal_PPZ_J (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate bool _JniMarshal_PPZ_Z (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
