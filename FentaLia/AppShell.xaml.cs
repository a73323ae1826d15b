/*
 * Builds the shell and registers six named routes, each mapping a string to a page type, so Shell
 * navigation with one of those strings creates that page.
 */
using FentaLia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Xamarin.Forms.Shell
    {
        public AppShell()
        {
            InitializeComponent();
            // Each route string matches its page's class name, so navigation code must use exactly
            // these strings.
            RegisterRoutes();
        }

        private void RegisterRoutes()
        {
            Routing.RegisterRoute("SettingsPage", typeof(Views.SettingsPage));
            Routing.RegisterRoute("JobNumManagePage", typeof(Views.JobNumManagePage));
            Routing.RegisterRoute("JobNumRenewalPage", typeof(Views.JobNumRenewalPage));
            Routing.RegisterRoute("ChangePWPage", typeof(Views.ChangePWPage));
            Routing.RegisterRoute("SearchPage", typeof(Views.SearchPage));
            Routing.RegisterRoute("PurchaseRecordPage", typeof(Views.PurchaseRecordPage));            
        }
    }
}
