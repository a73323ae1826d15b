/*
 * Reports the installed package's version name to shared code through DependencyService, reading
 * it from the running main activity's package manager.
 */
using FentaLia.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(FentaLia.Droid.DependencyServices.AppVersionAndroid))]
namespace FentaLia.Droid.DependencyServices
{
    public class AppVersionAndroid : IAppVersion
    {
        public string GetAppVersion()
        {
            return MainActivity.instance.PackageManager.GetPackageInfo(MainActivity.instance.PackageName, 0).VersionName;
        }
    }
}
