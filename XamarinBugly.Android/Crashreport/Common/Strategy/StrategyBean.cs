/*
 * Exposes a Java class's static and instance fields, plus its Parcelable methods, to C# through
 * JNI. The field properties hold no managed copy. Each get or set reaches the Java field through
 * the shared _members table, keyed by the field name and its JNI type descriptor. Setters for
 * strings and maps create a temporary local reference and delete it once the field is set. The
 * constructors create the Java object and bind its handle. DescribeContents and WriteToParcel call
 * into Java, and the n_ callbacks route Java calls back to managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Crashreport.Common.Strategy {
	
	
	/// <summary>Wrapper for native Java class com.tencent.bugly.crashreport.common.strategy.StrategyBean</summary>
	[global::Android.Runtime.RegisterAttribute ("com/tencent/bugly/crashreport/common/strategy/StrategyBean", DoNotGenerateAcw=true)]
	public class StrategyBean : global::Java.Lang.Object, global::Android.OS.IParcelable {
				
		/// <summary>
		/// Reads the static CREATOR field on every access. TransferLocalRef hands the local
		/// reference returned by the field read to GetObject, so the reference is not leaked.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// The key is the field name, a dot, then the JNI descriptor (here a java.lang.String). If
		/// the descriptor does not match the Java field, the lookup fails at runtime rather than at
		/// build time.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("a")]
		public static string? FirstStaticText {
			get {
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("a.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a JNI local reference. The finally block deletes it even if
				// SetValue throws, because local references left in a long-running frame
				// accumulate toward the JNI limit. The Java field keeps its own reference to the
				// string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("a.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// Same read/write pattern as FirstStaticText, against static field b.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("b")]
		public static string? SecondStaticText {
			get {
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("b.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("b.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// Same pattern again, against static field c.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("c")]
		public static string? ThirdStaticText {
			get {
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("c.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue ("c.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// J is the JNI descriptor for a 64-bit long. Primitive fields need no reference cleanup
		/// because the value is copied through JNI directly.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("d")]
		public long ElapsedTime {
			get {
				return _members.InstanceFields.GetInt64Value ("d.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("d.J", this, value);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("e")]
		public long ElapsedLimit {
			get {
				return _members.InstanceFields.GetInt64Value ("e.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("e.J", this, value);
			}
		}
		
		/// <summary>
		/// Z is the JNI descriptor for boolean. Because the value is read from the Java object on
		/// each get, a change made by Java code shows up on the next read.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("f")]
		public bool IsCrashEnabled {
			get {
				return _members.InstanceFields.GetBooleanValue ("f.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("f.Z", this, value);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("g")]
		public bool IsAnrEnabled {
			get {
				return _members.InstanceFields.GetBooleanValue ("g.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("g.Z", this, value);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("h")]
		public bool IsNativeEnabled {
			get {
				return _members.InstanceFields.GetBooleanValue ("h.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("h.Z", this, value);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("i")]
		public bool IsReportEnabled {
			get {
				return _members.InstanceFields.GetBooleanValue ("i.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("i.Z", this, value);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("j")]
		public bool IsUploadEnabled {
			get {
				return _members.InstanceFields.GetBooleanValue ("j.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("j.Z", this, value);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("k")]
		public bool IsDebugMode {
			get {
				return _members.InstanceFields.GetBooleanValue ("k.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("k.Z", this, value);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("l")]
		public bool IsForeground {
			get {
				return _members.InstanceFields.GetBooleanValue ("l.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("l.Z", this, value);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("m")]
		public bool IsRooted {
			get {
				return _members.InstanceFields.GetBooleanValue ("m.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("m.Z", this, value);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("n")]
		public bool IsUserTriggered {
			get {
				return _members.InstanceFields.GetBooleanValue ("n.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("n.Z", this, value);
			}
		}
		
		/// <summary>
		/// Another long field, read and written directly like ElapsedTime.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("o")]
		public long StartTime {
			get {
				return _members.InstanceFields.GetInt64Value ("o.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("o.J", this, value);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("p")]
		public long EndTime {
			get {
				return _members.InstanceFields.GetInt64Value ("p.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("p.J", this, value);
			}
		}
		
		/// <summary>
		/// Instance string field. The getter passes TransferLocalRef so the temporary reference
		/// from the field read is released after conversion to a .NET string.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("q")]
		public string? UserId {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("q.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The setter follows the static setters: create a local Java string, store it in the
			// field, then always delete the local reference.
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("q.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("r")]
		public string? AppVersion {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("r.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("r.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("s")]
		public string? DeviceId {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("s.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("s.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// The getter wraps the java.util.Map held in field t as an IDictionary and takes ownership
		/// of the local reference.
		/// </summary>
		[global::Android.Runtime.Register ("t")]
		public global::System.Collections.IDictionary? ExtraData {
			get {
				return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("t.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle produces a local reference to a Java map for the given
				// dictionary. It is deleted in finally after the field stores it.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("t.Ljava/util/Map;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("u")]
		public int MaxRetryCount {
			get {
				return _members.InstanceFields.GetInt32Value ("u.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("u.I", this, value);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("v")]
		public long SizeLimit {
			get {
				return _members.InstanceFields.GetInt64Value ("v.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("v.J", this, value);
			}
		}
		
		[global::Android.Runtime.RegisterAttribute ("w")]
		public long SizeUsed {
			get {
				return _members.InstanceFields.GetInt64Value ("w.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("w.J", this, value);
			}
		}
		
		/// <summary>
		/// JNI class handle for the wrapped Java class, taken from the shared _members table.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Lets the Java.Lang.Object base class use this class's member table for its own JNI
		/// calls.
		/// </summary>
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
		/// Used when wrapping an existing Java object. transfer says whether this wrapper takes
		/// ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected StrategyBean (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		/// <summary>
		/// Shared by every member above. Field and method IDs are looked up through it by strings
		/// such as "d.J" or "describeContents.()I", so each signature must match the Java class
		/// exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/bugly/crashreport/common/strategy/StrategyBean", typeof (StrategyBean));
		
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StrategyBean () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so creating a
			// second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				// StartCreateInstance receives the runtime type, so a managed subclass is handled
				// differently from this exact class. SetHandle binds the new reference before
				// FinishCreateInstance completes construction.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		
		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		public unsafe StrategyBean (global::Android.OS.Parcel? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the default constructor when a handle is already bound.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null parcel is passed to the Java constructor as a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", ((object) this).GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
			// __args holds only the raw handle, so p0 is kept alive until the JNI call returns.
			// This stops its wrapper from being collected mid-call.
			global::System.GC.KeepAlive (p0);
			}
		}
		
#pragma warning disable 0169
		/// <summary>
		/// Holds the callback delegate in a static field, so it is created once and stays reachable
		/// while Java can still call it.
		/// </summary>
		static Delegate? cb_describeContents;
#pragma warning restore 0169
		
		/// <summary>
		/// Named in the Register attribute on DescribeContents. The runtime calls it to get the
		/// native entry point when a managed subclass overrides that method.
		/// </summary>
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}
		
		/// <summary>
		/// Entry point for Java calling describeContents. It finds the managed peer without taking
		/// ownership, because the reference belongs to the JNI caller, then dispatches virtually so
		/// an override runs.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyBean __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyBean> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DescribeContents ();
		}
		
		[global::Android.Runtime.RegisterAttribute ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				// InvokeVirtual picks a non-virtual call when the instance is a managed subclass.
				// A subclass override that calls base therefore reaches the Java implementation
				// instead of recursing back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
		
#pragma warning disable 0169
		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning restore 0169
		
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}
		
		/// <summary>
		/// Java passes the write flags as a plain int; they are cast to ParcelableWriteFlags before
		/// dispatching to the managed WriteToParcel.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
		{
			global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyBean __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyBean> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
			__this.WriteToParcel (p0, p1);
		}
		
		[global::Android.Runtime.RegisterAttribute ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((int) p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the parcel wrapper alive until Java has finished writing into it.
				global::System.GC.KeepAlive (p0);
			}
		}
		
	}
}
