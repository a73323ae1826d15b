/*
 * Checks that generated binding properties write the Java field the SDK declares and read it back.
 * Each test sets every property of one bound object, then passes each field's key, the expected
 * value and the getter's result to AssertField. The music object is made through its managed
 * constructor. The upgrade object is wrapped around a handle made on the Java side.
 */
using Android.Runtime;
using Com.Tencent.Bugly.Beta;
using Com.Tencent.MM.Opensdk.Modelmsg;
using Java.Interop;
using Xunit;

namespace FentaLia.Tests
{
    /// <summary>
    /// The generated bindings (Com.Tencent.MM.Opensdk.Modelmsg WeChat message objects, XamarinBugly.Android Bugly) on the JNI stand-in: a value set through a
    /// binding's property must land under the Java field the SDK declares ("name.signature") and read back.
    /// </summary>
    public class BindingTests
    {
        /// <summary>
        /// Compares the expected value with both the value recorded under the peer's handle for the
        /// key and the getter's read-back. A setter that writes under the wrong key, or a getter
        /// that reads another field, fails here. The key is the field name, a dot, then the JNI
        /// type descriptor: "I" for int, "J" for long, "Ljava/lang/String;" for string.
        /// </summary>
        static void AssertField(IJavaObject peer, string javaField, object expected, object readBack)
        {
            Assert.Equal(expected, JniPeerRecords.GetField(peer.Handle, javaField));
            Assert.Equal(expected, readBack);
        }

        [Fact]
        public void WXMusicVideoObject_fields_land_under_the_SDK_fields()
        {
            // Disposing at the end of the test releases the Java peer behind the wrapper.
            using var music = new WXMusicVideoObject();
            music.MusicUrl = "http://127.0.0.1/music";
            music.MusicDataUrl = "http://127.0.0.1/music.mp3";
            music.SingerName = "歌手";
            music.Duration = 240;
            music.SongLyric = "歌词";
            music.HdAlbumThumbFilePath = "/sdcard/thumb.png";
            music.AlbumName = "专辑";
            music.MusicGenre = "流行";
            music.IssueDate = 1700000000000L;
            music.Identification = "id-1";
            music.MusicOperationUrl = "http://127.0.0.1/op";

            // Shows the managed constructor made a Java instance of the SDK class itself before
            // its fields are checked.
            Assert.Equal("com.tencent.mm.opensdk.modelmsg.WXMusicVideoObject", JNIEnv.GetClassNameFromInstance(music.Handle));
            AssertField(music, "musicUrl.Ljava/lang/String;", "http://127.0.0.1/music", music.MusicUrl);
            AssertField(music, "musicDataUrl.Ljava/lang/String;", "http://127.0.0.1/music.mp3", music.MusicDataUrl);
            AssertField(music, "singerName.Ljava/lang/String;", "歌手", music.SingerName);
            // Assert.Equal on objects compares a boxed int here, so the recorded value must be an
            // int, not a long.
            AssertField(music, "duration.I", 240, music.Duration);
            AssertField(music, "songLyric.Ljava/lang/String;", "歌词", music.SongLyric);
            AssertField(music, "hdAlbumThumbFilePath.Ljava/lang/String;", "/sdcard/thumb.png", music.HdAlbumThumbFilePath);
            AssertField(music, "albumName.Ljava/lang/String;", "专辑", music.AlbumName);
            AssertField(music, "musicGenre.Ljava/lang/String;", "流行", music.MusicGenre);
            // The L suffix makes the expected value a long, matching the "J" descriptor.
            AssertField(music, "issueDate.J", 1700000000000L, music.IssueDate);
            AssertField(music, "identification.Ljava/lang/String;", "id-1", music.Identification);
            AssertField(music, "musicOperationUrl.Ljava/lang/String;", "http://127.0.0.1/op", music.MusicOperationUrl);

            // Setting null must store a null field and read back as null.
            music.SingerName = null;
            AssertField(music, "singerName.Ljava/lang/String;", null, music.SingerName);
        }

        [Fact]
        public void UpgradeInfo_fields_land_under_the_SDK_fields()
        {
            // UpgradeInfo is made by the Java side only: wrap a Java object of its class, as the runtime does.
            var handle = JNIEnv.StartCreateInstance("com/tencent/bugly/beta/UpgradeInfo", "()V");
            // TransferLocalRef hands the local reference from StartCreateInstance to the wrapper,
            // which owns it from here on.
            using var info = Java.Lang.Object.GetObject<UpgradeInfo>(handle, JniHandleOwnership.TransferLocalRef);
            // Looking up the same handle again, without taking the reference, must return this
            // same wrapper. This shows one managed peer is kept per Java object.
            Assert.Same(info, Java.Lang.Object.GetObject<UpgradeInfo>(info.Handle, JniHandleOwnership.DoNotTransfer));

            info.Id = "upgrade-1";
            info.Title = "新版本";
            info.NewFeature = "修复问题";
            info.PublishTime = 1700000000000L;
            info.PublishType = 1;
            info.UpgradeType = 2;
            info.PopTimes = 3;
            info.PopInterval = 86400000L;
            info.VersionCode = 12;
            info.VersionName = "1.2";
            info.ApkMd5 = "d41d8cd98f00b204e9800998ecf8427e";
            info.ApkUrl = "http://127.0.0.1/app.apk";
            info.FileSize = 5242880L;
            info.ImageUrl = "http://127.0.0.1/banner.png";
            info.UpdateType = 4;

            // The int and long fields below are compared with expected values of the same boxed
            // types, as in the music test.
            AssertField(info, "id.Ljava/lang/String;", "upgrade-1", info.Id);
            AssertField(info, "title.Ljava/lang/String;", "新版本", info.Title);
            AssertField(info, "newFeature.Ljava/lang/String;", "修复问题", info.NewFeature);
            AssertField(info, "publishTime.J", 1700000000000L, info.PublishTime);
            AssertField(info, "publishType.I", 1, info.PublishType);
            AssertField(info, "upgradeType.I", 2, info.UpgradeType);
            AssertField(info, "popTimes.I", 3, info.PopTimes);
            AssertField(info, "popInterval.J", 86400000L, info.PopInterval);
            AssertField(info, "versionCode.I", 12, info.VersionCode);
            AssertField(info, "versionName.Ljava/lang/String;", "1.2", info.VersionName);
            AssertField(info, "apkMd5.Ljava/lang/String;", "d41d8cd98f00b204e9800998ecf8427e", info.ApkMd5);
            AssertField(info, "apkUrl.Ljava/lang/String;", "http://127.0.0.1/app.apk", info.ApkUrl);
            AssertField(info, "fileSize.J", 5242880L, info.FileSize);
            AssertField(info, "imageUrl.Ljava/lang/String;", "http://127.0.0.1/banner.png", info.ImageUrl);
            AssertField(info, "updateType.I", 4, info.UpdateType);
        }
    }
}
