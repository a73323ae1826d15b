// Stand-in for Xamarin.Forms.Platform.Android's ColorExtensions and ViewExtensions.
using Android.Graphics.Drawables;
using AColor = Android.Graphics.Color;

namespace Xamarin.Forms.Platform.Android
{
    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self)
        {
            return new AColor((byte)(byte.MaxValue * self.R), (byte)(byte.MaxValue * self.G), (byte)(byte.MaxValue * self.B), (byte)(byte.MaxValue * self.A));
        }
    }

    public static class ViewExtensions
    {
        public static void SetBackground(this global::Android.Views.View view, Drawable drawable)
        {
            view.Background = drawable;
        }
    }
}
