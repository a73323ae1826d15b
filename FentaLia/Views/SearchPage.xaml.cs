/*
 * A Xamarin.Forms page with XAML compiled at build time, whose construction only loads that
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FentaLia.Utilitys;
using FentaLia.ViewModels;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchPage : ContentPage
    {
        public SearchPage()
        {

            // Creates the controls declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
