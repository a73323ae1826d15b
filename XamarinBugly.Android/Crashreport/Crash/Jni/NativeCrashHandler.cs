/*
 * Exposes one Java class to .NET through JNI, so C# code can reach its singleton, its static and
 * instance properties and its methods, and Java can call back into C# overrides. A C# call builds
 * a "name.signature" id and turns string arguments into JNI local references. It then invokes
 * through the shared _members table, converts the result back, and frees the local references in
 * finally blocks. Calls coming from Java land in the static n_ methods. Java reaches them through
 * delegates that the Get...Handler methods create once and cache in static fields. The n_ methods
 * forward to the virtual C# member, so a subclass override runs.
 */
using Android.Runtime;
using Com.Tencent.Bugly.Crashreport.Common.Strategy;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Object = Java.Lang.Object;

namespace Com.Tencent.Bugly.Crashreport.Crash.Jni
{
	/// <summary>
	/// Binds this C# type to the Java class named here. DoNotGenerateAcw = true means the build
	/// produces no Java wrapper class for this type, so the existing Java class serves as the peer.
	/// </summary>
	[Register("com/tencent/bugly/crashreport/crash/jni/NativeCrashHandler", DoNotGenerateAcw = true)]
	public class NativeCrashHandler : Object
	{
		/// <summary>
		/// Raw JNI class handle read from the shared _members table. Because it is internal, other
		/// code in the assembly can pass this class reference to JNI calls without looking the
		/// class up again.
		/// </summary>
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Gives the base Java.Lang.Object this class's own member table, so inherited lookups of
		/// methods use this class's JNI name rather than a parent's.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// The threshold class and type mark the declaring peer. Compared with an instance's
		/// runtime type, they tell the invocation helpers whether the object is exactly this type
		/// or a managed subclass.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Reports typeof(NativeCrashHandler), the type the member table was built for.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists, such as the one
		/// getInstance returns. The transfer value says whether the wrapper takes over the incoming
		/// reference or makes its own. The class has no public constructor, so C# code gets an
		/// instance through Instance.
		/// </summary>
		protected NativeCrashHandler(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the getDumpFilePath callback. It stays null until
		/// GetGetDumpFilePathHandler first runs and is reused afterwards.
		/// </summary>
		static Delegate cb_getDumpFilePath;
#pragma warning disable 0169
		/// <summary>
		/// The getter's Register attribute names this connector. The runtime looks it up by that
		/// name when a managed subclass is registered with Java, and the delegate it returns
		/// becomes the native body of getDumpFilePath. JNINativeWrapper.CreateDelegate wraps the
		/// target with exception handling for the JNI boundary.
		/// </summary>
		static Delegate GetGetDumpFilePathHandler ()
		{
			if (cb_getDumpFilePath == null)
				cb_getDumpFilePath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDumpFilePath);
			return cb_getDumpFilePath;
		}

