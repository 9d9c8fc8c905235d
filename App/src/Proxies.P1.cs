using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Functions;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

// Call proxies SingletonHolder0012 .. SingletonHolder1028: each stands for one plain operation
// of the framework, the DevExpress suite or the program's own types.
namespace App
{
    public static class SingletonHolder0012
    {
        public static void Invoke<T>(ICollection<T> list, T item) => list.Add(item);
    }

    public static class SingletonHolder0015
    {
        public static ToolTipControlInfo Create() => new ToolTipControlInfo();
    }

    public static class SingletonHolder0023
    {
        public static XtraTabPage Invoke(XtraTabControl tabControl) => tabControl.SelectedTabPage;

        public static XtraTabPage GetSelectedPage(XtraTabControl tabControl) => tabControl.SelectedTabPage;
    }

    public static class SingletonHolder0027
    {
        public static RepositoryItemMarqueeProgressBar Invoke(MarqueeProgressBarControl bar) => bar.Properties;

        public static RepositoryItemMarqueeProgressBar Apply(MarqueeProgressBarControl bar) => bar.Properties;
    }

    public static class SingletonHolder0033
    {
        public static Color Invoke() => Color.LightGray;

        public static Color Create() => Color.LightGray;
    }

    public static class SingletonHolder0034
    {
        public static SvgImage Create() => LocalizedResources.movedown;
    }

    public static class SingletonHolder0035
    {
        public static List<BindingInfo> Call() => new List<BindingInfo>();
    }

    public static class SingletonHolder0036
    {
        public static Icon Invoke() => Properties.Resources.AppIcon;

        public static Icon Call() => Properties.Resources.AppIcon;

        public static Icon Get() => Properties.Resources.AppIcon;

        public static Icon Create() => Properties.Resources.AppIcon;
    }

    public static class SingletonHolder0044
    {
        public static SvgImage Invoke() => LocalizedResources.mycomputer;

        public static SvgImage Create() => LocalizedResources.mycomputer;
    }

    public static class SingletonHolder0046
    {
        public static void Apply(Criterion item, bool value) => item.IsExtend = value;
    }

    public static class SingletonHolder0047
    {
        public static double Invoke(TextInputForm form) => form.DoubleValue;
    }

    public static class SingletonHolder005
    {
        public static bool Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class SingletonHolder0052
    {
        public static List<EntryItem> Invoke(PriceWorkingData data) => data.Entries;
    }

    public static class SingletonHolder0054
    {
        public static AppearanceObject Invoke(BackstageViewTabItem item) => item.AppearanceSelected;
    }

    public static class SingletonHolder006
    {
        public static SvgImage Create() => LocalizedResources.addPoint;
    }

    public static class SingletonHolder0062
    {
        public static string Invoke(DirectoryEntry entry) => entry.Pronoun;
    }

    public static class SingletonHolder0063
    {
        public static void SetName(TreeListColumn column, string name) => column.Name = name;
    }

    public static class SingletonHolder0064
    {
        public static void SetDropDownRows(RepositoryItemComboBox properties, int rows) => properties.DropDownRows = rows;
    }

    public static class SingletonHolder0065
    {
        public static WorksheetCollection Invoke(IWorkbook workbook) => workbook.Worksheets;
    }

    public static class SingletonHolder007
    {
        public static void Invoke(XtraTabControl tabControl, DefaultBoolean value) => tabControl.ShowTabHeader = value;
    }

    public static class SingletonHolder0073
    {
        public static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    public static class SingletonHolder008
    {
        public static void Invoke(string path, bool recursive) => Directory.Delete(path, recursive);
    }

    public static class SingletonHolder0083
    {
        public static void Invoke<T>(EventHandler<T> handler, object sender, T e) => handler(sender, e);
    }

    public static class SingletonHolder0084
    {
        public static void Invoke(RibbonPage page, object tag) => page.Tag = tag;
    }

    public static class SingletonHolder0094
    {
        public static string Call(string path1, string path2, string path3, string path4) => Path.Combine(path1, path2, path3, path4);
    }

    public static class SingletonHolder0096
    {
        public static void Invoke(IDisposable disposable) => disposable.Dispose();

        public static void Call(IDisposable disposable) => disposable.Dispose();

        public static void Apply(IDisposable disposable) => disposable.Dispose();

        public static void Dispose(IDisposable disposable) => disposable.Dispose();

        public static void DisposeContainer(IDisposable disposable) => disposable.Dispose();
    }

    public static class SingletonHolder010
    {
        public static string Call(FileSystemInfo info) => info.FullName;
    }

    public static class SingletonHolder0102
    {
        public static SvgImage GetImage() => LocalizedResources.pinbutton;
    }

    public static class SingletonHolder0103
    {
        public static int Invoke<T>(ICollection<T> list) => list.Count;
    }

    public static class SingletonHolder0105
    {
        public static void Invoke(PopupControlContainer popup) => popup.HidePopup();
    }

    public static class SingletonHolder0106
    {
        public static string Invoke(ColumnMapping mapping) => mapping.SheetName;
    }

    public static class SingletonHolder0110
    {
        public static ToolTipItemCollection Invoke(SuperToolTip toolTip) => toolTip.Items;

        public static ToolTipItemCollection GetItems(SuperToolTip toolTip) => toolTip.Items;
    }

    public static class SingletonHolder0117
    {
        public static void Invoke(Cell cell) => cell.ResetReadOnly();
    }

    public static class SingletonHolder012
    {
        public static string Invoke(SaveOptionsForm form) => form.NewPassword;
    }

    public static class SingletonHolder0124
    {
        public static void Invoke(ColumnSelectForm form, int column) => form.ColsDesc = column;
    }

    public static class SingletonHolder0125
    {
        public static ParameterValue Invoke(bool value) => value;
    }

    public static class SingletonHolder0132
    {
        public static int Invoke(ColumnMapping mapping) => mapping.ColsIndex;
    }

