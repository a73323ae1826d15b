/*
 * Wraps a Java pre-draw listener class that also implements the platform's
 * ViewTreeObserver.IOnPreDrawListener, so it can be registered on a view tree. The public
 * constructor passes an int and a Java Object array to a new Java instance, then copies the array
 * back. OnPreDraw forwards to Java and has a native callback path that lets Java reach managed
 * overrides.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Tencent.Bugly.Beta.UI {
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/ui/BetaOnPreDraw", DoNotGenerateAcw=true)]
	public class BetaOnPreDraw : global::Java.Lang.Object, global::Android.Views.ViewTreeObserver.IOnPreDrawListener {
		/// <summary>
		/// Integer codes that match the Java constants registered under the same names.
		/// </summary>
		[global::Android.Runtime.Register ("TYPE_BASE_BTN")]
		public const int TypeBaseBtn = 2;

		[global::Android.Runtime.Register ("TYPE_CONTENT_SCROLL")]
		public const int TypeContentScroll = 3;

		[global::Android.Runtime.Register ("TYPE_UPGRADE_TITLE")]
		public const int TypeUpgradeTitle = 1;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/bugly/beta/ui/BetaOnPreDraw", typeof (BetaOnPreDraw));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BetaOnPreDraw (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(I[Ljava/lang/Object;)V", "")]
		public unsafe BetaOnPreDraw (int p0, params global::Java.Lang.Object?[]? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means Java made the object and only its managed peer is being built, so
			// no Java constructor runs here.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed elements into a new Java Object array; a null array gives a zero
			// handle, which Java receives as null.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The JNI signature (I[Ljava/lang/Object;)V matches the int and array arguments in
				// slots 0 and 1.
				var __r = _members.InstanceMethods.StartCreateInstance ("(I[Ljava/lang/Object;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I[Ljava/lang/Object;)V", this, __args);
			} finally {
				if (p1 != null) {
					// Copies the elements back, so any slot the Java constructor replaced shows up
					// in the managed array, and then frees the local array reference. Both steps
					// run only when an array was given.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps the managed array alive until the Java constructor has finished with the
				// copied elements.
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate? cb_onPreDraw;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request and named by the Register attribute on OnPreDraw for managed
		/// overrides.
		/// </summary>
		static Delegate GetOnPreDrawHandler ()
		{
			if (cb_onPreDraw == null)
				cb_onPreDraw = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OnPreDraw);
			return cb_onPreDraw;
		}

		static bool n_OnPreDraw (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Bugly.Beta.UI.BetaOnPreDraw __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Beta.UI.BetaOnPreDraw> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result goes back to Java as the listener's boolean return value.
			return __this.OnPreDraw ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onPreDraw", "()Z", "GetOnPreDrawHandler")]
		public unsafe virtual bool OnPreDraw ()
		{
			// Returns the boolean result of the Java method; the virtual or non-virtual choice
			// follows the threshold type, as in the other wrappers.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("onPreDraw.()Z", this, null);
		}
	}
}
