/*
 * A Syncfusion SfListView subclass whose items and template come from its compiled XAML through
 * InitializeComponent.
 */
using Xamarin.Forms.Xaml;

namespace FentaLia.Views {
    /// <summary>
    /// MainPage 的知识列表 sfLvKnowl 及其条目模板
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class KnowlListView : Syncfusion.ListView.XForms.SfListView {
        public KnowlListView() {
            InitializeComponent();
        }
    }
}