    public static class SingletonHolder0135
    {
        public static SvgImage GetImage() => LocalizedResources.copyLink;
    }

    public static class SingletonHolder0142
    {
        public static bool Invoke(ValueInputForm2 form) => form.BoolValue;
    }

    public static class SingletonHolder0146
    {
        public static RowCollection Invoke(Worksheet worksheet) => worksheet.Rows;
    }

    public static class SingletonHolder0147
    {
        public static string Invoke(ColumnSelectForm form) => form.ResultSheetName;
    }

    public static class SingletonHolder015
    {
        public static void Invoke(BackstageViewControl view, bool value) => view.VisibleInDesignTime = value;
    }

    public static class SingletonHolder0152
    {
        public static void Call(ComboBoxEdit comboBox, object item) => comboBox.SelectedItem = item;

        public static void Apply(ComboBoxEdit comboBox, object item) => comboBox.SelectedItem = item;
    }

    public static class SingletonHolder0154
    {
        public static double GetMaxY(NodeState state) => state.MaxY;

        public static string Invoke(NodeState state) => state.Subject;
    }

    public static class SingletonHolder016
    {
        public static void Invoke(DocumentPathHolder path, int column) => path.UnitColumn = column;
    }

    public static class SingletonHolder0165
    {
        public static void Invoke(FileDialog dialog, string filter) => dialog.Filter = filter;

        public static void Call(FileDialog dialog, string filter) => dialog.Filter = filter;

        public static void SetFilter(FileDialog dialog, string filter) => dialog.Filter = filter;
    }

    public static class SingletonHolder0166
    {
        public static StringBuilder Invoke(StringBuilder builder, string format, object arg0, object arg1) => builder.AppendFormat(format, arg0, arg1);
    }

    public static class SingletonHolder0173
    {
        public static BarItemAppearances Invoke(BarItem item) => item.ItemAppearance;
    }

    public static class SingletonHolder0174
    {
        public static SvgImage Call() => LocalizedResources.backstage_Exit;
    }

    public static class SingletonHolder0175
    {
        public static AppearanceObject Invoke(RibbonPage page) => page.Appearance;
    }

    public static class SingletonHolder0177
    {
        public static T Invoke<T>(ref T? value) where T : struct => value.GetValueOrDefault();
    }

    public static class SingletonHolder0195
    {
        public static void Call(object target, ref bool lockTaken) => Monitor.Enter(target, ref lockTaken);
    }

    public static class SingletonHolder0196
    {
        public static void Invoke(TreeListEditorForm form, string text) => form.HeaderText = text;
    }

    public static class SingletonHolder0205
    {
        public static string Invoke() => RegisteredCustomFunction07.FunctionName;
    }

    public static class SingletonHolder0212
    {
        public static byte Call(ref Color color) => color.B;
    }

    public static class SingletonHolder0215
    {
        public static void Invoke(TreeListOptionsColumn options, bool value) => options.ReadOnly = value;
    }

    public static class SingletonHolder0224
    {
        public static LibraryCallCollector Invoke(FunctionExpressionVisitor visitor) => visitor.XGetDxLibPriceVisitorResult;
    }

    public static class SingletonHolder023
    {
        public static void Invoke(TreeListEditorForm form, bool value) => form.EnableReOrder = value;
    }

    // The trial flag of the running build; the check that reads it stays as the code has it.
    public static class SingletonHolder0232
    {
        public static bool Invoke() => Startup.IsTrial;

        public static bool Evaluate() => Startup.IsTrial;

        public static bool IsEnabled() => Startup.IsTrial;
    }

    public static class SingletonHolder0236
    {
        public static List<T>.Enumerator Call<T>(List<T> list) => list.GetEnumerator();
    }

    public static class SingletonHolder0237
    {
        public static void Call(Control control, bool enabled) => control.Enabled = enabled;

        public static void Invoke(Control control, bool enabled) => control.Enabled = enabled;
    }

    public static class SingletonHolder0242
    {
        public static void Invoke(SheetSelectionForm form, int column) => form.ColsDesc = column;
    }

    public static class SingletonHolder0244
    {
        public static Cursor Invoke() => Cursors.Default;

        public static Cursor Call() => Cursors.Default;

        public static Cursor Get() => Cursors.Default;
    }

    public static class SingletonHolder0247
    {
        public static RepositoryItemComboBox Invoke(ComboBoxEdit comboBox) => comboBox.Properties;

        public static RepositoryItemComboBox Call(ComboBoxEdit comboBox) => comboBox.Properties;

        public static RepositoryItemComboBox Apply(ComboBoxEdit comboBox) => comboBox.Properties;
    }

    public static class SingletonHolder0255
    {
        public static object Call(ComboBoxEdit comboBox) => comboBox.SelectedItem;

        public static object Apply(ComboBoxEdit comboBox) => comboBox.SelectedItem;
    }

    public static class SingletonHolder0256
    {
        public static void Invoke(Control control, DockStyle dock) => control.Dock = dock;

        public static void Apply(Control control, DockStyle dock) => control.Dock = dock;

        public static void SetDock(Control control, DockStyle dock) => control.Dock = dock;
    }

    public static class SingletonHolder0257
    {
        public static T Invoke<T>(IList<T> list, int index) => list[index];
    }

    // The free-edition flag of the running build; the checks that read it stay as the code has them.
    public static class SingletonHolder0262
    {
        public static bool Invoke() => Startup.IsFree;

        public static bool Evaluate() => Startup.IsFree;

        public static bool IsEnabled() => Startup.IsFree;
    }

    public static class SingletonHolder0263
    {
        public static List<T>.Enumerator Invoke<T>(List<T> list) => list.GetEnumerator();
    }

    public static class SingletonHolder027
    {
        public static void SetValue(ToolTipController controller, int delay) => controller.AutoPopDelay = delay;
    }

