/*
 * Gives managed code a peer for com.tencent.mm.opensdk.modelmsg.WXStateSceneDataObject and a typed
 * view of its nested IWXStateJumpInfo interface. That interface declares the same four Java
 * methods as WXMediaMessage.IMediaObject, but it is a separate Java type. A Java object
 * implementing it is reached through the IWXStateJumpInfoInvoker named in the attributes. The
 * class itself exposes only the peer plumbing that Java.Lang.Object needs: the member table, the
 * threshold class and type, and the wrapping constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Modelmsg;

/// <summary>
/// Managed peer of the SDK's state-scene data class. Only its nested jump-info interface is bound here.
/// </summary>
[Register ("com/tencent/mm/opensdk/modelmsg/WXStateSceneDataObject", DoNotGenerateAcw=true)]
public partial class WXStateSceneDataObject : Java.Lang.Object {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXStateSceneDataObject.IWXStateJumpInfo']"
	[Register ("com/tencent/mm/opensdk/modelmsg/WXStateSceneDataObject$IWXStateJumpInfo", "", "Com.Tencent.MM.Opensdk.Modelmsg.WXStateSceneDataObject/IWXStateJumpInfoInvoker")]
	public partial interface IWXStateJumpInfo : IJavaObject, IJavaPeerable {

		[Register ("checkArgs", "()Z", "GetCheckArgsHandler:Com.Tencent.MM.Opensdk.Modelmsg.WXStateSceneDataObject/IWXStateJumpInfoInvoker, Com.Tencent.MM.Opensdk.Modelmsg")]
		bool CheckArgs ();

		[Register ("serialize", "(Landroid/os/Bundle;)V", "GetSerialize_Landroid_os_Bundle_Handler:Com.Tencent.MM.Opensdk.Modelmsg.WXStateSceneDataObject/IWXStateJumpInfoInvoker, Com.Tencent.MM.Opensdk.Modelmsg")]
		void Serialize (global::Android.OS.Bundle? p0);

		[Register ("type", "()I", "GetTypeHandler:Com.Tencent.MM.Opensdk.Modelmsg.WXStateSceneDataObject/IWXStateJumpInfoInvoker, Com.Tencent.MM.Opensdk.Modelmsg")]
		int Type ();

		[Register ("unserialize", "(Landroid/os/Bundle;)V", "GetUnserialize_Landroid_os_Bundle_Handler:Com.Tencent.MM.Opensdk.Modelmsg.WXStateSceneDataObject/IWXStateJumpInfoInvoker, Com.Tencent.MM.Opensdk.Modelmsg")]
		void Unserialize (global::Android.OS.Bundle? p0);
	}

	/// <summary>
	/// Keyed by the Java class name; this one static table is shared by every instance of this peer
	/// type and caches its JNI lookups.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/modelmsg/WXStateSceneDataObject", typeof (WXStateSceneDataObject));
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		// The JNI class handle that _members resolved; together with ThresholdType, it lets the
		// base class tell this bound class apart from managed subclasses when dispatching calls.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected WXStateSceneDataObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}
}
