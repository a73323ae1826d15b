/*
 * Displays a Xamarin.Forms page whose XAML bindings resolve against a view model built from the
 * JobNumItem passed in.
 */
using FentaLia.Models;
using FentaLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeJobNumPWPage : ContentPage
    {
        public ChangeJobNumPWPage(JobNumItem jobNumItem)
        {
            InitializeComponent();

            // Each page instance gets its own view model wrapping the given item.
            BindingContext = new ChangeJobNumPWViewModel(jobNumItem);
        }
    }
}
