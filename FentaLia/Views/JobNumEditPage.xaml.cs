/*
 * Shows an edit page for a single job number item, and binds the page's XAML to a view model built
 * from that item.
 */
using FentaLia.Models;
using FentaLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JobNumEditPage : ContentPage
    {
        public JobNumEditPage(JobNumItem jobNumItem)
        {
            InitializeComponent();
            BindingContext = new JobNumEditViewModel(jobNumItem);
        }
    }
}