    public static class SingletonHolder0272
    {
        public static void Invoke(BarItem item, BarShortcut shortcut) => item.ItemShortcut = shortcut;
    }

    internal static class SingletonHolder0274
    {
        public static string Invoke(VtInfo info) => info.MainVtCode;
    }

    public static class SingletonHolder0282
    {
        public static void Invoke(Graphics graphics, string text, Font font, Brush brush, RectangleF bounds, StringFormat format) => graphics.DrawString(text, font, brush, bounds, format);
    }

    public static class SingletonHolder0284
    {
        public static void Invoke(RecentItemControl control, BorderStyles style) => control.BorderStyle = style;

        public static void Apply(LabelControl label, BorderStyles style) => label.BorderStyle = style;
    }

    public static class SingletonHolder0292
    {
        public static void Call(XtraForm form, FormBorderEffect effect) => form.FormBorderEffect = effect;
    }

    public static class SingletonHolder0294
    {
        public static Color Invoke() => Color.LightGreen;

        public static Color Create() => Color.LightGreen;
    }

    public static class SingletonHolder0295
    {
        public static SvgImage Create() => LocalizedResources.angleSnap;
    }

    public static class SingletonHolder03
    {
        public static void Invoke(PriceService service, int column) => service.TrackingCodeColumn = column;
    }

    public static class SingletonHolder0305
    {
        public static SvgImage Invoke() => LocalizedResources.print;

        public static SvgImage Call() => LocalizedResources.print;
    }

    public static class SingletonHolder0311
    {
        public static void Invoke(ColumnSelectForm form, int column) => form.ColsUnit = column;
    }

    public static class SingletonHolder0317
    {
        public static TreeListNode Invoke(TreeListNode node) => node.ParentNode;

        public static TreeListNode Get(TreeListNode node) => node.ParentNode;

        public static TreeListNode GetParentNode(TreeListNode node) => node.ParentNode;
    }

    public static class SingletonHolder032
    {
        public static void Invoke(BeforeDragNodeEventArgs e, bool canDrag) => e.CanDrag = canDrag;

        public static void Invoke(BeforeDragNodeEventArgs e, List<TreeListNode> nodes) => e.Nodes = nodes;
    }

    public static class SingletonHolder0322
    {
        public static void Invoke(RibbonControl ribbon, RibbonMergeEventHandler handler) => ribbon.UnMerge += handler;
    }

    public static class SingletonHolder0323
    {
        public static void InitDragInfo(DragInfoEventArgs e, string serializedDragInfo) => e.SerializedDragInfo = serializedDragInfo;
    }

    public static class SingletonHolder0325
    {
        public static void Invoke(TreeListEditorForm form, string note) => form.Note = note;
    }

    internal static class SingletonHolder0332
    {
        public static int Invoke(CellContext context) => context.LevelIndex;
    }

    public static class SingletonHolder0333
    {
        public static Color Invoke() => Color.Transparent;
    }

    public static class SingletonHolder0334
    {
        public static string Invoke(ReportForm form) => form.ProjectToOpen;
    }

    public static class SingletonHolder0335
    {
        public static bool Invoke(NodeEventArgs e) => e.Focus;
    }

    public static class SingletonHolder0336
    {
        public static void Call(MaskProperties mask, bool value) => mask.UseMaskAsDisplayFormat = value;

        public static void Apply(MaskProperties mask, bool value) => mask.UseMaskAsDisplayFormat = value;
    }

    public static class SingletonHolder0342
    {
        public static Color Invoke() => Color.LightSteelBlue;
    }

    public static class SingletonHolder0347
    {
        public static T Invoke<T>(IList<T> list, int index) => list[index];
    }

    public static class SingletonHolder035
    {
        public static string GetPropertyName(OperandProperty operand) => operand.PropertyName;
    }

    public static class SingletonHolder0353
    {
        public static TKey Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }

    public static class SingletonHolder0362
    {
        public static void Invoke(TextInputDialog2 form, bool value) => form.IsNumeric = value;
    }

    public static class SingletonHolder0374
    {
        public static IEnumerator<T> Invoke<T>(IEnumerable<T> items) => items.GetEnumerator();
    }

    public static class SingletonHolder0376
    {
        public static RibbonStatusBarItemLinkCollection Invoke(RibbonStatusBar statusBar) => statusBar.ItemLinks;
    }

    public static class SingletonHolder0382
    {
        public static SvgImage Call() => LocalizedResources.open2;
    }

    public static class SingletonHolder0385
    {
        public static void Invoke(FileSearchForm form, string path) => form.SelectedPath = path;
    }

    public static class SingletonHolder0386
    {
        public static void Invoke<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }

    public static class SingletonHolder0392
    {
        public static CellRange Invoke(RangeProvider range, int left, int top, int right, int bottom) => range.FromLTRB(left, top, right, bottom);

        public static CellRange CallVirt(RangeProvider range, int left, int top, int right, int bottom) => range.FromLTRB(left, top, right, bottom);
    }

    public static class SingletonHolder0395
    {
        public static bool Exists<T>(List<T> list, Predicate<T> match) => list.Exists(match);
    }

    public static class SingletonHolder040
    {
        public static BarItem Invoke(RibbonControl ribbon) => ribbon.ExpandCollapseItem;
    }

    public static class SingletonHolder0403
    {
        public static int GetHeight(ref Rectangle rectangle) => rectangle.Height;
    }

    public static class SingletonHolder0406
    {
        public static void Invoke(BarItem item, SuperToolTip toolTip) => item.SuperTip = toolTip;
    }

    public static class SingletonHolder0414
    {
        public static Func<PageItem, string> Get(NodeItem group) => group.TitleLookup;
    }

    public static class SingletonHolder0416
    {
        public static bool Invoke(string text, string value) => text.Contains(value);
    }

    public static class SingletonHolder0426
    {
        public static int Call<T>(ICollection<T> list) => list.Count;
    }

