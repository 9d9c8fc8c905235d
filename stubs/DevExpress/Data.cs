// Stand-in for the DevExpress WinForms suite: DevExpress.Data (outside the filtering parts).
using System;

namespace DevExpress.Data
{
    public partial class SelectionChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Browsing
{
    public partial class DataContext
    {
    }
}
