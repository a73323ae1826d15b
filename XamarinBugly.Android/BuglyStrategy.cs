/*
 * Exposes a Java strategy class to C# as a managed peer, so C# code can create one, read its
 * settings and change them through calls into the Java object. Each accessor builds a
 * "name.signature" key, hands it to the shared member cache, and converts arguments and results
 * between managed values and JNI references. Calls also run the other way: the Register attributes
 * on the virtual members name handlers that lazily build and cache delegates, and when a managed
 * subclass overrides a member, a Java call to it reaches the matching static n_ method, which
 * finds the managed object and calls the virtual member. Most setters return the strategy object
 * so calls can be chained, and each string argument becomes a local Java reference that is deleted
 * in a finally block.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly
{
	/// <summary>
	/// DoNotGenerateAcw tells the build not to emit a Java callable wrapper for this type, because
	/// the Java class named here already exists. The path must match the Java class exactly, since
	/// it is also the class the member cache loads.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/bugly/BuglyStrategy", DoNotGenerateAcw=true)]
	public class BuglyStrategy : global::Java.Lang.Object {

		/// <summary>
		/// One member cache serves the whole class. Method and field IDs are resolved lazily by
		/// their "name.signature" keys, so each key must match the Java declaration exactly or the
		/// lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/BuglyStrategy", typeof (BuglyStrategy));

		/// <summary>
		/// The handle is borrowed from the member cache, which owns the class reference, so code
		/// that reads class_ref must not delete it or hand it over with a transferring ownership
		/// flag.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Handle of the Java class object, shared by all instances and valid for the life
				// of the process.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base class finds its method and field lookups through this property. Because it
		/// returns the shared static cache, an instance of a managed subclass that does not
		/// override it still resolves members against this Java class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Virtual invocations compare against this class so that managed subclasses can route
			// overridden calls back to managed code.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass, this gives the managed type to compare with an instance's
		/// runtime type, which is how plain wrappers are told apart from instances of managed
		/// subclasses.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object. The transfer value decides whether this
		/// wrapper takes ownership of the passed reference.
		/// </summary>
		protected BuglyStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Direct access to a Java instance field by its registered name. The "r.I" key must keep
		/// the name and the int type signature exactly.
		/// </summary>
		[Register ("r")]
		protected int R {
			get {
				const string __id = "r.I";
				// Reads the Java field directly, with no Java method call in between, so a managed
				// subclass cannot intercept the read; no virtual dispatch and no callback handler
				// are involved.
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "r.I";
				// Writes straight into the Java object's field, so Java code that reads the field
				// sees the new value at once, with no setter logic running on either side.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Field access keyed by name plus boolean signature "Z"; changing either breaks the
		/// lookup.
		/// </summary>
		[Register ("s")]
		protected bool S {
			get {
				const string __id = "s.Z";
				// The Java boolean is stored as a JNI byte of 0 or 1 and comes back as a C# bool;
				// the "Z" in the key selects the boolean accessor rather than an integer one.
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "s.Z";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// The empty connector string means no callback handler exists for this constructor, so a
		/// managed subclass cannot override it; "()V" selects Java's no-argument constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe BuglyStrategy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived managed type constructed from Java already has a handle at this point. In
			// that case no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Creation is split into start and finish, so the handle is bound to this wrapper
			// before the Java constructor completes; any virtual callbacks fired during
			// construction then reach this object.
			JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new instance comes back as a local reference, and ownership moves to this
			// wrapper, which promotes it and frees the local one.
			SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
			// The null argument pointer matches the empty parameter list in "()V"; a constructor
			// with parameters would need an argument array whose length and types match its
			// signature, in the same order as in the start call.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Stays null until Java first asks for the handler; afterwards the one delegate serves
		/// every instance, because the handler is per class, not per object.
		/// </summary>
		static Delegate cb_getAppChannel;
		/// <summary>
		/// The runtime finds this method by the name given in the Register attribute on
		/// AppChannel's getter, so renaming it without changing that string breaks registration of
		/// managed overrides of AppChannel.
		/// </summary>
		static Delegate GetGetAppChannelHandler ()
		{
			// Created lazily and cached in a static field. This keeps the delegate reachable for
			// as long as the native registration can call it; if it were collected, the callback
			// would crash.
			if (cb_getAppChannel is null)
				cb_getAppChannel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppChannel);
			return cb_getAppChannel;
		}

		/// <summary>
		/// Reached only when Java calls getAppChannel on an object whose managed type is registered
		/// with a handler, which happens for a subclass that overrides AppChannel. The Java this is
		/// mapped to its managed peer, and the virtual property is read so the override's value
		/// goes back.
		/// </summary>
		static IntPtr n_GetAppChannel (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller still owns the this reference, so the wrapper must not take
			// ownership or delete it.
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local string owned by the caller. A null managed value becomes a
			// Java null.
			return JNIEnv.NewString (__this.AppChannel);
		}

		/// <summary>
		/// Read-only on the managed side. Java's setAppChannel returns the strategy object rather
		/// than void, so it is exposed as the chainable SetAppChannel method instead of a property
		/// setter.
		/// </summary>
		public virtual unsafe string? AppChannel {
			// The three strings are the Java method name, its JNI signature and the name of the
			// handler method; all three must agree with the key below and with the handler's
			// actual name.
			[Register ("getAppChannel", "()Ljava/lang/String;", "GetGetAppChannelHandler")]
			get {
				const string __id = "getAppChannel.()Ljava/lang/String;";
				// The getter passes no Java arguments, so there is nothing for the finally block
				// to release; only the returned reference needs handling, and GetString does that.
				try {
					// A null argument pointer means no arguments, matching "()". When this
					// instance is a managed subclass, the cache makes the call nonvirtually
					// against this Java class, so an override that calls base reaches the Java
					// code instead of looping back through Java's virtual dispatch into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef frees the returned local reference after the text is
					// copied. A Java null gives a C# null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the cached handler delegate for getAppPackageName, created at most once per
		/// process by the method below on its first call.
		/// </summary>
		static Delegate cb_getAppPackageName;
		static Delegate GetGetAppPackageNameHandler ()
		{
			if (cb_getAppPackageName is null)
				cb_getAppPackageName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppPackageName);
			return cb_getAppPackageName;
		}

		/// <summary>
		/// Same routing as the channel callback: the Java caller keeps its reference to this
		/// object, and the managed override's string is sent back as a new Java string.
		/// </summary>
		static IntPtr n_GetAppPackageName (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString copies the managed text into a new Java String, so for a value such as
			// "com.example.app" Java receives an equal but separate object; later changes on one
			// side do not affect the other.
			return JNIEnv.NewString (__this.AppPackageName);
		}

		/// <summary>
		/// Read through Java's virtual getter, so an override in a Java subclass is honoured as
		/// well; the value is written through SetAppPackageName.
		/// </summary>
		public virtual unsafe string? AppPackageName {
			[Register ("getAppPackageName", "()Ljava/lang/String;", "GetGetAppPackageNameHandler")]
			get {
				const string __id = "getAppPackageName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the long-returning getter; its delegate type uses long, which must
		/// stay in step with the "J" return in the Java signature.
		/// </summary>
		static Delegate cb_getAppReportDelay;
		static Delegate GetGetAppReportDelayHandler ()
		{
			if (cb_getAppReportDelay is null)
				cb_getAppReportDelay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetAppReportDelay);
			return cb_getAppReportDelay;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides the getter. The value is returned
		/// directly, with no reference handling needed.
		/// </summary>
		static long n_GetAppReportDelay (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AppReportDelay;
		}

		/// <summary>
		/// The delay is a Java long ("J") and maps one-to-one to the C# long, so no narrowing
		/// happens.
		/// </summary>
		public virtual unsafe long AppReportDelay {
			[Register ("getAppReportDelay", "()J", "GetGetAppReportDelayHandler")]
			get {
				const string __id = "getAppReportDelay.()J";
				try {
					// The 64-bit value is returned exactly as Java produced it, with no scaling or
					// conversion; a Java value of 20000 reads as 20000 here.
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getAppVersion; like the other string getters, its native return type
		/// is IntPtr because Java strings cross JNI as references.
		/// </summary>
		static Delegate cb_getAppVersion;
		static Delegate GetGetAppVersionHandler ()
		{
			if (cb_getAppVersion is null)
				cb_getAppVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppVersion);
			return cb_getAppVersion;
		}

		/// <summary>
		/// Builds the Java string from whatever the managed AppVersion override returns, so the
		/// override decides what Java callers of getAppVersion see.
		/// </summary>
		static IntPtr n_GetAppVersion (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// An empty managed string "" becomes an empty Java string, which Java code can tell
			// apart from the null case.
			return JNIEnv.NewString (__this.AppVersion);
		}

		/// <summary>
		/// Read-only here, and written through SetAppVersion; each read makes a fresh Java call, so
		/// the value is never cached on the managed side.
		/// </summary>
		public virtual unsafe string? AppVersion {
			[Register ("getAppVersion", "()Ljava/lang/String;", "GetGetAppVersionHandler")]
			get {
				const string __id = "getAppVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getCallBackType; its Func type returns int to match the "I" return
		/// type in the Java signature.
		/// </summary>
		static Delegate cb_getCallBackType;
		static Delegate GetGetCallBackTypeHandler ()
		{
			if (cb_getCallBackType is null)
				cb_getCallBackType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCallBackType);
			return cb_getCallBackType;
		}

		/// <summary>
		/// Java int and C# int are both 32-bit signed, so values such as -1 or 3 pass between the
		/// two sides unchanged.
		/// </summary>
		static int n_GetCallBackType (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CallBackType;
		}

		/// <summary>
		/// The _I suffix copies the parameter type from the Java signature, so delegate fields for
		/// setters that share a name but take different parameter types stay distinct.
		/// </summary>
		static Delegate cb_setCallBackType_I;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name through the Register attribute and not referenced directly, which is
		/// why the unused-member warning is suppressed.
		/// </summary>
		static Delegate GetSetCallBackType_IHandler ()
		{
			if (cb_setCallBackType_I is null)
				cb_setCallBackType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCallBackType_I);
			return cb_setCallBackType_I;
		}

		/// <summary>
		/// Routes a Java setCallBackType call on an overriding subclass into the managed property
		/// setter; an override that calls base then reaches the Java implementation through the
		/// setter below.
		/// </summary>
		static void n_SetCallBackType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CallBackType = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter are separate Java methods. Each accessor carries its own registration,
		/// and overriding either in a subclass exports only that one.
		/// </summary>
		public virtual unsafe int CallBackType {
			[Register ("getCallBackType", "()I", "GetGetCallBackTypeHandler")]
			get {
				const string __id = "getCallBackType.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Each accessor carries its own attribute. A subclass that overrides only the getter
			// or only the setter gets only that handler registered for Java calls.
			[Register ("setCallBackType", "(I)V", "GetSetCallBackType_IHandler")]
			set {
				const string __id = "setCallBackType.(I)V";
				// One argument slot on the stack. It is valid only for this call and must not
				// outlive the method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int constructor fills the int slot of the argument union; the slot type must
				// match the "I" in the key, or Java reads the wrong bits.
				__args [0] = new JniArgumentValue (value);
				// The Java method returns void, so no reference comes back and nothing needs
				// freeing; the stack slot is gone once the setter returns.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getCloseErrorCallback, typed to return bool to match the "Z" in its
		/// signature.
		/// </summary>
		static Delegate cb_getCloseErrorCallback;
		static Delegate GetGetCloseErrorCallbackHandler ()
		{
			if (cb_getCloseErrorCallback is null)
				cb_getCloseErrorCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCloseErrorCallback);
			return cb_getCloseErrorCallback;
		}

		/// <summary>
		/// The managed override's bool goes back to Java as a JNI boolean, true as 1 and false as
		/// 0.
		/// </summary>
		static bool n_GetCloseErrorCallback (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CloseErrorCallback;
		}

		static Delegate cb_setCloseErrorCallback_Z;
#pragma warning disable 0169
		/// <summary>
		/// Reached through the Register attribute on the setter of CloseErrorCallback; the delegate
		/// takes a bool third parameter to match "(Z)V".
		/// </summary>
		static Delegate GetSetCloseErrorCallback_ZHandler ()
		{
			if (cb_setCloseErrorCallback_Z is null)
				cb_setCloseErrorCallback_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCloseErrorCallback_Z);
			return cb_setCloseErrorCallback_Z;
		}

		/// <summary>
		/// Sets the managed property, so an override of the setter in a subclass runs when Java
		/// code calls setCloseErrorCallback on that object.
		/// </summary>
		static void n_SetCloseErrorCallback_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CloseErrorCallback = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java's setter here returns void, unlike the chainable Set methods, which is why this
		/// pair is exposed as a read-write property.
		/// </summary>
		public virtual unsafe bool CloseErrorCallback {
			[Register ("getCloseErrorCallback", "()Z", "GetGetCloseErrorCallbackHandler")]
			get {
				const string __id = "getCloseErrorCallback.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[Register ("setCloseErrorCallback", "(Z)V", "GetSetCloseErrorCallback_ZHandler")]
			set {
				const string __id = "setCloseErrorCallback.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool goes into the argument union's boolean slot, matching the "Z" parameter
				// of the key.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getDeviceID; nothing is created until Java first needs the handler.
		/// </summary>
		static Delegate cb_getDeviceID;
		static Delegate GetGetDeviceIDHandler ()
		{
			if (cb_getDeviceID is null)
				cb_getDeviceID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceID);
			return cb_getDeviceID;
		}

		/// <summary>
		/// Hands Java the text from the managed DeviceID override, converted into a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetDeviceID (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A managed null gives Java a null, and any other value, including "", gives Java a
			// new String object for the caller to own.
			return JNIEnv.NewString (__this.DeviceID);
		}

		/// <summary>
		/// Read-only here, and written through the chainable SetDeviceID; every read asks the Java
		/// object again.
		/// </summary>
		public virtual unsafe string? DeviceID {
			[Register ("getDeviceID", "()Ljava/lang/String;", "GetGetDeviceIDHandler")]
			get {
				const string __id = "getDeviceID.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for isEnableCatchAnrTrace; the delegate field's name keeps the Java "is"
		/// prefix.
		/// </summary>
		static Delegate cb_isEnableCatchAnrTrace;
		static Delegate GetIsEnableCatchAnrTraceHandler ()
		{
			if (cb_isEnableCatchAnrTrace is null)
				cb_isEnableCatchAnrTrace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnableCatchAnrTrace);
			return cb_isEnableCatchAnrTrace;
		}

		/// <summary>
		/// Returns the managed override's value to Java code that calls isEnableCatchAnrTrace.
		/// </summary>
		static bool n_IsEnableCatchAnrTrace (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.EnableCatchAnrTrace;
		}

		static Delegate cb_setEnableCatchAnrTrace_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the setter half of EnableCatchAnrTrace, found by the name given in that
		/// setter's Register attribute.
		/// </summary>
		static Delegate GetSetEnableCatchAnrTrace_ZHandler ()
		{
			if (cb_setEnableCatchAnrTrace_Z is null)
				cb_setEnableCatchAnrTrace_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnableCatchAnrTrace_Z);
			return cb_setEnableCatchAnrTrace_Z;
		}

		/// <summary>
		/// Passes Java's boolean argument into the managed setter, so overriding the setter in a
		/// subclass intercepts Java-side writes too.
		/// </summary>
		static void n_SetEnableCatchAnrTrace_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableCatchAnrTrace = p0;
		}
#pragma warning restore 0169

		public virtual unsafe bool EnableCatchAnrTrace {
			// The managed property drops the Java "is" prefix, but the key and the Register
			// attribute must still spell the Java name isEnableCatchAnrTrace.
			[Register ("isEnableCatchAnrTrace", "()Z", "GetIsEnableCatchAnrTraceHandler")]
			get {
				const string __id = "isEnableCatchAnrTrace.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			// Java's setEnableCatchAnrTrace returns void, so it pairs with the getter as a
			// property setter instead of a chainable method.
			[Register ("setEnableCatchAnrTrace", "(Z)V", "GetSetEnableCatchAnrTrace_ZHandler")]
			set {
				const string __id = "setEnableCatchAnrTrace.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for isBuglyLogUpload; unlike EnableCatchAnrTrace, the matching property
		/// keeps the Is prefix in its managed name.
		/// </summary>
		static Delegate cb_isBuglyLogUpload;
		static Delegate GetIsBuglyLogUploadHandler ()
		{
			if (cb_isBuglyLogUpload is null)
				cb_isBuglyLogUpload = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBuglyLogUpload);
			return cb_isBuglyLogUpload;
		}

		/// <summary>
		/// Gives Java the value from the managed IsBuglyLogUpload override.
		/// </summary>
		static bool n_IsBuglyLogUpload (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsBuglyLogUpload;
		}

		/// <summary>
		/// Get-only, because Java's matching setter returns the strategy and is exposed as
		/// SetBuglyLogUpload; reading it after that call shows what Java stored.
		/// </summary>
		public virtual unsafe bool IsBuglyLogUpload {
			[Register ("isBuglyLogUpload", "()Z", "GetIsBuglyLogUploadHandler")]
			get {
				const string __id = "isBuglyLogUpload.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for isEnableANRCrashMonitor.
		/// </summary>
		static Delegate cb_isEnableANRCrashMonitor;
		static Delegate GetIsEnableANRCrashMonitorHandler ()
		{
			if (cb_isEnableANRCrashMonitor is null)
				cb_isEnableANRCrashMonitor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnableANRCrashMonitor);
			return cb_isEnableANRCrashMonitor;
		}

		/// <summary>
		/// Routes Java reads of isEnableANRCrashMonitor to the managed override and returns its
		/// bool.
		/// </summary>
		static bool n_IsEnableANRCrashMonitor (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsEnableANRCrashMonitor;
		}

		/// <summary>
		/// Pairs with the chainable SetEnableANRCrashMonitor for writes; this property only reads
		/// the Java state.
		/// </summary>
		public virtual unsafe bool IsEnableANRCrashMonitor {
			[Register ("isEnableANRCrashMonitor", "()Z", "GetIsEnableANRCrashMonitorHandler")]
			get {
				const string __id = "isEnableANRCrashMonitor.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for isEnableNativeCrashMonitor, created on first request.
		/// </summary>
		static Delegate cb_isEnableNativeCrashMonitor;
		static Delegate GetIsEnableNativeCrashMonitorHandler ()
		{
			if (cb_isEnableNativeCrashMonitor is null)
				cb_isEnableNativeCrashMonitor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnableNativeCrashMonitor);
			return cb_isEnableNativeCrashMonitor;
		}

		/// <summary>
		/// Returns the managed override's value for Java callers of isEnableNativeCrashMonitor.
		/// </summary>
		static bool n_IsEnableNativeCrashMonitor (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsEnableNativeCrashMonitor;
		}

		/// <summary>
		/// Get-only here, and written through SetEnableNativeCrashMonitor.
		/// </summary>
		public virtual unsafe bool IsEnableNativeCrashMonitor {
			[Register ("isEnableNativeCrashMonitor", "()Z", "GetIsEnableNativeCrashMonitorHandler")]
			get {
				const string __id = "isEnableNativeCrashMonitor.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for isEnableUserInfo.
		/// </summary>
		static Delegate cb_isEnableUserInfo;
		static Delegate GetIsEnableUserInfoHandler ()
		{
			if (cb_isEnableUserInfo is null)
				cb_isEnableUserInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnableUserInfo);
			return cb_isEnableUserInfo;
		}

		/// <summary>
		/// Java reads of isEnableUserInfo on an overriding subclass come here and get the
		/// override's bool.
		/// </summary>
		static bool n_IsEnableUserInfo (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsEnableUserInfo;
		}

		/// <summary>
		/// Reads the flag that SetEnableUserInfo writes; both go through virtual Java calls on the
		/// same object.
		/// </summary>
		public virtual unsafe bool IsEnableUserInfo {
			[Register ("isEnableUserInfo", "()Z", "GetIsEnableUserInfoHandler")]
			get {
				const string __id = "isEnableUserInfo.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for isUploadProcess.
		/// </summary>
		static Delegate cb_isUploadProcess;
		static Delegate GetIsUploadProcessHandler ()
		{
			if (cb_isUploadProcess is null)
				cb_isUploadProcess = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUploadProcess);
			return cb_isUploadProcess;
		}

		/// <summary>
		/// Hands Java the value from the managed IsUploadProcess override.
		/// </summary>
		static bool n_IsUploadProcess (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsUploadProcess;
		}

		/// <summary>
		/// Get-only, and written through the chainable SetUploadProcess.
		/// </summary>
		public virtual unsafe bool IsUploadProcess {
			[Register ("isUploadProcess", "()Z", "GetIsUploadProcessHandler")]
			get {
				const string __id = "isUploadProcess.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getLibBuglySOFilePath; its native return type is IntPtr because a
		/// Java String comes back.
		/// </summary>
		static Delegate cb_getLibBuglySOFilePath;
		static Delegate GetGetLibBuglySOFilePathHandler ()
		{
			if (cb_getLibBuglySOFilePath is null)
				cb_getLibBuglySOFilePath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLibBuglySOFilePath);
			return cb_getLibBuglySOFilePath;
		}

		/// <summary>
		/// Converts the managed override's path into a new Java string for the caller; the path
		/// text is not checked or normalised here.
		/// </summary>
		static IntPtr n_GetLibBuglySOFilePath (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.LibBuglySOFilePath);
		}

		/// <summary>
		/// Reads the path from the Java object, and it is written with SetLibBuglySOFilePath; a
		/// Java null gives a C# null.
		/// </summary>
		public virtual unsafe string? LibBuglySOFilePath {
			[Register ("getLibBuglySOFilePath", "()Ljava/lang/String;", "GetGetLibBuglySOFilePathHandler")]
			get {
				const string __id = "getLibBuglySOFilePath.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for isMerged; the managed property is named Merged without the prefix.
		/// </summary>
		static Delegate cb_isMerged;
		static Delegate GetIsMergedHandler ()
		{
			if (cb_isMerged is null)
				cb_isMerged = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMerged);
			return cb_isMerged;
		}

		/// <summary>
		/// Returns the managed Merged override's value to Java callers of isMerged.
		/// </summary>
		static bool n_IsMerged (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Merged;
		}

		static Delegate cb_setMerged_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setMerged, found by the name in the setter's Register attribute.
		/// </summary>
		static Delegate GetSetMerged_ZHandler ()
		{
			if (cb_setMerged_Z is null)
				cb_setMerged_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMerged_Z);
			return cb_setMerged_Z;
		}

		/// <summary>
		/// Passes Java's boolean into the managed Merged setter.
		/// </summary>
		static void n_SetMerged_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Merged = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both accessors go to Java, so the managed object holds no copy; a value written through
		/// the setter is whatever the Java getter then reports.
		/// </summary>
		public virtual unsafe bool Merged {
			[Register ("isMerged", "()Z", "GetIsMergedHandler")]
			get {
				const string __id = "isMerged.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[Register ("setMerged", "(Z)V", "GetSetMerged_ZHandler")]
			set {
				const string __id = "setMerged.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for isReplaceOldChannel.
		/// </summary>
		static Delegate cb_isReplaceOldChannel;
		static Delegate GetIsReplaceOldChannelHandler ()
		{
			if (cb_isReplaceOldChannel is null)
				cb_isReplaceOldChannel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReplaceOldChannel);
			return cb_isReplaceOldChannel;
		}

		/// <summary>
		/// Returns the managed ReplaceOldChannel override's value to Java.
		/// </summary>
		static bool n_IsReplaceOldChannel (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReplaceOldChannel;
		}

		static Delegate cb_setReplaceOldChannel_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setReplaceOldChannel; its delegate is an Action because the Java setter
		/// returns void.
		/// </summary>
		static Delegate GetSetReplaceOldChannel_ZHandler ()
		{
			if (cb_setReplaceOldChannel_Z is null)
				cb_setReplaceOldChannel_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetReplaceOldChannel_Z);
			return cb_setReplaceOldChannel_Z;
		}

		/// <summary>
		/// Routes a Java write of the flag into the managed setter.
		/// </summary>
		static void n_SetReplaceOldChannel_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReplaceOldChannel = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// A read-write property because both Java accessors exist and the setter returns void.
		/// </summary>
		public virtual unsafe bool ReplaceOldChannel {
			[Register ("isReplaceOldChannel", "()Z", "GetIsReplaceOldChannelHandler")]
			get {
				const string __id = "isReplaceOldChannel.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[Register ("setReplaceOldChannel", "(Z)V", "GetSetReplaceOldChannel_ZHandler")]
			set {
				const string __id = "setReplaceOldChannel.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for isUploadSpotCrash.
		/// </summary>
		static Delegate cb_isUploadSpotCrash;
		static Delegate GetIsUploadSpotCrashHandler ()
		{
			if (cb_isUploadSpotCrash is null)
				cb_isUploadSpotCrash = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUploadSpotCrash);
			return cb_isUploadSpotCrash;
		}

		/// <summary>
		/// Gives Java the value from the managed UploadSpotCrash override.
		/// </summary>
		static bool n_IsUploadSpotCrash (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UploadSpotCrash;
		}

		static Delegate cb_setUploadSpotCrash_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setUploadSpotCrash, typed Action because nothing is returned to Java.
		/// </summary>
		static Delegate GetSetUploadSpotCrash_ZHandler ()
		{
			if (cb_setUploadSpotCrash_Z is null)
				cb_setUploadSpotCrash_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUploadSpotCrash_Z);
			return cb_setUploadSpotCrash_Z;
		}

		/// <summary>
		/// Passes Java's boolean into the managed UploadSpotCrash setter.
		/// </summary>
		static void n_SetUploadSpotCrash_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UploadSpotCrash = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-write like the other void-setter pairs; each access is a separate Java call on this
		/// object.
		/// </summary>
		public virtual unsafe bool UploadSpotCrash {
			[Register ("isUploadSpotCrash", "()Z", "GetIsUploadSpotCrashHandler")]
			get {
				const string __id = "isUploadSpotCrash.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[Register ("setUploadSpotCrash", "(Z)V", "GetSetUploadSpotCrash_ZHandler")]
			set {
				const string __id = "setUploadSpotCrash.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getUserInfoActivity; it returns a reference to a Java Class object,
		/// not a string.
		/// </summary>
		static Delegate cb_getUserInfoActivity;
		static Delegate GetGetUserInfoActivityHandler ()
		{
			if (cb_getUserInfoActivity is null)
				cb_getUserInfoActivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserInfoActivity);
			return cb_getUserInfoActivity;
		}

		/// <summary>
		/// Reached when a managed subclass overrides UserInfoActivity and Java asks for the class.
		/// </summary>
		static IntPtr n_GetUserInfoActivity (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to the class, or null, for the Java caller to own.
			return JNIEnv.ToLocalJniHandle (__this.UserInfoActivity);
		}

		/// <summary>
		/// Gives a Java.Lang.Class wrapper, not a managed System.Type; the value is set through
		/// SetUserInfoActivity.
		/// </summary>
		public virtual unsafe global::Java.Lang.Class? UserInfoActivity {
			[Register ("getUserInfoActivity", "()Ljava/lang/Class;", "GetGetUserInfoActivityHandler")]
			get {
				const string __id = "getUserInfoActivity.()Ljava/lang/Class;";
				try {
					// Wraps the returned Class object and takes ownership of its local reference.
					// A null Java value gives a C# null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for recordUserInfoOnceADay, the getter side of
		/// SetRecordUserInfoOnceADay.
		/// </summary>
		static Delegate cb_recordUserInfoOnceADay;
		static Delegate GetRecordUserInfoOnceADayHandler ()
		{
			if (cb_recordUserInfoOnceADay is null)
				cb_recordUserInfoOnceADay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_RecordUserInfoOnceADay);
			return cb_recordUserInfoOnceADay;
		}

		/// <summary>
		/// Calls the managed method rather than a property, so a subclass overrides
		/// RecordUserInfoOnceADay as a method.
		/// </summary>
		static bool n_RecordUserInfoOnceADay (IntPtr jnienv, IntPtr native__this)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RecordUserInfoOnceADay ();
		}

		/// <summary>
		/// A plain method, not a property, because the Java name has no get or is prefix.
		/// </summary>
		[Register ("recordUserInfoOnceADay", "()Z", "GetRecordUserInfoOnceADayHandler")]
		public virtual unsafe bool RecordUserInfoOnceADay ()
		{
			const string __id = "recordUserInfoOnceADay.()Z";
			try {
				// Reads the flag that SetRecordUserInfoOnceADay writes; because both are virtual,
				// a subclass can override the read and the write separately.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The suffix records the Java parameter type, as in the JNI signature, so the delegate
		/// field names stay unique.
		/// </summary>
		static Delegate cb_setAppChannel_Ljava_lang_String_;
		static Delegate GetSetAppChannel_Ljava_lang_String_Handler ()
		{
			if (cb_setAppChannel_Ljava_lang_String_ is null)
				cb_setAppChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAppChannel_Ljava_lang_String_);
			return cb_setAppChannel_Ljava_lang_String_;
		}

		/// <summary>
		/// Reached when a managed subclass overrides SetAppChannel; the override may return this
		/// object, another one or null.
		/// </summary>
		static IntPtr n_SetAppChannel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because the argument reference belongs to the Java caller's
			// frame, which frees it when the callback returns.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result is converted to a new local reference owned by the Java caller. A null
			// return from the managed override becomes a Java null.
			return JNIEnv.ToLocalJniHandle (__this.SetAppChannel (p0));
		}

		/// <summary>
		/// The signature's return type is the strategy class, which is why calls chain, for example
		/// strategy.SetAppChannel("beta")?.SetAppVersion("2.1"); the null-conditional guards
		/// against a null return.
		/// </summary>
		[Register ("setAppChannel", "(Ljava/lang/String;)Lcom/tencent/bugly/BuglyStrategy;", "GetSetAppChannel_Ljava_lang_String_Handler")]
		public virtual unsafe BuglyStrategy? SetAppChannel (string? p0)
		{
			const string __id = "setAppChannel.(Ljava/lang/String;)Lcom/tencent/bugly/BuglyStrategy;";
			// A null argument yields a zero handle, so Java receives null rather than an empty
			// string.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The try starts after NewString, so the finally never deletes a reference that was
			// not created.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The argument is the local string reference made above, and Java does not take
				// ownership of it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned strategy arrives as a local reference, and TransferLocalRef hands
				// ownership to the wrapper, which releases it. When Java returns the same object,
				// the existing managed peer is returned and chaining keeps working on one
				// instance.
				return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The Java string made for the argument is a local reference owned by this method,
				// and it is deleted on both the normal and the exception path. Without this, each
				// call leaks a local reference, and repeated calls on one thread can overflow the
				// local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the setAppPackageName handler.
		/// </summary>
		static Delegate cb_setAppPackageName_Ljava_lang_String_;
		static Delegate GetSetAppPackageName_Ljava_lang_String_Handler ()
		{
			if (cb_setAppPackageName_Ljava_lang_String_ is null)
				cb_setAppPackageName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAppPackageName_Ljava_lang_String_);
			return cb_setAppPackageName_Ljava_lang_String_;
		}

		/// <summary>
		/// The package name argument is converted to managed text before the override runs, so the
		/// override never sees the JNI reference.
		/// </summary>
		static IntPtr n_SetAppPackageName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java string gives a C# null here, which the override must be ready for.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAppPackageName (p0));
		}

		[Register ("setAppPackageName", "(Ljava/lang/String;)Lcom/tencent/bugly/BuglyStrategy;", "GetSetAppPackageName_Ljava_lang_String_Handler")]
		public virtual unsafe BuglyStrategy? SetAppPackageName (string? p0)
		{
			const string __id = "setAppPackageName.(Ljava/lang/String;)Lcom/tencent/bugly/BuglyStrategy;";
			// The new local reference lives until the finally below deletes it, after the call has
			// returned.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result wraps whatever Java returned; a Java null gives a C# null, so chained
				// calls need a null check.
				return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting a zero handle, which a null argument produces, is part of the same path
				// and needs no special case.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The _J suffix marks the long parameter from the Java signature.
		/// </summary>
		static Delegate cb_setAppReportDelay_J;
		static Delegate GetSetAppReportDelay_JHandler ()
		{
			if (cb_setAppReportDelay_J is null)
				cb_setAppReportDelay_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetAppReportDelay_J);
			return cb_setAppReportDelay_J;
		}

		/// <summary>
		/// The 64-bit argument arrives by value and goes to the managed override with no
		/// conversion.
		/// </summary>
		static IntPtr n_SetAppReportDelay_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the returned strategy, or null
			// if the override returned null.
			return JNIEnv.ToLocalJniHandle (__this.SetAppReportDelay (p0));
		}

		[Register ("setAppReportDelay", "(J)Lcom/tencent/bugly/BuglyStrategy;", "GetSetAppReportDelay_JHandler")]
		public virtual unsafe BuglyStrategy? SetAppReportDelay (long p0)
		{
			const string __id = "setAppReportDelay.(J)Lcom/tencent/bugly/BuglyStrategy;";
			// Primitive arguments are passed by value, so there is no local reference to free
			// afterwards, unlike the string setters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The long fills the argument union's long slot, matching "(J)" in the key; no
			// narrowing happens, so 20000 stays 20000.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Returns the wrapped strategy for chaining, as the string setters do.
			return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the setAppVersion handler.
		/// </summary>
		static Delegate cb_setAppVersion_Ljava_lang_String_;
		static Delegate GetSetAppVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setAppVersion_Ljava_lang_String_ is null)
				cb_setAppVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAppVersion_Ljava_lang_String_);
			return cb_setAppVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the version argument to managed text and passes the override's result back to
		/// Java as a new local reference.
		/// </summary>
		static IntPtr n_SetAppVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAppVersion (p0));
		}

		[Register ("setAppVersion", "(Ljava/lang/String;)Lcom/tencent/bugly/BuglyStrategy;", "GetSetAppVersion_Ljava_lang_String_Handler")]
		public virtual unsafe BuglyStrategy? SetAppVersion (string? p0)
		{
			const string __id = "setAppVersion.(Ljava/lang/String;)Lcom/tencent/bugly/BuglyStrategy;";
			// For a version such as "2.1", Java receives a new String with the same text; a null
			// argument gives Java a null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference passes to the wrapper; it is not deleted separately
				// here.
				return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees only the argument string; the returned reference is handled by the wrapper
				// above.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for setBuglyLogUpload; its Func type takes a bool and returns the
		/// strategy reference.
		/// </summary>
		static Delegate cb_setBuglyLogUpload_Z;
		static Delegate GetSetBuglyLogUpload_ZHandler ()
		{
			if (cb_setBuglyLogUpload_Z is null)
				cb_setBuglyLogUpload_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetBuglyLogUpload_Z);
			return cb_setBuglyLogUpload_Z;
		}

		/// <summary>
		/// Routes a Java call on an overriding subclass to the managed method and returns its
		/// result to Java.
		/// </summary>
		static IntPtr n_SetBuglyLogUpload_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetBuglyLogUpload (p0));
		}

		[Register ("setBuglyLogUpload", "(Z)Lcom/tencent/bugly/BuglyStrategy;", "GetSetBuglyLogUpload_ZHandler")]
		public virtual unsafe BuglyStrategy? SetBuglyLogUpload (bool p0)
		{
			const string __id = "setBuglyLogUpload.(Z)Lcom/tencent/bugly/BuglyStrategy;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// A bool argument needs no reference cleanup, so there is no try block around this
			// call.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The result is the strategy that Java returned, wrapped for chaining;
			// IsBuglyLogUpload reads the flag back.
			return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the setDeviceID handler.
		/// </summary>
		static Delegate cb_setDeviceID_Ljava_lang_String_;
		static Delegate GetSetDeviceID_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceID_Ljava_lang_String_ is null)
				cb_setDeviceID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDeviceID_Ljava_lang_String_);
			return cb_setDeviceID_Ljava_lang_String_;
		}

		/// <summary>
		/// The device identifier string comes from Java's frame and is read without taking
		/// ownership.
		/// </summary>
		static IntPtr n_SetDeviceID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDeviceID (p0));
		}

		[Register ("setDeviceID", "(Ljava/lang/String;)Lcom/tencent/bugly/BuglyStrategy;", "GetSetDeviceID_Ljava_lang_String_Handler")]
		public virtual unsafe BuglyStrategy? SetDeviceID (string? p0)
		{
			const string __id = "setDeviceID.(Ljava/lang/String;)Lcom/tencent/bugly/BuglyStrategy;";
			// The argument string is created before the try, so it is deleted only when NewString
			// succeeded.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned strategy is wrapped, and a Java null gives a C# null.
				return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the local reference table does not grow
				// with failed calls.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for setEnableANRCrashMonitor.
		/// </summary>
		static Delegate cb_setEnableANRCrashMonitor_Z;
		static Delegate GetSetEnableANRCrashMonitor_ZHandler ()
		{
			if (cb_setEnableANRCrashMonitor_Z is null)
				cb_setEnableANRCrashMonitor_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetEnableANRCrashMonitor_Z);
			return cb_setEnableANRCrashMonitor_Z;
		}

		/// <summary>
		/// Passes the boolean to the managed override and returns its strategy result to Java.
		/// </summary>
		static IntPtr n_SetEnableANRCrashMonitor_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetEnableANRCrashMonitor (p0));
		}

		[Register ("setEnableANRCrashMonitor", "(Z)Lcom/tencent/bugly/BuglyStrategy;", "GetSetEnableANRCrashMonitor_ZHandler")]
		public virtual unsafe BuglyStrategy? SetEnableANRCrashMonitor (bool p0)
		{
			const string __id = "setEnableANRCrashMonitor.(Z)Lcom/tencent/bugly/BuglyStrategy;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The boolean is carried in the argument union; there is no reference to delete
			// afterwards.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Chainable result; IsEnableANRCrashMonitor reads the flag back.
			return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for setEnableNativeCrashMonitor.
		/// </summary>
		static Delegate cb_setEnableNativeCrashMonitor_Z;
		static Delegate GetSetEnableNativeCrashMonitor_ZHandler ()
		{
			if (cb_setEnableNativeCrashMonitor_Z is null)
				cb_setEnableNativeCrashMonitor_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetEnableNativeCrashMonitor_Z);
			return cb_setEnableNativeCrashMonitor_Z;
		}

		/// <summary>
		/// Routes Java's call to the managed override and turns its result into a local reference.
		/// </summary>
		static IntPtr n_SetEnableNativeCrashMonitor_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetEnableNativeCrashMonitor (p0));
		}

		[Register ("setEnableNativeCrashMonitor", "(Z)Lcom/tencent/bugly/BuglyStrategy;", "GetSetEnableNativeCrashMonitor_ZHandler")]
		public virtual unsafe BuglyStrategy? SetEnableNativeCrashMonitor (bool p0)
		{
			const string __id = "setEnableNativeCrashMonitor.(Z)Lcom/tencent/bugly/BuglyStrategy;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Virtual Java call with one boolean argument; a managed subclass instance is called
			// nonvirtually here, as with the other accessors.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned strategy for chaining; IsEnableNativeCrashMonitor reads the flag
			// back.
			return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for setEnableUserInfo.
		/// </summary>
		static Delegate cb_setEnableUserInfo_Z;
		static Delegate GetSetEnableUserInfo_ZHandler ()
		{
			if (cb_setEnableUserInfo_Z is null)
				cb_setEnableUserInfo_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetEnableUserInfo_Z);
			return cb_setEnableUserInfo_Z;
		}

		/// <summary>
		/// Gives the managed override the boolean and gives Java back its result.
		/// </summary>
		static IntPtr n_SetEnableUserInfo_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetEnableUserInfo (p0));
		}

		[Register ("setEnableUserInfo", "(Z)Lcom/tencent/bugly/BuglyStrategy;", "GetSetEnableUserInfo_ZHandler")]
		public virtual unsafe BuglyStrategy? SetEnableUserInfo (bool p0)
		{
			const string __id = "setEnableUserInfo.(Z)Lcom/tencent/bugly/BuglyStrategy;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Chainable result; IsEnableUserInfo reads the flag back.
			return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for setLibBuglySOFilePath.
		/// </summary>
		static Delegate cb_setLibBuglySOFilePath_Ljava_lang_String_;
		static Delegate GetSetLibBuglySOFilePath_Ljava_lang_String_Handler ()
		{
			if (cb_setLibBuglySOFilePath_Ljava_lang_String_ is null)
				cb_setLibBuglySOFilePath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetLibBuglySOFilePath_Ljava_lang_String_);
			return cb_setLibBuglySOFilePath_Ljava_lang_String_;
		}

		/// <summary>
		/// The path argument is read as managed text without taking ownership of Java's reference.
		/// </summary>
		static IntPtr n_SetLibBuglySOFilePath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLibBuglySOFilePath (p0));
		}

		[Register ("setLibBuglySOFilePath", "(Ljava/lang/String;)Lcom/tencent/bugly/BuglyStrategy;", "GetSetLibBuglySOFilePath_Ljava_lang_String_Handler")]
		public virtual unsafe BuglyStrategy? SetLibBuglySOFilePath (string? p0)
		{
			const string __id = "setLibBuglySOFilePath.(Ljava/lang/String;)Lcom/tencent/bugly/BuglyStrategy;";
			// The path text is copied into a new Java string; the text is not checked here.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the path string on both the normal and the exception path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for setRecordUserInfoOnceADay.
		/// </summary>
		static Delegate cb_setRecordUserInfoOnceADay_Z;
		static Delegate GetSetRecordUserInfoOnceADay_ZHandler ()
		{
			if (cb_setRecordUserInfoOnceADay_Z is null)
				cb_setRecordUserInfoOnceADay_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetRecordUserInfoOnceADay_Z);
			return cb_setRecordUserInfoOnceADay_Z;
		}

		/// <summary>
		/// Routes Java's call to the managed override and returns its result.
		/// </summary>
		static IntPtr n_SetRecordUserInfoOnceADay_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetRecordUserInfoOnceADay (p0));
		}

		[Register ("setRecordUserInfoOnceADay", "(Z)Lcom/tencent/bugly/BuglyStrategy;", "GetSetRecordUserInfoOnceADay_ZHandler")]
		public virtual unsafe BuglyStrategy? SetRecordUserInfoOnceADay (bool p0)
		{
			const string __id = "setRecordUserInfoOnceADay.(Z)Lcom/tencent/bugly/BuglyStrategy;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Chainable result; RecordUserInfoOnceADay reads the flag back.
			return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for setUploadProcess.
		/// </summary>
		static Delegate cb_setUploadProcess_Z;
		static Delegate GetSetUploadProcess_ZHandler ()
		{
			if (cb_setUploadProcess_Z is null)
				cb_setUploadProcess_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetUploadProcess_Z);
			return cb_setUploadProcess_Z;
		}

		/// <summary>
		/// Gives the managed override Java's boolean and returns the result as a local reference.
		/// </summary>
		static IntPtr n_SetUploadProcess_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetUploadProcess (p0));
		}

		[Register ("setUploadProcess", "(Z)Lcom/tencent/bugly/BuglyStrategy;", "GetSetUploadProcess_ZHandler")]
		public virtual unsafe BuglyStrategy? SetUploadProcess (bool p0)
		{
			const string __id = "setUploadProcess.(Z)Lcom/tencent/bugly/BuglyStrategy;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Chainable result; IsUploadProcess reads the flag back.
			return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The suffix marks the java.lang.Class parameter in the Java signature.
		/// </summary>
		static Delegate cb_setUserInfoActivity_Ljava_lang_Class_;
		static Delegate GetSetUserInfoActivity_Ljava_lang_Class_Handler ()
		{
			if (cb_setUserInfoActivity_Ljava_lang_Class_ is null)
				cb_setUserInfoActivity_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUserInfoActivity_Ljava_lang_Class_);
			return cb_setUserInfoActivity_Ljava_lang_Class_;
		}

		/// <summary>
		/// Reached when a managed subclass overrides SetUserInfoActivity; Java keeps ownership of
		/// both incoming references.
		/// </summary>
		static IntPtr n_SetUserInfoActivity_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BuglyStrategy __this = global::Java.Lang.Object.GetObject<BuglyStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the caller-owned class reference without taking ownership.
			global::Java.Lang.Class? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's result becomes a new local reference for Java; a null result becomes
			// a Java null.
			return JNIEnv.ToLocalJniHandle (__this.SetUserInfoActivity (p0));
		}

		[Register ("setUserInfoActivity", "(Ljava/lang/Class;)Lcom/tencent/bugly/BuglyStrategy;", "GetSetUserInfoActivity_Ljava_lang_Class_Handler")]
		public virtual unsafe BuglyStrategy? SetUserInfoActivity (global::Java.Lang.Class? p0)
		{
			// The whole body is in the try so that KeepAlive runs after the call, even if the call
			// throws.
			try {
				// The key's parameter type is java.lang.Class, so the argument must be a Class
				// object and not an instance of it.
				const string __id = "setUserInfoActivity.(Ljava/lang/Class;)Lcom/tencent/bugly/BuglyStrategy;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null class is passed to Java as a null reference; otherwise the peer's handle
				// is passed without creating a new reference, so nothing is deleted afterwards.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The argument handle stays valid only while p0 is reachable, which the finally
				// block guarantees.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned strategy passes to its wrapper; nothing else needs freeing, because
				// no new argument reference was created.
				return global::Java.Lang.Object.GetObject<BuglyStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed Class wrapper reachable until the Java call returns; otherwise
				// it could be collected during the call and its handle released while Java is
				// still using it.
				GC.KeepAlive (p0);
			}
		}
	}
}
