// Some files name a class of the drawing and sheet-binding model under a second name. Each alias
// points that second name at the class it stands for, so both names are one type:
// the drawing window's group, measured item, drawing and view, and the value and range holders
// of the sheet windows.
global using ColumnDef = App.NodeItem;
global using ItemRecord2 = App.NodeItem;
global using DataRow = App.PageItem;
global using PageItem3 = App.PageItem;
global using PageItem2 = App.Drawing2;
global using PageView = App.ChangeHandler;
global using DocumentProperties = App.NodeInfo;
global using SizeValue = App.DataPoint;
global using ItemRef = App.ItemInfo;
global using PageRange = App.SessionState;
global using DataItem = App.BindingInfo;
global using ViewState = App.DocumentPathHolder;
// The drawing window that other windows open drawings in.
global using DrawingViewer = App.NavigationController;
