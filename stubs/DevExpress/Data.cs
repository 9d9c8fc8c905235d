// Stand-in for the DevExpress WinForms suite: DevExpress.Data (outside the filtering parts).
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public partial class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Browsing
{
    public partial class DataContext
    {
    }
}
