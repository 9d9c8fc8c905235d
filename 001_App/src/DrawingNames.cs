// The drawing window's files name some drawing-side classes under a second name. Each alias below
// points that second name at the class it stands for, so both names are one type.
global using ColumnDef = App.NodeItem;
global using DataRow = App.PageItem;
global using ItemRecord2 = App.NodeItem;
global using PageItem2 = App.Drawing2;
global using PageItem3 = App.PageItem;
global using PageView = App.ChangeHandler;
global using ViewState = App.DocumentPathHolder;
global using SizeValue = App.DataPoint;
global using ItemRef = App.ItemInfo;
global using DataItem = App.BindingInfo;
global using PageRange = App.SessionState;
