/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    /// <summary>
    /// 注册
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterPage : ContentPage
    {
        public RegisterPage()
        {
            // Builds the controls declared in XAML; named elements are null until this call
            // returns.
            InitializeComponent();
        }
    }
}
