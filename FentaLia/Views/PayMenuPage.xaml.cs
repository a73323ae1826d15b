/*
 * Shows a popup page whose XAML bindings read from a view model built from the given job number
 * item.
 */
using FentaLia.Models;
using FentaLia.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayMenuPage : PopupPage
    {
        public PayMenuPage(JobNumItem jobNumItem)
        {
            InitializeComponent();
            // Each page instance gets its own view model.
            BindingContext = new PayMenuViewModel(jobNumItem);
        }
    }
}
