/*
 * Shows short or long Android toasts for shared code, centred horizontally with zero offsets and
 * built from the application context, so no activity is needed.
 */
using Android.Content;
using Android.Widget;
using FentaLia.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(FentaLia.Droid.DependencyServices.ToastAndroid))]
namespace FentaLia.Droid.DependencyServices
{
    class ToastAndroid : IToast
    {
        public void LongAlert(string message)
        {
            // The two methods differ only in the toast duration.
            var toast = Toast.MakeText(Android.App.Application.Context, message, ToastLength.Long);
            toast.SetGravity(Android.Views.GravityFlags.CenterHorizontal, 0, 0);
            toast.Show();
        }

        public void ShortAlert(string message)
        {
            var toast = Toast.MakeText(Android.App.Application.Context, message, ToastLength.Short);
            toast.SetGravity(Android.Views.GravityFlags.CenterHorizontal, 0, 0);
            toast.Show();
        }
    }
}
