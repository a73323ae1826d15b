/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time.
 */
using FentaLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutUSPage : ContentPage
    {
        public AboutUSPage()
        {
            // Builds the page's elements from its XAML markup.
            InitializeComponent();
        }
    }
}
