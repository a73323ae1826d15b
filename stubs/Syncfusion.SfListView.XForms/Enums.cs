// Stand-in for Syncfusion's SfListView option enums (the values the app sets).
namespace Syncfusion.ListView.XForms
{
    public enum AutoFitMode
    {
        None,
        DynamicHeight
    }

    public enum DragStartMode
    {
        None,
        OnHold
    }

    public enum LoadMoreOption
    {
        None,
        AutoOnScroll
    }

    public enum SelectionMode
    {
        None,
        Single
    }
}
