/*
 * Popup page that, when built with a category collection, binds its layout to a
 * PopupCategNewViewModel over that collection, and stays open when its background is tapped.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

using FentaLia.Utilitys;
using FentaLia.ViewModels;
using FentaLia.Models;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Extensions;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupCategoryNewPage : PopupPage
    {
        /// <summary>
        /// Sets no BindingContext, so bindings stay unresolved unless one is assigned later.
        /// </summary>
        public PopupCategoryNewPage()
        {
            InitializeComponent();
        }

        public PopupCategoryNewPage(ObservableCollection<Categ> categorys)
        {
			InitializeComponent();

            this.BindingContext = new PopupCategNewViewModel(categorys);
        }

        protected override bool OnBackgroundClicked()
        {
            // Returning false tells Rg.Plugins.Popup not to close the popup.
            return false;
        }  
    }
}
