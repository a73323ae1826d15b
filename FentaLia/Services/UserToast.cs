/*
 * Offers three ways to show a brief message. They use an Acr.UserDialogs toast, a platform IToast
 * implementation found through DependencyService, and a Rg.Plugins.Popup page shown for a short
 * time.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using Acr.UserDialogs;
using FentaLia.AppClass;
using FentaLia.Interfaces;
using FentaLia.Models;
using FentaLia.Views;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace FentaLia.Services
{
    public class UserToast
    {
        public static void Toast(string message)
        {
            var cfg = new ToastConfig(message);
            cfg.SetDuration(1000);
            // The cast converts the Xamarin.Forms colour into the System.Drawing.Color that
            // ToastConfig takes.
            cfg.SetBackgroundColor((System.Drawing.Color)Xamarin.Forms.Color.DimGray);
            UserDialogs.Instance.Toast(cfg);
        }
        public static void XFToast(string message)
        { 
            DependencyService.Get<IToast>().ShortAlert(message);
        }

        public static async void RgToast(string message, PopToastStyle toastStyle = null)
        {
            await PopupNavigation.Instance.PushAsync(new PopupToastPage(message, toastStyle));
            await Task.Delay(600);
            // After the 600 ms wait, this pops whichever popup is on top of the stack.
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
