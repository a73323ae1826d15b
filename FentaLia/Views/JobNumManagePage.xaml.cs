/*
 * Code-behind for the job-number management page; it only loads its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JobNumManagePage : ContentPage
    {
        public JobNumManagePage()
        {
            InitializeComponent();
        }
    }
}
