using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Filtering;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GarvaDex.UserMgr.Client;

// Call proxies SingletonHolder103 .. SingletonHolder993: each stands for one plain operation
// of the framework, the DevExpress stand-in or the program's own classes.
namespace App
{
    public static class SingletonHolder103
    {
        public static RibbonStatusBar GetStatusBar(RibbonControl ribbon) => ribbon.StatusBar;
    }

    public static class SingletonHolder10310
    {
        public static void Invoke(ButtonEdit edit, ButtonPressedEventHandler handler) => edit.ButtonClick += handler;

        public static void Call(ButtonEdit edit, ButtonPressedEventHandler handler) => edit.ButtonClick += handler;
    }

    public static class SingletonHolder1036
    {
        public static bool MoveNext<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class SingletonHolder10410
    {
        public static Color Invoke(Cell cell) => cell.FillColor;
    }

    public static class SingletonHolder1045
    {
        public static void Invoke(ToolTipItem item, int indent) => item.LeftIndent = indent;
    }

    public static class SingletonHolder1046
    {
        public static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    public static class SingletonHolder1047
    {
        public static void Call(Thread thread, bool isBackground) => thread.IsBackground = isBackground;
    }

    public static class SingletonHolder105
    {
        public static void Invoke(Control control, Point location) => control.Location = location;
    }

    public static class SingletonHolder1052
    {
        public static void Invoke(ColumnInfo column, string name) => column.Name = name;
    }

    public static class SingletonHolder1055
    {
        public static List<TreeListNode> Invoke(IEnumerable nodes) => nodes.Cast<TreeListNode>().ToList();
    }

    public static class SingletonHolder1059
    {
        public static void Invoke(StringBuilder builder, string format, object arg0, object arg1, object arg2) => builder.AppendFormat(format, arg0, arg1, arg2);
    }

    public static class SingletonHolder10610
    {
        public static ToolTipItem Call() => new ToolTipItem();

        public static ToolTipItem Create() => new ToolTipItem();
    }

    public static class SingletonHolder1062
    {
        public static void Invoke<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);
    }

    public static class SingletonHolder1064
    {
        public static void Invoke(ToolTipItemCollection items, BaseToolTipItem item) => items.Add(item);

        // Returns the position the item takes in the collection.
        public static int Add(ToolTipItemCollection items, BaseToolTipItem item)
        {
            items.Add(item);
            return items.IndexOf(item);
        }
    }

    public static class SingletonHolder1069
    {
        public static void Invoke<T>(List<T> list, Predicate<T> match) => list.RemoveAll(match);
    }

    public static class SingletonHolder107
    {
        public static void SetName(DocumentInfo item, string name) => item.Name = name;
    }

    public static class SingletonHolder1072
    {
        public static Point GetControlMousePosition(ToolTipControllerGetActiveObjectInfoEventArgs e) => e.ControlMousePosition;
    }

    public static class SingletonHolder1074
    {
        public static void Invoke(PopupControlContainer popup, Point location) => popup.ShowPopup(location);
    }

    public static class SingletonHolder108
    {
        // The window's OK stores what it read in Tag.
        public static PriceWorkingData Invoke(SpreadsheetMainForm form) => form.Tag as PriceWorkingData;
    }

    public static class SingletonHolder10810
    {
        public static void Invoke(BarItem item, bool enabled) => item.Enabled = enabled;

        public static void Call(BarItem item, bool enabled) => item.Enabled = enabled;
    }

    public static class SingletonHolder1082
    {
        public static bool Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.ContainsKey(key);
    }

    public static class SingletonHolder1083
    {
        public static void Invoke(XtraTabControl tabControl, XtraTabPage page) => tabControl.SelectedTabPage = page;
    }

    public static class SingletonHolder1089
    {
        public static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    public static class SingletonHolder10910
    {
        public static void Call(MailDraft draft, string title) => draft.LoadingTitle = title;
    }

    public static class SingletonHolder1092
    {
        public static string Invoke(DragInfoEventArgs e) => e.SerializedDragInfo;
    }

    public static class SingletonHolder1094
    {
        public static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }

    public static class SingletonHolder1099
    {
        public static void Invoke(CountNumbersCommand command, SpreadsheetPanel panel) => command.MultiSpreadsheet = panel;
    }

    public static class SingletonHolder11010
    {
        public static bool Call(CellValue value) => value.IsNumeric;
    }

    public static class SingletonHolder1103
    {
        public static SvgImage Create() => LocalizedResources.actions_arrow1up;
    }

    public static class SingletonHolder1104
    {
        public static void SetShortcut(DXMenuItem item, Shortcut shortcut) => item.Shortcut = shortcut;
    }

    public static class SingletonHolder1107
    {
        public static bool Invoke<T>(List<T> list, Predicate<T> match) => list.Exists(match);
    }

    public static class SingletonHolder1108
    {
        public static BarButtonItem Call() => new BarButtonItem();
    }

    public static class SingletonHolder1110
    {
        public static int Call(string text, char[] chars) => text.IndexOfAny(chars);

        public static int Apply(string text, char[] chars) => text.IndexOfAny(chars);
    }

    public static class SingletonHolder1111
    {
        public static void Call(Form child, Form parent) => child.MdiParent = parent;
    }

    public static class SingletonHolder1114
    {
        public static DialogResult Invoke(Form form, IWin32Window owner) => form.ShowDialog(owner);

        public static DialogResult ShowDialog(Form form, IWin32Window owner) => form.ShowDialog(owner);

        public static DialogResult Call(Form form, IWin32Window owner) => form.ShowDialog(owner);
    }

    public static class SingletonHolder1117
    {
        public static string Invoke(ReportColumn column) => column.Expression;
    }

    public static class SingletonHolder1119
    {
        public static void Invoke(Control control, bool performLayout) => control.ResumeLayout(performLayout);

        public static void Call(Control control, bool performLayout) => control.ResumeLayout(performLayout);

        public static void Apply(Control control, bool performLayout) => control.ResumeLayout(performLayout);

