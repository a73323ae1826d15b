/*
 * Popup page that shows a message through a PopupToastViewModel binding context and stays open
 * when its background is tapped.
 */
using Rg.Plugins.Popup.Pages;

using FentaLia.Models;
using FentaLia.ViewModels;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupToastPage : PopupPage
    {
        public PopupToastPage(string message, PopToastStyle toastStyle = null)
        {
            InitializeComponent();

            // When no toastStyle is given, null is handed to the view model as is.
            BindingContext = new PopupToastViewModel(message, toastStyle);
        }

        protected override bool OnBackgroundClicked()
        {
            return false;
        }
    }

}