    public static class SingletonHolder0433
    {
        public static SpreadsheetPanel Invoke(CountNumbersCommand command) => command.MultiSpreadsheet;
    }

    public static class SingletonHolder0434
    {
        public static void Invoke(SpreadsheetControl control, Keys key, Keys modifier) => control.RemoveShortcut(key, modifier);
    }

    public static class SingletonHolder0437
    {
        public static void Invoke(ColumnSelectForm form, string sheetName) => form.ResultSheetName = sheetName;
    }

    public static class SingletonHolder0442
    {
        public static Drawing2 Invoke(SelectionInfo e) => e.Drawing;

        public static Drawing2 Call(SelectionInfo e) => e.Drawing;
    }

    public static class SingletonHolder0452
    {
        public static DialogResult Invoke(Form form) => form.ShowDialog();

        public static DialogResult Call(Form form) => form.ShowDialog();

        public static DialogResult Apply(Form form) => form.ShowDialog();
    }

    public static class SingletonHolder0455
    {
        public static SvgImage Call() => LocalizedResources.changeview;
    }

    public static class SingletonHolder0457
    {
        public static string Invoke(CellRange range) => range.GetReferenceA1();
    }

    public static class SingletonHolder0462
    {
        public static void Invoke(TreeSelectDialog form, string text) => form.HeaderText = text;

        public static void SetCaption(TreeSelectDialog form, string text) => form.HeaderText = text;
    }

    public static class SingletonHolder0463
    {
        public static T Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class SingletonHolder0465
    {
        public static void Invoke(Cell cell, CellItem item) => cell.SetValue(item);
    }

    public static class SingletonHolder047
    {
        public static bool Invoke(ProgressSplashScreen screen) => screen.IsShowShadow;
    }

    public static class SingletonHolder0472
    {
        public static ComboBoxEdit Invoke() => new ComboBoxEdit();
    }

    public static class SingletonHolder0473
    {
        public static void Invoke(Control control) => control.Hide();

        public static void Release(Control control) => control.Hide();

        public static void Refresh(Control control) => control.Hide();
    }

    public static class SingletonHolder0476
    {
        public static Container Call() => new Container();

        public static Container CreateContainer() => new Container();
    }

    public static class SingletonHolder048
    {
        public static int Invoke(Cell cell) => cell.ColumnIndex;

        public static int Get(Cell cell) => cell.ColumnIndex;

        public static int CallVirt(Cell cell) => cell.ColumnIndex;
    }

    public static class SingletonHolder0483
    {
        public static void Invoke<T>(ICollection<T> list, T item) => list.Add(item);
    }

    public static class SingletonHolder0486
    {
        public static string Invoke(GarvaDex.UserMgr.Client.tblSetting setting) => setting.Key;

        public static string Call(GarvaDex.UserMgr.Client.tblSetting setting) => setting.Key;
    }

    public static class SingletonHolder049
    {
        public static bool Invoke<T>(ICollection<T> items, T item) => items.Remove(item);
    }

    public static class SingletonHolder0494
    {
        public static void Invoke(RibbonForm form, RibbonControl ribbon) => form.Ribbon = ribbon;
    }

    public static class SingletonHolder0496
    {
        public static SpreadsheetControl Invoke(CellEditorView view) => view.SpControl;

        public static SpreadsheetControl CallVirt(CellEditorView view) => view.SpControl;
    }

    public static class SingletonHolder05
    {
        public static void SetEditMode(ItemEditForm form, bool value) => form.IsAddNew = value;
    }

    public static class SingletonHolder050
    {
        public static List<string> Invoke() => new List<string>();

        public static List<string> Call() => new List<string>();

        public static List<string> Create() => new List<string>();
    }

    public static class SingletonHolder0502
    {
        public static void Invoke(TreeListEditorForm form, bool value) => form.EnableMerging = value;
    }

    public static class SingletonHolder0504
    {
        public static RepositoryItemPictureEdit Apply(PictureEdit edit) => edit.Properties;
    }

    public static class SingletonHolder0505
    {
        public static AppearanceObject Invoke(BackstageViewTabItem item) => item.Appearance;
    }

    public static class SingletonHolder0506
    {
        public static void Invoke<T>(EventHandler<T> handler, object sender, T e) => handler(sender, e);
    }

    public static class SingletonHolder0507
    {
        public static TreeListOptionsMenu Invoke(TreeList treeList) => treeList.OptionsMenu;

        public static TreeListOptionsMenu GetOptions(TreeList treeList) => treeList.OptionsMenu;
    }

    public static class SingletonHolder051
    {
        public static void Invoke(ValueInputForm2 form, string text) => form.OtherActionLabel = text;
    }

    public static class SingletonHolder0510
    {
        public static void Invoke(Cell cell, string formula) => cell.Formula = formula;
    }

    public static class SingletonHolder0512
    {
        public static int Invoke<T>(ICollection<T> list) => list.Count;

        public static int Call<T>(ICollection<T> list) => list.Count;

        public static int Count<T>(ICollection<T> list) => list.Count;

        public static int GetCount<T>(ICollection<T> list) => list.Count;
    }

    public static class SingletonHolder0516
    {
        public static List<ExpressionItem> Create() => new List<ExpressionItem>();
    }

    public static class SingletonHolder0522
    {
        public static bool Invoke(TextInputDialog3 form) => form.GenIdWithTails;
    }

    public static class SingletonHolder0524
    {
        public static CheckEdit Invoke() => new CheckEdit();

        public static CheckEdit Apply() => new CheckEdit();
    }

    public static class SingletonHolder0525
    {
        public static LibraryItem Call(MainForm form) => form.DxPriceLibItem;

        public static LibraryItem Create(MainForm form) => form.DxPriceLibItem;

        public static LibraryItem GetHost(MainForm form) => form.DxPriceLibItem;
    }

