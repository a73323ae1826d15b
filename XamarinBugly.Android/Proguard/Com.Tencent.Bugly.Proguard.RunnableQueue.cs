/*
 * Binds the Java class registered as com/tencent/bugly/proguard/W, and each virtual method can be
 * crossed in two directions. The C# method calls into Java through InvokeVirtual* on this
 * instance's handle. A static n_ callback lets Java reach a managed override, found through the
 * Get*Handler named in that method's Register attribute. Handler delegates are created on first
 * request and cached in static fields, and all lookups go through the shared _members table.
 * Instances come from the protected constructor, from wrapping an existing handle, or from the
 * static Create.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Proguard {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='W']"
	[global::Android.Runtime.RegisterAttribute ("com/tencent/bugly/proguard/W", DoNotGenerateAcw=true)]
	public class RunnableQueue : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for W; 'new' hides the base member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the base class resolve members against W instead of java/lang/Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report W's JNI class and managed type, both read from
		/// _members.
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
		/// Wraps an existing Java reference, and transfer decides whether the wrapper owns it.
		/// </summary>
		protected RunnableQueue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='W']/constructor[@name='W' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected unsafe RunnableQueue () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already backs this peer, and creating a
			// second one would leave it unbound.
			if (Handle != IntPtr.Zero)
				return;

			// Uses the no-arg Java constructor "()V". GetType() rather than typeof lets a managed
			// subclass be created as its own Java type.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the new local reference to this peer, which then owns it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Must come after SetHandle; it completes the construction started above for this
			// peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate, null until the handler is first requested.
		/// </summary>
		static Delegate cb_a_Ljava_lang_Runnable_;
#pragma warning disable 0169
		/// <summary>
		/// Named in Enqueue's Register attribute, so the runtime calls it to get the native entry
		/// point when a managed subclass overrides Enqueue.
		/// </summary>
		static Delegate GetA_Ljava_lang_Runnable_Handler ()
		{
			if (cb_a_Ljava_lang_Runnable_ == null)
				cb_a_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Enqueue);
			return cb_a_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for the Java 'this' without taking
		/// ownership, because the reference belongs to the JNI caller. It then converts the
		/// Runnable and dispatches virtually, so a C# override runs.
		/// </summary>
		static bool n_Enqueue (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Bugly.Proguard.RunnableQueue __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.RunnableQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Enqueue (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='W']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("a", "(Ljava/lang/Runnable;)Z", "GetA_Ljava_lang_Runnable_Handler")]
		public virtual unsafe bool Enqueue (global::Java.Lang.IRunnable p0)
		{
			// Java method a taking a Runnable and returning a boolean (Z).
			const string __id = "a.(Ljava/lang/Runnable;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Runnable becomes a null reference. Any other value is cast to
				// Java.Lang.Object, so an IRunnable that does not derive from it throws
				// InvalidCastException here.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java method on this instance's handle and returns its boolean result.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the Runnable-plus-long overload, null until first requested.
		/// </summary>
		static Delegate cb_a_Ljava_lang_Runnable_J;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in EnqueueDelayed's Register attribute.
		/// </summary>
		static Delegate GetA_Ljava_lang_Runnable_JHandler ()
		{
			if (cb_a_Ljava_lang_Runnable_J == null)
				cb_a_Ljava_lang_Runnable_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_Z) n_EnqueueDelayed);
			return cb_a_Ljava_lang_Runnable_J;
		}

		/// <summary>
		/// Java-to-managed path for EnqueueDelayed. The long arrives as a plain jlong and needs no
		/// conversion.
		/// </summary>
		static bool n_EnqueueDelayed (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::Com.Tencent.Bugly.Proguard.RunnableQueue __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.RunnableQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.EnqueueDelayed (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='W']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.lang.Runnable'] and parameter[2][@type='long']]"
		[Register ("a", "(Ljava/lang/Runnable;J)Z", "GetA_Ljava_lang_Runnable_JHandler")]
		public virtual unsafe bool EnqueueDelayed (global::Java.Lang.IRunnable p0, long p1)
		{
			// Same Java name a as Enqueue, told apart only by the trailing J (long) in the
			// signature.
			const string __id = "a.(Ljava/lang/Runnable;J)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The long goes by value into the second slot, so no reference is created and
				// nothing is freed.
				__args [1] = new JniArgumentValue (p1);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the no-arg void method b.
		/// </summary>
		static Delegate cb_b;
#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_b;
		}

		/// <summary>
		/// Java-to-managed path that dispatches to Clear, or to a subclass override of it.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Bugly.Proguard.RunnableQueue __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.RunnableQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='W']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()V", "GetBHandler")]
		public virtual unsafe void Clear ()
		{
			// Takes no arguments, so a null argument pointer is passed; the empty finally has
			// nothing to release.
			const string __id = "b.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='W']/method[@name='c' and count(parameter)=0]"
		[Register ("c", "()Lcom/tencent/bugly/proguard/W;", "")]
		public static unsafe global::Com.Tencent.Bugly.Proguard.RunnableQueue Create ()
		{
			// Static factory calling Java method c, which returns a W. TransferLocalRef makes
			// GetObject take over and free the returned local reference. It yields the managed
			// peer for that Java object.
			const string __id = "c.()Lcom/tencent/bugly/proguard/W;";
			try {
				global::Com.Tencent.Bugly.Proguard.RunnableQueue __rsval = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.RunnableQueue> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the boolean no-arg method d.
		/// </summary>
		static Delegate cb_d;
#pragma warning disable 0169
		static Delegate GetDHandler ()
		{
			if (cb_d == null)
				cb_d = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEmpty);
			return cb_d;
		}

		/// <summary>
		/// Java-to-managed path that dispatches to IsEmpty, or to a subclass override of it.
		/// </summary>
		static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Bugly.Proguard.RunnableQueue __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Proguard.RunnableQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsEmpty ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.proguard']/class[@name='W']/method[@name='d' and count(parameter)=0]"
		[Register ("d", "()Z", "GetDHandler")]
		public virtual unsafe bool IsEmpty ()
		{
			// Calls d() on this instance and returns its boolean result unchanged.
			const string __id = "d.()Z";
			try {
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Static table binding com/tencent/bugly/proguard/W to this type; every member above
		/// depends on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/proguard/W", typeof (RunnableQueue));
	}
}
