/*
 * Wraps a Java object that implements the upgrade-state listener interface, so .NET code can call
 * it through IUpgradeStateListener. The constructor checks that the handle is an instance of that
 * interface, then keeps a global reference to the object's concrete class. Each forwarding method
 * uses that class to look up its JNI method ID once and caches it on the instance. Each method
 * also has a static native callback and a delegate built on first use, which let Java calls land
 * on the managed object behind the handle. Dispose frees the class reference before the base
 * dispose.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Tencent.Bugly.Beta.Upgrade {
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/upgrade/UpgradeStateListener", DoNotGenerateAcw=true)]
	internal class IUpgradeStateListenerInvoker : global::Java.Lang.Object, global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener {

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface; it is
		/// set in the constructor and cleared in Dispose.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Resolves the interface's Java type, which Validate uses for the instance check.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/bugly/beta/upgrade/UpgradeStateListener", typeof (IUpgradeStateListenerInvoker));
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Returns the concrete class of the wrapped object, unlike the peer types above, which
			// return the static class handle.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the base GetObject so callers get the interface type; a zero handle gives null.
		/// </summary>
		public static new global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle of the wrong Java type throws
			// InvalidCastException before any wrapper is bound. For example, a plain
			// java.lang.Object fails with a message that names that class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tencent.bugly.beta.upgrade.UpgradeStateListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and reset mean a second Dispose does not free the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IUpgradeStateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so it
			// outlives this call, and then the local one is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate, built on first request, through which Java reaches
		/// n_OnDownloadCompleted_Z.
		/// </summary>
		static Delegate? cb_onDownloadCompleted_Z;
#pragma warning disable 0169
		static Delegate GetOnDownloadCompleted_ZHandler ()
		{
			if (cb_onDownloadCompleted_Z == null)
				cb_onDownloadCompleted_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnDownloadCompleted_Z);
			return cb_onDownloadCompleted_Z;
		}

		static void n_OnDownloadCompleted_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Finds the managed object behind the Java handle and calls its implementation; the
			// handle stays owned by Java.
			global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener? __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDownloadCompleted (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onDownloadCompleted_Z;
		public unsafe void OnDownloadCompleted (bool p0)
		{
			// The ID is looked up against the concrete class, so each wrapper instance caches its
			// own ID.
			if (id_onDownloadCompleted_Z == IntPtr.Zero)
				id_onDownloadCompleted_Z = JNIEnv.GetMethodID (class_ref, "onDownloadCompleted", "(Z)V");
			// One argument slot that holds the boolean for the (Z)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Calls the Java method directly on the wrapped object, with no threshold check,
			// because this type only forwards.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDownloadCompleted_Z, __args);
		}

		static Delegate? cb_onUpgradeFailed_Z;
#pragma warning disable 0169
		static Delegate GetOnUpgradeFailed_ZHandler ()
		{
			if (cb_onUpgradeFailed_Z == null)
				cb_onUpgradeFailed_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnUpgradeFailed_Z);
			return cb_onUpgradeFailed_Z;
		}

		static void n_OnUpgradeFailed_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener? __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgradeFailed (p0);
		}
#pragma warning restore 0169

		IntPtr id_onUpgradeFailed_Z;
		public unsafe void OnUpgradeFailed (bool p0)
		{
			// Same lazy ID lookup, for onUpgradeFailed with signature (Z)V.
			if (id_onUpgradeFailed_Z == IntPtr.Zero)
				id_onUpgradeFailed_Z = JNIEnv.GetMethodID (class_ref, "onUpgradeFailed", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUpgradeFailed_Z, __args);
		}

		static Delegate? cb_onUpgradeNoVersion_Z;
#pragma warning disable 0169
		static Delegate GetOnUpgradeNoVersion_ZHandler ()
		{
			if (cb_onUpgradeNoVersion_Z == null)
				cb_onUpgradeNoVersion_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnUpgradeNoVersion_Z);
			return cb_onUpgradeNoVersion_Z;
		}

		static void n_OnUpgradeNoVersion_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// The boolean from Java is passed unchanged to the managed implementation.
			global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener? __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgradeNoVersion (p0);
		}
#pragma warning restore 0169

		IntPtr id_onUpgradeNoVersion_Z;
		public unsafe void OnUpgradeNoVersion (bool p0)
		{
			// Lazy per-instance lookup for onUpgradeNoVersion.
			if (id_onUpgradeNoVersion_Z == IntPtr.Zero)
				id_onUpgradeNoVersion_Z = JNIEnv.GetMethodID (class_ref, "onUpgradeNoVersion", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUpgradeNoVersion_Z, __args);
		}

		static Delegate? cb_onUpgradeSuccess_Z;
#pragma warning disable 0169
		static Delegate GetOnUpgradeSuccess_ZHandler ()
		{
			if (cb_onUpgradeSuccess_Z == null)
				cb_onUpgradeSuccess_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnUpgradeSuccess_Z);
			return cb_onUpgradeSuccess_Z;
		}

		static void n_OnUpgradeSuccess_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener? __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgradeSuccess (p0);
		}
#pragma warning restore 0169

		IntPtr id_onUpgradeSuccess_Z;
		public unsafe void OnUpgradeSuccess (bool p0)
		{
			// Lazy per-instance lookup for onUpgradeSuccess.
			if (id_onUpgradeSuccess_Z == IntPtr.Zero)
				id_onUpgradeSuccess_Z = JNIEnv.GetMethodID (class_ref, "onUpgradeSuccess", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUpgradeSuccess_Z, __args);
		}

		static Delegate? cb_onUpgrading_Z;
#pragma warning disable 0169
		static Delegate GetOnUpgrading_ZHandler ()
		{
			if (cb_onUpgrading_Z == null)
				cb_onUpgrading_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnUpgrading_Z);
			return cb_onUpgrading_Z;
		}

		static void n_OnUpgrading_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// The last callback in this file; like the others it dispatches through the interface,
			// so any managed implementor can receive it.
			global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener? __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Upgrade.IUpgradeStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgrading (p0);
		}
#pragma warning restore 0169

		IntPtr id_onUpgrading_Z;
		public unsafe void OnUpgrading (bool p0)
		{
			// Lazy per-instance lookup for onUpgrading; the ID stays valid while class_ref holds
			// the class.
			if (id_onUpgrading_Z == IntPtr.Zero)
				id_onUpgrading_Z = JNIEnv.GetMethodID (class_ref, "onUpgrading", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Forwards the flag to the Java object, in the same way as the four methods above.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUpgrading_Z, __args);
		}

	}
}
