/*
 * Gives managed code a peer for the Java class com.tencent.mm.opensdk.modelmsg.WXMediaMessage and
 * a typed view of its nested IMediaObject interface. Each interface method's Register attribute
 * names the Java method and its JNI signature. After the colon, it names a handler getter on the
 * invoker type, which the runtime uses to connect the two sides. The static _members table
 * resolves the Java class by name. The JniPeerMembers and threshold overrides hand that table to
 * the base Java.Lang.Object for member lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Modelmsg;

/// <summary>
/// Managed peer of the SDK's message class. Only its nested media-object interface is bound here.
/// </summary>
[Register ("com/tencent/mm/opensdk/modelmsg/WXMediaMessage", DoNotGenerateAcw=true)]
public partial class WXMediaMessage : Java.Lang.Object {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']"
	[Register ("com/tencent/mm/opensdk/modelmsg/WXMediaMessage$IMediaObject", "", "Com.Tencent.MM.Opensdk.Modelmsg.WXMediaMessage/IMediaObjectInvoker")]
	public partial interface IMediaObject : IJavaObject, IJavaPeerable {

		/// <summary>
		/// The signature ()Z means no arguments and a Java boolean result.
		/// </summary>
		[Register ("checkArgs", "()Z", "GetCheckArgsHandler:Com.Tencent.MM.Opensdk.Modelmsg.WXMediaMessage/IMediaObjectInvoker, Com.Tencent.MM.Opensdk.Modelmsg")]
		bool CheckArgs ();

		/// <summary>
		/// (Landroid/os/Bundle;)V means one Bundle argument and no result; the parameter is marked
		/// nullable, so a null Bundle may be passed from managed code.
		/// </summary>
		[Register ("serialize", "(Landroid/os/Bundle;)V", "GetSerialize_Landroid_os_Bundle_Handler:Com.Tencent.MM.Opensdk.Modelmsg.WXMediaMessage/IMediaObjectInvoker, Com.Tencent.MM.Opensdk.Modelmsg")]
		void Serialize (global::Android.OS.Bundle? p0);

		[Register ("type", "()I", "GetTypeHandler:Com.Tencent.MM.Opensdk.Modelmsg.WXMediaMessage/IMediaObjectInvoker, Com.Tencent.MM.Opensdk.Modelmsg")]
		int Type ();

		[Register ("unserialize", "(Landroid/os/Bundle;)V", "GetUnserialize_Landroid_os_Bundle_Handler:Com.Tencent.MM.Opensdk.Modelmsg.WXMediaMessage/IMediaObjectInvoker, Com.Tencent.MM.Opensdk.Modelmsg")]
		void Unserialize (global::Android.OS.Bundle? p0);
	}

	static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/modelmsg/WXMediaMessage", typeof (WXMediaMessage));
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
	/// The runtime uses this to wrap an existing Java object; transfer states whether the new peer
	/// takes over the incoming JNI reference.
	/// </summary>
	protected WXMediaMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}
}
