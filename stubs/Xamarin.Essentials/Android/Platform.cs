// Stand-in for Xamarin.Essentials' Android platform hooks.
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        // The features here read the device folder and settings, not the activity.
        public static void Init(Activity activity, Bundle bundle)
        {
        }

        // No feature here asks for a runtime permission, so no request waits for this answer.
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
