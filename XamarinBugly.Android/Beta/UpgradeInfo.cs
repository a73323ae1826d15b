/*
 * Exposes the instance fields of an existing Java class as C# properties. Each accessor reads or
 * writes the Java field directly, by name and JNI type descriptor, through one static `_members`
 * object shared by every instance. String fields pass through JNI local references that are
 * created and released inside each accessor. Numeric fields map the descriptor `J` to `long` and
 * `I` to `int`. Instances only come from wrapping Java references, because the only constructor is
 * protected.
 */
namespace Com.Tencent.Bugly.Beta {
	/// <summary>
	/// `DoNotGenerateAcw=true` binds to the Java class already present under this JNI name instead
	/// of generating a Java callable wrapper, so that class must exist at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/bugly/beta/UpgradeInfo", DoNotGenerateAcw=true)]
	public class UpgradeInfo : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("apkMd5")]
		public string ApkMd5 {
			get {
				// The key is the field name, a dot, then the JNI descriptor, where
				// `Ljava/lang/String;` means `java.lang.String`. `TransferLocalRef` hands the
				// local reference returned by `GetObjectValue` to `GetString`, which releases it
				// after copying the text into a managed string.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("apkMd5.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// `NewString` creates a Java string held by a local reference. The `finally`
				// deletes that reference even if `SetValue` throws, so repeated sets do not fill
				// the local reference table. The Java field still refers to the string object, so
				// it stays alive.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					// `JniObjectReference` only wraps the raw handle without taking ownership;
					// releasing it is left to the `finally` below.
					_members.InstanceFields.SetValue ("apkMd5.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("apkUrl")]
		public string ApkUrl {
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("apkUrl.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("apkUrl.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("fileSize")]
		public long FileSize {
			get {
				// `J` is the JNI descriptor for a 64-bit Java `long`. The descriptor must match
				// the Java field's declared type, or the field lookup fails.
				return _members.InstanceFields.GetInt64Value ("fileSize.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("fileSize.J", this, value);
			}
		}

		[global::Android.Runtime.Register ("id")]
		public string Id {
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("id.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("id.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("imageUrl")]
		public string ImageUrl {
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("imageUrl.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("imageUrl.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("newFeature")]
		public string NewFeature {
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("newFeature.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("newFeature.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("popInterval")]
		public long PopInterval {
			get {
				// Same 64-bit field pattern as `FileSize`; the value is passed through unchanged,
				// with no unit conversion.
				return _members.InstanceFields.GetInt64Value ("popInterval.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("popInterval.J", this, value);
			}
		}

		[global::Android.Runtime.Register ("popTimes")]
		public int PopTimes {
			get {
				// `I` is the JNI descriptor for a 32-bit Java `int`, matching C# `int`.
				return _members.InstanceFields.GetInt32Value ("popTimes.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("popTimes.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("publishTime")]
		public long PublishTime {
			get {
				return _members.InstanceFields.GetInt64Value ("publishTime.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("publishTime.J", this, value);
			}
		}

		[global::Android.Runtime.Register ("publishType")]
		public int PublishType {
			get {
				return _members.InstanceFields.GetInt32Value ("publishType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("publishType.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("title")]
		public string Title {
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("title.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("title.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("updateType")]
		public int UpdateType {
			get {
				// Every field is read from the Java object on each access, so values changed on
				// the Java side are seen immediately and nothing is cached here.
				return _members.InstanceFields.GetInt32Value ("updateType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("updateType.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("upgradeType")]
		public int UpgradeType {
			get {
				return _members.InstanceFields.GetInt32Value ("upgradeType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("upgradeType.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("versionCode")]
		public int VersionCode {
			get {
				return _members.InstanceFields.GetInt32Value ("versionCode.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("versionCode.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("versionName")]
		public string VersionName {
			get {
				// Same string read as `ApkMd5`; each call returns a new managed string copied from
				// the Java field.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("versionName.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("versionName.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Returns the same class handle as `ThresholdClass`; `new` hides the base class's static
		/// member of this name.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One instance per type, shared by all wrappers. It resolves the Java class by the JNI
		/// name given in the `Register` attribute and resolves fields by the keys used in the
		/// accessors above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/bugly/beta/UpgradeInfo", typeof (UpgradeInfo));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. `transfer` says what the base class does with
		/// `javaReference`; for example, `TransferLocalRef` releases the local reference after
		/// keeping its own.
		/// </summary>
		protected UpgradeInfo (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
