/*
 * Code-behind for a Xamarin.Forms page; here it only builds its XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPWPage : ContentPage
    {
        public ForgotPWPage()
        {
            // Creates the XAML-defined controls; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
