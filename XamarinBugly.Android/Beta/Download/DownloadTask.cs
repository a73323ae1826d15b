/*
 * Exposes a Java download task class to C# through JNI. Each property or method on the managed
 * type forwards to the Java method or field with the matching name and signature, found through
 * one shared peer-members cache. Calls also run from Java to C#: every overridable member is
 * registered with a handler whose native callback turns the incoming Java reference back into the
 * managed object and calls the C# member, so a C# subclass can override members that Java invokes.
 * The abstract members have no Java call in the base type; the internal invoker subclass supplies
 * one by calling the Java methods directly. The protected properties at the end read and write
 * Java instance fields by field name and JNI type signature.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Android.Runtime;
using Java.Interop;
using System.Collections;
using Com.Tencent.Bugly.Beta;

namespace Com.Tencent.Bugly.Beta.Download {
/// <summary>
/// Register binds this managed type to the Java class of the same name, and DoNotGenerateAcw stops
/// a separate Java wrapper class being produced for this type, because the Java class already
/// exists.
/// </summary>
[global::Android.Runtime.Register ("com/tencent/bugly/beta/download/DownloadTask", DoNotGenerateAcw=true)]
public abstract class DownloadTask : global::Java.Lang.Object {
	/// <summary>
	/// Each constant copies the Java static field named in its Register attribute. Init through
	/// Failed take the values 0 to 5, and the two Type constants take 1 and 2, so the two groups
	/// share the values 1 and 2 and a bare number does not say which group it came from.
	/// </summary>
	[Register ("COMPLETE")]
	public const int Complete = 1;
	[Register ("DELETED")]
	public const int Deleted = 4;
	[Register ("DOWNLOADING")]
	public const int Downloading = 2;
	[Register ("FAILED")]
	public const int Failed = 5;
	[Register ("INIT")]
	public const int Init = 0;
	[Register ("PAUSED")]
	public const int Paused = 3;
	/// <summary>
	/// Because these are const, their values are copied into any assembly that uses them and are
	/// never read from Java at run time.
	/// </summary>
	[Register ("TYPE_HOTFIX")]
	public const int TypeHotfix = 2;
	[Register ("TYPE_UPGRADE")]
	public const int TypeUpgrade = 1;

	/// <summary>
	/// Caches the Java class handle plus method and field IDs, looked up by strings of the form
	/// "name.signature"; every Java call and field access in DownloadTask goes through it. Keying
	/// it to typeof(DownloadTask) keeps it apart from the invoker's own cache.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/download/DownloadTask", typeof (DownloadTask));

	/// <summary>
	/// Raw JNI class reference for the Java class, for internal code that needs the handle itself
	/// rather than the peer-members object.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Hands the runtime this type's cache, so calls made through the base Java.Lang.Object
	/// machinery resolve against the same Java class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType name the Java class and managed type at which this binding
	/// stops; the runtime compares them with the actual object's type when it chooses between a
	/// virtual and a non-virtual Java call.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java object that already exists; transfer says whether this wrapper takes ownership
	/// of javaReference or leaves it with the caller.
	/// </summary>
	protected DownloadTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static Delegate cb_getCostTime;
#pragma warning disable 0169
	/// <summary>
	/// The Register attribute on CostTime names this method, and the runtime calls it by that name
	/// when it registers native methods for a managed subclass; renaming it without updating the
	/// attribute cuts Java off from the override.
	/// </summary>
	static Delegate GetGetCostTimeHandler ()
	{
		if (cb_getCostTime == null)
			cb_getCostTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetCostTime);
		return cb_getCostTime;
	}

	/// <summary>
	/// Java calls this when getCostTime runs on an object backed by a managed subclass.
	/// DoNotTransfer finds the managed peer without taking ownership of native__this, which stays
	/// owned by the Java caller, and the long result goes back unchanged.
	/// </summary>
	static long n_GetCostTime (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.CostTime;
	}
#pragma warning restore 0169

	static Delegate cb_getDownloadType;
#pragma warning disable 0169
	static Delegate GetGetDownloadTypeHandler ()
	{
		if (cb_getDownloadType == null)
			cb_getDownloadType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDownloadType);
		return cb_getDownloadType;
	}

	/// <summary>
	/// Same callback pattern as n_GetCostTime; the int from the C# DownloadType getter is returned
	/// to Java as is.
	/// </summary>
	static int n_GetDownloadType (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.DownloadType;
	}
#pragma warning restore 0169

	static Delegate cb_setDownloadType_I;
#pragma warning disable 0169
	static Delegate GetSetDownloadType_IHandler ()
	{
		if (cb_setDownloadType_I == null)
			cb_setDownloadType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDownloadType_I);
		return cb_setDownloadType_I;
	}

	/// <summary>
	/// p0 is the int Java passed to setDownloadType; assigning it to the property runs the
	/// subclass's C# setter.
	/// </summary>
	static void n_SetDownloadType_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.DownloadType = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// Both accessors call the Java methods virtually, so an override in a Java subclass of the
	/// wrapped object is the one that runs.
	/// </summary>
	public virtual unsafe int DownloadType {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='getDownloadType' and count(parameter)=0]"
		[Register ("getDownloadType", "()I", "GetGetDownloadTypeHandler")]
		get {
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getDownloadType.()I", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='setDownloadType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDownloadType", "(I)V", "GetSetDownloadType_IHandler")]
		set {
			// One stack slot holds the argument. Stack memory from stackalloc is freed when the
			// setter returns, which works here because JNI reads the argument only during the
			// call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDownloadType.(I)V", this, __args);
		}
	}

	static Delegate cb_getDownloadUrl;
#pragma warning disable 0169
	static Delegate GetGetDownloadUrlHandler ()
	{
		if (cb_getDownloadUrl == null)
			cb_getDownloadUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDownloadUrl);
		return cb_getDownloadUrl;
	}

	/// <summary>
	/// Java expects a reference back, so the managed string is turned into a new Java string.
	/// NewString yields a local reference, which JNI releases when this native callback returns to
	/// Java.
	/// </summary>
	static IntPtr n_GetDownloadUrl (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.NewString (__this.DownloadUrl);
	}
#pragma warning restore 0169

	public virtual unsafe string DownloadUrl {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='getDownloadUrl' and count(parameter)=0]"
		[Register ("getDownloadUrl", "()Ljava/lang/String;", "GetGetDownloadUrlHandler")]
		get {
			// The call returns a local reference; TransferLocalRef lets GetString copy the text
			// into a managed string and then delete that reference, so repeated reads do not pile
			// up entries in the local reference table.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDownloadUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate cb_getMD5;
#pragma warning disable 0169
	static Delegate GetGetMD5Handler ()
	{
		if (cb_getMD5 == null)
			cb_getMD5 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMD5);
		return cb_getMD5;
	}

	static IntPtr n_GetMD5 (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// As in n_GetDownloadUrl, the managed string becomes a new Java string handed back as a
		// local reference.
		return JNIEnv.NewString (__this.MD5);
	}
#pragma warning restore 0169

	/// <summary>
	/// Only a getter is bound, so MD5 is read-only from C#.
	/// </summary>
	public virtual unsafe string MD5 {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='getMD5' and count(parameter)=0]"
		[Register ("getMD5", "()Ljava/lang/String;", "GetGetMD5Handler")]
		get {
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMD5.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate cb_isNeededNotify;
#pragma warning disable 0169
	static Delegate GetIsNeededNotifyHandler ()
	{
		if (cb_isNeededNotify == null)
			cb_isNeededNotify = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNeededNotify);
		return cb_isNeededNotify;
	}

	/// <summary>
	/// The Java method is isNeededNotify; the managed property drops the "is", and the Java boolean
	/// marshals straight to bool.
	/// </summary>
	static bool n_IsNeededNotify (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.NeededNotify;
	}
#pragma warning restore 0169

	static Delegate cb_setNeededNotify_Z;
#pragma warning disable 0169
	static Delegate GetSetNeededNotify_ZHandler ()
	{
		if (cb_setNeededNotify_Z == null)
			cb_setNeededNotify_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetNeededNotify_Z);
		return cb_setNeededNotify_Z;
	}

	static void n_SetNeededNotify_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.NeededNotify = p0;
	}
#pragma warning restore 0169

	public virtual unsafe bool NeededNotify {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='isNeededNotify' and count(parameter)=0]"
		[Register ("isNeededNotify", "()Z", "GetIsNeededNotifyHandler")]
		get {
			// Virtual call, so a Java subclass's isNeededNotify decides the value.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isNeededNotify.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='setNeededNotify' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setNeededNotify", "(Z)V", "GetSetNeededNotify_ZHandler")]
		set {
			// Same single-slot argument pattern as the DownloadType setter, carrying a Java
			// boolean.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setNeededNotify.(Z)V", this, __args);
		}
	}

	static Delegate cb_getSaveFile;
#pragma warning disable 0169
	static Delegate GetGetSaveFileHandler ()
	{
		if (cb_getSaveFile == null)
			cb_getSaveFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSaveFile);
		return cb_getSaveFile;
	}

	static IntPtr n_GetSaveFile (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// ToLocalJniHandle gives Java a local reference to the Java object behind the managed
		// SaveFile value.
		return JNIEnv.ToLocalJniHandle (__this.SaveFile);
	}
#pragma warning restore 0169

	static Delegate cb_getSavedLength;
#pragma warning disable 0169
	static Delegate GetGetSavedLengthHandler ()
	{
		if (cb_getSavedLength == null)
			cb_getSavedLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSavedLength);
		return cb_getSavedLength;
	}

	static long n_GetSavedLength (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The 64-bit Java long (signature J) crosses as a C# long without conversion.
		return __this.SavedLength;
	}
#pragma warning restore 0169

	static Delegate cb_setSavedLength_J;
#pragma warning disable 0169
	static Delegate GetSetSavedLength_JHandler ()
	{
		if (cb_setSavedLength_J == null)
			cb_setSavedLength_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSavedLength_J);
		return cb_setSavedLength_J;
	}

	static void n_SetSavedLength_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SavedLength = p0;
	}
#pragma warning restore 0169

	public virtual unsafe long SavedLength {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='getSavedLength' and count(parameter)=0]"
		[Register ("getSavedLength", "()J", "GetGetSavedLengthHandler")]
		get {
			// SavedLength and TotalLength each have their own Java getter and setter; no code here
			// links the two values.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("getSavedLength.()J", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='setSavedLength' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setSavedLength", "(J)V", "GetSetSavedLength_JHandler")]
		set {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setSavedLength.(J)V", this, __args);
		}
	}

	static Delegate cb_getStatus;
#pragma warning disable 0169
	static Delegate GetGetStatusHandler ()
	{
		if (cb_getStatus == null)
			cb_getStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatus);
		return cb_getStatus;
	}

	static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Returns the int from the subclass's abstract Status implementation to Java.
		return __this.Status;
	}
#pragma warning restore 0169

	static Delegate cb_getTotalLength;
#pragma warning disable 0169
	static Delegate GetGetTotalLengthHandler ()
	{
		if (cb_getTotalLength == null)
			cb_getTotalLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTotalLength);
		return cb_getTotalLength;
	}

	static long n_GetTotalLength (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.TotalLength;
	}
#pragma warning restore 0169

	static Delegate cb_setTotalLength_J;
#pragma warning disable 0169
	static Delegate GetSetTotalLength_JHandler ()
	{
		if (cb_setTotalLength_J == null)
			cb_setTotalLength_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTotalLength_J);
		return cb_setTotalLength_J;
	}

	static void n_SetTotalLength_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.TotalLength = p0;
	}
#pragma warning restore 0169

	public virtual unsafe long TotalLength {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='getTotalLength' and count(parameter)=0]"
		[Register ("getTotalLength", "()J", "GetGetTotalLengthHandler")]
		get {
			return _members.InstanceMethods.InvokeVirtualInt64Method ("getTotalLength.()J", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='setTotalLength' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setTotalLength", "(J)V", "GetSetTotalLength_JHandler")]
		set {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTotalLength.(J)V", this, __args);
		}
	}

	static Delegate cb_addListener_Lcom_tencent_bugly_beta_download_DownloadListener_;
#pragma warning disable 0169
	static Delegate GetAddListener_Lcom_tencent_bugly_beta_download_DownloadListener_Handler ()
	{
		if (cb_addListener_Lcom_tencent_bugly_beta_download_DownloadListener_ == null)
			cb_addListener_Lcom_tencent_bugly_beta_download_DownloadListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListener_Lcom_tencent_bugly_beta_download_DownloadListener_);
		return cb_addListener_Lcom_tencent_bugly_beta_download_DownloadListener_;
	}

	static void n_AddListener_Lcom_tencent_bugly_beta_download_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The listener reference is wrapped as IDownloadListener without taking ownership, just
		// like the task reference above it.
		global::Com.Tencent.Bugly.Beta.Download.IDownloadListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.IDownloadListener> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.AddListener (p0);
	}
#pragma warning restore 0169

	static Delegate cb_delete_Z;
#pragma warning disable 0169
	static Delegate GetDelete_ZHandler ()
	{
		if (cb_delete_Z == null)
			cb_delete_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_Delete_Z);
		return cb_delete_Z;
	}

	static void n_Delete_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// p0 is passed straight through; its meaning is set by whatever Delete implementation
		// runs.
		__this.Delete (p0);
	}
#pragma warning restore 0169

	static Delegate cb_download;
#pragma warning disable 0169
	static Delegate GetDownloadHandler ()
	{
		if (cb_download == null)
			cb_download = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Download);
		return cb_download;
	}

	static void n_Download (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Java's download call on a managed subclass lands in that subclass's Download override.
		__this.Download ();
	}
#pragma warning restore 0169

	static Delegate cb_removeListener_Lcom_tencent_bugly_beta_download_DownloadListener_;
#pragma warning disable 0169
	static Delegate GetRemoveListener_Lcom_tencent_bugly_beta_download_DownloadListener_Handler ()
	{
		if (cb_removeListener_Lcom_tencent_bugly_beta_download_DownloadListener_ == null)
			cb_removeListener_Lcom_tencent_bugly_beta_download_DownloadListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveListener_Lcom_tencent_bugly_beta_download_DownloadListener_);
		return cb_removeListener_Lcom_tencent_bugly_beta_download_DownloadListener_;
	}

	static bool n_RemoveListener_Lcom_tencent_bugly_beta_download_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Com.Tencent.Bugly.Beta.Download.IDownloadListener p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.IDownloadListener> (native_p0, JniHandleOwnership.DoNotTransfer);
		// The bool from RemoveListener goes back to Java as the method's boolean result.
		return __this.RemoveListener (p0);
	}
#pragma warning restore 0169

	static Delegate cb_stop;
#pragma warning disable 0169
	static Delegate GetStopHandler ()
	{
		if (cb_stop == null)
			cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
		return cb_stop;
	}

	static void n_Stop (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tencent.Bugly.Beta.Download.DownloadTask __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.Download.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Forwards Java's stop call to the managed Stop override.
		__this.Stop ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Abstract, so DownloadTask itself makes no Java call here: a C# subclass must supply the
	/// value, and a wrapped Java object gets it through DownloadTaskInvoker.
	/// </summary>
	public abstract long CostTime {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='getCostTime' and count(parameter)=0]"
		[Register ("getCostTime", "()J", "GetGetCostTimeHandler")]
		get;
	}

	/// <summary>
	/// Constructor for C# subclasses; it creates the Java object and passes four strings to the
	/// Java constructor with that signature.
	/// </summary>
	[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
	protected unsafe DownloadTask (string p0, string p1, string p2, string p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Handle is already set when the runtime builds this managed object around a Java instance
		// that exists already; returning then avoids creating a second Java object.
		if (Handle != IntPtr.Zero)
			return;

		// Each string becomes a Java local reference before the call, and the finally block
		// deletes all four whether or not construction throws.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		IntPtr native_p1 = JNIEnv.NewString (p1);
		IntPtr native_p2 = JNIEnv.NewString (p2);
		IntPtr native_p3 = JNIEnv.NewString (p3);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (native_p2);
			__args [3] = new JniArgumentValue (native_p3);
			// Passing GetType() rather than typeof(DownloadTask) lets a C# subclass's own Java
			// wrapper class be instantiated, which is what routes Java calls to its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
			// SetHandle runs before FinishCreateInstance so the managed object is already paired
			// with its Java object when the Java constructor body runs and may call overridden
			// members.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
		} finally {
			// These are only local references to the argument strings, so deleting them does not
			// affect whatever the Java object stored.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}
	}

	/// <summary>
	/// Abstract; the invoker fetches the Java File and wraps it.
	/// </summary>
	public abstract global::Java.IO.File SaveFile {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='getSaveFile' and count(parameter)=0]"
		[Register ("getSaveFile", "()Ljava/io/File;", "GetGetSaveFileHandler")]
		get;
	}

	/// <summary>
	/// Abstract int; the invoker reads it from Java's getStatus.
	/// </summary>
	public abstract int Status {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='getStatus' and count(parameter)=0]"
		[Register ("getStatus", "()I", "GetGetStatusHandler")]
		get;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[Register ("delete", "(Z)V", "GetDelete_ZHandler")]
	public abstract void Delete (bool p0);

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='download' and count(parameter)=0]"
	[Register ("download", "()V", "GetDownloadHandler")]
	public abstract void Download ();

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.beta.download.DownloadListener']]"
	[Register ("addListener", "(Lcom/tencent/bugly/beta/download/DownloadListener;)V", "GetAddListener_Lcom_tencent_bugly_beta_download_DownloadListener_Handler")]
	public virtual unsafe void AddListener (global::Com.Tencent.Bugly.Beta.Download.IDownloadListener p0)
	{
		// The try/finally exists only so that KeepAlive runs after the Java call.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as a zero handle, which is Java null. Otherwise the cast
			// requires the listener to be a Java.Lang.Object, and a listener that is not one
			// throws InvalidCastException before any Java call is made.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("addListener.(Lcom/tencent/bugly/beta/download/DownloadListener;)V", this, __args);
		} finally {
			// Keeps p0 reachable until the Java call returns, so its finalizer cannot release the
			// Java handle while Java is still using it.
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='removeListener' and count(parameter)=1 and parameter[1][@type='com.tencent.bugly.beta.download.DownloadListener']]"
	[Register ("removeListener", "(Lcom/tencent/bugly/beta/download/DownloadListener;)Z", "GetRemoveListener_Lcom_tencent_bugly_beta_download_DownloadListener_Handler")]
	public virtual unsafe bool RemoveListener (global::Com.Tencent.Bugly.Beta.Download.IDownloadListener p0)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same argument handling as AddListener: null goes to Java as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The boolean comes back from the Java removeListener method as is.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("removeListener.(Lcom/tencent/bugly/beta/download/DownloadListener;)Z", this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.beta.download']/class[@name='DownloadTask']/method[@name='stop' and count(parameter)=0]"
	[Register ("stop", "()V", "GetStopHandler")]
	public abstract void Stop ();

	/// <summary>
	/// Returns a new listener implementor built with this task as its constructor argument.
	/// </summary>
	private global::Com.Tencent.Bugly.Beta.Download.IDownloadListenerImplementor __CreateIDownloadListenerImplementor ()
	{
		return new global::Com.Tencent.Bugly.Beta.Download.IDownloadListenerImplementor (this);
	}

	/// <summary>
	/// Reads and writes the Java instance field "a" of type String directly, without going through
	/// any Java method.
	/// </summary>
	[Register ("a")]
	protected string TextA {
		get {
			const string __id = "a.Ljava/lang/String;";
			// GetObjectValue returns a local reference; TransferLocalRef lets GetString convert it
			// and then delete it.
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "a.Ljava/lang/String;";
			// The setter makes a local Java string and stores it in the field, then deletes the
			// local reference; the field keeps its own reference, so the stored value survives.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	[Register ("b")]
	protected string TextB {
		get {
			const string __id = "b.Ljava/lang/String;";
			// Same field read pattern as TextA, for the String field "b".
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "b.Ljava/lang/String;";
			// Same store-then-delete-local-reference pattern as the TextA setter.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	[Register ("c")]
	protected string TextC {
		get {
			const string __id = "c.Ljava/lang/String;";
			// Same field read pattern as TextA, for the String field "c".
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "c.Ljava/lang/String;";
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	[Register ("d")]
	protected global::System.Collections.IList ListD {
		get {
			const string __id = "d.Ljava/util/List;";
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// FromJniHandle wraps the returned java.util.List as an IList and takes over the local
			// reference.
			return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "d.Ljava/util/List;";
			// ToLocalJniHandle turns the managed IList into a local Java list reference; it is
			// deleted once SetValue has stored it in the field.
			IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	[Register ("e")]
	protected long LongE {
		get {
			const string __id = "e.J";
			// Primitive long field (signature J), so there is no reference to convert or free,
			// unlike the object fields above.
			var __v = _members.InstanceFields.GetInt64Value (__id, this);
			return __v;
		}
		set {
			const string __id = "e.J";
			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

	[Register ("f")]
	protected long LongF {
		get {
			const string __id = "f.J";
			// Primitive long field "f", read and written the same way as LongE.
			var __v = _members.InstanceFields.GetInt64Value (__id, this);
			return __v;
		}
		set {
			const string __id = "f.J";
			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

	[Register ("g")]
	protected bool FlagG {
		get {
			const string __id = "g.Z";
			// Java boolean field (signature Z), read and written as a value with no reference
			// handling.
			var __v = _members.InstanceFields.GetBooleanValue (__id, this);
			return __v;
		}
		set {
			const string __id = "g.Z";
			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

	[Register ("h")]
	protected string TextH {
		get {
			const string __id = "h.Ljava/lang/String;";
			// String field "h", with the same local reference handling as TextA.
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "h.Ljava/lang/String;";
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	[Register ("i")]
	protected int IntI {
		get {
			const string __id = "i.I";
			// Java int field (signature I); IntJ below follows the same pattern for field "j".
			var __v = _members.InstanceFields.GetInt32Value (__id, this);
			return __v;
		}
		set {
			const string __id = "i.I";
			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

	[Register ("j")]
	protected int IntJ {
		get {
			const string __id = "j.I";
			var __v = _members.InstanceFields.GetInt32Value (__id, this);
			return __v;
		}
		set {
			const string __id = "j.I";
			_members.InstanceFields.SetValue (__id, this, value);
		}
	}
}

/// <summary>
/// Concrete wrapper for a Java object whose managed type is only known as the abstract
/// DownloadTask; it fills in each abstract member with a direct Java call.
/// </summary>
[global::Android.Runtime.Register ("com/tencent/bugly/beta/download/DownloadTask", DoNotGenerateAcw=true)]
internal class DownloadTaskInvoker : DownloadTask {

	/// <summary>
	/// Separate cache keyed to the invoker type, so the invoker's own method lookups do not go
	/// through DownloadTask's cache.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/beta/download/DownloadTask", typeof (DownloadTaskInvoker));

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The runtime uses this constructor to wrap an existing Java reference; transfer says who owns
	/// the handle.
	/// </summary>
	public DownloadTaskInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

	public override unsafe long CostTime {
		[Register ("getCostTime", "()J", "GetGetCostTimeHandler")]
		get {
			// InvokeAbstract calls always dispatch virtually, so the Java object's own getCostTime
			// implementation runs.
			return _members.InstanceMethods.InvokeAbstractInt64Method ("getCostTime.()J", this, null);
		}
	}

	public override unsafe global::Java.IO.File SaveFile {
		[Register ("getSaveFile", "()Ljava/io/File;", "GetGetSaveFileHandler")]
		get {
			// GetObject wraps the returned Java File and takes over its local reference through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Java.IO.File> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSaveFile.()Ljava/io/File;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	public override unsafe int Status {
		[Register ("getStatus", "()I", "GetGetStatusHandler")]
		get {
			// Reads the status int straight from the Java object's getStatus.
			return _members.InstanceMethods.InvokeAbstractInt32Method ("getStatus.()I", this, null);
		}
	}

	[Register ("delete", "(Z)V", "GetDelete_ZHandler")]
	public override unsafe void Delete (bool p0)
	{
		// The single bool goes through a one-slot stack array, as in the base class setters.
		const string __id = "delete.(Z)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	[Register ("download", "()V", "GetDownloadHandler")]
	public override unsafe void Download ()
	{
		const string __id = "download.()V";
		// No arguments, so null stands in for the argument array.
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
	}

	[Register ("stop", "()V", "GetStopHandler")]
	public override unsafe void Stop ()
	{
		const string __id = "stop.()V";
		// Calls the Java stop method on the wrapped object; like Download, it returns nothing.
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
	}

}
}
