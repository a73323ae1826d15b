/*
 * Shows a single Knowl in a popup page, with its compiled XAML layout bound to a view model built
 * from that Knowl.
 */
namespace FentaLia.Views {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class KnowlImagePage : Rg.Plugins.Popup.Pages.PopupPage {
        
        public KnowlImagePage(FentaLia.Models.Knowl knowl) {
            this.InitializeComponent();
            // The XAML bindings resolve against this view model, which wraps the Knowl given to
            // the constructor.
            this.BindingContext = new FentaLia.ViewModels.KnowlImageViewModel(knowl);
        }
    }
}