    public static class SingletonHolder0533
    {
        public static void Invoke(FileSystemWatcher watcher, NotifyFilters filters) => watcher.NotifyFilter = filters;
    }

    public static class SingletonHolder0534
    {
        public static void Invoke(RibbonStatusBar statusBar, RibbonControl ribbon) => statusBar.Ribbon = ribbon;
    }

    public static class SingletonHolder0542
    {
        public static bool Invoke<T>(List<T> list, Predicate<T> match) => list.Exists(match);
    }

    public static class SingletonHolder0544
    {
        public static List<ChoiceItem> Invoke() => new List<ChoiceItem>();
    }

    public static class SingletonHolder0546
    {
        public static List<NodeItem> Invoke() => new List<NodeItem>();

        public static List<NodeItem> Create() => new List<NodeItem>();
    }

    public static class SingletonHolder055
    {
        public static void Invoke<T>(ICollection<T> list, T item) => list.Add(item);

        public static void CallVirt<T>(ICollection<T> list, T item) => list.Add(item);
    }

    public static class SingletonHolder0555
    {
        public static Font Call(string familyName, float emSize, FontStyle style) => new Font(familyName, emSize, style);
    }

    public static class SingletonHolder0556
    {
        public static void Invoke<T>(ICollection<T> list, T item) => list.Add(item);

        public static void Call<T>(ICollection<T> list, T item) => list.Add(item);
    }

    public static class SingletonHolder0564
    {
        public static List<TreeListNode> Invoke(BeforeDragNodeEventArgs e) => e.Nodes;
    }

    public static class SingletonHolder0565
    {
        public static void Invoke(InputDialog form, string text) => form.TextValue = text;
    }

    public static class SingletonHolder057
    {
        public static FileVersionInfo Invoke(string fileName) => FileVersionInfo.GetVersionInfo(fileName);
    }

    public static class SingletonHolder0575
    {
        public static TreeListOptionsColumn GetOptions(TreeListColumn column) => column.OptionsColumn;
    }

    public static class SingletonHolder0576
    {
        public static void Invoke(SheetSelectionForm form, int column) => form.ColsImage = column;
    }

    public static class SingletonHolder0583
    {
        public static void Merge(RibbonStatusBar statusBar, RibbonStatusBar child) => statusBar.MergeStatusBar(child);
    }

    public static class SingletonHolder0586
    {
        public static BarItemImageOptions Invoke(BarItemImageOptions options) => options.ItemNormal;
    }

    public static class SingletonHolder059
    {
        public static bool Invoke(string text) => string.IsNullOrEmpty(text);

        public static bool Call(string text) => string.IsNullOrEmpty(text);

        public static bool Create(string text) => string.IsNullOrEmpty(text);

        public static bool IsBlank(string text) => string.IsNullOrEmpty(text);

        public static bool IsEmpty(string text) => string.IsNullOrEmpty(text);
    }

    public static class SingletonHolder0594
    {
        public static XtraTabPage Call() => new XtraTabPage();
    }

    public static class SingletonHolder0595
    {
        public static int Count<T>(ICollection<T> list) => list.Count;
    }

    public static class SingletonHolder0597
    {
        public static bool Invoke<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }

    public static class SingletonHolder06
    {
        public static void Invoke(DevExpress.XtraTreeList.PopupMenuShowingEventArgs e, bool allow) => e.Allow = allow;

        public static void SetAllow(DevExpress.XtraTreeList.PopupMenuShowingEventArgs e, bool allow) => e.Allow = allow;
    }

    public static class SingletonHolder060
    {
        public static void Invoke(RecentItemControl control, int index) => control.SelectedTabIndex = index;
    }

    public static class SingletonHolder0603
    {
        public static TResult Invoke<T, TResult>(Func<T, TResult> func, T arg) => func(arg);
    }

    public static class SingletonHolder061
    {
        public static DateTime Invoke() => DateTime.Now;

        public static DateTime Call() => DateTime.Now;
    }

    public static class SingletonHolder0610
    {
        public static void Invoke(BaseEdit edit, object value) => edit.EditValue = value;

        public static void Call(BaseEdit edit, object value) => edit.EditValue = value;

        public static void Apply(BaseEdit edit, object value) => edit.EditValue = value;
    }

    public static class SingletonHolder0612
    {
        public static HyperlinkLabelControl Invoke() => new HyperlinkLabelControl();
    }

    public static class SingletonHolder0615
    {
        public static BreadCrumbNode Invoke(BreadCrumbSelectedNodeChangedEventArgs e) => e.Node;
    }

    public static class SingletonHolder062
    {
        public static void Invoke(BarItemImageOptions options, SvgImageColorizationMode mode) => options.SvgImageColorizationMode = mode;
    }

    public static class SingletonHolder0622
    {
        public static void Invoke(TreeSelectDialog form, IList<PackageEntry> items) => form.BindingList = items;

        public static void SetDataSource(TreeSelectDialog form, IList<PackageEntry> items) => form.BindingList = items;
    }

    public static class SingletonHolder0623
    {
        public static int GetHeight(ref Size size) => size.Height;
    }

    public static class SingletonHolder0624
    {
        public static void Invoke(BarItems items, BarItem[] range) => items.AddRange(range);
    }

    public static class SingletonHolder0626
    {
        public static SvgImage Create() => LocalizedResources.open;
    }

    public static class SingletonHolder0632
    {
        public static string Invoke(FileSearchForm form) => form.SelectedPath;

        public static string Call(FileSearchForm form) => form.SelectedPath;
    }

    public static class SingletonHolder0633
    {
        public static SvgImage Create() => LocalizedResources.showdetail;
    }

    public static class SingletonHolder0635
    {
        public static List<BreadCrumbNode> Create() => new List<BreadCrumbNode>();
    }

    public static class SingletonHolder0637
    {
        public static int Invoke(ref Point point) => point.Y;

