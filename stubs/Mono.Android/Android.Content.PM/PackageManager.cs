// Stand-in for Android.Content.PM.PackageManager: answers from the app's own AndroidManifest.xml.
using System;
using System.IO;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content.PM
{
    public abstract partial class PackageManager : Java.Lang.Object
    {
        public abstract PackageInfo GetPackageInfo(string packageName, [GeneratedEnum] PackageInfoFlags flags);

        public partial class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public string VersionName { get; set; }
    }

    sealed class ApplicationPackageManager : PackageManager
    {
        public override PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Only the app's own package is known here, so any other name throws, even one Android
            // finds installed; the flags are ignored.
            if (packageName != AndroidManifest.Package)
                throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = packageName, VersionName = AndroidManifest.VersionName };
        }
    }

    // The app's AndroidManifest.xml, copied next to the app's assemblies.
    static class AndroidManifest
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static XElement root;

        static XElement Root => root ??= XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")).Root;

        public static string Package => (string)Root.Attribute("package");

        public static string VersionName => (string)Root.Attribute(android + "versionName");
    }
}
