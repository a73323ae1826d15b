/*
 * Wraps a Java class that prints log text and reports JavaScript exceptions, reached through the
 * static GetInstance factory, which takes a CrashReport.IWebViewInterface. PrintLog and
 * ReportJSException each convert a C# string into a temporary Java string, invoke the Java method
 * and release the reference afterward. The n_ callbacks and their cached delegates let Java calls
 * reach managed subclass overrides of these two methods. All JNI IDs are resolved through the
 * shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Crashreport.Crash.H5 {
	
	
	/// <summary>Wrapper for native Java class com.tencent.bugly.crashreport.crash.h5.H5JavaScriptInterface</summary>
	[global::Android.Runtime.RegisterAttribute ("com/tencent/bugly/crashreport/crash/h5/H5JavaScriptInterface", DoNotGenerateAcw=true)]
	public class H5JavaScriptInterface : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for the wrapped Java class, taken from _members.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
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
		/// Wraps an existing Java object. transfer decides whether this wrapper owns the reference.
		/// </summary>
		protected H5JavaScriptInterface (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		/// <summary>
		/// Method IDs are looked up through this table by name plus JNI signature, so the strings
		/// below must match the Java class exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/bugly/crashreport/crash/h5/H5JavaScriptInterface", typeof (H5JavaScriptInterface));
		
		
		[global::Android.Runtime.RegisterAttribute ("getInstance", "(Lcom/tencent/bugly/crashreport/CrashReport$WebViewInterface;)Lcom/tencent/bugly/crashreport/crash/h5/H5JavaScriptInterface;", "")]
		public static unsafe global::Com.Tencent.Bugly.Crashreport.Crash.H5.H5JavaScriptInterface GetInstance (global::Com.Tencent.Bugly.Crashreport.CrashReport.IWebViewInterface p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Lcom/tencent/bugly/crashreport/CrashReport$WebViewInterface;)Lcom/tencent/bugly/crashreport/crash/h5/H5JavaScriptInterface;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.H5.H5JavaScriptInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// p0 appears in __args only as a raw handle, so it is kept alive until the static
				// call returns.
				global::System.GC.KeepAlive (p0);
			}
		}
		
		
#pragma warning disable 0169
		/// <summary>
		/// Cached so the marshaling delegate is built once and stays reachable for Java callbacks.
		/// </summary>
		static Delegate? cb_printLog_Ljava_lang_String_;
#pragma warning restore 0169
		
		static Delegate GetPrintLog_Ljava_lang_String_Handler ()
		{
			if (cb_printLog_Ljava_lang_String_ == null)
				cb_printLog_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PrintLog_Ljava_lang_String_);
			return cb_printLog_Ljava_lang_String_;
		}
		
		/// <summary>
		/// Called from Java. The string argument is converted without taking ownership, because
		/// that reference belongs to the calling JNI frame.
		/// </summary>
		static void n_PrintLog_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Crashreport.Crash.H5.H5JavaScriptInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.H5.H5JavaScriptInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintLog (p0);
		}
		
		[global::Android.Runtime.RegisterAttribute ("printLog", "(Ljava/lang/String;)V", "GetPrintLog_Ljava_lang_String_Handler")]
		public virtual unsafe void PrintLog (string? p0)
		{
			// The local Java string is deleted in finally, even if the Java method throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printLog.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		
#pragma warning disable 0169
		/// <summary>
		/// Same caching as the printLog callback, for reportJSException.
		/// </summary>
		static Delegate? cb_reportJSException_Ljava_lang_String_;
#pragma warning restore 0169
		
		static Delegate GetReportJSException_Ljava_lang_String_Handler ()
		{
			if (cb_reportJSException_Ljava_lang_String_ == null)
				cb_reportJSException_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReportJSException_Ljava_lang_String_);
			return cb_reportJSException_Ljava_lang_String_;
		}
		
		/// <summary>
		/// Java-to-managed entry for reportJSException, mirroring n_PrintLog_Ljava_lang_String_.
		/// </summary>
		static void n_ReportJSException_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Crashreport.Crash.H5.H5JavaScriptInterface __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.H5.H5JavaScriptInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ReportJSException (p0);
		}
		
		[global::Android.Runtime.RegisterAttribute ("reportJSException", "(Ljava/lang/String;)V", "GetReportJSException_Ljava_lang_String_Handler")]
		public virtual unsafe void ReportJSException (string? p0)
		{
			// Converts the text to a temporary Java string and releases it after the virtual call,
			// as PrintLog does.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("reportJSException.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		
	}
}
