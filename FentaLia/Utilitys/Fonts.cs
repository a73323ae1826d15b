/*
 * Picks the icon font reference once, when the class is first initialized: the name "IconFont"
 * when Device.RuntimePlatform is "iOS", otherwise the file name "iconfont.ttf".
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace FentaLia.Utilitys
{
    public static class Fonts
    {
        public static string IconFont = GetIconFont();

        static string GetIconFont()
        {
            string iconFont;
            if (Device.RuntimePlatform == "iOS")
            {
                iconFont = "IconFont";
            }
            else
            {
                iconFont = "iconfont.ttf";
            }
            return iconFont;
        }
    }
}
