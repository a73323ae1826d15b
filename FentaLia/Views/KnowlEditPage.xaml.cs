/*
 * Builds a page for editing the given Knowl: it loads the compiled XAML layout, then binds it to a
 * new KnowlEditViewModel that wraps that object.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FentaLia.Models;
using FentaLia.ViewModels;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class KnowlEditPage : ContentPage
    {
        public KnowlEditPage(Knowl knowl)
        {
            InitializeComponent();
            BindingContext = new KnowlEditViewModel(knowl);
        }
    }
}
