/*
 * Page code-behind that only loads its XAML, then on leaving sets a shared pay-page marker and
 * broadcasts an update message.
 */
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.ViewModels;
using FentaLia.Services;
using FentaLia.Views;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JobNumRenewalPage : ContentPage {
        public JobNumRenewalPage() {
            InitializeComponent();
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();
            // Set before sending, so subscribers that read this shared value during the send see
            // it.
            Global.CurrentPayPage = "1";
            // The sender is a new plain object, so it reaches subscribers registered for sender
            // type object.
            MessagingCenter.Send(new object(), Global.PayedUpdateMy);
        }
    }
}
