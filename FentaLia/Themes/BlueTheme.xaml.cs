/*
 * Code-behind for a XAML resource dictionary whose markup is compiled at build time.
 */
using FentaLia.Themes;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Themes {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlueTheme : ResourceDictionary {
        public BlueTheme() {
            // Loads the resources declared in the XAML; without this call the dictionary stays
            // empty.
            InitializeComponent();
        }
    }
}
