/*
 * Backs a Xamarin.Forms content page whose compiled XAML markup is loaded when the page is
 * constructed.
 */
using FentaLia.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FentaLia.Services;
using FentaLia.ViewModels;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePWPage : ContentPage
    {
        public ChangePWPage()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
