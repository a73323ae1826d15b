/*
 * Modal popup page that loads its compiled XAML layout and cannot be dismissed by tapping outside
 * it.
 */
using Rg.Plugins.Popup.Pages;

using FentaLia.ViewModels;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupPurchaseLoadingPage : PopupPage
    {
        public PopupPurchaseLoadingPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning false keeps the popup open when the background is tapped.
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            return false;
        }
    }

}
