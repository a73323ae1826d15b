using FentaLia.Controls;
using FentaLia.Model;
using FentaLia.Utilitys;
using FentaLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage {
        /// <summary>
        /// Code-behind only loads the XAML; row commands bind through the list view's
        /// BindingContext.
        /// </summary>
        public MainPage() {
            // Must run first so sfLvKnowl and its templates exist before any use.
            InitializeComponent();
        }
    }
}
