/*
 * Loads a typeface from the app's assets by file name and applies it to a TextView, while IconFont
 * holds the asset name of the bundled icon font.
 */
using Android.Graphics;
using Android.Widget;

namespace FentaLia.Droid.Utilitys
{
    internal class FontIconUtils
    {
        public static string IconFont = "iconfont.ttf";

        public static void ApplyTypeface(TextView view, string fontFamily)
        {
            // A null or empty name leaves the view's typeface untouched.
            if (!string.IsNullOrEmpty(fontFamily))
            {
                Typeface tf = null;
                try
                {
                    tf = Typeface.CreateFromAsset(MainActivity.instance.Assets, fontFamily);
                }
                catch (System.Exception e)
                {
                    // Any load failure is rethrown as a plain Exception carrying only the original
                    // message.
                    throw new System.Exception(e.Message);
                }
                if (tf != null)
                {
                    view.Typeface = tf;
                }
            }
        }
    }
}