        public static int Call(ref Point point) => point.Y;

        public static int Create(ref Point point) => point.Y;

        public static int GetY(ref Point point) => point.Y;
    }

    public static class SingletonHolder064
    {
        public static void SetObject(ToolTipControlInfo info, object value) => info.Object = value;
    }

    public static class SingletonHolder0642
    {
        public static void SetFlag(TreeListOptionsColumnFilter options, bool value) => options.AllowFilter = value;
    }

    public static class SingletonHolder0645
    {
        public static void Invoke(BackstageViewItemBase item, BackstageViewItemEventHandler handler) => item.ItemClick += handler;
    }

    public static class SingletonHolder0647
    {
        public static bool Call<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class SingletonHolder065
    {
        public static TResult Invoke<T, TResult>(Func<T, TResult> func, T arg) => func(arg);

        public static TResult Get<T, TResult>(Func<T, TResult> func, T arg) => func(arg);
    }

    internal static class SingletonHolder0652
    {
        public static List<PathEntry> Invoke() => new List<PathEntry>();
    }

    public static class SingletonHolder0654
    {
        public static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    public static class SingletonHolder0656
    {
        public static void Invoke(XtraTabbedMdiManager manager, BorderStyles style) => manager.BorderStylePage = style;
    }

    public static class SingletonHolder0663
    {
        public static void Invoke(ColumnMappingForm2 form, int column) => form.ColsFactor = column;
    }

    public static class SingletonHolder0664
    {
        public static SvgImage Call() => LocalizedResources.undo;
    }

    public static class SingletonHolder067
    {
        public static int Invoke(ColumnMapping mapping) => mapping.ColsQuantity;
    }

    public static class SingletonHolder0672
    {
        public static void Set(TreeListNode node, bool expanded) => node.Expanded = expanded;

        public static void SetExpanded(TreeListNode node, bool expanded) => node.Expanded = expanded;
    }

    public static class SingletonHolder0674
    {
        public static Color Invoke() => Color.LightCoral;
    }

    public static class SingletonHolder0676
    {
        public static SvgImage Create() => LocalizedResources.viewsettings;
    }

    public static class SingletonHolder0685
    {
        public static bool Call(string path) => File.Exists(path);
    }

    public static class SingletonHolder0686
    {
        public static List<Cell> Call() => new List<Cell>();

        public static List<Cell> Get() => new List<Cell>();
    }

    public static class SingletonHolder0687
    {
        public static void Invoke(ContainerControl control, AutoScaleMode mode) => control.AutoScaleMode = mode;

        public static void Call(ContainerControl control, AutoScaleMode mode) => control.AutoScaleMode = mode;

        public static void Apply(ContainerControl control, AutoScaleMode mode) => control.AutoScaleMode = mode;

        public static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode) => control.AutoScaleMode = mode;
    }

    public static class SingletonHolder069
    {
        public static void Invoke(Control control, Padding margin) => control.Margin = margin;

        public static void Apply(Control control, Padding margin) => control.Margin = margin;
    }

    public static class SingletonHolder0692
    {
        public static void Invoke(TreeListOptionsMenu options, bool value) => options.EnableNodeMenu = value;
    }

    internal static class SingletonHolder0693
    {
        public static IRecordSource Invoke(CellWithInfo info) => info.Info;
    }

    public static class SingletonHolder0694
    {
        public static void Invoke<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }

    public static class SingletonHolder0697
    {
        public static int Invoke(StringBuilder builder) => builder.Length;

        public static int Call(StringBuilder builder) => builder.Length;
    }

    public static class SingletonHolder0702
    {
        public static SortedDictionary<TKey, TValue>.Enumerator Invoke<TKey, TValue>(SortedDictionary<TKey, TValue> dictionary) => dictionary.GetEnumerator();
    }

    public static class SingletonHolder0703
    {
        public static TValue Invoke<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    public static class SingletonHolder0706
    {
        public static void Invoke(SaveOptionsForm form, bool value) => form.EnableStorePassword = value;
    }

    public static class SingletonHolder0707
    {
        public static T Invoke<T>(IList<T> list, int index) => list[index];
    }

    public static class SingletonHolder0711
    {
        public static void Invoke(BarItem item, bool enabled) => item.Enabled = enabled;

        public static void SetDown(BarButtonItem item, bool down) => item.Down = down;
    }

    public static class SingletonHolder0717
    {
        public static DirectoryInfo Invoke(string path) => new DirectoryInfo(path);
    }

