// Stand-in for Android.Content.Context: the framework members (app context, package, assets, activities).
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    public abstract partial class Context
    {
        static PackageManager packageManager;
        static AssetManager assets;

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual PackageManager PackageManager => packageManager ??= new ApplicationPackageManager();

        public virtual string PackageName => AndroidManifest.Package;

        public virtual AssetManager Assets => assets ??= new AssetManager();

        // As on Android: may be called from any thread; the launch itself runs on the main thread.
        public virtual void StartActivity(Intent intent)
        {
            intent.ResolveComponent();
            new Handler(Looper.MainLooper).Post(() => Android.App.ActivityThread.LaunchActivity(intent));
        }
    }
}