        public static void ResumeLayout(Control control, bool performLayout) => control.ResumeLayout(performLayout);
    }

    public static class SingletonHolder1127
    {
        public static SvgImage Call() => LocalizedResources.backstage_Exit;
    }

    public static class SingletonHolder113
    {
        public static void SetFlag(OpenFileDialog dialog, bool multiselect) => dialog.Multiselect = multiselect;
    }

    public static class SingletonHolder11310
    {
        public static void Invoke(ImportForm form, PageItem item) => form.TheDxItem = item;
    }

    public static class SingletonHolder1132
    {
        public static void Invoke(Graphics graphics, Brush brush, Rectangle bounds) => graphics.FillRectangle(brush, bounds);
    }

    public static class SingletonHolder1137
    {
        public static string[] Invoke(string text, char[] separators) => text.Split(separators);

        public static string[] Call(string text, char[] separators) => text.Split(separators);

        public static string[] Apply(string text, char[] separators) => text.Split(separators);

        public static string[] Split(string text, char[] separators) => text.Split(separators);
    }

    public static class SingletonHolder11410
    {
        public static T Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class SingletonHolder1142
    {
        public static string Call(FileVersionInfo info) => info.FileVersion;
    }

    public static class SingletonHolder1143
    {
        public static void Invoke(EditorLayoutForm form, bool isAddNew) => form.IsAddNew = isAddNew;
    }

    public static class SingletonHolder1144
    {
        public static RibbonQuickAccessToolbar Invoke(RibbonControl ribbon) => ribbon.Toolbar;

        public static RibbonQuickAccessToolbar Resolve(RibbonControl ribbon) => ribbon.Toolbar;

        public static RibbonQuickAccessToolbar GetTarget(RibbonControl ribbon) => ribbon.Toolbar;
    }

    public static class SingletonHolder1145
    {
        public static SvgImage Call() => LocalizedResources.copyLink;
    }

    public static class SingletonHolder1146
    {
        public static void Invoke(BarStaticItem item, BarItemPaintStyle style) => item.PaintStyle = style;
    }

    public static class SingletonHolder1149
    {
        public static DevExpress.Utils.Design.ISvgPaletteProvider GetPalette(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, ObjectState state) => SvgPaletteHelper.GetSvgPalette(lookAndFeel, state);
    }

    public static class SingletonHolder115
    {
        public static void Invoke(RibbonControl ribbon, RibbonPageChangingEventHandler handler) => ribbon.SelectedPageChanging += handler;
    }

    public static class SingletonHolder1153
    {
        public static Rectangle Invoke(SpreadsheetControl spreadsheet, int rowIndex, int columnIndex) => spreadsheet.GetCellBounds(rowIndex, columnIndex);
    }

    public static class SingletonHolder1155
    {
        public static void Invoke(SelectionForm2 form, string label) => form.ListLabel2 = label;
    }

    public static class SingletonHolder1159
    {
        public static List<PdfPageSelectorForm.PageEntry> Invoke(PdfPageSelectorForm form) => form.SelectedPages;
    }

    public static class SingletonHolder1162
    {
        public static void Invoke(CancelEventArgs e, bool cancel) => e.Cancel = cancel;

        public static void Invoke(ClipboardDataObtainedEventArgs e, bool cancel) => e.Cancel = cancel;

        public static void Invoke(RowsChangingEventArgs e, bool cancel) => e.Cancel = cancel;

        public static void Call(CancelEventArgs e, bool cancel) => e.Cancel = cancel;

        public static void SetCancel(CancelEventArgs e, bool cancel) => e.Cancel = cancel;
    }

    public static class SingletonHolder1163
    {
        public static TreeListOptionsColumnFilter GetOptions(TreeListColumn column) => column.OptionsFilter;
    }

    public static class SingletonHolder1165
    {
        public static bool Invoke(string text, out bool value) => bool.TryParse(text, out value);
    }

    public static class SingletonHolder1166
    {
        public static void Invoke(InputDialog2 dialog, string label) => dialog.BoolLabel = label;
    }

    public static class SingletonHolder1168
    {
        public static void Invoke(ColumnMapping mapping, int column) => mapping.ColsDmcCode = column;
    }

    public static class SingletonHolder1169
    {
        public static void Invoke(DragEventArgs e, DragDropEffects effect) => e.Effect = effect;
    }

    public static class SingletonHolder117
    {
        public static int Invoke(ColumnMapping mapping) => mapping.ColsVtCode;
    }

    public static class SingletonHolder1173
    {
        public static Cursor Invoke() => Cursors.Default;
    }

    public static class SingletonHolder1177
    {
        public static void Invoke(SpreadsheetStateManager document, int column) => document.KeyColumnIndex = column;
    }

    public static class SingletonHolder11810
    {
        public static bool Invoke(IEnumerator enumerator) => enumerator.MoveNext();

        public static bool MoveNext(IEnumerator enumerator) => enumerator.MoveNext();
    }

    public static class SingletonHolder1184
    {
        public static void Invoke(CalcNodeDragImageIndexEventArgs e, int imageIndex) => e.ImageIndex = imageIndex;
    }

    public static class SingletonHolder1185
    {
        public static void Invoke(ColumnMappingForm2 form, int column) => form.ColsQuantity = column;
    }

    public static class SingletonHolder1189
    {
        public static string[] GetFileNames(OpenFileDialog dialog) => dialog.FileNames;
    }

    public static class SingletonHolder119
    {
        public static void Invoke<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);
    }

    public static class SingletonHolder1197
    {
        public static void Invoke(RibbonControl ribbon, RibbonStatusBar statusBar) => ribbon.StatusBar = statusBar;
    }

    public static class SingletonHolder1198
    {
        public static void Invoke(BarItem item, BarItemVisibility visibility) => item.Visibility = visibility;

        public static void Call(BarItem item, BarItemVisibility visibility) => item.Visibility = visibility;
    }

