/*
 * A Xamarin.Forms page whose constructors load its compiled XAML; the collection overload binds
 * the page to a KnowlNewViewModel built from the given Knowl collection.
 */
using FentaLia.ViewModels;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class KnowlNewPage : ContentPage
    {
        public KnowlNewPage()
        {
            InitializeComponent();
        }
        public KnowlNewPage(ObservableCollection<Models.Knowl> knowls)
        {
            InitializeComponent();
            // The caller's collection is passed on as is, not copied here.
            BindingContext = new KnowlNewViewModel(knowls);
        }
    }
}
