/*
 * Loads the configured privacy policy address, with a random sid query value appended, into the
 * page's web view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrivacyPage : ContentPage
    {
        public PrivacyPage()
        {
            InitializeComponent();

            // This runs after InitializeComponent, which creates wvPrivacy from the XAML; before
            // that call the field is still null.
            wvPrivacy.Source = AppClass.Global.PrivacyPolicyURL + "?sid=" + AppClass.Global.GetRandomSID();

        }
    }
}