    public static class SingletonHolder1202
    {
        public static void Invoke(TreeListOptionsBehavior options, bool editable) => options.Editable = editable;
    }

    public static class SingletonHolder1204
    {
        public static void Invoke<TKey, TValue>(SortedList<TKey, TValue> list, TKey key, TValue value) => list.Add(key, value);
    }

    public static class SingletonHolder1205
    {
        public static Dictionary<TKey, TValue>.ValueCollection Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Values;
    }

    public static class SingletonHolder1207
    {
        public static string Invoke(InputDialog2 dialog) => dialog.TextValue;
    }

    public static class SingletonHolder1211
    {
        public static object Invoke(BreadCrumbNode node) => node.Value;
    }

    public static class SingletonHolder1214
    {
        public static void Invoke(SpreadsheetControl spreadsheet) => spreadsheet.BeginUpdate();
    }

    public static class SingletonHolder1215
    {
        public static int Invoke(ICollection collection) => collection.Count;
    }

    public static class SingletonHolder1220
    {
        public static void SetTag(TreeListNode node, object tag) => node.Tag = tag;

        public static void Call(TreeListNode node, object tag) => node.Tag = tag;
    }

    public static class SingletonHolder1223
    {
        public static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }

    public static class SingletonHolder1224
    {
        public static MemoEdit Invoke() => new MemoEdit();
    }

    public static class SingletonHolder1227
    {
        public static T Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class SingletonHolder1233
    {
        public static DevExpress.Spreadsheet.Formulas.Expression Invoke(DevExpress.Spreadsheet.Formulas.ParsedExpression parsed) => parsed.Expression;
    }

    public static class SingletonHolder1236
    {
        public static List<CellValueBinding> Create() => new List<CellValueBinding>();
    }

    public static class SingletonHolder124
    {
        public static string Create(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);

        public static string Call(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);
    }

    public static class SingletonHolder1244
    {
        public static List<T>.Enumerator Invoke<T>(List<T> list) => list.GetEnumerator();
    }

    public static class SingletonHolder1246
    {
        public static string GetSettingValue(tblSetting setting) => setting.Value;

        public static string Invoke(tblSetting setting) => setting.Value;

        public static string Call(tblSetting setting) => setting.Value;
    }

    public static class SingletonHolder1247
    {
        public static int Apply(CreateParams createParams) => createParams.ClassStyle;
    }

    public static class SingletonHolder125
    {
        public static void InsertRange<T>(List<T> list, int index, IEnumerable<T> items) => list.InsertRange(index, items);
    }

    public static class SingletonHolder1252
    {
        public static LabelControl Invoke() => new LabelControl();

        public static LabelControl Apply() => new LabelControl();
    }

    public static class SingletonHolder1254
    {
        internal static CellItem Invoke(CellWithInfo info) => info.Cell;
    }

    public static class SingletonHolder126
    {
        internal static CellItem Invoke(RowContext context) => context.TheDxCell;
    }

    public static class SingletonHolder12610
    {
        public static void Invoke<T>(List<T> list, T item) => list.Add(item);

        public static void CallVirt<T>(List<T> list, T item) => list.Add(item);
    }

    public static class SingletonHolder1262
    {
        public static void Invoke(DevExpress.XtraSpreadsheet.UI.SpreadsheetBarController controller, SpreadsheetControl control) => controller.Control = control;

        public static void Detach(DevExpress.XtraSpreadsheet.UI.SpreadsheetBarController controller, SpreadsheetControl control) => controller.Control = control;
    }

    public static class SingletonHolder1264
    {
        public static string Invoke(TextInputDialog3 dialog) => dialog.TextValue;
    }

    public static class SingletonHolder1265
    {
        public static int Invoke(ICollection collection) => collection.Count;
    }

    public static class SingletonHolder1266
    {
        public static CriteriaOperator Process(DevExpress.Data.Filtering.Helpers.ClientCriteriaVisitorBase visitor, CriteriaOperator criteria) => visitor.Process(criteria);
    }

    public static class SingletonHolder1268
    {
        public static SvgImage Call() => LocalizedResources.backstage_Setting;
    }

    public static class SingletonHolder1269
    {
        public static void Invoke(DocumentPathHolder holder, int column) => holder.ColsResult = column;
    }

    public static class SingletonHolder127
    {
        public static SvgImage Call() => LocalizedResources.export;
    }

    public static class SingletonHolder1272
    {
        public static void Invoke(SpreadsheetControl spreadsheet) => spreadsheet.ShowPrintPreview();
    }

    public static class SingletonHolder1273
    {
        public static Cell Invoke(Worksheet sheet, int rowIndex, int columnIndex) => sheet.Cells[rowIndex, columnIndex];

        public static Cell CallVirt(Worksheet sheet, int rowIndex, int columnIndex) => sheet.Cells[rowIndex, columnIndex];
    }

    public static class SingletonHolder1274
    {
        public static void Invoke(ValueInputForm2 form, bool isNumeric) => form.IsNumeric = isNumeric;
    }

    public static class SingletonHolder1276
    {
        public static void Invoke(Form form, IButtonControl button) => form.CancelButton = button;

        public static void Apply(Form form, IButtonControl button) => form.CancelButton = button;
    }

    public static class SingletonHolder1285
    {
        public static void Invoke(RibbonControl ribbon, RibbonMdiMergeStyle style) => ribbon.MdiMergeStyle = style;
    }

    public static class SingletonHolder1286
    {
        public static int Invoke(ICollection collection) => collection.Count;
    }

    public static class SingletonHolder1287
    {
        public static int Invoke(SpreadsheetStateManager document) => document.ValueColumnIndex;
    }

    public static class SingletonHolder129
    {
        public static byte Call(ref Color color) => color.R;
    }

    public static class SingletonHolder12910
    {
        public static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    public static class SingletonHolder1292
    {
        public static void Invoke(InputDialog dialog, object value) => dialog.ListValue = value;
    }

    public static class SingletonHolder1295
    {
        public static void Add(SvgImageCollection collection, string name, SvgImage image) => collection.Add(name, image);
    }

