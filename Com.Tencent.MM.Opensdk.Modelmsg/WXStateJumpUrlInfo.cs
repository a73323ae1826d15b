/*
 * Wraps a Java jump-info object that carries one URL string. JumpUrl reads and writes its jumpUrl
 * field over JNI, and CheckArgs, Serialize, Type and Unserialize call the Java methods of the same
 * name. The static n_ callbacks let Java calls of those methods reach managed overrides, and every
 * lookup goes through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

using Object = Java.Lang.Object;

namespace Com.Tencent.MM.Opensdk.Modelmsg;

/// <summary>
/// Ties this type to the named Java class. DoNotGenerateAcw=true means no Java wrapper class is
/// produced for it.
/// </summary>
[Register ("com/tencent/mm/opensdk/modelmsg/WXStateJumpUrlInfo", DoNotGenerateAcw=true)]
public class WXStateJumpUrlInfo : Java.Lang.Object, WXStateSceneDataObject.IWXStateJumpInfo {

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXStateJumpUrlInfo']/field[@name='jumpUrl']"
	[Register ("jumpUrl")]
	public string? JumpUrl {
		// GetString converts the field's local reference to a managed string and frees that
		// reference. A Java null comes back as null.
		get {
			const string __id = "jumpUrl.Ljava/lang/String;";

			try {
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		set {
			const string __id = "jumpUrl.Ljava/lang/String;";

			// A null value becomes a zero handle and is stored as Java null. The temporary local
			// reference is deleted in finally because the field keeps its own hold on the string.
			var native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Compile-time copies of the constants on WXStateSceneDataObject.IWXStateJumpInfo. They are
	/// not read from Java, so they must stay equal to the Java fields named in each Register
	/// attribute.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming to match Android class.")]
	public static class InterfaceConsts {

		// The following are fields from: Com.Tencent.MM.Opensdk.Modelmsg.WXStateSceneDataObject.IWXStateJumpInfo

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXStateSceneDataObject.IWXStateJumpInfo']/field[@name='WX_STATE_JUMP_TYPE_UNKNOWN']"
		[Register ("WX_STATE_JUMP_TYPE_UNKNOWN")]
		public const int WxStateJumpTypeUnknown = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXStateSceneDataObject.IWXStateJumpInfo']/field[@name='WX_STATE_JUMP_TYPE_URL']"
		[Register ("WX_STATE_JUMP_TYPE_URL")]
		public const int WxStateJumpTypeUrl = (int) 1;
	}

	/// <summary>
	/// Created once on first request and kept in a static field, so the delegate stays reachable
	/// while native code may call it.
	/// </summary>
	static Delegate? cb_checkArgs;
#pragma warning disable 0169
	static Delegate GetCheckArgsHandler ()
	{
		if (cb_checkArgs == null)
			cb_checkArgs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CheckArgs);
		return cb_checkArgs;
	}

	/// <summary>
	/// Borrows the caller's this handle with DoNotTransfer and calls the virtual CheckArgs, so a
	/// managed override answers Java's checkArgs.
	/// </summary>
	static bool n_CheckArgs (IntPtr jnienv, IntPtr native__this)
	{
		var __this = Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelmsg.WXStateJumpUrlInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.CheckArgs ();
	}
#pragma warning restore 0169

	static Delegate? cb_serialize_Landroid_os_Bundle_;
#pragma warning disable 0169
	static Delegate GetSerialize_Landroid_os_Bundle_Handler ()
	{
		if (cb_serialize_Landroid_os_Bundle_ == null)
			cb_serialize_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Serialize_Landroid_os_Bundle_);
		return cb_serialize_Landroid_os_Bundle_;
	}

	/// <summary>
	/// Both handles remain owned by the JNI caller. A zero native_p0 becomes a null Bundle.
	/// </summary>
	static void n_Serialize_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelmsg.WXStateJumpUrlInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.Serialize (p0);
	}
#pragma warning restore 0169

	static Delegate? cb_type;
#pragma warning disable 0169
	static Delegate GetTypeHandler ()
	{
		if (cb_type == null)
			cb_type = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Type);
		return cb_type;
	}

	static int n_Type (IntPtr jnienv, IntPtr native__this)
	{
		var __this = Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelmsg.WXStateJumpUrlInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Type ();
	}
#pragma warning restore 0169

	static Delegate? cb_unserialize_Landroid_os_Bundle_;
#pragma warning disable 0169
	static Delegate GetUnserialize_Landroid_os_Bundle_Handler ()
	{
		if (cb_unserialize_Landroid_os_Bundle_ == null)
			cb_unserialize_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Unserialize_Landroid_os_Bundle_);
		return cb_unserialize_Landroid_os_Bundle_;
	}

	static void n_Unserialize_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelmsg.WXStateJumpUrlInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.Unserialize (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Member table shared by all instances, resolving jumpUrl and the four methods on this Java
	/// class by their name.signature keys.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/modelmsg/WXStateJumpUrlInfo", typeof (WXStateJumpUrlInfo));
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java object. The transfer argument decides whether the base class takes
	/// over javaReference.
	/// </summary>
	protected WXStateJumpUrlInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXStateJumpUrlInfo']/constructor[@name='WXStateJumpUrlInfo' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe WXStateJumpUrlInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle that is already set means a Java object is attached, so no new one is created.
		if (Handle != IntPtr.Zero)
			return;

		var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
		// The handle is set before FinishCreateInstance, so construction completes on a peer with
		// a valid handle.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXStateJumpUrlInfo']/method[@name='checkArgs' and count(parameter)=0]"
	[Register ("checkArgs", "()Z", "GetCheckArgsHandler")]
	public virtual unsafe bool CheckArgs ()
	{
		const string __id = "checkArgs.()Z";
		try {
			// The call is virtual for an exact instance of this class and non-virtual for a
			// managed subclass, which stops an override that calls base from recursing through
			// n_CheckArgs.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXStateJumpUrlInfo']/method[@name='serialize' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
	[Register ("serialize", "(Landroid/os/Bundle;)V", "GetSerialize_Landroid_os_Bundle_Handler")]
	public unsafe virtual void Serialize (global::Android.OS.Bundle? p0)
	{
		const string __id = "serialize.(Landroid/os/Bundle;)V";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// A null Bundle is passed as a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the Bundle from being finalized while Java still uses its handle.
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXStateJumpUrlInfo']/method[@name='type' and count(parameter)=0]"
	[Register ("type", "()I", "GetTypeHandler")]
	public virtual unsafe int Type ()
	{
		const string __id = "type.()I";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXStateJumpUrlInfo']/method[@name='unserialize' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
	[Register ("unserialize", "(Landroid/os/Bundle;)V", "GetUnserialize_Landroid_os_Bundle_Handler")]
	public unsafe virtual void Unserialize (global::Android.OS.Bundle? p0)
	{
		const string __id = "unserialize.(Landroid/os/Bundle;)V";
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Same keep-alive as in Serialize, held until unserialize returns.
			global::System.GC.KeepAlive (p0);
		}
	}

}
