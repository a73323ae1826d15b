/*
 * Answers the shared screen-width query with a fixed 1024, whatever the device's actual display
 * size.
 */
using FentaLia.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(FentaLia.Droid.DependencyServices.ScreenWidthAndroid))]
namespace FentaLia.Droid.DependencyServices
{
    class ScreenWidthAndroid : IScreenWidth
    {
        public double ScreenWidth()
        {
            return 1024;
        }
    }
}
