// Stand-in for Syncfusion's DragDropController: the list's drag-and-drop settings (kept).
namespace Syncfusion.ListView.XForms
{
    public class DragDropController
    {
        // True moves the dragged item in ItemsSource as well.
        public bool UpdateSource { get; set; }
    }
}
