// Stand-in for Xamarin.Forms.Platform.Android.PlatformEffect: an effect on Android views.
using Android.Views;

namespace Xamarin.Forms.Platform.Android
{
    public abstract class PlatformEffect : PlatformEffect<ViewGroup, global::Android.Views.View>
    {
        protected PlatformEffect()
        {
        }
    }
}
