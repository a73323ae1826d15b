/*
 * Shows a popup for editing one category, binding its XAML layout to a view model built from the
 * passed category.
 */
using FentaLia.ViewModels;
using Rg.Plugins.Popup.Pages;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupCategoryEditPage : PopupPage
    {

        public PopupCategoryEditPage(Models.Categ categ)
        {
            InitializeComponent();
            BindingContext = new PopupCategEditViewModel(categ);
        }
        
        protected override bool OnBackgroundClicked()
        {
            // Returning false keeps the popup open when the area outside it is tapped.
            return false;
        }

    }


}
