/*
 * Code-behind for a XAML page that is compiled at build time; the constructor builds the page's
 * layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelfRenewalPage : ContentPage
    {
        public SelfRenewalPage()
        {
            // Builds the page from its XAML, so named elements stay null until this returns.
            InitializeComponent();
        }
    }
}