    public static class SingletonHolder0722
    {
        public static bool Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class SingletonHolder0726
    {
        public static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    public static class SingletonHolder0727
    {
        public static bool Invoke(Cell cell) => cell.HasFormula;
    }

    public static class SingletonHolder0734
    {
        public static List<PageItem> Invoke(ItemInfo info) => info.Items;
    }

    public static class SingletonHolder0735
    {
        public static void Invoke(BackstageViewControl view, BackstageViewTabItem tab) => view.SelectedTab = tab;
    }

    internal static class SingletonHolder0737
    {
        public static RecordItem Invoke(RowContext context) => context.TheWorkbook;
    }

    public static class SingletonHolder074
    {
        public static int Invoke(SheetSelectionForm form) => form.ColsDesc;
    }

    public static class SingletonHolder0743
    {
        public static bool Invoke(string text, ref Version version) => Version.TryParse(text, out version);
    }

    public static class SingletonHolder0744
    {
        public static BarItem Invoke(RibbonControl ribbon) => ribbon.SearchEditItem;
    }

    public static class SingletonHolder0747
    {
        public static Dictionary<string, BindingInfo> Call() => new Dictionary<string, BindingInfo>();
    }

    public static class SingletonHolder0752
    {
        public static bool StartsWith(string text, string value) => text.StartsWith(value);
    }

    public static class SingletonHolder0754
    {
        public static DialogResult Invoke(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => XtraMessageBox.Show(owner, text, caption, buttons, icon);

        public static DialogResult Call(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => XtraMessageBox.Show(owner, text, caption, buttons, icon);
    }

    public static class SingletonHolder0755
    {
        public static void Invoke<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;

        public static void Call<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    public static class SingletonHolder076
    {
        public static bool Invoke<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }

    internal static class SingletonHolder0762
    {
        public static SortedDictionary<string, CellWithInfo> Call() => new SortedDictionary<string, CellWithInfo>();
    }

    public static class SingletonHolder0764
    {
        public static Image Invoke(string fileName) => Image.FromFile(fileName);
    }

    public static class SingletonHolder0773
    {
        public static TreeNodeData Invoke(CellEditorView view) => view.TheExcelWorkBook;
    }

    public static class SingletonHolder078
    {
        public static void Invoke<T>(ICollection<T> list, T item) => list.Add(item);
    }

    public static class SingletonHolder0782
    {
        public static TreeListOptionsView GetViewOptions(TreeList treeList) => treeList.OptionsView;
    }

    public static class SingletonHolder0787
    {
        public static string Invoke(string text) => text.ToLower();

        public static string Call(string text) => text.ToLower();

        public static string Normalize(string text) => text.ToLower();

        public static string ToText(BulkOptionKind kind) => kind.ToString();
    }

    public static class SingletonHolder0792
    {
        public static void Invoke(AccessCheckForm form, bool value) => form.ShowApplyToAll = value;
    }

    public static class SingletonHolder0793
    {
        public static int Invoke(CellRange range) => range.RightColumnIndex;

        public static int Get(CellRange range) => range.RightColumnIndex;
    }

    public static class SingletonHolder08
    {
        public static Brush Invoke(Color color) => new SolidBrush(color);
    }

    internal static class SingletonHolder0804
    {
        public static void Call(PathEntry entry, string path) => entry.Path = path;
    }

    public static class SingletonHolder081
    {
        public static int Invoke(ColumnMappingForm2 form) => form.ColsDesc;
    }

    public static class SingletonHolder0810
    {
        public static SvgImage Invoke() => LocalizedResources.dxEdit;

        public static SvgImage Create() => LocalizedResources.dxEdit;

        public static SvgImage GetImage() => LocalizedResources.dxEdit;
    }

    public static class SingletonHolder0812
    {
        public static void AddRange<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);
    }

    // The copied range is kept by its reference, so it can be looked up again on another sheet.
    public static class SingletonHolder0813
    {
        public static string Invoke(RangeCopiedEventArgs e) => e.Range.GetReferenceA1();
    }

    public static class SingletonHolder0814
    {
        public static void Invoke(TextInputDialog3 form, string text) => form.TextLabel = text;
    }

    public static class SingletonHolder0816
    {
        public static void Apply(EntryRecord record, string text) => record.Description = text;
    }

    public static class SingletonHolder082
    {
        public static string Invoke(string text) => text.ToUpper();
    }

    public static class SingletonHolder0822
    {
        public static void Invoke(RecentStackPanel panel, string name) => panel.Name = name;
    }

    public static class SingletonHolder0823
    {
        public static int Call(Version version, Version other) => version.CompareTo(other);
    }

    public static class SingletonHolder083
    {
        public static void Invoke(LibraryItemKey key, string libId) => key.DxlibId = libId;
    }

    public static class SingletonHolder0832
    {
        public static void Invoke(TextInputDialog2 form, double value) => form.DoubleValue2 = value;
    }

    public static class SingletonHolder084
    {
        public static bool Exists<T>(List<T> list, Predicate<T> match) => list.Exists(match);

        public static bool Apply<T>(List<T> list, Predicate<T> match) => list.Exists(match);
    }

    public static class SingletonHolder0845
    {
        public static T GetAt<T>(IList<T> list, int index) => list[index];
    }

    public static class SingletonHolder0852
    {
        public static CellRange Invoke(BeforeDropRangeEventArgs e) => e.SourceRange;
    }

    public static class SingletonHolder0854
    {
        public static Keys Invoke(KeyEventArgs e) => e.KeyCode;

        public static Keys GetKeyCode(KeyEventArgs e) => e.KeyCode;
    }

    public static class SingletonHolder0857
    {
        public static void Invoke(TabControl.TabPageCollection pages, TabPage page) => pages.Add(page);
    }

    public static class SingletonHolder0862
    {
        public static DateTime Invoke(TreeNodeData data) => data.SavedAt;
    }

    public static class SingletonHolder0863
    {
        public static bool HasValue<T>(ref T? value) where T : struct => value.HasValue;
    }

    public static class SingletonHolder0875
    {
        public static void Invoke(string path, byte[] bytes) => File.WriteAllBytes(path, bytes);
    }

    public static class SingletonHolder0877
    {
        public static SortedDictionary<TKey, TValue>.Enumerator Invoke<TKey, TValue>(SortedDictionary<TKey, TValue> dictionary) => dictionary.GetEnumerator();
    }

    public static class SingletonHolder0885
    {
        public static string Create(string first, string second) => string.Concat(first, second);
    }

    public static class SingletonHolder0886
    {
        public static CriteriaOperator Create(double value) => new OperandValue(value);
    }

    public static class SingletonHolder0887
    {
        public static SvgImage Create() => LocalizedResources.resetView;
    }

    public static class SingletonHolder0895
    {
        public static void Invoke(FileDialog dialog, bool value) => dialog.RestoreDirectory = value;

        public static void Call(FileDialog dialog, bool value) => dialog.RestoreDirectory = value;

        public static void SetFlag(FileDialog dialog, bool value) => dialog.RestoreDirectory = value;
    }

    public static class SingletonHolder0897
    {
        public static bool Invoke(CellValue value) => value.IsEmpty;
    }

    public static class SingletonHolder090
    {
        public static T2 Invoke<T1, T2>(Tuple<T1, T2> tuple) => tuple.Item2;
    }

    public static class SingletonHolder0902
    {
        public static AppearanceObject Invoke(BarItemAppearances appearances) => appearances.Normal;
    }

    internal static class SingletonHolder0905
    {
        public static string Invoke(VtInfo info) => info.MainVtType;
    }

    public static class SingletonHolder0915
    {
        public static void SetDocument(SpreadsheetForm form, LibraryItem item) => form.DxXlsFsLibItem = item;
    }

    public static class SingletonHolder0916
    {
        public static void Invoke(ColumnMappingForm2 form, List<string> names) => form.SheetNameList = names;
    }

    public static class SingletonHolder0917
    {
        public static void Invoke(RibbonPageGroupCollection groups, RibbonPageGroup[] range) => groups.AddRange(range);
    }

    public static class SingletonHolder0922
    {
        public static SimpleButton Invoke() => new SimpleButton();

        public static SimpleButton Call() => new SimpleButton();

        public static SimpleButton Apply() => new SimpleButton();
    }

    public static class SingletonHolder093
    {
        public static string Invoke() => RegisteredCustomFunction06.FunctionName;
    }

    public static class SingletonHolder0932
    {
        public static byte Call(ref Color color) => color.G;
    }

    public static class SingletonHolder0935
    {
        public static PageItem Get(ImportForm form) => form.TheDxItem;

        public static PageItem GetSettings(ImportForm form) => form.TheDxItem;
    }

    internal static class SingletonHolder0936
    {
        public static string Invoke(VtInfo info) => info.MainVtDesc;
    }

    public static class SingletonHolder0937
    {
        public static int Invoke(DocumentLocation location) => location.SerialNumberColumn;

        public static int Invoke(DocumentPathHolder path) => path.ColsResult;
    }

    public static class SingletonHolder0942
    {
        public static GraphicsCache GetCache(CustomDrawNodeCellEventArgs e) => e.Cache;
    }

    public static class SingletonHolder0946
    {
        public static SvgImage Invoke() => LocalizedResources.find;

        public static SvgImage Call() => LocalizedResources.find;

        public static SvgImage Create() => LocalizedResources.find;

        public static SvgImage GetImage() => LocalizedResources.find;
    }

    public static class SingletonHolder0947
    {
        public static SvgImage Create() => LocalizedResources.copy;
    }

    public static class SingletonHolder095
    {
        public static void Invoke(ValueInputForm2 form, double value) => form.DoubleValue = value;
    }

    public static class SingletonHolder0953
    {
        public static IEnumerable<ParamItem> Filter(IEnumerable items) => items.OfType<ParamItem>();
    }

    public static class SingletonHolder0954
    {
        public static SvgImage Create() => LocalizedResources.properties;
    }

    public static class SingletonHolder0964
    {
        public static SvgImage Create() => LocalizedResources.dxGroup;

        public static SvgImage GetImage() => LocalizedResources.dxGroup;
    }

    public static class SingletonHolder0967
    {
        public static void Invoke(DocumentLocation location, string address) => location.RangeAddress = address;

        public static void Invoke(DocumentPathHolder path, string address) => path.RangeAddress = address;
    }

    public static class SingletonHolder0975
    {
        public static int Invoke(ColumnSelectForm form) => form.ColsResult;
    }

    public static class SingletonHolder0976
    {
        public static void Invoke(ButtonsForm form, NodeItem group) => form.TheDxGroup = group;
    }

    public static class SingletonHolder0983
    {
        public static void Invoke() => SplashScreenManager.CloseForm();
    }

    public static class SingletonHolder0985
    {
        public static int Invoke<T>(ICollection<T> list) => list.Count;

        public static int Count<T>(ICollection<T> list) => list.Count;
    }

    public static class SingletonHolder0986
    {
        public static T Call<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class SingletonHolder099
    {
        public static int Invoke(CellRange range) => range.TopRowIndex;
    }

    public static class SingletonHolder0992
    {
        public static string GetFieldName(TreeListColumn column) => column.FieldName;
    }

    public static class SingletonHolder0994
    {
        public static void Invoke(TextInputDialog dialog, bool value) => dialog.AllowEmpty = value;
    }

    public static class SingletonHolder0996
    {
        public static string Call(string text, int startIndex) => text.Substring(startIndex);

        public static string Substring(string text, int startIndex) => text.Substring(startIndex);
    }

    public static class SingletonHolder1003
    {
        public static object Invoke(CellValue value) => value.ToObject();
    }

    public static class SingletonHolder101
    {
        public static List<PackageEntry> Create() => new List<PackageEntry>();
    }

    public static class SingletonHolder1010
    {
        public static bool Get(ImportForm form) => form.IsAddNew;
    }

    public static class SingletonHolder1011
    {
        public static int Invoke(SpreadsheetStateManager document) => document.KeyColumnIndex;
    }

    public static class SingletonHolder1015
    {
        public static SvgImage Create() => LocalizedResources.update;
    }

    public static class SingletonHolder1022
    {
        public static MouseButtons Apply(MouseEventArgs e) => e.Button;
    }

    public static class SingletonHolder1024
    {
        public static int Invoke(CalcNodeDragImageIndexEventArgs e) => e.ImageIndex;
    }

    public static class SingletonHolder1025
    {
        public static void Invoke(ComboLookupForm form, IList items) => form.DataSource = items;

        public static void SetItems(ComboLookupForm form, IList items) => form.DataSource = items;
    }

    public static class SingletonHolder1026
    {
        public static PointF Call(Point point) => point;
    }

    public static class SingletonHolder1027
    {
        public static SpreadsheetPanel Call(MultiSheetHideRowsContextMenuCommand command) => command.MultiSpreadsheet;
    }

    public static class SingletonHolder1028
    {
        public static void Invoke(Control.ControlCollection controls, Control control) => controls.Remove(control);
    }
}
