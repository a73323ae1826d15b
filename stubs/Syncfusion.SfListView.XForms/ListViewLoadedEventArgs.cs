// Stand-in for Syncfusion's ListViewLoadedEventArgs: the arguments of SfListView.Loaded.
using System;

namespace Syncfusion.ListView.XForms
{
    public class ListViewLoadedEventArgs : EventArgs
    {
    }
}
