/*
 * Exposes static boolean-returning methods of the Java class registered as
 * com/tencent/bugly/proguard/X to C#, and every wrapper follows the same path through the shared
 * _members table. Strings are turned into new JNI strings, Object arrays into new Java arrays, and
 * Class or Throwable arguments pass their existing handles. The wrappers pack these into a stack
 * buffer, call the static Java method by name and signature, and then release what they created in
 * a finally block. That cleanup frees the local references, copies the Java array back into the
 * managed array, and keeps managed peers reachable until the call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Proguard {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='X']"
	[global::Android.Runtime.RegisterAttribute ("com/tencent/bugly/proguard/X", DoNotGenerateAcw=true)]
	public class JavaStaticInvoker : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for X, read from the shared peer-members table; 'new' hides the
		/// base member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery the table for X, so member lookups go against
		/// X and not java/lang/Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the JNI class and the managed type this binding
		/// stands for, both read from _members.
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
		/// Wraps an existing Java reference, and transfer says whether the wrapper takes ownership
		/// of it. There is no other constructor, so instances only come from wrapping references
		/// the runtime already holds.
		/// </summary>
		protected JavaStaticInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='X']/method[@name='a' and count(parameter)=3 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("a", "(Ljava/lang/Class;Ljava/lang/String;[Ljava/lang/Object;)Z", "")]
		public static unsafe bool InvokeClassA (global::Java.Lang.Class p0, string p1, params global::Java.Lang.Object[] p2)
		{
			// The lookup key is the Java method name, a dot, then its JNI signature. Here the
			// arguments are Class, String and Object[] (the Java varargs) and Z means a boolean
			// return. The key must match the Java method exactly or the lookup fails at call time.
			const string __id = "a.(Ljava/lang/Class;Ljava/lang/String;[Ljava/lang/Object;)Z";
			// Both native values are created before the try block so that the finally block can
			// release them whatever the call does.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				// One stack slot per Java parameter, in signature order; the buffer lives only for
				// this call frame.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Class is passed as a null JNI reference. Otherwise its own handle is
				// used, so no new reference is created and none is freed.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Looks up the static method on X by __id and calls it with the packed arguments.
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Each call frees its own local string reference, because JNI local references are
				// limited and would otherwise pile up in a long-running native frame.
				JNIEnv.DeleteLocalRef (native_p1);
				// Runs only for a non-null managed array. It writes the Java array's elements back
				// into p2, so elements the Java side replaced are seen by the caller, and then
				// frees the local array reference.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				// Keeps the managed peers reachable until after the JNI call, so a collection
				// cannot release their handles while Java is still using them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='X']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("a", "(Ljava/lang/String;[Ljava/lang/Object;)Z", "")]
		public static unsafe bool InvokeNameA (string p0, params global::Java.Lang.Object[] p1)
		{
			// Same pattern as InvokeClassA without the Class argument, so two slots. The string is
			// not kept alive because it was copied into a new Java string owned by this method.
			const string __id = "a.(Ljava/lang/String;[Ljava/lang/Object;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='X']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("a", "(Ljava/lang/Throwable;)Z", "")]
		public static unsafe bool InvokeThrowableA (global::Java.Lang.Throwable p0)
		{
			// A single Throwable argument creates no new references, so the finally block only
			// keeps p0 alive.
			const string __id = "a.(Ljava/lang/Throwable;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='X']/method[@name='b' and count(parameter)=3 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("b", "(Ljava/lang/Class;Ljava/lang/String;[Ljava/lang/Object;)Z", "")]
		public static unsafe bool InvokeClassB (global::Java.Lang.Class p0, string p1, params global::Java.Lang.Object[] p2)
		{
			// Same marshaling as InvokeClassA; only the Java method name in __id differs.
			const string __id = "b.(Ljava/lang/Class;Ljava/lang/String;[Ljava/lang/Object;)Z";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='X']/method[@name='b' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("b", "(Ljava/lang/String;[Ljava/lang/Object;)Z", "")]
		public static unsafe bool InvokeNameB (string p0, params global::Java.Lang.Object[] p1)
		{
			// Same marshaling as InvokeNameA, targeting Java method b.
			const string __id = "b.(Ljava/lang/String;[Ljava/lang/Object;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='X']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("b", "(Ljava/lang/Throwable;)Z", "")]
		public static unsafe bool InvokeThrowableB (global::Java.Lang.Throwable p0)
		{
			// Same as InvokeThrowableA, targeting Java method b.
			const string __id = "b.(Ljava/lang/Throwable;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='X']/method[@name='c' and count(parameter)=3 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("c", "(Ljava/lang/Class;Ljava/lang/String;[Ljava/lang/Object;)Z", "")]
		public static unsafe bool InvokeClassC (global::Java.Lang.Class p0, string p1, params global::Java.Lang.Object[] p2)
		{
			// Same marshaling as InvokeClassA, targeting Java method c.
			const string __id = "c.(Ljava/lang/Class;Ljava/lang/String;[Ljava/lang/Object;)Z";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='X']/method[@name='c' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("c", "(Ljava/lang/String;[Ljava/lang/Object;)Z", "")]
		public static unsafe bool InvokeNameC (string p0, params global::Java.Lang.Object[] p1)
		{
			// Same marshaling as InvokeNameA, targeting Java method c.
			const string __id = "c.(Ljava/lang/String;[Ljava/lang/Object;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='X']/method[@name='d' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("d", "(Ljava/lang/String;[Ljava/lang/Object;)Z", "")]
		public static unsafe bool InvokeNameD (string p0, params global::Java.Lang.Object[] p1)
		{
			// Same marshaling as InvokeNameA, targeting Java method d; there are no Class or
			// Throwable overloads for d.
			const string __id = "d.(Ljava/lang/String;[Ljava/lang/Object;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='X']/method[@name='e' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("e", "(Ljava/lang/String;[Ljava/lang/Object;)Z", "")]
		public static unsafe bool InvokeNameE (string p0, params global::Java.Lang.Object[] p1)
		{
			// Same marshaling as InvokeNameA, targeting Java method e.
			const string __id = "e.(Ljava/lang/String;[Ljava/lang/Object;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Static table that binds the JNI class name to this managed type. Every property and
		/// wrapper above resolves its class, fields and methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/proguard/X", typeof (JavaStaticInvoker));
	}
}
