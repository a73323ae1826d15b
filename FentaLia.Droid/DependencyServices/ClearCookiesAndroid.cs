/*
 * Lets shared code wipe every cookie in Android's WebView cookie store, using the process-wide
 * CookieManager instance.
 */
using Android.Webkit;
using FentaLia.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(FentaLia.Droid.DependencyServices.ClearCookiesAndroid))]
namespace FentaLia.Droid.DependencyServices
{
    public class ClearCookiesAndroid : IClearCookies
    {
        public void ClearAllCookies()
        {
            CookieManager.Instance.RemoveAllCookie();
        }
    }
}
