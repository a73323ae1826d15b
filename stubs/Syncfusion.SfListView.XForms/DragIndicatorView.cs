// Stand-in for Syncfusion's DragIndicatorView: the handle inside an item that starts a drag in its list.
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public class DragIndicatorView : ContentView
    {
        public static readonly BindableProperty ListViewProperty =
            BindableProperty.Create(nameof(ListView), typeof(SfListView), typeof(DragIndicatorView));

        public SfListView ListView
        {
            get => (SfListView)GetValue(ListViewProperty);
            set => SetValue(ListViewProperty, value);
        }
    }
}