    public static class SingletonHolder1296
    {
        public static void Invoke(Control control, AnchorStyles anchor) => control.Anchor = anchor;

        public static void Call(Control control, AnchorStyles anchor) => control.Anchor = anchor;

        public static void Apply(Control control, AnchorStyles anchor) => control.Anchor = anchor;
    }

    public static class SingletonHolder13
    {
        public static Row Invoke(RowCollection rows, int index) => rows[index];
    }

    public static class SingletonHolder130
    {
        public static void Invoke(BarStaticItem item, int indent) => item.LeftIndent = indent;
    }

    public static class SingletonHolder1304
    {
        public static void Invoke(FileSystemWatcher watcher, string path) => watcher.Path = path;
    }

    public static class SingletonHolder1311
    {
        public static SpreadsheetControl Invoke(CustomDrawColumnHeaderEventArgs e) => e.Control;
    }

    public static class SingletonHolder1316
    {
        public static void Invoke(ColumnSelectForm form, List<string> sheetNames) => form.SheetNameList = sheetNames;
    }

    public static class SingletonHolder1318
    {
        public static SvgImage Create() => LocalizedResources.collapse_all;
    }

    public static class SingletonHolder1319
    {
        public static void Invoke(ComboLookupForm form, string prompt) => form.Prompt = prompt;

        public static void SetLabel(ComboLookupForm form, string prompt) => form.Prompt = prompt;
    }

    public static class SingletonHolder132
    {
        public static List<(LibraryItem, int)> Create() => new List<(LibraryItem, int)>();
    }

    public static class SingletonHolder1320
    {
        public static SpreadsheetPanel Call(InsertSumCommand command) => command.MultiSpreadsheet;
    }

    public static class SingletonHolder1325
    {
        public static Brush Invoke(GraphicsCache cache, Color color) => cache.GetSolidBrush(color);
    }

    public static class SingletonHolder1329
    {
        public static void InvokeCommand(DevExpress.XtraSplashScreen.SplashScreenManager manager, Enum command, object argument) => manager.SendCommand(command, argument);
    }

    public static class SingletonHolder133
    {
        public static void SetParameters(DevExpress.XtraReports.UI.XtraReport report, IList parameters) => report.DataSource = parameters;
    }

    public static class SingletonHolder13310
    {
        public static Form Invoke(Form form) => form.MdiParent;

        public static Form Call(Form form) => form.MdiParent;
    }

    public static class SingletonHolder1339
    {
        public static void Invoke(LabelEditorForm form, Drawing2 drawing) => form.Drawing = drawing;
    }

    public static class SingletonHolder134
    {
        public static CriteriaOperator Call(string criteria, object[] parameters) => CriteriaOperator.Parse(criteria, parameters);
    }

    public static class SingletonHolder1342
    {
        public static int Invoke(CellRange range) => range.LeftColumnIndex;
    }

    public static class SingletonHolder1343
    {
        public static SortedList<int, CellItem> Create() => new SortedList<int, CellItem>();
    }

    public static class SingletonHolder1344
    {
        public static void Invoke(Control control) => control.PerformLayout();

        public static void Call(Control control) => control.PerformLayout();

        public static void Apply(Control control) => control.PerformLayout();
    }

    public static class SingletonHolder1346
    {
        public static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    public static class SingletonHolder1349
    {
        public static string GetName(EntryRecord record) => record.Name;

        public static string GetColumnName(EntryRecord record) => record.Name;
    }

    public static class SingletonHolder13510
    {
        public static RectangleF Invoke(Rectangle bounds) => bounds;

        public static RectangleF Call(Rectangle bounds) => bounds;

        public static RectangleF Create(Rectangle bounds) => bounds;
    }

    public static class SingletonHolder1354
    {
        public static void Call(PanelControl panel, BorderStyles style) => panel.BorderStyle = style;
    }

    public static class SingletonHolder1357
    {
        public static int Invoke(ColumnMappingForm2 form) => form.ColsVtCode;
    }

    public static class SingletonHolder1358
    {
        public static Font Invoke(CustomDrawColumnHeaderEventArgs e) => e.Font;
    }

    public static class SingletonHolder1364
    {
        public static DXSubMenuItem Create(string caption) => new DXSubMenuItem(caption);
    }

    public static class SingletonHolder1366
    {
        public static IList<CellRange> Invoke(ISpreadsheetControl control) => control.GetSelectedRanges();
    }

    public static class SingletonHolder1367
    {
        // The highlight palette colour.
        public static Color Create() => Color.Yellow;
    }

    public static class SingletonHolder1368
    {
        public static void Invoke(RibbonControl ribbon) => ribbon.Refresh();
    }

    public static class SingletonHolder1373
    {
        public static void Add<T>(List<T> list, T item) => list.Add(item);
    }

    public static class SingletonHolder1375
    {
        public static object Invoke(ParamItem parameter) => parameter.Value;
    }

    public static class SingletonHolder1384
    {
        public static int Call(ref Rectangle bounds) => bounds.Bottom;
    }

    public static class SingletonHolder13910
    {
        public static IEnumerator Invoke(IEnumerable items) => items.GetEnumerator();
    }

    public static class SingletonHolder1393
    {
        public static void Invoke<T>(ICollection<T> items, T item) => items.Add(item);
    }

    public static class SingletonHolder1395
    {
        public static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.ContainsKey(key);
    }

    public static class SingletonHolder1396
    {
        public static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }

    public static class SingletonHolder140
    {
        public static void Invoke(TreeList treeList) => treeList.CollapseAll();

        public static void Call(TreeList treeList) => treeList.CollapseAll();

        public static void Apply(TreeList treeList) => treeList.CollapseAll();
    }

    public static class SingletonHolder14010
    {
        public static void Invoke(DevExpress.XtraBars.BarItemLinkCollection links, BarItem item) => links.Add(item);

        public static void Invoke(RibbonStatusBarItemLinkCollection links, BarItem item) => links.Add(item);
    }

