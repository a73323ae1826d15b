// Stand-in for Xamarin.Essentials' FileSystem: the app's folders on the "device" (a folder under the user's home).
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        // Read at each call, so a different home folder is a different device. DoNotVerify: the
        // documents folder may not exist yet, and an unverified path is still the right place.
        internal static string DeviceFolder =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.DoNotVerify), ".essentials");

        public static string CacheDirectory
        {
            get
            {
                var folder = Path.Combine(DeviceFolder, "cache");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }
}
