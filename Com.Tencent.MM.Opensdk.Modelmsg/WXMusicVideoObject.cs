/*
 * Exposes a Java music-video share object to C# as a managed peer. Each property reads or writes
 * one Java instance field over JNI, and each method calls the Java method of the same name. Every
 * field and method lookup goes through the single static _members table, keyed by strings made of
 * the member name and its JNI signature. Java strings cross the boundary as short-lived local
 * references, which are converted or released inside the accessor. The static n_ callbacks run the
 * other way, so that Java calls to checkArgs, serialize, type and unserialize reach a managed
 * override.
 */
using System;
using Android.Runtime;
using Java.Interop;

using Object = Java.Lang.Object;

namespace Com.Tencent.MM.Opensdk.Modelmsg;

/// <summary>
/// The registered name is the Java class that _members resolves. DoNotGenerateAcw=true marks that
/// class as already existing, so no Java wrapper class is produced for this type.
/// </summary>
[Register ("com/tencent/mm/opensdk/modelmsg/WXMusicVideoObject", DoNotGenerateAcw=true)]
public class WXMusicVideoObject : Java.Lang.Object, WXMediaMessage.IMediaObject {

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/field[@name='albumName']"
	[Register ("albumName")]
	public string? AlbumName {
		// Reads the field as a JNI local reference. GetString with TransferLocalRef turns it into
		// a managed string and frees that reference, so reading the property many times leaks
		// nothing. A Java null field comes back as null.
		get {
			// The text after the dot is the JNI type signature, here java.lang.String. If it does
			// not match the Java field's declared type, the field lookup fails at run time.
			const string __id = "albumName.Ljava/lang/String;";

			try {
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// NewString makes a Java string as a local reference, and a null value gives a zero
		// handle, which stores Java null. Once the field holds the string, the local reference is
		// no longer needed. It is deleted in finally even if SetValue throws, so that repeated
		// sets cannot fill the JNI local reference table.
		set {
			const string __id = "albumName.Ljava/lang/String;";

			var native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/field[@name='duration']"
	[Register ("duration")]
	public int Duration {
		get {
			const string __id = "duration.I";

			try {
				return _members.InstanceFields.GetInt32Value (__id, this);
			} finally {
			}
		}
		set {
			const string __id = "duration.I";

			try {
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/field[@name='hdAlbumThumbFilePath']"
	[Register ("hdAlbumThumbFilePath")]
	public string? HdAlbumThumbFilePath {
		get {
			// Same read path as AlbumName: a local reference comes in, a managed string goes out,
			// and GetString frees the reference.
			const string __id = "hdAlbumThumbFilePath.Ljava/lang/String;";

			try {
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		set {
			const string __id = "hdAlbumThumbFilePath.Ljava/lang/String;";

			// Same write path as AlbumName: a temporary Java string is stored and then its local
			// reference is deleted.
			var native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/field[@name='identification']"
	[Register ("identification")]
	public string? Identification {
		get {
			const string __id = "identification.Ljava/lang/String;";

			try {
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		set {
			const string __id = "identification.Ljava/lang/String;";

			var native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/field[@name='issueDate']"
	[Register ("issueDate")]
	public long IssueDate {
		get {
			// J is the JNI signature for a Java long, which matches the 64-bit C# long. The raw
			// value passes through unchanged, with no unit or date conversion applied here.
			const string __id = "issueDate.J";

			try {
				return _members.InstanceFields.GetInt64Value (__id, this);
			} finally {
			}
		}
		set {
			const string __id = "issueDate.J";

			try {
				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/field[@name='musicDataUrl']"
	[Register ("musicDataUrl")]
	public string? MusicDataUrl {
		get {
			// Read the same way as the other string fields, through a local reference that
			// GetString releases.
			const string __id = "musicDataUrl.Ljava/lang/String;";

			try {
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		set {
			const string __id = "musicDataUrl.Ljava/lang/String;";

			var native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/field[@name='musicGenre']"
	[Register ("musicGenre")]
	public string? MusicGenre {
		get {
			const string __id = "musicGenre.Ljava/lang/String;";

			try {
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		set {
			const string __id = "musicGenre.Ljava/lang/String;";

			var native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/field[@name='musicOperationUrl']"
	[Register ("musicOperationUrl")]
	public string? MusicOperationUrl {
		get {
			const string __id = "musicOperationUrl.Ljava/lang/String;";

			try {
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		set {
			const string __id = "musicOperationUrl.Ljava/lang/String;";

			// A null value clears the Java field. The local reference is dropped in finally
			// whatever SetValue does.
			var native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/field[@name='musicUrl']"
	[Register ("musicUrl")]
	public string? MusicUrl {
		get {
			const string __id = "musicUrl.Ljava/lang/String;";

			try {
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		set {
			const string __id = "musicUrl.Ljava/lang/String;";

			var native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/field[@name='singerName']"
	[Register ("singerName")]
	public string? SingerName {
		get {
			const string __id = "singerName.Ljava/lang/String;";

			try {
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		set {
			const string __id = "singerName.Ljava/lang/String;";

			var native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/field[@name='songLyric']"
	[Register ("songLyric")]
	public string? SongLyric {
		get {
			const string __id = "songLyric.Ljava/lang/String;";

			try {
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Lyric text of any length crosses as one Java string. The local reference is
				// freed by GetString, the same as in the other string getters.
				return Android.Runtime.JNIEnv.GetString (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		set {
			const string __id = "songLyric.Ljava/lang/String;";

			var native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
	/// <summary>
	/// Raw handle of the Java class, taken from the shared peer members, for other bindings in
	/// the same assembly.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Constants from WXMediaMessage.IMediaObject, reachable through this class. They are const, so
	/// callers compile in these numbers instead of reading them from Java. Each value must stay
	/// equal to the Java field named in its Register attribute.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming to match Android class.")]
	public static class InterfaceConsts {

		// The following are fields from: Com.Tencent.MM.Opensdk.Modelmsg.WXMediaMessage.IMediaObject

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_APPBRAND']"
		[Register ("TYPE_APPBRAND")]
		public const int TypeAppbrand = (int) 33;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_APPDATA']"
		[Register ("TYPE_APPDATA")]
		public const int TypeAppdata = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_BUSINESS_CARD']"
		[Register ("TYPE_BUSINESS_CARD")]
		public const int TypeBusinessCard = (int) 45;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_CARD_SHARE']"
		[Register ("TYPE_CARD_SHARE")]
		public const int TypeCardShare = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_DESIGNER_SHARED']"
		[Register ("TYPE_DESIGNER_SHARED")]
		public const int TypeDesignerShared = (int) 25;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_DEVICE_ACCESS']"
		[Register ("TYPE_DEVICE_ACCESS")]
		public const int TypeDeviceAccess = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_EMOJI']"
		[Register ("TYPE_EMOJI")]
		public const int TypeEmoji = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_EMOJILIST_SHARED']"
		[Register ("TYPE_EMOJILIST_SHARED")]
		public const int TypeEmojilistShared = (int) 27;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_EMOTICON_GIFT']"
		[Register ("TYPE_EMOTICON_GIFT")]
		public const int TypeEmoticonGift = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_EMOTICON_SHARED']"
		[Register ("TYPE_EMOTICON_SHARED")]
		public const int TypeEmoticonShared = (int) 15;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_EMOTIONLIST_SHARED']"
		[Register ("TYPE_EMOTIONLIST_SHARED")]
		public const int TypeEmotionlistShared = (int) 26;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_FILE']"
		[Register ("TYPE_FILE")]
		public const int TypeFile = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_GAME_LIVE']"
		[Register ("TYPE_GAME_LIVE")]
		public const int TypeGameLive = (int) 70;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_GAME_VIDEO_FILE']"
		[Register ("TYPE_GAME_VIDEO_FILE")]
		public const int TypeGameVideoFile = (int) 39;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_GIFTCARD']"
		[Register ("TYPE_GIFTCARD")]
		public const int TypeGiftcard = (int) 34;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_IMAGE']"
		[Register ("TYPE_IMAGE")]
		public const int TypeImage = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_LOCATION']"
		[Register ("TYPE_LOCATION")]
		public const int TypeLocation = (int) 30;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_LOCATION_SHARE']"
		[Register ("TYPE_LOCATION_SHARE")]
		public const int TypeLocationShare = (int) 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_MALL_PRODUCT']"
		[Register ("TYPE_MALL_PRODUCT")]
		public const int TypeMallProduct = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_MUSIC']"
		[Register ("TYPE_MUSIC")]
		public const int TypeMusic = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_MUSIC_VIDEO']"
		[Register ("TYPE_MUSIC_VIDEO")]
		public const int TypeMusicVideo = (int) 76;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_NOTE']"
		[Register ("TYPE_NOTE")]
		public const int TypeNote = (int) 24;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_OLD_TV']"
		[Register ("TYPE_OLD_TV")]
		public const int TypeOldTv = (int) 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_OPENSDK_APPBRAND']"
		[Register ("TYPE_OPENSDK_APPBRAND")]
		public const int TypeOpensdkAppbrand = (int) 36;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_OPENSDK_APPBRAND_WEISHIVIDEO']"
		[Register ("TYPE_OPENSDK_APPBRAND_WEISHIVIDEO")]
		public const int TypeOpensdkAppbrandWeishivideo = (int) 46;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_OPENSDK_LITEAPP']"
		[Register ("TYPE_OPENSDK_LITEAPP")]
		public const int TypeOpensdkLiteapp = (int) 68;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_OPENSDK_WEWORK_OBJECT']"
		[Register ("TYPE_OPENSDK_WEWORK_OBJECT")]
		public const int TypeOpensdkWeworkObject = (int) 49;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_PRODUCT']"
		[Register ("TYPE_PRODUCT")]
		public const int TypeProduct = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_RECORD']"
		[Register ("TYPE_RECORD")]
		public const int TypeRecord = (int) 19;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_TEXT']"
		[Register ("TYPE_TEXT")]
		public const int TypeText = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_TV']"
		[Register ("TYPE_TV")]
		public const int TypeTv = (int) 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_UNKNOWN']"
		[Register ("TYPE_UNKNOWN")]
		public const int TypeUnknown = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_URL']"
		[Register ("TYPE_URL")]
		public const int TypeUrl = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_VIDEO']"
		[Register ("TYPE_VIDEO")]
		public const int TypeVideo = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']/field[@name='TYPE_VIDEO_FILE']"
		[Register ("TYPE_VIDEO_FILE")]
		public const int TypeVideoFile = (int) 38;
	}

	/// <summary>
	/// Holding the delegate in a static field means it is created once. It also keeps the delegate
	/// from being collected while native code can still call it.
	/// </summary>
	static Delegate? cb_checkArgs;
#pragma warning disable 0169
	/// <summary>
	/// Located by name through the third argument of the Register attribute on CheckArgs, not by a
	/// direct call. It wraps n_CheckArgs as a delegate for native registration.
	/// </summary>
	static Delegate GetCheckArgsHandler ()
	{
		if (cb_checkArgs == null)
			cb_checkArgs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CheckArgs);
		return cb_checkArgs;
	}

	/// <summary>
	/// Entry point from Java. It maps the incoming this handle to its managed peer with
	/// DoNotTransfer, because that reference belongs to the JNI caller. It then calls the virtual
	/// CheckArgs, so an override in a managed subclass supplies the result.
	/// </summary>
	static bool n_CheckArgs (IntPtr jnienv, IntPtr native__this)
	{
		var __this = Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelmsg.WXMusicVideoObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.CheckArgs ();
	}
#pragma warning restore 0169

	static Delegate? cb_serialize_Landroid_os_Bundle_;
#pragma warning disable 0169
	static Delegate GetSerialize_Landroid_os_Bundle_Handler ()
	{
		if (cb_serialize_Landroid_os_Bundle_ == null)
			cb_serialize_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Serialize_Landroid_os_Bundle_);
		return cb_serialize_Landroid_os_Bundle_;
	}

	/// <summary>
	/// Both handles are borrowed from the JNI caller and are not released here. A zero native_p0
	/// arrives as a null Bundle.
	/// </summary>
	static void n_Serialize_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelmsg.WXMusicVideoObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.Serialize (p0);
	}
#pragma warning restore 0169

	static Delegate? cb_type;
#pragma warning disable 0169
	/// <summary>
	/// Same lazy pattern as GetCheckArgsHandler, named in the Register attribute on Type.
	/// </summary>
	static Delegate GetTypeHandler ()
	{
		if (cb_type == null)
			cb_type = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Type);
		return cb_type;
	}

	static int n_Type (IntPtr jnienv, IntPtr native__this)
	{
		var __this = Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelmsg.WXMusicVideoObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Type ();
	}
#pragma warning restore 0169

	static Delegate? cb_unserialize_Landroid_os_Bundle_;
#pragma warning disable 0169
	static Delegate GetUnserialize_Landroid_os_Bundle_Handler ()
	{
		if (cb_unserialize_Landroid_os_Bundle_ == null)
			cb_unserialize_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Unserialize_Landroid_os_Bundle_);
		return cb_unserialize_Landroid_os_Bundle_;
	}

	/// <summary>
	/// Mirror of n_Serialize_Landroid_os_Bundle_, routing Java's unserialize to the virtual
	/// Unserialize.
	/// </summary>
	static void n_Unserialize_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelmsg.WXMusicVideoObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.Unserialize (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// One table per class, shared by all instances. It is built from the Java class name and the
	/// managed type, and it resolves field and method IDs from the name.signature keys used
	/// throughout this class.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/modelmsg/WXMusicVideoObject", typeof (WXMusicVideoObject));
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Class handle that the base class uses as the Java class where this peer's methods are
	/// declared.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Managed type paired with ThresholdClass. It is compared against the runtime type of an
	/// instance that may be a managed subclass.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used to wrap a Java object that already exists. The transfer argument tells the base class
	/// whether to take over javaReference or leave it with the caller.
	/// </summary>
	protected WXMusicVideoObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/constructor[@name='WXMusicVideoObject' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe WXMusicVideoObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero Handle means a Java object is already attached to this peer. Returning here
		// keeps a second Java object from being created.
		if (Handle != IntPtr.Zero)
			return;

		// Passing this.GetType() lets a managed subclass get an instance of its own Java class
		// instead of this one. The result is a local reference.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
		// The handle is attached between the two steps, so FinishCreateInstance already works on a
		// peer with a valid handle. TransferLocalRef lets SetHandle take over the local reference
		// returned by StartCreateInstance.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/method[@name='checkArgs' and count(parameter)=0]"
	[Register ("checkArgs", "()Z", "GetCheckArgsHandler")]
	public virtual unsafe bool CheckArgs ()
	{
		const string __id = "checkArgs.()Z";
		try {
			// The method takes no arguments, so null is passed. The call is virtual when the
			// runtime type is exactly this class. For a managed subclass it is non-virtual on this
			// Java class, so an override that calls base.CheckArgs() does not loop back into
			// itself through n_CheckArgs.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/method[@name='serialize' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
	[Register ("serialize", "(Landroid/os/Bundle;)V", "GetSerialize_Landroid_os_Bundle_Handler")]
	public unsafe virtual void Serialize (global::Android.OS.Bundle? p0)
	{
		const string __id = "serialize.(Landroid/os/Bundle;)V";
		try {
			// One argument slot on the stack, valid only for this call.
			var __args = stackalloc JniArgumentValue [1];
			// A null Bundle is sent as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps p0 reachable until the Java call returns, so its finalizer cannot release the
			// handle stored in __args while Java is still using it.
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/method[@name='type' and count(parameter)=0]"
	[Register ("type", "()I", "GetTypeHandler")]
	public virtual unsafe int Type ()
	{
		const string __id = "type.()I";
		try {
			// Returns the Java int from type() unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMusicVideoObject']/method[@name='unserialize' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
	[Register ("unserialize", "(Landroid/os/Bundle;)V", "GetUnserialize_Landroid_os_Bundle_Handler")]
	public unsafe virtual void Unserialize (global::Android.OS.Bundle? p0)
	{
		const string __id = "unserialize.(Landroid/os/Bundle;)V";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// Same argument marshaling as Serialize: a null Bundle becomes a zero handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the Bundle alive until after unserialize returns, as in Serialize.
			global::System.GC.KeepAlive (p0);
		}
	}

}
