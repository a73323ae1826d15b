/*
 * Code-behind for a popup page whose layout comes from its compiled XAML markup.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace FentaLia.Views
{
    //认证专用XAML
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class PopupAuthPage : PopupPage
    {

        public PopupAuthPage()
        {
            // Builds the controls declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