    public static class SingletonHolder1402
    {
        public static Worksheet Invoke(CellRange range) => range.Worksheet;

        public static Worksheet CallVirt(CellRange range) => range.Worksheet;
    }

    public static class SingletonHolder1404
    {
        public static string Invoke(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        public static string Call(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        public static string Create(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        public static string Format(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        public static string Show(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        public static string Compose(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);

        public static string Combine(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);
    }

    public static class SingletonHolder1405
    {
        public static void Invoke(RepositoryItem properties, bool readOnly) => properties.ReadOnly = readOnly;

        public static void Call(RepositoryItem properties, bool readOnly) => properties.ReadOnly = readOnly;

        public static void Apply(RepositoryItem properties, bool readOnly) => properties.ReadOnly = readOnly;
    }

    public static class SingletonHolder1406
    {
        public static ItemRecord Invoke(LabelEditorForm form) => form.Markup;
    }

    public static class SingletonHolder1407
    {
        public static CultureInfo Invoke() => CultureInfo.CurrentUICulture;

        public static CultureInfo GetInstance() => CultureInfo.CurrentUICulture;
    }

    public static class SingletonHolder1408
    {
        public static DXMenuItem Create(string caption, EventHandler click, SvgImage image, DXMenuItemPriority priority) => new DXMenuItem(caption, click, image, priority);
    }

    public static class SingletonHolder1409
    {
        public static void Invoke(LabelEditorForm form, ItemRecord markup) => form.Markup = markup;
    }

    public static class SingletonHolder1412
    {
        public static TKey Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }

    public static class SingletonHolder1413
    {
        public static SvgImage Call() => LocalizedResources.new_drawing;
    }

    public static class SingletonHolder1417
    {
        public static Worksheet Invoke(WorksheetCollection worksheets, int index) => worksheets[index];
    }

    public static class SingletonHolder1419
    {
        public static void Invoke<TKey, TValue>(SortedList<TKey, TValue> list, TKey key, TValue value) => list.Add(key, value);
    }

    public static class SingletonHolder1422
    {
        public static bool Invoke<TKey, TValue>(SortedList<TKey, TValue> list, TKey key) => list.ContainsKey(key);
    }

    public static class SingletonHolder1423
    {
        public static void Invoke(BackstageViewItemBase item, string name) => item.Name = name;
    }

    public static class SingletonHolder1424
    {
        public static T2 Invoke<T1, T2, T3>(Tuple<T1, T2, T3> tuple) => tuple.Item2;
    }

    public static class SingletonHolder143
    {
        public static Version Apply(OperatingSystem system) => system.Version;
    }

    public static class SingletonHolder1432
    {
        public static int Call<T>(ICollection<T> collection) => collection.Count;
    }

    public static class SingletonHolder1434
    {
        public static TreeListNode GetNode(CustomDrawNodeCellEventArgs e) => e.Node;
    }

    public static class SingletonHolder1442
    {
        public static int Count(ICollection collection) => collection.Count;
    }

    public static class SingletonHolder145
    {
        public static Type Invoke(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);

        public static Type GetTypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }

    public static class SingletonHolder146
    {
        public static PasteSpecial Invoke(CopiedRangePastingEventArgs e) => e.PasteSpecialFlags;
    }

    public static class SingletonHolder147
    {
        public static string Invoke(InputDialog dialog) => dialog.ListValue as string;
    }

    public static class SingletonHolder148
    {
        public static string Invoke() => Application.ProductVersion;

        public static string GetValue() => Application.ProductVersion;
    }

    public static class SingletonHolder152
    {
        public static OperatingSystem Invoke() => Environment.OSVersion;
    }

    public static class SingletonHolder153
    {
        public static void Invoke(DevExpress.XtraSpreadsheet.CustomDrawCellEventArgs e, string text) => e.Text = text;
    }

    public static class SingletonHolder154
    {
        public static RecordItem Invoke(DocumentPropertiesForm form) => form.TheWorkBook;
    }

    public static class SingletonHolder164
    {
        public static PanelControl Invoke() => new PanelControl();
    }

    public static class SingletonHolder174
    {
        public static Dictionary<string, string> Invoke() => new Dictionary<string, string>();

        public static Dictionary<string, string> Create() => new Dictionary<string, string>();

        public static Dictionary<string, string> ReadAttributes() => new Dictionary<string, string>();
    }

    public static class SingletonHolder183
    {
        public static int Invoke(RowsChangedEventArgs e) => e.Count;
    }

    public static class SingletonHolder193
    {
        public static BarItemImageOptions Invoke(RibbonPage page) => page.ImageOptions;
    }

    public static class SingletonHolder202
    {
        public static object Invoke(SelectionForm2 form) => form.ListValue2;
    }

    public static class SingletonHolder212
    {
        public static ExpansionSetting Invoke(ExpansionConfigForm form) => form.ExpansionConfig;
    }

    public static class SingletonHolder22
    {
        public static string Invoke(SpreadsheetStateManager document) => document.FilePath;
    }

    public static class SingletonHolder233
    {
        public static T Invoke<T>(List<T> list, Predicate<T> match) => list.Find(match);

        public static T FindSetting<T>(List<T> list, Predicate<T> match) => list.Find(match);
    }

    public static class SingletonHolder24
    {
        public static void Invoke(SourcePair pair, object source) => pair.SourceObject = source;
    }

    public static class SingletonHolder243
    {
        public static bool Call(string text, string other) => text != other;
    }

    public static class SingletonHolder244
    {
        public static Size Invoke(XtraTabPage page) => page.ClientSize;
    }

    public static class SingletonHolder263
    {
        public static AppearanceOptions Apply(AppearanceObject appearance) => appearance.Options;
    }

    public static class SingletonHolder273
    {
        public static CellRange Invoke(CellRangeEventArgs e) => e.Range;
    }

    public static class SingletonHolder274
    {
        public static int Invoke(CuttingForm form) => form.ItemMargin;
    }

    public static class SingletonHolder282
    {
        public static string Invoke(string path1, string path2, string path3) => Path.Combine(path1, path2, path3);

        public static string Call(string path1, string path2, string path3) => Path.Combine(path1, path2, path3);

        public static string Combine(string path1, string path2, string path3) => Path.Combine(path1, path2, path3);
    }

    public static class SingletonHolder284
    {
        public static void Invoke(Graphics graphics, Brush brush, Rectangle bounds) => graphics.FillRectangle(brush, bounds);
    }

    public static class SingletonHolder3
    {
        public static void Invoke(RibbonPage page, string text) => page.Text = text;
    }

    public static class SingletonHolder302
    {
        public static SpreadsheetPanel Call(MultiSheetUnhideColumnsCommand command) => command.MultiSpreadsheet;
    }

    public static class SingletonHolder303
    {
        public static int Invoke(ref Message message) => message.Msg;
    }

    public static class SingletonHolder31
    {
        public static void Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }

    public static class SingletonHolder312
    {
        public static string Invoke(InputDialog2 dialog) => dialog.TextValue;

        public static string Call(InputDialog2 dialog) => dialog.TextValue;
    }

    public static class SingletonHolder313
    {
        public static void Invoke(Control control, Point location) => control.Location = location;

        public static void SetLocation(Control control, Point location) => control.Location = location;
    }

    public static class SingletonHolder323
    {
        public static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }

    public static class SingletonHolder33
    {
        public static string Invoke(ref DateTime date, string format) => date.ToString(format);
    }

    public static class SingletonHolder342
    {
        public static void Invoke(DefaultBoolean value) => WindowsFormsSettings.UseDXDialogs = value;
    }

    public static class SingletonHolder343
    {
        public static UnitCode Apply(ImageComboItem item) => item.Code;

        public static UnitCode Evaluate(ImageComboItem item) => item.Code;
    }

    public static class SingletonHolder353
    {
        public static int Call(int value1, int value2) => Math.Min(value1, value2);

        public static int Create(int value1, int value2) => Math.Min(value1, value2);
    }

    public static class SingletonHolder354
    {
        public static CellRange Invoke(CopiedRangePastingEventArgs e) => e.TargetRange;
    }

    public static class SingletonHolder364
    {
        public static void Invoke(DocumentPropertiesForm form, bool isAddNew) => form.IsAddNew = isAddNew;
    }

    public static class SingletonHolder37
    {
        public static int Invoke(ICollection collection) => collection.Count;
    }

    public static class SingletonHolder373
    {
        public static string Invoke(RecordItem record) => record.Name;

        public static string Invoke(CellItem2 item) => item.Name;
    }

    public static class SingletonHolder374
    {
        public static DimensionX.Entity.Report.RptDxObjectDescContext Invoke(EntryRecord record) => record.ToDescContext();
    }

    public static class SingletonHolder384
    {
        public static string Invoke(FileInfo file) => file.DirectoryName;
    }

    public static class SingletonHolder392
    {
        public static PictureEdit Invoke() => new PictureEdit();
    }

    public static class SingletonHolder394
    {
        public static void Invoke(DevExpress.XtraBars.BarItemLinkCollection links, BarItem item) => links.Add(item);
    }

    public static class SingletonHolder4
    {
        public static void Call(NotifyIcon notifyIcon, Icon icon) => notifyIcon.Icon = icon;
    }

    public static class SingletonHolder404
    {
        public static void Invoke(NameCollection header, DateTime time) => header.ModifyTime = time;
    }

    public static class SingletonHolder41
    {
        public static void Invoke(ref Rectangle bounds, int width, int height) => bounds.Inflate(width, height);

        public static void Inflate(ref Rectangle bounds, int width, int height) => bounds.Inflate(width, height);
    }

    public static class SingletonHolder413
    {
        public static CellRange Invoke(Worksheet worksheet) => worksheet.GetUsedRange();
    }

    public static class SingletonHolder414
    {
        public static void SetInfo(ToolTipControllerGetActiveObjectInfoEventArgs e, ToolTipControlInfo info) => e.Info = info;
    }

    public static class SingletonHolder424
    {
        public static void Call(BaseEdit edit, EventHandler handler) => edit.EditValueChanged += handler;

        public static void Apply(BaseEdit edit, EventHandler handler) => edit.EditValueChanged += handler;
    }

    public static class SingletonHolder43
    {
        public static List<int> Call() => new List<int>();
    }

    public static class SingletonHolder432
    {
        public static byte[] GetData() => LocalizedResources.BocThep;
    }

    public static class SingletonHolder433
    {
        public static SvgImage Call() => LocalizedResources.splittable;
    }

    public static class SingletonHolder434
    {
        public static Point Invoke(Control control, Point point) => control.PointToScreen(point);
    }

    public static class SingletonHolder44
    {
        public static T Invoke<T>(IList<T> list, int index) => list[index];
    }

    public static class SingletonHolder444
    {
        public static TreeList Call() => new TreeList();

        public static TreeList CreateTreeList() => new TreeList();
    }

    public static class SingletonHolder45
    {
        public static void Invoke(DevExpress.XtraTabbedMdi.XtraTabbedMdiManager manager, TabHeaderLocation location) => manager.HeaderLocation = location;
    }

    public static class SingletonHolder463
    {
        public static object Invoke(SelectionForm2 form) => form.ListValue;
    }

    public static class SingletonHolder464
    {
        public static void Invoke(ColumnMapping mapping, int column) => mapping.ColsFactor = column;
    }

    public static class SingletonHolder47
    {
        public static void Invoke(SheetSelectionForm form, string sheetName) => form.ResultSheetName = sheetName;
    }

    public static class SingletonHolder492
    {
        public static void Invoke(ColumnInfo column, string description) => column.Description = description;
    }

    public static class SingletonHolder494
    {
        public static void Insert<T>(List<T> list, int index, T item) => list.Insert(index, item);
    }

    public static class SingletonHolder503
    {
        public static List<CalculatedFields> Invoke() => new List<CalculatedFields>();
    }

    public static class SingletonHolder513
    {
        public static string Invoke() => RegisteredCustomFunction05.FunctionName;
    }

    public static class SingletonHolder52
    {
        public static BackstageViewItemSeparator Call() => new BackstageViewItemSeparator();
    }

    public static class SingletonHolder524
    {
        public static CellRange Invoke(ClipboardDataPastedEventArgs e) => e.Range;
    }

    public static class SingletonHolder534
    {
        public static bool Invoke<T>(List<T> list, Predicate<T> match) => list.Exists(match);
    }

    public static class SingletonHolder542
    {
        public static DevExpress.XtraSplashScreen.SplashScreenManager Invoke() => DevExpress.XtraSplashScreen.SplashScreenManager.Default;
    }

    public static class SingletonHolder543
    {
        public static StreamReader Invoke(string path) => new StreamReader(path);
    }

    public static class SingletonHolder55
    {
        public static void Invoke(Form form, IButtonControl button) => form.AcceptButton = button;

        public static void Apply(Form form, IButtonControl button) => form.AcceptButton = button;
    }

    public static class SingletonHolder553
    {
        public static List<T>.Enumerator GetEnumerator<T>(List<T> list) => list.GetEnumerator();
    }

    public static class SingletonHolder563
    {
        public static IEnumerable<Cell> Invoke(CellRange range) => range.ExistingCells;

        public static IEnumerable<Cell> Get(CellRange range) => range.ExistingCells;
    }

    public static class SingletonHolder573
    {
        public static ToolTipTitleItem AddTitle(ToolTipItemCollection items, string text) => items.AddTitle(text);
    }

    public static class SingletonHolder58
    {
        public static void Invoke(ISupportInitialize component) => component.EndInit();

        public static void Call(ISupportInitialize component) => component.EndInit();

        public static void Apply(ISupportInitialize component) => component.EndInit();

        public static void EndInit(ISupportInitialize component) => component.EndInit();
    }

    public static class SingletonHolder584
    {
        public static void Call(Form form, FormClosingEventHandler handler) => form.FormClosing += handler;
    }

    public static class SingletonHolder59
    {
        public static TreeListNode GetNode(TreeListHitInfo hitInfo) => hitInfo.Node;
    }

    public static class SingletonHolder593
    {
        public static string Call(XtraFolderBrowserDialog dialog) => dialog.SelectedPath;
    }

    public static class SingletonHolder594
    {
        public static TreeListNodes GetNodes(TreeListNode node) => node.Nodes;
    }

    public static class SingletonHolder604
    {
        public static SvgImage GetImage() => LocalizedResources.unpinbutton;
    }

    public static class SingletonHolder61
    {
        public static bool Invoke(SpreadsheetControl spreadsheet) => spreadsheet.IsCellEditorActive;

        public static bool Get(SpreadsheetControl spreadsheet) => spreadsheet.IsCellEditorActive;
    }

    public static class SingletonHolder612
    {
        public static int Invoke(ColumnSelectForm form) => form.ColsUnit;
    }

    public static class SingletonHolder613
    {
        public static SpreadsheetPanel Call(InsertAverageCommand command) => command.MultiSpreadsheet;
    }

    public static class SingletonHolder63
    {
        public static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;

        public static TValue Create<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    public static class SingletonHolder632
    {
        public static IEnumerator<T> Invoke<T>(IEnumerable<T> items) => items.GetEnumerator();
    }

    public static class SingletonHolder64
    {
        public static Func<object, object> Call(CriteriaOperator criteria, CriteriaCompilerDescriptor descriptor) => CriteriaCompiler.ToUntypedDelegate(criteria, descriptor);
    }

    public static class SingletonHolder643
    {
        public static void Invoke(EditorLayoutForm form, NodeItem group) => form.TheDxGroup = group;
    }

    public static class SingletonHolder65
    {
        public static TValue Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    public static class SingletonHolder653
    {
        public static object Invoke(SourcePair pair) => pair.SourceParent;

        public static object GetFirst(SourcePair pair) => pair.SourceParent;
    }

    public static class SingletonHolder66
    {
        public static string Invoke(DrawingMetadata metadata) => metadata.HashTags;
    }

    public static class SingletonHolder662
    {
        public static TreeListNodes Call(TreeList treeList) => treeList.Nodes;

        public static TreeListNodes GetNodes(TreeList treeList) => treeList.Nodes;

        public static TreeListNodes GetRootNodes(TreeList treeList) => treeList.Nodes;
    }

    public static class SingletonHolder672
    {
        public static void Invoke(PageEditorForm form, EntryRoot entry) => form.Entry = entry;
    }

    public static class SingletonHolder682
    {
        public static void Invoke(Form form, Icon icon) => form.Icon = icon;

        public static void Call(Form form, Icon icon) => form.Icon = icon;

        public static void Apply(Form form, Icon icon) => form.Icon = icon;
    }

    public static class SingletonHolder683
    {
        public static TreeListNode Add(TreeListNodes nodes, object[] values) => nodes.Add(values);

        public static TreeListNode Call(TreeListNodes nodes, object[] values) => nodes.Add(values);
    }

    public static class SingletonHolder692
    {
        public static void Invoke(SourcePair pair, object parent) => pair.SourceParent = parent;
    }

    public static class SingletonHolder70
    {
        public static string Invoke(DrawingMetadata metadata) => metadata.DxDrawingId;
    }

    public static class SingletonHolder703
    {
        public static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }

    public static class SingletonHolder713
    {
        public static SvgImage Call() => LocalizedResources.about;
    }

    public static class SingletonHolder732
    {
        public static DevExpress.Spreadsheet.Formulas.ExpressionContext Create(int column, int row, Worksheet sheet) => new DevExpress.Spreadsheet.Formulas.ExpressionContext(column, row, sheet);
    }

    public static class SingletonHolder733
    {
        public static void Invoke(SettingsForm form, AlignmentLabels config) => form.TheConfig = config;
    }

    public static class SingletonHolder743
    {
        public static IList<PackageEntry> Invoke(TreeSelectDialog dialog) => dialog.BindingList;

        public static IList<PackageEntry> GetSelectedItems(TreeSelectDialog dialog) => dialog.BindingList;
    }

    public static class SingletonHolder75
    {
        public static TreeListHitInfo Create(Point point, TreeList treeList) => treeList.CalcHitInfo(point);
    }

    public static class SingletonHolder76
    {
        public static void Invoke(Control control, bool visible) => control.Visible = visible;
    }

    public static class SingletonHolder77
    {
        public static Cell Invoke(SpreadsheetControl spreadsheet, PointF point) => spreadsheet.GetCellFromPoint(point);
    }

    public static class SingletonHolder792
    {
        public static void Invoke(InputDialog dialog, bool editable) => dialog.DropdownEditable = editable;
    }

    public static class SingletonHolder793
    {
        public static Dictionary<TKey, TValue>.ValueCollection Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Values;
    }

    public static class SingletonHolder8
    {
        public static int Invoke(DocumentInfo item) => item.Id;
    }

    public static class SingletonHolder802
    {
        public static string Invoke(SheetSelectionForm form) => form.ResultSheetName;
    }

    public static class SingletonHolder803
    {
        public static SvgImage Call() => LocalizedResources.backstage_Information;
    }

    public static class SingletonHolder81
    {
        public static void Invoke(InputDialog2 dialog, string label) => dialog.TextLabel = label;
    }

    public static class SingletonHolder813
    {
        public static string Invoke(DocumentInfo item) => item.Name;

        public static string Call(DocumentInfo item) => item.Name;

        public static string Get(DocumentInfo item) => item.Name;

        public static string GetName(DocumentInfo item) => item.Name;
    }

    public static class SingletonHolder82
    {
        public static ChoiceCode Apply(ChoiceItem item) => item.Code;

        public static ChoiceCode Evaluate(ChoiceItem item) => item.Code;
    }

    public static class SingletonHolder822
    {
        public static int Invoke(ICollection collection) => collection.Count;
    }

    public static class SingletonHolder823
    {
        public static void Invoke(SplitContainerControl splitContainer, int position) => splitContainer.SplitterPosition = position;
    }

    public static class SingletonHolder842
    {
        public static int Invoke(ReportColumn column) => column.ColsIndex;
    }

    public static class SingletonHolder843
    {
        public static List<string> Invoke(BuildingDialog2 dialog) => dialog.ErrorList;
    }

    public static class SingletonHolder852
    {
        public static void Remove<T>(List<T> list, T item) => list.Remove(item);
    }

    public static class SingletonHolder86
    {
        public static int Invoke(ICollection collection) => collection.Count;

        public static int CallVirt(ICollection collection) => collection.Count;
    }

    public static class SingletonHolder863
    {
        public static void Invoke(TreeList treeList, BorderStyles style) => treeList.BorderStyle = style;

        public static void SetBorderStyle(TreeList treeList, BorderStyles style) => treeList.BorderStyle = style;
    }

    public static class SingletonHolder87
    {
        public static bool Invoke<TKey, TValue>(SortedList<TKey, TValue> list, TKey key, ref TValue value) => list.TryGetValue(key, out value);
    }

    public static class SingletonHolder872
    {
        public static void Invoke(StringBuilder builder, string text) => builder.AppendLine(text);
    }

    public static class SingletonHolder882
    {
        public static string Invoke(string[] parts) => string.Concat(parts);
    }

    public static class SingletonHolder892
    {
        public static XtraTabPage Invoke(TabPageChangedEventArgs e) => e.Page;
    }

    public static class SingletonHolder893
    {
        public static void Invoke(DocumentPathHolder holder, int column) => holder.ColsDesc = column;
    }

    public static class SingletonHolder903
    {
        public static T Invoke<T>(IList<T> list, int index) => list[index];
    }

    public static class SingletonHolder91
    {
        public static void Invoke(int milliseconds) => Thread.Sleep(milliseconds);
    }

    public static class SingletonHolder922
    {
        public static string Invoke(string text) => text.Trim();

        public static string Call(string text) => text.Trim();

        public static string Apply(string text) => text.Trim();

        public static string Trim(string text) => text.Trim();
    }

    public static class SingletonHolder932
    {
        public static Dictionary<TKey, TValue>.Enumerator Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.GetEnumerator();
    }

    public static class SingletonHolder942
    {
        public static void Refresh(TreeList treeList) => treeList.Refresh();
    }

    public static class SingletonHolder943
    {
        public static bool Call<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class SingletonHolder95
    {
        public static void Invoke(DevExpress.Pdf.PdfDocumentProcessor processor, string path) => processor.LoadDocument(path);
    }

    public static class SingletonHolder952
    {
        public static void Call(MailDraft draft, string url) => draft.Url = url;
    }

    public static class SingletonHolder962
    {
        public static T Invoke<T>(IList<T> list, int index) => list[index];
    }

    public static class SingletonHolder98
    {
        public static SpreadsheetPanel Call(MultiSheetHideRowsCommand command) => command.MultiSpreadsheet;
    }

    public static class SingletonHolder982
    {
        public static SvgImage Create() => LocalizedResources.open;

        public static SvgImage Invoke() => LocalizedResources.open;
    }

    public static class SingletonHolder983
    {
        public static int FindIndex<T>(List<T> list, Predicate<T> match) => list.FindIndex(match);
    }

    public static class SingletonHolder99
    {
        public static bool Invoke(ref string expression, DevExpress.DataAccess.UI.ExpressionEditor.ExpressionEditorView view, ExpressionEditorContext context) => view.ShowEditor(ref expression, context);
    }

    public static class SingletonHolder992
    {
        public static void Invoke(Control control, ThreadStart job) => control.Invoke(job);
    }

    public static class SingletonHolder993
    {
        public static DialogResult Invoke(string text) => MessageBox.Show(text);

        public static void Execute(string text) => MessageBox.Show(text);
    }
}
