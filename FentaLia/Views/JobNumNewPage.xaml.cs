/*
 * Builds a Xamarin.Forms page whose XAML bindings resolve against a JobNumNewViewModel constructed
 * from the caller's job number collection.
 */
namespace FentaLia.Views {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class JobNumNewPage : global::Xamarin.Forms.ContentPage {
        
        public JobNumNewPage(global::System.Collections.ObjectModel.ObservableCollection<FentaLia.Models.JobNumItem> jobNums) {
            this.InitializeComponent();
            // jobNums is handed straight to the view model, and the page itself keeps no reference
            // to it.
            this.BindingContext = new FentaLia.ViewModels.JobNumNewViewModel (jobNums);
        }
    }
}
