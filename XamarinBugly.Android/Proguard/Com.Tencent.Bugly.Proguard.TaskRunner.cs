/*
 * Binds the Java class registered as com/tencent/bugly/proguard/U, which implements Runnable. It
 * exposes four instance fields and five virtual void methods. Field properties hold no managed
 * copy: each get or set is a JNI field access keyed by Java name and type descriptor, so changes
 * made on either side are seen at once. Each method has a C#-to-Java invoke path and a Java-to-C#
 * n_ callback with a lazily cached delegate, so managed subclasses can override them. There is no
 * parameterless constructor, so instances only wrap existing Java objects through the handle
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Proguard {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='U']"
	[global::Android.Runtime.RegisterAttribute ("com/tencent/bugly/proguard/U", DoNotGenerateAcw=true)]
	public class TaskRunner : global::Java.Lang.Object, global::Java.Lang.IRunnable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='U']/field[@name='b']"
		[Register ("b")]
		public int Mode {
			get {
				return _members.InstanceFields.GetInt32Value ("b.I", this);
			}
			set {
				// Writes straight into the Java field; there is no range check, so any int is
				// stored as given.
				_members.InstanceFields.SetValue ("b.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='U']/field[@name='p']"
		[Register ("p")]
		protected int Priority {
			// Java int field p, readable only by subclasses on the managed side.
			get {
				return _members.InstanceFields.GetInt32Value ("p.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("p.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='U']/field[@name='q']"
		[Register ("q")]
		protected long Timestamp {
			// Java field q; J means a 64-bit long, read with the Int64 accessor to match.
			get {
				return _members.InstanceFields.GetInt64Value ("q.J", this);
			}
			// Stores the long into the Java field; a descriptor that does not match the field type
			// would fail the lookup.
			set {
				_members.InstanceFields.SetValue ("q.J", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='U']/field[@name='r']"
		[Register ("r")]
		protected long Deadline {
			// Java long field r, accessed the same way as q.
			get {
				return _members.InstanceFields.GetInt64Value ("r.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("r.J", this, value);
			}
		}

		/// <summary>
		/// Raw JNI class handle for U; 'new' hides the base member.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class at U's member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report U's JNI class and managed type from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides ownership. This is the only
		/// constructor.
		/// </summary>
		protected TaskRunner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for no-arg method a, null until first requested.
		/// </summary>
		static Delegate cb_a;
#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Process);
			return cb_a;
		}

		/// <summary>
		/// Java calling a() on a managed subclass lands here and is forwarded to the Process
		/// override.
		/// </summary>
		static void n_Process (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Bugly.Proguard.TaskRunner __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.TaskRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Process ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='U']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()V", "GetAHandler")]
		protected virtual unsafe void Process ()
		{
			// Protected virtual wrapper calling Java a() with no arguments.
			const string __id = "a.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the (int, String) overload of a.
		/// </summary>
		static Delegate cb_a_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetA_ILjava_lang_String_Handler ()
		{
			if (cb_a_ILjava_lang_String_ == null)
				cb_a_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_ProcessCode);
			return cb_a_ILjava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed string without taking the caller's reference, then
		/// dispatches to ProcessCode.
		/// </summary>
		static void n_ProcessCode (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Tencent.Bugly.Proguard.TaskRunner __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.TaskRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ProcessCode (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='U']/method[@name='a' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("a", "(ILjava/lang/String;)V", "GetA_ILjava_lang_String_Handler")]
		protected virtual unsafe void ProcessCode (int p0, string p1)
		{
			const string __id = "a.(ILjava/lang/String;)V";
			// New local string reference, freed in the finally block after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached delegate for the (String, long, String) overload of a.
		/// </summary>
		static Delegate cb_a_Ljava_lang_String_JLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetA_Ljava_lang_String_JLjava_lang_String_Handler ()
		{
			if (cb_a_Ljava_lang_String_JLjava_lang_String_ == null)
				cb_a_Ljava_lang_String_JLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJL_V) n_ProcessRecord);
			return cb_a_Ljava_lang_String_JLjava_lang_String_;
		}

		/// <summary>
		/// Converts both Java strings and passes the long through unchanged before dispatching to
		/// ProcessRecord.
		/// </summary>
		static void n_ProcessRecord (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2)
		{
			global::Com.Tencent.Bugly.Proguard.TaskRunner __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.TaskRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ProcessRecord (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='U']/method[@name='a' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;JLjava/lang/String;)V", "GetA_Ljava_lang_String_JLjava_lang_String_Handler")]
		public virtual unsafe void ProcessRecord (string p0, long p1, string p2)
		{
			const string __id = "a.(Ljava/lang/String;JLjava/lang/String;)V";
			// Both strings are created before the try block so the finally block can free them
			// both.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				// The long sits between the two strings, matching the order String, J, String in
				// __id.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Cached delegate for the long-only overload of a.
		/// </summary>
		static Delegate cb_a_J;
#pragma warning disable 0169
		static Delegate GetA_JHandler ()
		{
			if (cb_a_J == null)
				cb_a_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_ProcessTime);
			return cb_a_J;
		}

		/// <summary>
		/// Java-to-managed path for ProcessTime; the long needs no conversion.
		/// </summary>
		static void n_ProcessTime (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Tencent.Bugly.Proguard.TaskRunner __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.TaskRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ProcessTime (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='U']/method[@name='a' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("a", "(J)V", "GetA_JHandler")]
		public virtual unsafe void ProcessTime (long p0)
		{
			// Passes one long by value; nothing is created, so the finally block is empty.
			const string __id = "a.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Runnable.run.
		/// </summary>
		static Delegate cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
			return cb_run;
		}

		/// <summary>
		/// When Java code runs this object as a Runnable, the call arrives here and reaches Run or
		/// its managed override.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Bugly.Proguard.TaskRunner __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.TaskRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Run ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='U']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			// Runnable's run()V, which is how this class fulfils IRunnable.
			const string __id = "run.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Static table binding com/tencent/bugly/proguard/U to this type. Every field and method
		/// key above is resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/proguard/U", typeof (TaskRunner));
	}
}
