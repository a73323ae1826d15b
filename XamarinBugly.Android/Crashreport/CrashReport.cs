/*
 * Binds com.tencent.bugly.crashreport.CrashReport as a managed peer. The class carries no callable
 * methods here, only the nested IWebViewInterface and the peer plumbing. IWebViewInterface
 * declares no members of its own. Managed code can therefore hold a Java object that implements it
 * and pass it on, but calls none of that object's Java methods through this interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Crashreport {

	/// <summary>Wrapper for native Java class com.tencent.bugly.crashreport.CrashReport; only its nested WebViewInterface is bound here.</summary>
	[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/CrashReport", DoNotGenerateAcw=true)]
	public partial class CrashReport : global::Java.Lang.Object {

		/// <summary>
		/// The web view that H5JavaScriptInterface.GetInstance reports for; its Java name is the nested
		/// CrashReport$WebViewInterface of the getInstance signature.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/CrashReport$WebViewInterface", "", "Com.Tencent.Bugly.Crashreport.CrashReport/IWebViewInterfaceInvoker")]
		public partial interface IWebViewInterface : IJavaObject, IJavaPeerable {
		}

		/// <summary>
		/// Ties this peer type to the Java class name, so every JNI lookup for CrashReport resolves
		/// from one shared static table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/bugly/crashreport/CrashReport", typeof (CrashReport));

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
				// The JNI class handle that _members resolved. Along with ThresholdType, it lets
				// the base class tell this bound class apart from managed subclasses.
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
		/// Wraps an existing Java reference; transfer says whether this peer takes ownership of
		/// that reference.
		/// </summary>
		protected CrashReport (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