		/// <summary>
		/// Entry point when Java calls getDumpFilePath on a managed subclass. It finds the managed
		/// peer without taking ownership, because native__this belongs to the calling JNI frame. It
		/// reads the virtual DumpFilePath, so an override runs, and hands Java a new string as a
		/// local reference.
		/// </summary>
		static IntPtr n_GetDumpFilePath (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DumpFilePath);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setDumpFilePath callback, filled once by the handler below.
		/// </summary>
		static Delegate cb_setDumpFilePath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDumpFilePath_Ljava_lang_String_Handler ()
		{
			if (cb_setDumpFilePath_Ljava_lang_String_ == null)
				cb_setDumpFilePath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDumpFilePath_Ljava_lang_String_);
			return cb_setDumpFilePath_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls setDumpFilePath on a managed subclass.
		/// </summary>
		static void n_SetDumpFilePath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the text but leaves the argument reference with Java, which
			// still owns it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property keeps dispatch on the managed side, so an overriding
			// setter receives the value.
			__this.DumpFilePath = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Property over a Java getter and setter pair. Each accessor is virtual and registered on
		/// its own, so a subclass may override either one, and Java calls reach the override
		/// through the two handlers above.
		/// </summary>
		public virtual unsafe string DumpFilePath {
			// Ties this accessor to getDumpFilePath with signature ()Ljava/lang/String;, meaning
			// no arguments and a String result, and names the connector used for overrides.
			[global::Android.Runtime.Register ("getDumpFilePath", "()Ljava/lang/String;", "GetGetDumpFilePathHandler")]
			get {
				// Key for the method ID: the Java name, a dot, then the JNI signature. _members
				// resolves each key once and caches the result.
				const string __id = "getDumpFilePath.()Ljava/lang/String;";

				try {
					// If the instance is exactly this type, the helper dispatches virtually in
					// Java. For a managed subclass it calls this class's Java implementation
					// nonvirtually, so an override that calls base does not loop back into itself.
					// TransferLocalRef lets GetString delete the returned reference after copying
					// the text.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
				
			}
			[global::Android.Runtime.Register ("setDumpFilePath", "(Ljava/lang/String;)V", "GetSetDumpFilePath_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDumpFilePath.(Ljava/lang/String;)V";
				// The .NET string becomes a Java string held as a JNI local reference, and it has
				// to be freed by hand.
				IntPtr native_value = JNIEnv.NewString (value);
				// One argument slot on the stack. The JNI call reads it only while the call runs,
				// so no heap array or pinning is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The finally block frees the local reference even if the Java setter throws.
					// Otherwise repeated calls on a thread that stays in managed code would keep
					// filling its local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
				
			}
		}

		/// <summary>
		/// Static accessor over getInstance. It has no connector, so it cannot be overridden and
		/// Java never calls back into it.
		/// </summary>
		public static unsafe NativeCrashHandler Instance {
			// The connector is empty because static Java methods are not registered for managed
			// overrides.
			[Register ("getInstance", "()Lcom/tencent/bugly/crashreport/crash/jni/NativeCrashHandler;", "")]
			get {
				const string __id = "getInstance.()Lcom/tencent/bugly/crashreport/crash/jni/NativeCrashHandler;";

				try {
					// GetObject takes ownership of the returned local reference. It returns the
					// managed peer already registered for that Java object, or builds a new
					// wrapper through the protected constructor.
					return Object.GetObject<NativeCrashHandler> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
				
			}
		}

		/// <summary>
		/// Cached delegate for the isEnableCatchAnrTrace callback, created once by the handler
		/// below.
		/// </summary>
		static Delegate cb_isEnableCatchAnrTrace;
#pragma warning disable 0169
		static Delegate GetIsEnableCatchAnrTraceHandler ()
		{
			if (cb_isEnableCatchAnrTrace == null)
				cb_isEnableCatchAnrTrace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnableCatchAnrTrace);
			return cb_isEnableCatchAnrTrace;
		}

		/// <summary>
		/// Returns the boolean straight to Java. A primitive result needs no reference conversion,
		/// unlike the string callbacks.
		/// </summary>
		static bool n_IsEnableCatchAnrTrace (IntPtr jnienv, IntPtr native__this)
		{
			return Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsEnableCatchAnrTrace;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only: only a getter is registered, so Java has just this one accessor to call back
		/// into.
		/// </summary>
		public virtual unsafe bool IsEnableCatchAnrTrace {
			[global::Android.Runtime.Register ("isEnableCatchAnrTrace", "()Z", "GetIsEnableCatchAnrTraceHandler")]
			get {
				// Signature ()Z: no arguments and a boolean result.
				const string __id = "isEnableCatchAnrTrace.()Z";

				try {
					// The boolean comes back as a value, so nothing is left to release.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
				
			}
		}

		/// <summary>
		/// Cached delegate for the getLogFromNative callback.
		/// </summary>
		static Delegate cb_getLogFromNative;
#pragma warning disable 0169
		static Delegate GetGetLogFromNativeHandler ()
		{
			if (cb_getLogFromNative == null)
				cb_getLogFromNative = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogFromNative);
			return cb_getLogFromNative;
		}

		/// <summary>
		/// Entry point when Java calls getLogFromNative on a managed subclass. It returns the
		/// override's string to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetLogFromNative (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LogFromNative);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only string property. It copies the result and releases the reference the same way
		/// the DumpFilePath getter does.
		/// </summary>
		public virtual unsafe string LogFromNative {
			[global::Android.Runtime.Register ("getLogFromNative", "()Ljava/lang/String;", "GetGetLogFromNativeHandler")]
			get {
				const string __id = "getLogFromNative.()Ljava/lang/String;";

				try {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
				
			}
		}

		/// <summary>
		/// Cached delegate for the getNativeKeyValueList callback.
		/// </summary>
		static Delegate cb_getNativeKeyValueList;
#pragma warning disable 0169
		static Delegate GetGetNativeKeyValueListHandler ()
		{
			if (cb_getNativeKeyValueList == null)
				cb_getNativeKeyValueList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNativeKeyValueList);
			return cb_getNativeKeyValueList;
		}

		/// <summary>
		/// Lets Java reach a subclass override of the protected property below, even though outside
		/// C# code cannot read it.
		/// </summary>
		static IntPtr n_GetNativeKeyValueList (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NativeKeyValueList);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only subclasses read it from C#. The call path is the same as the public
		/// string getters.
		/// </summary>
		protected virtual unsafe string NativeKeyValueList {
			[global::Android.Runtime.Register ("getNativeKeyValueList", "()Ljava/lang/String;", "GetGetNativeKeyValueListHandler")]
			get {
				const string __id = "getNativeKeyValueList.()Ljava/lang/String;";

				try {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
				
			}
		}

		/// <summary>
		/// Cached delegate for the getNativeLog callback.
		/// </summary>
		static Delegate cb_getNativeLog;
#pragma warning disable 0169
		static Delegate GetGetNativeLogHandler ()
		{
			if (cb_getNativeLog == null)
				cb_getNativeLog = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNativeLog);
			return cb_getNativeLog;
		}

		/// <summary>
		/// Entry point when Java calls getNativeLog on a managed subclass. It converts the
		/// override's result into a new Java string.
		/// </summary>
		static IntPtr n_GetNativeLog (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NativeLog);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected read-only string property over getNativeLog. It copies and releases the
		/// returned reference like the other string getters.
		/// </summary>
		protected virtual unsafe string NativeLog {
			[global::Android.Runtime.Register ("getNativeLog", "()Ljava/lang/String;", "GetGetNativeLogHandler")]
			get {
				const string __id = "getNativeLog.()Ljava/lang/String;";

				try {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
				
			}
		}

		/// <summary>
		/// Static read-write property. Both accessors call static Java methods through
		/// StaticMethods, so they need no instance and neither can be overridden.
		/// </summary>
		public static unsafe bool ShouldHandleInJava {
			[Register ("isShouldHandleInJava", "()Z", "")]
			get {
				// Signature ()Z: no arguments and a boolean result.
				const string __id = "isShouldHandleInJava.()Z";

				try {
					return _members.StaticMethods.InvokeBooleanMethod (__id, null);
				} finally {
				}
				
			}
			[Register ("setShouldHandleInJava", "(Z)V", "")]
			set {
				// Signature (Z)V: one boolean argument and no result.
				const string __id = "setShouldHandleInJava.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool goes into the slot as a JNI boolean value. No local reference is
				// created, so nothing needs deleting afterwards.
				__args [0] = new JniArgumentValue (value);
				try {
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				}
				
			}
		}

		/// <summary>
		/// Cached delegate for the isUserOpened callback.
		/// </summary>
		static Delegate cb_isUserOpened;
#pragma warning disable 0169
		static Delegate GetIsUserOpenedHandler ()
		{
			if (cb_isUserOpened == null)
				cb_isUserOpened = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUserOpened);
			return cb_isUserOpened;
		}

		/// <summary>
		/// Returns the result of the virtual UserOpened getter, so a subclass override answers
		/// Java's call.
		/// </summary>
		static bool n_IsUserOpened (IntPtr jnienv, IntPtr native__this)
		{
			return Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UserOpened;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setUserOpened callback, keyed by its (Z) signature suffix.
		/// </summary>
		static Delegate cb_setUserOpened_Z;
#pragma warning disable 0169
		static Delegate GetSetUserOpened_ZHandler ()
		{
			if (cb_setUserOpened_Z == null)
				cb_setUserOpened_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUserOpened_Z);
			return cb_setUserOpened_Z;
		}

		/// <summary>
		/// Passes Java's boolean to the virtual UserOpened setter.
		/// </summary>
		static void n_SetUserOpened_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UserOpened = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-write boolean property. Each accessor is registered on its own, and neither one
		/// creates references to release.
		/// </summary>
		public virtual unsafe bool UserOpened {
			[global::Android.Runtime.Register ("isUserOpened", "()Z", "GetIsUserOpenedHandler")]
			get {
				const string __id = "isUserOpened.()Z";

				try {
					// Dispatch follows the same exact-type or subclass rule as the other instance
					// calls.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
				
			}
			[global::Android.Runtime.Register ("setUserOpened", "(Z)V", "GetSetUserOpened_ZHandler")]
			set {
				// Signature (Z)V: one boolean argument and no result.
				const string __id = "setUserOpened.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
				
			}
		}

		/// <summary>
		/// The field and handler names follow the Java method name "a" and its signature (Z)V, not
		/// the C# name SetStateFlag.
		/// </summary>
		static Delegate cb_a_Z;
#pragma warning disable 0169
		static Delegate GetA_ZHandler ()
		{
			if (cb_a_Z == null)
				cb_a_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStateFlag_Z);
			return cb_a_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the virtual SetStateFlag, so a subclass override receives it.
		/// </summary>
		static void n_SetStateFlag_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetStateFlag (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The JNI name and signature in this attribute, not the C# name, decide which Java method
		/// runs. Here that is the instance method "a" taking one boolean.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Z)V", "GetA_ZHandler")]
		protected virtual unsafe void SetStateFlag (bool p0)
		{
			// Key "a.(Z)V" selects the one-boolean method named a.
			const string __id = "a.(Z)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for appendLogToNative, which takes three strings.
		/// </summary>
		static Delegate cb_appendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAppendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_appendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_appendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_AppendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_appendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the three string arguments in order, p0, p1 and p2, without taking ownership. It
		/// returns the override's boolean to Java unchanged.
		/// </summary>
		static bool n_AppendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AppendLogToNative (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature: three String parameters and a boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("appendLogToNative", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetAppendLogToNative_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool AppendLogToNative (string p0, string p1, string p2)
		{
			const string __id = "appendLogToNative.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z";
			// One local reference per argument, all created before the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The slot order follows the signature, so p0 arrives as Java's first parameter.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// All three references are released once the call ends, whether it returned or
				// threw.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Cached delegate for appendNativeLog, which has the same three-string shape as
		/// appendLogToNative.
		/// </summary>
		static Delegate cb_appendNativeLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAppendNativeLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_appendNativeLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_appendNativeLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_AppendNativeLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_appendNativeLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the three Java strings and calls the protected virtual AppendNativeLog, so an
		/// override answers.
		/// </summary>
		static bool n_AppendNativeLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AppendNativeLog (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected counterpart with the same argument handling as AppendLogToNative, bound to a
		/// different Java method.
		/// </summary>
		[global::Android.Runtime.Register ("appendNativeLog", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetAppendNativeLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		protected virtual unsafe bool AppendNativeLog (string p0, string p1, string p2)
		{
			const string __id = "appendNativeLog.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Frees the argument references in the same order they were created.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Cached delegate for appendWholeNativeLog.
		/// </summary>
		static Delegate cb_appendWholeNativeLog_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAppendWholeNativeLog_Ljava_lang_String_Handler ()
		{
			if (cb_appendWholeNativeLog_Ljava_lang_String_ == null)
				cb_appendWholeNativeLog_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AppendWholeNativeLog_Ljava_lang_String_);
			return cb_appendWholeNativeLog_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the single string argument and returns the override's boolean to Java.
		/// </summary>
		static bool n_AppendWholeNativeLog_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AppendWholeNativeLog (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (Ljava/lang/String;)Z: one String argument and a boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("appendWholeNativeLog", "(Ljava/lang/String;)Z", "GetAppendWholeNativeLog_Ljava_lang_String_Handler")]
		protected virtual unsafe bool AppendWholeNativeLog (string p0)
		{
			const string __id = "appendWholeNativeLog.(Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// The only reference created here is the argument's, and it is freed even if the
				// call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Handler for the Java method "b" with no arguments. The boolean overload keeps a separate
		/// field, cb_b_Z, because the two share a Java name and differ only in signature.
		/// </summary>
		static Delegate cb_b;
#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ProcessPending);
			return cb_b;
		}

		/// <summary>
		/// Calls the parameterless ProcessPending on the managed peer.
		/// </summary>
		static void n_ProcessPending (IntPtr jnienv, IntPtr native__this)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProcessPending ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the parameterless ProcessPending to Java "b" with signature ()V.
		/// </summary>
		[global::Android.Runtime.Register ("b", "()V", "GetBHandler")]
		protected virtual unsafe void ProcessPending ()
		{
			// "b.()V" and "b.(Z)V" resolve to two distinct method IDs, even though both Java
			// methods are named b.
			const string __id = "b.()V";

			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the one-boolean overload of "b".
		/// </summary>
		static Delegate cb_b_Z;
#pragma warning disable 0169
		static Delegate GetB_ZHandler ()
		{
			if (cb_b_Z == null)
				cb_b_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ProcessPending_Z);
			return cb_b_Z;
		}

		/// <summary>
		/// Passes Java's boolean to the overload of ProcessPending that takes one, so overload
		/// choice matches the Java signature.
		/// </summary>
		static void n_ProcessPending_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProcessPending (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds this overload to Java "b" with signature (Z)V.
		/// </summary>
		[global::Android.Runtime.Register ("b", "(Z)V", "GetB_ZHandler")]
		protected virtual unsafe void ProcessPending (bool p0)
		{
			const string __id = "b.(Z)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java method "c".
		/// </summary>
		static Delegate cb_c;
#pragma warning disable 0169
		static Delegate GetCHandler ()
		{
			if (cb_c == null)
				cb_c = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReleaseResources);
			return cb_c;
		}

		/// <summary>
		/// Forwards to the virtual ReleaseResources, so a subclass override runs.
		/// </summary>
		static void n_ReleaseResources (IntPtr jnienv, IntPtr native__this)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReleaseResources ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds ReleaseResources to the Java method "c", which takes no arguments and returns
		/// nothing.
		/// </summary>
		[global::Android.Runtime.Register ("c", "()V", "GetCHandler")]
		protected virtual unsafe void ReleaseResources ()
		{
			const string __id = "c.()V";

			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for checkUploadRecordCrash.
		/// </summary>
		static Delegate cb_checkUploadRecordCrash;
#pragma warning disable 0169
		static Delegate GetCheckUploadRecordCrashHandler ()
		{
			if (cb_checkUploadRecordCrash == null)
				cb_checkUploadRecordCrash = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckUploadRecordCrash);
			return cb_checkUploadRecordCrash;
		}

		/// <summary>
		/// Runs the virtual CheckUploadRecordCrash for Java.
		/// </summary>
		static void n_CheckUploadRecordCrash (IntPtr jnienv, IntPtr native__this)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CheckUploadRecordCrash ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Public call with no arguments or result, so no argument array or references are needed.
		/// </summary>
		[global::Android.Runtime.Register ("checkUploadRecordCrash", "()V", "GetCheckUploadRecordCrashHandler")]
		public virtual unsafe void CheckUploadRecordCrash ()
		{
			const string __id = "checkUploadRecordCrash.()V";

			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for dumpAnrNativeStack.
		/// </summary>
		static Delegate cb_dumpAnrNativeStack;
#pragma warning disable 0169
		static Delegate GetDumpAnrNativeStackHandler ()
		{
			if (cb_dumpAnrNativeStack == null)
				cb_dumpAnrNativeStack = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DumpAnrNativeStack);
			return cb_dumpAnrNativeStack;
		}

		/// <summary>
		/// Runs the virtual DumpAnrNativeStack for Java.
		/// </summary>
		static void n_DumpAnrNativeStack (IntPtr jnienv, IntPtr native__this)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DumpAnrNativeStack ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes null for the arguments because the signature ()V takes none.
		/// </summary>
		[global::Android.Runtime.Register ("dumpAnrNativeStack", "()V", "GetDumpAnrNativeStackHandler")]
		public virtual unsafe void DumpAnrNativeStack ()
		{
			const string __id = "dumpAnrNativeStack.()V";

			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for enableCatchAnrTrace.
		/// </summary>
		static Delegate cb_enableCatchAnrTrace;
#pragma warning disable 0169
		static Delegate GetEnableCatchAnrTraceHandler ()
		{
			if (cb_enableCatchAnrTrace == null)
				cb_enableCatchAnrTrace = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnableCatchAnrTrace);
			return cb_enableCatchAnrTrace;
		}

		/// <summary>
		/// Runs the virtual EnableCatchAnrTrace for Java.
		/// </summary>
		static void n_EnableCatchAnrTrace (IntPtr jnienv, IntPtr native__this)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnableCatchAnrTrace ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void call with no arguments, so it needs neither conversion nor cleanup.
		/// </summary>
		[global::Android.Runtime.Register ("enableCatchAnrTrace", "()V", "GetEnableCatchAnrTraceHandler")]
		public virtual unsafe void EnableCatchAnrTrace ()
		{
			const string __id = "enableCatchAnrTrace.()V";

			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for filterSigabrtSysLog.
		/// </summary>
		static Delegate cb_filterSigabrtSysLog;
#pragma warning disable 0169
		static Delegate GetFilterSigabrtSysLogHandler ()
		{
			if (cb_filterSigabrtSysLog == null)
				cb_filterSigabrtSysLog = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_FilterSigabrtSysLog);
			return cb_filterSigabrtSysLog;
		}

		/// <summary>
		/// Returns the override's boolean to Java as a plain value.
		/// </summary>
		static bool n_FilterSigabrtSysLog (IntPtr jnienv, IntPtr native__this)
		{
			return Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FilterSigabrtSysLog ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature ()Z: no arguments and a boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("filterSigabrtSysLog", "()Z", "GetFilterSigabrtSysLogHandler")]
		public virtual unsafe bool FilterSigabrtSysLog ()
		{
			const string __id = "filterSigabrtSysLog.()Z";

			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for onStrategyChanged, whose one argument is a Java object.
		/// </summary>
		static Delegate cb_onStrategyChanged_Lcom_tencent_bugly_crashreport_common_strategy_StrategyBean_;
#pragma warning disable 0169
		static Delegate GetOnStrategyChanged_Lcom_tencent_bugly_crashreport_common_strategy_StrategyBean_Handler ()
		{
			if (cb_onStrategyChanged_Lcom_tencent_bugly_crashreport_common_strategy_StrategyBean_ == null)
				cb_onStrategyChanged_Lcom_tencent_bugly_crashreport_common_strategy_StrategyBean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStrategyChanged_Lcom_tencent_bugly_crashreport_common_strategy_StrategyBean_);
			return cb_onStrategyChanged_Lcom_tencent_bugly_crashreport_common_strategy_StrategyBean_;
		}

		/// <summary>
		/// Entry point when Java calls onStrategyChanged on a managed subclass.
		/// </summary>
		static void n_OnStrategyChanged_Lcom_tencent_bugly_crashreport_common_strategy_StrategyBean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java StrategyBean in its managed peer without taking ownership of the
			// caller's reference.
			var p0 = Object.GetObject<StrategyBean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnStrategyChanged (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The argument is an object of the StrategyBean class, passed by handle rather than
		/// copied.
		/// </summary>
		[global::Android.Runtime.Register ("onStrategyChanged", "(Lcom/tencent/bugly/crashreport/common/strategy/StrategyBean;)V", "GetOnStrategyChanged_Lcom_tencent_bugly_crashreport_common_strategy_StrategyBean_Handler")]
		public virtual unsafe void OnStrategyChanged (global::Com.Tencent.Bugly.Crashreport.Common.Strategy.StrategyBean p0)
		{
			const string __id = "onStrategyChanged.(Lcom/tencent/bugly/crashreport/common/strategy/StrategyBean;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null bean goes to Java as a null reference, IntPtr.Zero. Otherwise the
				// wrapper's own handle is passed, so no local reference is created or deleted.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so the garbage collector cannot
				// finalize the wrapper and release its handle while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for putKeyValueToNative.
		/// </summary>
		static Delegate cb_putKeyValueToNative_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPutKeyValueToNative_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_putKeyValueToNative_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_putKeyValueToNative_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_PutKeyValueToNative_Ljava_lang_String_Ljava_lang_String_);
			return cb_putKeyValueToNative_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies both strings without ownership, calls the virtual PutKeyValueToNative and returns
		/// its boolean.
		/// </summary>
		static bool n_PutKeyValueToNative_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.PutKeyValueToNative (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Public method that passes two strings to Java and returns Java's boolean.
		/// </summary>
		[global::Android.Runtime.Register ("putKeyValueToNative", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetPutKeyValueToNative_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool PutKeyValueToNative (string p0, string p1)
		{
			// Example key: the name "putKeyValueToNative" plus
			// (Ljava/lang/String;Ljava/lang/String;)Z, meaning two String parameters and a boolean
			// result. Any mismatch in the signature makes the method ID lookup fail at call time.
			const string __id = "putKeyValueToNative.(Ljava/lang/String;Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Both argument references are freed after the call, in creation order.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached delegate for putNativeKeyValue.
		/// </summary>
		static Delegate cb_putNativeKeyValue_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPutNativeKeyValue_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_putNativeKeyValue_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_putNativeKeyValue_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_PutNativeKeyValue_Ljava_lang_String_Ljava_lang_String_);
			return cb_putNativeKeyValue_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the two Java strings and calls the protected virtual PutNativeKeyValue.
		/// </summary>
		static bool n_PutNativeKeyValue_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.PutNativeKeyValue (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected method with the same two-string shape as PutKeyValueToNative, bound to a
		/// different Java method.
		/// </summary>
		[global::Android.Runtime.Register ("putNativeKeyValue", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetPutNativeKeyValue_Ljava_lang_String_Ljava_lang_String_Handler")]
		protected virtual unsafe bool PutNativeKeyValue (string p0, string p1)
		{
			const string __id = "putNativeKeyValue.(Ljava/lang/String;Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// The delegate type lists the JNI environment, this, the string argument, the bool, the
		/// int and the returned reference, in that order.
		/// </summary>
		static Delegate cb_regist_Ljava_lang_String_ZI;
#pragma warning disable 0169
		static Delegate GetRegist_Ljava_lang_String_ZIHandler ()
		{
			if (cb_regist_Ljava_lang_String_ZI == null)
				cb_regist_Ljava_lang_String_ZI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, int, IntPtr>) n_Regist_Ljava_lang_String_ZI);
			return cb_regist_Ljava_lang_String_ZI;
		}

		/// <summary>
		/// Only the string argument needs converting, since the bool and int arrive as values. The
		/// override's string result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Regist_Ljava_lang_String_ZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Regist (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (Ljava/lang/String;ZI)Ljava/lang/String;: a String, a boolean and an int, in
		/// that order, returning a String.
		/// </summary>
		[global::Android.Runtime.Register ("regist", "(Ljava/lang/String;ZI)Ljava/lang/String;", "GetRegist_Ljava_lang_String_ZIHandler")]
		protected virtual unsafe string Regist (string p0, bool p1, int p2)
		{
			const string __id = "regist.(Ljava/lang/String;ZI)Ljava/lang/String;";
			// The string argument is the only one that needs a local reference. The bool and int
			// go into their slots as values.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result reference sits in __rm until GetString takes it with TransferLocalRef
				// and deletes it after copying. The argument reference is freed separately in the
				// finally block.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for removeEmptyNativeRecordFiles.
		/// </summary>
		static Delegate cb_removeEmptyNativeRecordFiles;
#pragma warning disable 0169
		static Delegate GetRemoveEmptyNativeRecordFilesHandler ()
		{
			if (cb_removeEmptyNativeRecordFiles == null)
				cb_removeEmptyNativeRecordFiles = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveEmptyNativeRecordFiles);
			return cb_removeEmptyNativeRecordFiles;
		}

		/// <summary>
		/// Runs the virtual RemoveEmptyNativeRecordFiles for Java.
		/// </summary>
		static void n_RemoveEmptyNativeRecordFiles (IntPtr jnienv, IntPtr native__this)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoveEmptyNativeRecordFiles ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Public void call with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("removeEmptyNativeRecordFiles", "()V", "GetRemoveEmptyNativeRecordFilesHandler")]
		public virtual unsafe void RemoveEmptyNativeRecordFiles ()
		{
			const string __id = "removeEmptyNativeRecordFiles.()V";

			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for removeNativeKeyValue, which takes one string and returns another.
		/// </summary>
		static Delegate cb_removeNativeKeyValue_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveNativeKeyValue_Ljava_lang_String_Handler ()
		{
			if (cb_removeNativeKeyValue_Ljava_lang_String_ == null)
				cb_removeNativeKeyValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveNativeKeyValue_Ljava_lang_String_);
			return cb_removeNativeKeyValue_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the key, calls the override and hands its string result to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_RemoveNativeKeyValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RemoveNativeKeyValue (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (Ljava/lang/String;)Ljava/lang/String;: one String in and one String out.
		/// </summary>
		[global::Android.Runtime.Register ("removeNativeKeyValue", "(Ljava/lang/String;)Ljava/lang/String;", "GetRemoveNativeKeyValue_Ljava_lang_String_Handler")]
		protected virtual unsafe string RemoveNativeKeyValue (string p0)
		{
			const string __id = "removeNativeKeyValue.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Two references take part here. The returned one is released by GetString, and
				// the argument's is released in the finally block.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for setNativeAppChannel.
		/// </summary>
		static Delegate cb_setNativeAppChannel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNativeAppChannel_Ljava_lang_String_Handler ()
		{
			if (cb_setNativeAppChannel_Ljava_lang_String_ == null)
				cb_setNativeAppChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetNativeAppChannel_Ljava_lang_String_);
			return cb_setNativeAppChannel_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the string and returns the boolean from the virtual SetNativeAppChannel.
		/// </summary>
		static bool n_SetNativeAppChannel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetNativeAppChannel (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes one string and returns Java's boolean. It shares its argument handling with the
		/// other one-string setters below.
		/// </summary>
		[global::Android.Runtime.Register ("setNativeAppChannel", "(Ljava/lang/String;)Z", "GetSetNativeAppChannel_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetNativeAppChannel (string p0)
		{
			const string __id = "setNativeAppChannel.(Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for setNativeAppPackage.
		/// </summary>
		static Delegate cb_setNativeAppPackage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNativeAppPackage_Ljava_lang_String_Handler ()
		{
			if (cb_setNativeAppPackage_Ljava_lang_String_ == null)
				cb_setNativeAppPackage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetNativeAppPackage_Ljava_lang_String_);
			return cb_setNativeAppPackage_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the string and returns the boolean from the virtual SetNativeAppPackage.
		/// </summary>
		static bool n_SetNativeAppPackage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetNativeAppPackage (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same one-string, boolean-result shape as SetNativeAppChannel, bound to
		/// setNativeAppPackage.
		/// </summary>
		[global::Android.Runtime.Register ("setNativeAppPackage", "(Ljava/lang/String;)Z", "GetSetNativeAppPackage_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetNativeAppPackage (string p0)
		{
			const string __id = "setNativeAppPackage.(Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for setNativeAppVersion.
		/// </summary>
		static Delegate cb_setNativeAppVersion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNativeAppVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setNativeAppVersion_Ljava_lang_String_ == null)
				cb_setNativeAppVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetNativeAppVersion_Ljava_lang_String_);
			return cb_setNativeAppVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the string and returns the boolean from the virtual SetNativeAppVersion.
		/// </summary>
		static bool n_SetNativeAppVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetNativeAppVersion (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same one-string, boolean-result shape, bound to setNativeAppVersion.
		/// </summary>
		[global::Android.Runtime.Register ("setNativeAppVersion", "(Ljava/lang/String;)Z", "GetSetNativeAppVersion_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetNativeAppVersion (string p0)
		{
			const string __id = "setNativeAppVersion.(Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for setNativeInfo, which takes an int followed by a string.
		/// </summary>
		static Delegate cb_setNativeInfo_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNativeInfo_ILjava_lang_String_Handler ()
		{
			if (cb_setNativeInfo_ILjava_lang_String_ == null)
				cb_setNativeInfo_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SetNativeInfo_ILjava_lang_String_);
			return cb_setNativeInfo_ILjava_lang_String_;
		}

		/// <summary>
		/// The int arrives as a value and only the string is copied, then both go to the protected
		/// virtual SetNativeInfo.
		/// </summary>
		static void n_SetNativeInfo_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetNativeInfo (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (ILjava/lang/String;)V: an int and a String, with no result.
		/// </summary>
		[global::Android.Runtime.Register ("setNativeInfo", "(ILjava/lang/String;)V", "GetSetNativeInfo_ILjava_lang_String_Handler")]
		protected virtual unsafe void SetNativeInfo (int p0, string p1)
		{
			const string __id = "setNativeInfo.(ILjava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The slot order must match the signature, with the int first and the string
				// reference second. Swapping them would pass mismatched types to Java.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached delegate for setNativeIsAppForeground.
		/// </summary>
		static Delegate cb_setNativeIsAppForeground_Z;
#pragma warning disable 0169
		static Delegate GetSetNativeIsAppForeground_ZHandler ()
		{
			if (cb_setNativeIsAppForeground_Z == null)
				cb_setNativeIsAppForeground_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_SetNativeIsAppForeground_Z);
			return cb_setNativeIsAppForeground_Z;
		}

		/// <summary>
		/// Passes Java's boolean to the override and returns the override's boolean.
		/// </summary>
		static bool n_SetNativeIsAppForeground_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			return Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetNativeIsAppForeground (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (Z)Z: boolean in, boolean out, with no references to manage.
		/// </summary>
		[global::Android.Runtime.Register ("setNativeIsAppForeground", "(Z)Z", "GetSetNativeIsAppForeground_ZHandler")]
		public virtual unsafe bool SetNativeIsAppForeground (bool p0)
		{
			const string __id = "setNativeIsAppForeground.(Z)Z";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for setNativeLaunchTime, whose argument is a long.
		/// </summary>
		static Delegate cb_setNativeLaunchTime_J;
#pragma warning disable 0169
		static Delegate GetSetNativeLaunchTime_JHandler ()
		{
			if (cb_setNativeLaunchTime_J == null)
				cb_setNativeLaunchTime_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, bool>) n_SetNativeLaunchTime_J);
			return cb_setNativeLaunchTime_J;
		}

		/// <summary>
		/// The 64-bit value arrives as a plain long and is forwarded unchanged.
		/// </summary>
		static bool n_SetNativeLaunchTime_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			return Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetNativeLaunchTime (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// J is the JNI code for long, so the signature (J)Z takes one long and returns a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("setNativeLaunchTime", "(J)Z", "GetSetNativeLaunchTime_JHandler")]
		public virtual unsafe bool SetNativeLaunchTime (long p0)
		{
			const string __id = "setNativeLaunchTime.(J)Z";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long goes into the slot as a value, and no cleanup follows.
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for setNativeUserId.
		/// </summary>
		static Delegate cb_setNativeUserId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNativeUserId_Ljava_lang_String_Handler ()
		{
			if (cb_setNativeUserId_Ljava_lang_String_ == null)
				cb_setNativeUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetNativeUserId_Ljava_lang_String_);
			return cb_setNativeUserId_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the string and returns the boolean from the virtual SetNativeUserId.
		/// </summary>
		static bool n_SetNativeUserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetNativeUserId (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same one-string, boolean-result shape as the other setNative setters.
		/// </summary>
		[global::Android.Runtime.Register ("setNativeUserId", "(Ljava/lang/String;)Z", "GetSetNativeUserId_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetNativeUserId (string p0)
		{
			const string __id = "setNativeUserId.(Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for startNativeMonitor.
		/// </summary>
		static Delegate cb_startNativeMonitor;
#pragma warning disable 0169
		static Delegate GetStartNativeMonitorHandler ()
		{
			if (cb_startNativeMonitor == null)
				cb_startNativeMonitor = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartNativeMonitor);
			return cb_startNativeMonitor;
		}

		/// <summary>
		/// Runs the virtual StartNativeMonitor for Java.
		/// </summary>
		static void n_StartNativeMonitor (IntPtr jnienv, IntPtr native__this)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StartNativeMonitor ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Public void call with no arguments or cleanup.
		/// </summary>
		[global::Android.Runtime.Register ("startNativeMonitor", "()V", "GetStartNativeMonitorHandler")]
		public virtual unsafe void StartNativeMonitor ()
		{
			const string __id = "startNativeMonitor.()V";

			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for testCrash.
		/// </summary>
		static Delegate cb_testCrash;
#pragma warning disable 0169
		static Delegate GetTestCrashHandler ()
		{
			if (cb_testCrash == null)
				cb_testCrash = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TestCrash);
			return cb_testCrash;
		}

		/// <summary>
		/// Runs the protected virtual TestCrash for Java.
		/// </summary>
		static void n_TestCrash (IntPtr jnienv, IntPtr native__this)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TestCrash ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so it is reachable from C# only through subclasses.
		/// </summary>
		[global::Android.Runtime.Register ("testCrash", "()V", "GetTestCrashHandler")]
		protected virtual unsafe void TestCrash ()
		{
			const string __id = "testCrash.()V";

			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the parameterless testNativeCrash. The three-boolean overload uses
		/// cb_testNativeCrash_ZZZ.
		/// </summary>
		static Delegate cb_testNativeCrash;
#pragma warning disable 0169
		static Delegate GetTestNativeCrashHandler ()
		{
			if (cb_testNativeCrash == null)
				cb_testNativeCrash = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TestNativeCrash);
			return cb_testNativeCrash;
		}

		/// <summary>
		/// Calls the parameterless TestNativeCrash overload on the managed peer.
		/// </summary>
		static void n_TestNativeCrash (IntPtr jnienv, IntPtr native__this)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TestNativeCrash ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to signature ()V. The overload below uses (ZZZ)V under the same Java name.
		/// </summary>
		[global::Android.Runtime.Register ("testNativeCrash", "()V", "GetTestNativeCrashHandler")]
		public virtual unsafe void TestNativeCrash ()
		{
			const string __id = "testNativeCrash.()V";

			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the three-boolean overload of testNativeCrash.
		/// </summary>
		static Delegate cb_testNativeCrash_ZZZ;
#pragma warning disable 0169
		static Delegate GetTestNativeCrash_ZZZHandler ()
		{
			if (cb_testNativeCrash_ZZZ == null)
				cb_testNativeCrash_ZZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool, bool>) n_TestNativeCrash_ZZZ);
			return cb_testNativeCrash_ZZZ;
		}

		/// <summary>
		/// Passes Java's three booleans to the matching C# overload, in the same order.
		/// </summary>
		static void n_TestNativeCrash_ZZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1, bool p2)
		{
			Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TestNativeCrash (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (ZZZ)V: three booleans and no result.
		/// </summary>
		[global::Android.Runtime.Register ("testNativeCrash", "(ZZZ)V", "GetTestNativeCrash_ZZZHandler")]
		public virtual unsafe void TestNativeCrash (bool p0, bool p1, bool p2)
		{
			const string __id = "testNativeCrash.(ZZZ)V";

			try {
				// Slots 0, 1 and 2 carry p0, p1 and p2, the order Java receives them in.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for unregist.
		/// </summary>
		static Delegate cb_unregist;
#pragma warning disable 0169
		static Delegate GetUnregistHandler ()
		{
			if (cb_unregist == null)
				cb_unregist = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Unregist);
			return cb_unregist;
		}

		/// <summary>
		/// Returns the override's string to Java as a new local reference.
		/// </summary>
		static IntPtr n_Unregist (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Object.GetObject<NativeCrashHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Unregist ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature ()Ljava/lang/String;: no arguments and a String result.
		/// </summary>
		[global::Android.Runtime.Register ("unregist", "()Ljava/lang/String;", "GetUnregistHandler")]
		protected virtual unsafe string Unregist ()
		{
			const string __id = "unregist.()Ljava/lang/String;";

			try {
				// TransferLocalRef lets GetString free the returned reference after copying it.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static table keyed by the Java class name and this C# type. Every member above resolves
		/// its method IDs through it, and the threshold properties and class_ref read from it too.
		/// It is a static readonly field with an initializer, so it is ready before any of them
		/// run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/crash/jni/NativeCrashHandler", typeof (NativeCrashHandler));
	}
}
