/*
 * Page showing a web view whose source is the app's license URL with a sid query parameter.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FentaLia.AppClass;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LicensePage : ContentPage
    {
        public LicensePage()
        {
            // Must come first, since it creates wvLicense from the XAML.
            InitializeComponent();

            wvLicense.Source = Global.LicenseAppURL + "?sid=" + Global.GetRandomSID();
        }
    }
}
