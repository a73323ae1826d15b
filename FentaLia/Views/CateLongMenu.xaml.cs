/*
 * Popup page code-behind: the XAML is loaded first, and the overload that takes a category
 * collection and one category binds the page to a view model built from both.
 */
using System.Collections.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace FentaLia.Views
{
    using FentaLia.Models;
    using FentaLia.ViewModels;
    using Rg.Plugins.Popup.Pages;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CateLongMenu : PopupPage
    {
        public CateLongMenu()
        {
            InitializeComponent();
        }

        public CateLongMenu(ObservableCollection<Categ> categorys, Categ categ)
        {
            InitializeComponent();
            // Only this constructor sets a BindingContext; the parameterless one leaves it unset.
            this.BindingContext = new CateLongMenuViewModel(categorys, categ);
        }


    }
}
