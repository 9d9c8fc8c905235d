// Call proxies: each static class stands for one plain operation the decompiled code
// calls through it (a property get or set, a framework call, a constructor, an event subscription).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Pdf;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Formulas;
using DevExpress.Spreadsheet.Functions;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DimensionX.Entity.Report;

namespace App;

public static class InstanceHolder0012
{
    public static ISpreadsheetControl Invoke(SpreadsheetCommand command) => command.Control;
    public static ISpreadsheetControl Call(SpreadsheetCommand command) => command.Control;
}

public static class InstanceHolder0014
{
    public static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
}

public static class InstanceHolder002
{
    public static void Invoke(Control control) => control.SuspendLayout();
    public static void Call(Control control) => control.SuspendLayout();
    public static void Apply(Control control) => control.SuspendLayout();
}

public static class InstanceHolder0023
{
    public static void Invoke(Control control, Cursor cursor) => control.Cursor = cursor;
    public static void Apply(Control control, Cursor cursor) => control.Cursor = cursor;
}

public static class InstanceHolder0025
{
    public static void Invoke(PriceService service, int column) => service.CartonCountColumn = column;
}

public static class InstanceHolder003
{
    public static IEnumerator<T> Invoke<T>(IEnumerable<T> items) => items.GetEnumerator();
}

public static class InstanceHolder0034
{
    public static int Invoke<T>(ICollection<T> items) => items.Count;
    public static int Count<T>(ICollection<T> items) => items.Count;
}

public static class InstanceHolder0042
{
    public static RibbonStatusBar Call() => new RibbonStatusBar();
}

public static class InstanceHolder005
{
    public static bool Invoke<T>(Func<T, bool> match, T item) => match(item);
}

public static class InstanceHolder0054
{
    public static AppearanceObject GetAppearanceCell(TreeListColumn column) => column.AppearanceCell;
}

public static class InstanceHolder0055
{
    public static DevExpress.XtraBars.BarItemLinkCollection Invoke(RibbonPageGroup group) => group.ItemLinks;
}

public static class InstanceHolder006
{
    public static ButtonEdit Invoke() => new ButtonEdit();
    public static ButtonEdit Apply() => new ButtonEdit();
}

public static class InstanceHolder0062
{
    public static void Invoke(BarItem item, ItemClickEventHandler handler) => item.ItemClick += handler;
}

public static class InstanceHolder0065
{
    public static void Call(MaskProperties mask, string editMask) => mask.EditMask = editMask;
    public static void Apply(MaskProperties mask, string editMask) => mask.EditMask = editMask;
}

// The one Localizer, under every name its callers give it.
public static class InstanceHolder007
{
    public static Localizer Current => Localizer.Instance;
    public static Localizer Invoke() => Localizer.Instance;
    public static Localizer Get() => Localizer.Instance;
    public static Localizer GetInstance() => Localizer.Instance;
    public static Localizer GetLogger() => Localizer.Instance;
}

public static class InstanceHolder0074
{
    public static HitInfoType GetHitType(TreeListHitInfo hitInfo) => hitInfo.HitInfoType;
}

public static class InstanceHolder0076
{
    public static bool Invoke(TextInputDialog3 dialog) => dialog.IsNumeric;
}

public static class InstanceHolder0085
{
    // The sheet the workbook shows, brought up to date after the rows change.
    public static Worksheet Invoke(IWorkbook workbook) => workbook.Worksheets.ActiveWorksheet;
}

public static class InstanceHolder0092
{
    public static SvgImage Create() => LocalizedResources.del;
    public static SvgImage Invoke() => LocalizedResources.del;
    public static SvgImage GetImage() => LocalizedResources.del;
}

public static class InstanceHolder0094
{
    public static char[] Invoke() => Path.GetInvalidFileNameChars();
}

public static class InstanceHolder0095
{
    public static SvgImage Create() => Properties.Resources.Remove;
}

public static class InstanceHolder0096
{
    public static void Invoke(DXMenuItem item, bool value) => item.BeginGroup = value;
    public static void Set(DXMenuItem item, bool value) => item.BeginGroup = value;
    public static void Apply(DXMenuItem item, bool value) => item.BeginGroup = value;
    public static void SetFlag(DXMenuItem item, bool value) => item.BeginGroup = value;
    public static void SetEnabled(DXMenuItem item, bool value) => item.BeginGroup = value;
    public static void SetBeginGroup(DXMenuItem item, bool value) => item.BeginGroup = value;
}

public static class InstanceHolder010
{
    public static void Invoke(TextInputForm form, bool value) => form.IsNumeric = value;
}

public static class InstanceHolder0102
{
    public static bool Invoke<T>(ICollection<T> items, T item) => items.Contains(item);
}

public static class InstanceHolder0104
{
    public static T GetCurrent<T>(IEnumerator<T> enumerator) => enumerator.Current;
}

public static class InstanceHolder0112
{
    public static List<T>.Enumerator Invoke<T>(List<T> items) => items.GetEnumerator();
}

public static class InstanceHolder0114
{
    public static EntryRoot Invoke(PageEditorForm form) => form.Entry;
}

public static class InstanceHolder0116
{
    public static void Invoke(TreeListOptionsColumn options, bool value) => options.AllowEdit = value;
    public static void SetFlag(TreeListOptionsColumn options, bool value) => options.AllowEdit = value;
}

public static class InstanceHolder0123
{
    public static List<Template> Invoke() => new List<Template>();
}

internal static class InstanceHolder0144
{
    public static MainForm.WorksheetNameProvider CreateWorksheetNameProvider() => new MainForm.WorksheetNameProvider();
}

public static class InstanceHolder0145
{
    public static EditorButtonImageOptions Invoke() => new EditorButtonImageOptions();
    public static EditorButtonImageOptions Apply() => new EditorButtonImageOptions();
}

public static class InstanceHolder015
{
    public static BarShortcut Call(Keys keys) => new BarShortcut(keys);
}

public static class InstanceHolder0164
{
    public static T Call<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
}

public static class InstanceHolder0172
{
    public static SpreadsheetPanel Call(UnhideSelectedRowsCommand command) => command.MultiSpreadsheet;
}

public static class InstanceHolder0174
{
    public static int Invoke(ColumnIndexCancelEventArgs args) => args.ColsIndex;
}

public static class InstanceHolder0182
{
    public static void Invoke(Control control, Color color) => control.BackColor = color;
}

public static class InstanceHolder019
{
    public static Image Invoke() => Properties.Resources.LoginBackground;
}

public static class InstanceHolder02
{
    public static IList<CellRange> Invoke(SpreadsheetControl control) => control.GetSelectedRanges();
}

public static class InstanceHolder020
{
    public static SpreadsheetPanel Call(MultiSheetUnhideColumnsContextMenuCommand command) => command.MultiSpreadsheet;
}

public static class InstanceHolder0203
{
    public static string Invoke(NodeState box) => box.Title;
    public static double GetMinY(NodeState box) => box.MinY;
}

public static class InstanceHolder0204
{
    public static void Invoke(BarItem item, string name) => item.Name = name;
}

public static class InstanceHolder0213
{
    public static SvgImage GetImage() => LocalizedResources.charttype_line;
}

public static class InstanceHolder0215
{
    public static void Invoke(InputDialog dialog, System.Collections.IList list) => dialog.BindingList = list;
}

public static class InstanceHolder0216
{
    public static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
}

public static class InstanceHolder0222
{
    public static void Invoke<T>(ICollection<T> items, T item) => items.Add(item);
}

public static class InstanceHolder0223
{
    public static Point Invoke(Control control, Point point) => control.PointToClient(point);
    public static Point PointToClient(Control control, Point point) => control.PointToClient(point);
}

public static class InstanceHolder024
{
    public static void Call(TreeList treeList, TreeListNode node) => treeList.MakeNodeVisible(node);
}

public static class InstanceHolder0242
{
    public static string Invoke(TextInputForm form) => form.TextValue;
    public static string GetValue(TextInputForm form) => form.TextValue;
}

public static class InstanceHolder0255
{
    public static bool Call<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    public static bool Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
}

public static class InstanceHolder0263
{
    public static ReportData GetResult(ReportSpreadsheetForm form) => form.WorkingData;
}

public static class InstanceHolder0264
{
    public static List<CellValue> Invoke(ConstantArgumentCollector collector) => collector.PrmsList;
}

public static class InstanceHolder0272
{
    public static Font Call(Font font, FontStyle style) => new Font(font, style);
    public static Font Create(Font font, FontStyle style) => new Font(font, style);
}

public static class InstanceHolder0275
{
    public static void Invoke(Control control, EventHandler handler) => control.Click += handler;
    public static void Call(Control control, EventHandler handler) => control.Click += handler;
    public static void Apply(Control control, EventHandler handler) => control.Click += handler;
}

public static class InstanceHolder028
{
    public static bool Check(string text) => string.IsNullOrWhiteSpace(text);
}

public static class InstanceHolder0284
{
    public static List<T>.Enumerator Invoke<T>(List<T> items) => items.GetEnumerator();
}

public static class InstanceHolder0286
{
    public static int Invoke(CellRange range) => range.BottomRowIndex;
    public static int Get(CellRange range) => range.BottomRowIndex;
}

public static class InstanceHolder029
{
    public static int Invoke(ref Size size) => size.Width;
}

public static class InstanceHolder0294
{
    public static SvgImage Invoke() => Properties.Resources.Add;
}

public static class InstanceHolder0296
{
    public static string Invoke(TextInputDialog3 dialog) => dialog.NumberMask;
}

public static class InstanceHolder030
{
    public static void Invoke(Form form, bool value) => form.MinimizeBox = value;
    public static void Apply(Form form, bool value) => form.MinimizeBox = value;
    public static void Set(Form form, bool value) => form.MinimizeBox = value;
}

public static class InstanceHolder0302
{
    // Offers the loaded workbook for saving under a name the user picks.
    public static void ShowDocument(SpreadsheetControl control, IWin32Window owner) => control.SaveDocumentAs(owner);
}

public static class InstanceHolder0305
{
    public static void SetFieldName(TreeListColumn column, string fieldName) => column.FieldName = fieldName;
}

public static class InstanceHolder0314
{
    public static string Invoke(EntryRecord record) => record.Name;
}

public static class InstanceHolder0315
{
    public static List<T>.Enumerator Call<T>(List<T> items) => items.GetEnumerator();
}

public static class InstanceHolder032
{
    public static object Invoke(TreeListNode node) => node.Tag;
    public static object Call(TreeListNode node) => node.Tag;
    public static object GetTag(TreeListNode node) => node.Tag;
    public static object GetNodeData(TreeListNode node) => node.Tag;
}

public static class InstanceHolder0323
{
    public static void Invoke(TabControl.TabPageCollection pages, TabPage page) => pages.Remove(page);
}

public static class InstanceHolder0324
{
    public static string GetValue() => ResultFunction.FunctionName;
}

public static class InstanceHolder033
{
    public static int Invoke(ColumnMappingForm2 form) => form.ColsUnit;
}

public static class InstanceHolder0332
{
    public static AppearanceObject Apply(RepositoryItem properties) => properties.Appearance;
}

public static class InstanceHolder0334
{
    public static string Invoke(Control control) => control.Name;
}

public static class InstanceHolder0335
{
    public static int Invoke(CellRange range) => range.RowCount;
}

public static class InstanceHolder0342
{
    public static void Call(UnhideRowsContextMenuCommand command, SpreadsheetPanel panel) => command.MultiSpreadsheet = panel;
}

public static class InstanceHolder0344
{
    public static SvgImage Create() => LocalizedResources.testmeasure;
}

public static class InstanceHolder0346
{
    public static void Invoke(Control control) => control.Refresh();
}

public static class InstanceHolder0353
{
    public static List<ImageComboItem> Invoke() => new List<ImageComboItem>();
}

public static class InstanceHolder0355
{
    public static string Invoke(TextInputDialog3 dialog) => dialog.TextLabel;
}

public static class InstanceHolder0356
{
    public static bool Invoke(string first, string second, StringComparison comparison) => string.Equals(first, second, comparison);
    public static bool AreEqual(string first, string second, StringComparison comparison) => string.Equals(first, second, comparison);
}

public static class InstanceHolder0363
{
    public static string Invoke(string first, string second) => Path.Combine(first, second);
}

public static class InstanceHolder0366
{
    public static MarqueeProgressBarControl Invoke() => new MarqueeProgressBarControl();
    public static MarqueeProgressBarControl Apply() => new MarqueeProgressBarControl();
}

public static class InstanceHolder037
{
    public static string[] Invoke(TextInputDialog dialog) => dialog.GetParam();
}

public static class InstanceHolder0373
{
    public static void Invoke<T>(ICollection<T> items, T item) => items.Add(item);
}

public static class InstanceHolder0375
{
    public static void Invoke(StringFormat format, StringTrimming trimming) => format.Trimming = trimming;
}

public static class InstanceHolder0376
{
    public static T Invoke<T>(IList<T> items, int index) => items[index];
}

public static class InstanceHolder0382
{
    public static string Invoke(TextInputDialog3 dialog) => dialog.IdLabel;
}

public static class InstanceHolder0383
{
    public static SvgImage Call() => LocalizedResources.backstage_save;
}

public static class InstanceHolder0384
{
    public static void Invoke(Action<int> action, int value) => action(value);
}

public static class InstanceHolder0386
{
    public static void Invoke(Expression expression, ExpressionVisitor visitor) => expression.Visit(visitor);
}

public static class InstanceHolder039
{
    public static int Invoke(DocumentLocation location) => location.CartonCountColumn;
    public static int Invoke(DocumentPathHolder holder) => holder.ColsDesc;
}

public static class InstanceHolder0396
{
    public static RibbonControl GetChild(RibbonMergeEventArgs e) => e.MergedChild;
}

public static class InstanceHolder04
{
    public static void Invoke(ValueInputForm form, object value) => form.ListValue = value;
}

public static class InstanceHolder040
{
    public static PdfDocumentProcessor Call() => new PdfDocumentProcessor();
}

public static class InstanceHolder0405
{
    public static void Invoke(RibbonControl ribbon, RibbonControlStyle style) => ribbon.RibbonStyle = style;
}

public static class InstanceHolder0406
{
    public static ParameterValue Invoke(string value) => value;
}

public static class InstanceHolder041
{
    public static void Invoke(Control control, string name) => control.Name = name;
    public static void Call(Control control, string name) => control.Name = name;
    public static void Apply(Control control, string name) => control.Name = name;
    public static void SetName(Control control, string name) => control.Name = name;
    public static void SetFormName(Control control, string name) => control.Name = name;
}

public static class InstanceHolder0412
{
    public static int Invoke<T>(ICollection<T> items) => items.Count;
}

public static class InstanceHolder0416
{
    public static T GetCurrent<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
}

public static class InstanceHolder042
{
    public static void Invoke(ColumnMapping mapping, int column) => mapping.ColsDesc = column;
}

public static class InstanceHolder0423
{
    public static long Invoke(ref long value) => Interlocked.Read(ref value);
}

public static class InstanceHolder0432
{
    public static SolidBrush Invoke(Color color) => new SolidBrush(color);
}

public static class InstanceHolder0433
{
    public static XtraFolderBrowserDialog Invoke() => new XtraFolderBrowserDialog();
}

public static class InstanceHolder044
{
    public static string Invoke() => LibraryValueFunction.FunctionName;
}

public static class InstanceHolder0444
{
    public static int Call(TreeListNodes nodes) => nodes.Count;
    public static int GetCount(TreeListNodes nodes) => nodes.Count;
}

public static class InstanceHolder0445
{
    public static void Call<TKey, TValue>(IDictionary<TKey, TValue> items, TKey key, TValue value) => items.Add(key, value);
}

public static class InstanceHolder0452
{
    public static void Invoke(AppearanceOptions options, bool value) => options.UseBackColor = value;
    public static void Apply(AppearanceOptions options, bool value) => options.UseBackColor = value;
    public static DialogResult Invoke(Form form) => form.ShowDialog();
}

public static class InstanceHolder0453
{
    public static void SetX(ref Rectangle rectangle, int x) => rectangle.X = x;
}

public static class InstanceHolder046
{
    public static List<CuttingStorage> Invoke(CuttingForm form) => form.CuttingStorages;
}

public static class InstanceHolder0462
{
    public static void Invoke(InputDialog3 dialog, Func<string, bool> check) => dialog.CheckFunc = check;
    public static void Call(InputDialog3 dialog, Func<string, bool> check) => dialog.CheckFunc = check;
}

public static class InstanceHolder0465
{
    public static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
}

public static class InstanceHolder047
{
    public static string Call(ParameterValue value) => value.TextValue;
}

public static class InstanceHolder0473
{
    public static Dictionary<string, CellItem> Create() => new Dictionary<string, CellItem>();
}

public static class InstanceHolder0474
{
    public static void Invoke(SpreadsheetFormulaBarControl formulaBar, SpreadsheetControl control) => formulaBar.SpreadsheetControl = control;
}

public static class InstanceHolder0476
{
    public static List<T>.Enumerator Invoke<T>(List<T> items) => items.GetEnumerator();
}

public static class InstanceHolder0484
{
    public static void Invoke<T>(ICollection<T> items, T item) => items.Add(item);
}

public static class InstanceHolder0485
{
    public static StringFormat Call() => new StringFormat();
    public static StringFormat Create() => new StringFormat();
}

public static class InstanceHolder049
{
    public static void Invoke(ValueInputForm2 form, string label) => form.BoolLabel = label;
}

public static class InstanceHolder05
{
    public static Exception Call(string message) => new Exception(message);
}

public static class InstanceHolder050
{
    public static void Call(RepositoryItemButtonEdit properties, TextEditStyles style) => properties.TextEditStyle = style;
    public static void Apply(RepositoryItemButtonEdit properties, TextEditStyles style) => properties.TextEditStyle = style;
}

public static class InstanceHolder051
{
    public static int Invoke(Control control) => control.Width;
}

public static class InstanceHolder0512
{
    public static void Invoke(DirectoryEntry entry, string name) => entry.DirectoryName = name;
}

public static class InstanceHolder0513
{
    public static void Invoke<T>(List<T> items, IEnumerable<T> more) => items.AddRange(more);
}

public static class InstanceHolder0514
{
    public static List<string> Invoke(FunctionExpressionVisitor visitor) => visitor.XGetFuncBasePrms;
}

public static class InstanceHolder0515
{
    public static string Invoke(TextInputDialog3 dialog) => dialog.TextId;
}

public static class InstanceHolder0516
{
    public static HashSet<int> Call() => new HashSet<int>();
}

public static class InstanceHolder0522
{
    public static void Invoke(ContainerControl control, SizeF size) => control.AutoScaleDimensions = size;
    public static void Call(ContainerControl control, SizeF size) => control.AutoScaleDimensions = size;
    public static void Apply(ContainerControl control, SizeF size) => control.AutoScaleDimensions = size;
    public static void SetAutoScaleDimensions(ContainerControl control, SizeF size) => control.AutoScaleDimensions = size;
}

public static class InstanceHolder0523
{
    public static Exception Invoke(string message) => new Exception(message);
}

public static class InstanceHolder0525
{
    public static void Invoke(string path) => Directory.CreateDirectory(path);
}

public static class InstanceHolder0532
{
    public static KeyValuePair<TKey, TValue> Call<TKey, TValue>(ref Dictionary<TKey, TValue>.Enumerator enumerator) => enumerator.Current;
}

public static class InstanceHolder0533
{
    public static void Invoke(SaveOptionsForm form, bool value) => form.EnableCompress = value;
}

public static class InstanceHolder0534
{
    public static bool Invoke(string path) => Directory.Exists(path);
}

public static class InstanceHolder0536
{
    public static void Register(Type type) => DeserializationSettings.RegisterTrustedClass(type);
}

public static class InstanceHolder054
{
    public static KeyValuePair<TKey, TValue> Call<TKey, TValue>(ref SortedDictionary<TKey, TValue>.Enumerator enumerator) => enumerator.Current;
}

public static class InstanceHolder0544
{
    public static Drawing2 Invoke(AccessCheckForm form) => form.TheDrawing;
    public static Drawing2 GetInstance(AccessCheckForm form) => form.TheDrawing;
}

public static class InstanceHolder0545
{
    public static void Invoke(BackstageViewControl view, int index) => view.SelectedTabIndex = index;
}

public static class InstanceHolder0546
{
    public static void Invoke(TextInputDialog dialog, string[] values) => dialog.SetParam(values);
}

public static class InstanceHolder0553
{
    public static string Invoke(PdfPageSelectorForm.PageEntry page) => page.Name;
}

internal static class InstanceHolder0556
{
    public static string Invoke(VtInfo item) => item.MainVtType;
}

public static class InstanceHolder0562
{
    public static void Invoke(TextInputDialog2 dialog, bool value) => dialog.IsNumeric2 = value;
}

public static class InstanceHolder0564
{
    public static void Invoke(Cell cell, CellValue value) => cell.Value = value;
}

public static class InstanceHolder0572
{
    public static void Invoke(TextInputDialog dialog, string title) => dialog.TitleStr = title;
}

public static class InstanceHolder0573
{
    public static void Invoke<TKey, TValue>(IDictionary<TKey, TValue> items, TKey key, TValue value) => items[key] = value;
}

public static class InstanceHolder0576
{
    public static T2 Invoke<T1, T2>(Tuple<T1, T2> pair) => pair.Item2;
}

public static class InstanceHolder0583
{
    public static SvgImage Create() => Properties.Resources.DeleteImage;
}

public static class InstanceHolder0586
{
    public static List<T>.Enumerator Invoke<T>(List<T> items) => items.GetEnumerator();
}

public static class InstanceHolder0592
{
    public static Dictionary<TKey, TValue>.ValueCollection Call<TKey, TValue>(Dictionary<TKey, TValue> items) => items.Values;
}

public static class InstanceHolder0593
{
    public static CellValue Invoke(CellRange cell) => cell.Value;
}

public static class InstanceHolder060
{
    public static void Invoke(string path, string text) => File.WriteAllText(path, text);
}

public static class InstanceHolder0602
{
    public static SvgImage Create() => LocalizedResources.properties;
}

public static class InstanceHolder0603
{
    public static List<PageItem> Call() => new List<PageItem>();
    public static List<PageItem> Invoke() => new List<PageItem>();
}

public static class InstanceHolder0612
{
    public static SvgImage Create() => LocalizedResources.collapse_all;
}

public static class InstanceHolder0613
{
    public static string Invoke(Worksheet worksheet) => worksheet.Name;
    public static string GetWorksheetName(Worksheet worksheet) => worksheet.Name;
}

public static class InstanceHolder0623
{
    public static void Invoke<TKey, TValue>(IDictionary<TKey, TValue> items, TKey key, TValue value) => items[key] = value;
}

public static class InstanceHolder0626
{
    public static int Invoke<T>(ICollection<T> items) => items.Count;
}

public static class InstanceHolder0633
{
    public static void Invoke(FileHeader header, string description) => header.Description = description;
}

public static class InstanceHolder0634
{
    public static List<char> Create() => new List<char>();
}

public static class InstanceHolder0636
{
    public static void Invoke(Cell cell, object value) => cell.SetValue(value);
}

public static class InstanceHolder0642
{
    public static TimeSpan Invoke(DateTime later, DateTime earlier) => later - earlier;
}

public static class InstanceHolder0645
{
    public static void Invoke(StringFormat format, StringAlignment alignment) => format.Alignment = alignment;
}

public static class InstanceHolder0652
{
    public static void SetDocument(MainForm form, LibraryItem document) => form.DxPriceLibItem = document;
}

public static class InstanceHolder0654
{
    public static int Invoke(ColumnMapping mapping) => mapping.ColsDmcCode;
}

public static class InstanceHolder0655
{
    public static Color Invoke() => Color.PaleGreen;
}

public static class InstanceHolder0656
{
    public static void Invoke(TextInputDialog3 dialog, double value) => dialog.DoubleValue = value;
}

public static class InstanceHolder066
{
    public static int Call(ref Rectangle rectangle) => rectangle.X;
}

public static class InstanceHolder0664
{
    public static void Invoke(DocumentPathHolder holder, int column) => holder.CodeColumn = column;
}

public static class InstanceHolder0673
{
    public static SvgImage Create() => LocalizedResources.viewsettings;
}

public static class InstanceHolder0675
{
    public static void Apply(RepositoryItem properties, BorderStyles style) => properties.BorderStyle = style;
}

public static class InstanceHolder0682
{
    public static T GetCurrent<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
}

public static class InstanceHolder0686
{
    public static string Get() => Application.StartupPath;
}

public static class InstanceHolder069
{
    public static TreeListNode AppendNode(TreeList treeList, object[] values, TreeListNode parent, object tag) => treeList.AppendNode(values, parent, tag);
}

public static class InstanceHolder0692
{
    public static void Invoke(SpreadsheetStateManager document, int column) => document.ValueColumnIndex = column;
}

public static class InstanceHolder0702
{
    public static string Invoke(string path) => Path.GetFileNameWithoutExtension(path);
    public static string Call(string path) => Path.GetFileNameWithoutExtension(path);
    public static string GetValue(string path) => Path.GetFileNameWithoutExtension(path);
}

public static class InstanceHolder0703
{
    public static void Invoke(Form form, FormBorderStyle style) => form.FormBorderStyle = style;
    public static void Apply(Form form, FormBorderStyle style) => form.FormBorderStyle = style;
    public static void SetFormBorderStyle(Form form, FormBorderStyle style) => form.FormBorderStyle = style;
    // A view that is a control, not a form, takes the border closest to the form's.
    public static void Invoke(UserControl control, FormBorderStyle style) => control.BorderStyle = style == FormBorderStyle.None ? BorderStyle.None : BorderStyle.FixedSingle;
}

public static class InstanceHolder0704
{
    public static bool Invoke(List<TreeListNode> nodes, TreeListNode node) => nodes.Contains(node);
}

public static class InstanceHolder0706
{
    public static TreeListColumn GetColumn(CustomDrawNodeCellEventArgs e) => e.Column;
}

internal static class InstanceHolder0714
{
    public static EditorLayoutForm.DelegateCache Invoke() => new EditorLayoutForm.DelegateCache();
}

public static class InstanceHolder0722
{
    public static void Invoke(Control control, Size size) => control.Size = size;
    public static void Call(Control control, Size size) => control.Size = size;
    public static void Apply(Control control, Size size) => control.Size = size;
    public static void SetSize(Control control, Size size) => control.Size = size;
}

public static class InstanceHolder0724
{
    public static void Invoke(StringFormat format, StringAlignment alignment) => format.LineAlignment = alignment;
}

public static class InstanceHolder0735
{
    public static string Invoke(Localizer localizer, string text) => localizer.Translate(text);
    public static string Invoke(string language, string text) => Localizer.Current.Translate(text);
    public static string Call(Localizer localizer, string text) => localizer.Translate(text);
    public static string Apply(Localizer localizer, string text) => localizer.Translate(text);
    public static string Get(Localizer localizer, string text) => localizer.Translate(text);
    public static string GetString(Localizer localizer, string text) => localizer.Translate(text);
    public static string Lookup(Localizer localizer, string text) => localizer.Translate(text);
    public static string Translate(Localizer localizer, string text) => localizer.Translate(text);
}

public static class InstanceHolder0743
{
    public static Dictionary<string, EntryRecord> Invoke(ExpressionItem item) => item.Entries;
    public static Dictionary<string, EntryRecord> Apply(ExpressionItem item) => item.Entries;
    public static Dictionary<string, EntryRecord> GetEntries(ExpressionItem item) => item.Entries;
}

public static class InstanceHolder0744
{
    public static bool Invoke(AccessCheckForm form) => form.IsApplyToAll;
}

public static class InstanceHolder0746
{
    public static string Invoke(PdfPageSelectorForm form) => form.SourceFile;
}

public static class InstanceHolder075
{
    public static bool Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
}

public static class InstanceHolder076
{
    public static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
}

public static class InstanceHolder0765
{
    public static void Invoke<T>(List<T> items, Comparison<T> comparison) => items.Sort(comparison);
}

public static class InstanceHolder077
{
    public static void Invoke(ValueInputForm form, object value) => form.ListValue2 = value;
}

public static class InstanceHolder0772
{
    public static int Invoke(SpreadsheetStateManager document) => document.OptionalColumnIndex;
}

internal static class InstanceHolder0774
{
    public static string Invoke(VtInfo item) => item.VtkCode;
}

public static class InstanceHolder0775
{
    public static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
}

public static class InstanceHolder0783
{
    public static void Call(XtraFolderBrowserDialog dialog, string description) => dialog.Description = description;
}

public static class InstanceHolder0785
{
    public static void Invoke(BarItemImageOptions options, Size size) => options.SvgImageSize = size;
    public static void Call(SimpleButtonImageOptions options, Size size) => options.SvgImageSize = size;
}

public static class InstanceHolder0786
{
    public static bool Invoke<T>(ICollection<T> items, T item) => items.Remove(item);
}

public static class InstanceHolder079
{
    public static TResult Invoke<T, TResult>(Func<T, TResult> selector, T item) => selector(item);
}

public static class InstanceHolder0794
{
    public static string Invoke(FileDialog dialog) => dialog.FileName;
    public static string Call(FileDialog dialog) => dialog.FileName;
    public static string GetFileName(FileDialog dialog) => dialog.FileName;
}

public static class InstanceHolder0795
{
    public static void Invoke(InputDialog3 dialog, string label) => dialog.TextLabel = label;
    public static void Call(InputDialog3 dialog, string label) => dialog.TextLabel = label;
}

public static class InstanceHolder08
{
    public static void Invoke(CustomDrawCellEventArgs e, Color color) => e.ForeColor = color;
}

public static class InstanceHolder0802
{
    public static void Invoke(Control control) => control.ResumeLayout();
}

public static class InstanceHolder0804
{
    public static int GetX(ref Rectangle rectangle) => rectangle.X;
}

public static class InstanceHolder0815
{
    public static RepositoryItemCheckEdit Invoke(CheckEdit edit) => edit.Properties;
    public static RepositoryItemCheckEdit Call(CheckEdit edit) => edit.Properties;
    public static RepositoryItemCheckEdit Apply(CheckEdit edit) => edit.Properties;
}

public static class InstanceHolder0816
{
    public static string Call(FileSystemInfo info) => info.FullName;
    public static string LoadFrom(FileSystemInfo info) => info.FullName;
}

public static class InstanceHolder0822
{
    public static void Invoke(RecentItemControl control, RecentStackPanel panel) => control.MainPanel = panel;
}

public static class InstanceHolder0824
{
    public static void Invoke<T>(ICollection<T> items, T item) => items.Add(item);
}

public static class InstanceHolder0843
{
    public static void Invoke(ICustomFunctionOperator function) => CriteriaOperator.RegisterCustomFunction(function);
}

public static class InstanceHolder0845
{
    public static List<CellValue> Invoke(LibraryCallCollector collector) => collector.PrmsList;
}

public static class InstanceHolder0846
{
    public static string Invoke() => Localizer.CurrentLanguage;
    public static string Create() => Localizer.CurrentLanguage;
}

public static class InstanceHolder085
{
    public static T Invoke<T>(IList<T> items, int index) => items[index];
}

public static class InstanceHolder0863
{
    public static string Invoke(System.IO.TextReader reader) => reader.ReadToEnd();
}

public static class InstanceHolder0866
{
    public static GraphicsCache Invoke(CustomDrawColumnHeaderEventArgs e) => e.Cache;
}

public static class InstanceHolder0872
{
    public static void Invoke(PageEditorForm form, bool value) => form.IsNew = value;
}

public static class InstanceHolder0873
{
    public static void Invoke(RibbonPageGroup group, DefaultBoolean value) => group.CaptionButtonVisible = value;
}

public static class InstanceHolder0874
{
    public static T Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
}

public static class InstanceHolder0875
{
    public static LibraryItem Invoke(SpreadsheetForm form) => form.DxXlsFsLibItem;
    public static LibraryItem Call(SpreadsheetForm form) => form.DxXlsFsLibItem;
}

// The library's items by their document code.
public static class InstanceHolder0876
{
    public static Dictionary<string, LibraryItem> Call(EntryRoot.ItemList items)
    {
        var byCode = new Dictionary<string, LibraryItem>();
        foreach (var item in items)
        {
            if (item.Document?.Code != null && !byCode.ContainsKey(item.Document.Code))
                byCode.Add(item.Document.Code, item);
        }
        return byCode;
    }
}

public static class InstanceHolder0886
{
    public static void Invoke(Form form) => form.Activate();
    public static void Call(Form form) => form.Activate();
    public static void Run(Form form) => form.Activate();
    public static void Update(Form form) => form.Activate();
    public static void Activate(Form form) => form.Activate();
}

public static class InstanceHolder089
{
    public static void Invoke(TextInputDialog2 dialog, string label) => dialog.TextLabel2 = label;
}

public static class InstanceHolder0893
{
    public static bool Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
}

public static class InstanceHolder0894
{
    public static int Invoke<T>(ICollection<T> items) => items.Count;
}

public static class InstanceHolder0902
{
    public static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
}

public static class InstanceHolder0912
{
    public static SvgImage Create() => LocalizedResources.actions_arrow1down;
}

public static class InstanceHolder0914
{
    public static Localizer Invoke() => Localizer.Instance;
}

public static class InstanceHolder0916
{
    public static void Invoke(DocumentPropertiesForm form, RecordItem record) => form.TheWorkBook = record;
}

public static class InstanceHolder0923
{
    public static void Invoke(RibbonControl ribbon, string text) => ribbon.ApplicationButtonText = text;
}

public static class InstanceHolder0924
{
    public static RecordItem Invoke(CellEditorView view) => view.TheWorkBook;
}

public static class InstanceHolder0925
{
    public static ComponentResourceManager CreateResourceManager(Type type) => new ComponentResourceManager(type);
}

public static class InstanceHolder0926
{
    public static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
}

public static class InstanceHolder0932
{
    public static int Invoke<T>(ICollection<T> items) => items.Count;
}

public static class InstanceHolder0933
{
    public static bool Contains<T>(IEnumerable<T> items, T item) => items.Contains(item);
    public static bool Evaluate<T>(IEnumerable<T> items, T item) => items.Contains(item);
}

public static class InstanceHolder094
{
    public static void Invoke(RibbonControl ribbon, RibbonMergeEventHandler handler) => ribbon.Merge += handler;
}

public static class InstanceHolder0943
{
    public static void Invoke(ColumnMappingForm2 form, int column) => form.ColsUnit = column;
}

public static class InstanceHolder0954
{
    public static void Remove<T>(ICollection<T> items, T item) => items.Remove(item);
}

public static class InstanceHolder0955
{
    public static SuperToolTip Call(BarItem item) => item.SuperTip;
    public static SuperToolTip Invoke(BarItem item) => item.SuperTip;
}

public static class InstanceHolder0965
{
    public static string Invoke(GridRowItem record) => record.OrgName;
}

public static class InstanceHolder0973
{
    public static string Invoke(NodeState box) => box.Comments;
    public static double GetMaxZ(NodeState box) => box.MaxZ;
}

public static class InstanceHolder098
{
    public static object Invoke(SourcePair pair) => pair.SourceObject;
    public static object GetSecond(SourcePair pair) => pair.SourceObject;
}

public static class InstanceHolder0982
{
    public static SvgImage Create() => LocalizedResources.save;
    public static SvgImage Invoke() => LocalizedResources.save;
}

public static class InstanceHolder0983
{
    public static void Invoke(BreadCrumbNode node, object value) => node.Value = value;
}

public static class InstanceHolder0984
{
    public static MaskProperties Call(RepositoryItemTextEdit properties) => properties.Mask;
    public static MaskProperties Apply(RepositoryItemTextEdit properties) => properties.Mask;
}

public static class InstanceHolder0985
{
    public static int Invoke<T>(ICollection<T> items) => items.Count;
}

public static class InstanceHolder0986
{
    public static void Apply(BaseEdit edit) => edit.Reset();
}

public static class InstanceHolder099
{
    public static IList<CellRange> Invoke(Cell cell) => cell.GetDependents();
}

public static class InstanceHolder0993
{
    public static Color Invoke() => Color.White;
}

public static class InstanceHolder0995
{
    public static void Invoke<T>(ICollection<T> items, T item) => items.Remove(item);
}

public static class InstanceHolder10
{
    public static void Invoke(CellRange target, CellRange source) => target.CopyFrom(source, PasteSpecial.All);
}

public static class InstanceHolder100
{
    public static T Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    public static T Current<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
}

public static class InstanceHolder1014
{
    public static void Invoke(TreeListEditorForm form, System.Collections.IList list) => form.BindingList = list;
}

public static class InstanceHolder1024
{
    public static int Invoke(ColumnSelectForm form) => form.ColsCode;
}

public static class InstanceHolder1025
{
    public static void Remove<T>(ICollection<T> items, T item) => items.Remove(item);
}

internal static class InstanceHolder103
{
    public static CellItem Invoke(CellContext context) => context.TheDxCell;
}

public static class InstanceHolder1032
{
    public static BreadCrumbNodeCollection Invoke(BreadCrumbNode node) => node.ChildNodes;
}

public static class InstanceHolder1036
{
    public static string Invoke(SpreadsheetStateManager document) => document.SheetName;
}

public static class InstanceHolder104
{
    public static void Call(MaskProperties mask, MaskType type) => mask.MaskType = type;
    public static void Apply(MaskProperties mask, MaskType type) => mask.MaskType = type;
}

public static class InstanceHolder1044
{
    public static string Invoke(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);
    public static string Call(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);
}

public static class InstanceHolder1045
{
    public static string Invoke(object value) => value.ToString();
    public static string Call(object value) => value.ToString();
    public static string Get(object value) => value.ToString();
    public static string Apply(object value) => value.ToString();
    public static string Format(object value) => value.ToString();
    public static string ToText(object value) => value.ToString();
}

public static class InstanceHolder1053
{
    public static void Invoke(InputDialog2 dialog, Func<string, bool> check) => dialog.CheckFunc = check;
}

public static class InstanceHolder1054
{
    public static Worksheet Invoke(WorksheetCollection worksheets, string name) => worksheets[name];
}

public static class InstanceHolder1063
{
    public static TreeListColumnCollection GetColumns(TreeList treeList) => treeList.Columns;
}

public static class InstanceHolder1066
{
    public static float Call(ref SizeF size) => size.Height;
}

public static class InstanceHolder107
{
    public static bool Call<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
}

public static class InstanceHolder1073
{
    public static bool Invoke(TextInputDialog3 dialog) => dialog.TextAllowEmpty;
}

public static class InstanceHolder1075
{
    public static string Call(ref int value, string format) => value.ToString(format);
}

public static class InstanceHolder1076
{
    public static int Call<T>(ICollection<T> items) => items.Count;
}

public static class InstanceHolder1086
{
    public static string Invoke(string path) => File.ReadAllText(path);
}

public static class InstanceHolder109
{
    public static void Invoke(ExpressionItem item, string name) => item.Name = name;
}

public static class InstanceHolder1092
{
    public static TreeListHitInfo CalcHitInfo(TreeList treeList, Point point) => treeList.CalcHitInfo(point);
}

public static class InstanceHolder1095
{
    public static void Invoke(TreeListOptionsView options, DefaultBoolean value) => options.ShowTreeLines = value;
    public static void SetValue(TreeListOptionsView options, DefaultBoolean value) => options.ShowTreeLines = value;
}

public static class InstanceHolder1096
{
    public static void Invoke(TreeList treeList, TreeListNode node) => treeList.FocusedNode = node;
    public static void Call(TreeList treeList, TreeListNode node) => treeList.FocusedNode = node;
}

public static class InstanceHolder11
{
    public static void Invoke(SpreadsheetControl control, EventHandler handler) => control.ModifiedChanged += handler;
}

public static class InstanceHolder110
{
    public static int Invoke<T>(ICollection<T> items) => items.Count;
    public static int Invoke(TabControl.TabPageCollection pages) => pages.Count;
}

public static class InstanceHolder1102
{
    public static void Invoke(RptRowDetails details, int number) => details.Number = number;
}

public static class InstanceHolder1104
{
    public static DXPopupMenu Invoke(DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e) => e.Menu;
}

public static class InstanceHolder1105
{
    public static void Invoke(System.Collections.IList items) => items.Clear();
    public static void Clear(System.Collections.IList items) => items.Clear();
}

public static class InstanceHolder1114
{
    public static void Invoke(BarItem item, string caption) => item.Caption = caption;
    public static void SetCaption(BarItem item, string caption) => item.Caption = caption;
}

public static class InstanceHolder1115
{
    public static SvgImage Call() => LocalizedResources.copy;
}

public static class InstanceHolder1116
{
    public static PageItem Get(ImportForm form) => form.TheDxItem;
}

public static class InstanceHolder112
{
    public static RibbonBarItems Invoke(RibbonControl ribbon) => ribbon.Items;
}

public static class InstanceHolder1122
{
    public static BarItemImageOptions Invoke(BackstageViewItemBase item) => item.ImageOptions;
}

public static class InstanceHolder1123
{
    public static List<ParamItem> Get(ParamEditorForm form) => form.Parameters;
}

public static class InstanceHolder1124
{
    public static void Invoke(BackstageViewTabItem item, bool value) => item.Selected = value;
}

public static class InstanceHolder113
{
    public static RangeProvider Invoke(Worksheet worksheet) => worksheet.Range;
    public static RangeProvider CallVirt(Worksheet worksheet) => worksheet.Range;
}

public static class InstanceHolder1134
{
    public static void Invoke(MaxValueCommand command, SpreadsheetPanel panel) => command.MultiSpreadsheet = panel;
}

public static class InstanceHolder1135
{
    public static List<T> Invoke<T>(IEnumerable<T> items) => items.ToList();
}

public static class InstanceHolder114
{
    public static int Invoke(ColumnMapping mapping) => mapping.ColsUnit;
}

public static class InstanceHolder1142
{
    public static SvgImage Create() => LocalizedResources.export;
    public static SvgImage Call() => LocalizedResources.export;
}

public static class InstanceHolder1143
{
    public static SvgImage GetImage() => LocalizedResources.x3d;
}

public static class InstanceHolder1146
{
    public static string Invoke() => RegisteredCustomFunction08.FunctionName;
}

public static class InstanceHolder1154
{
    public static NodeItem Invoke(ButtonsForm form) => form.TheDxGroup;
}

public static class InstanceHolder116
{
    public static Color Create() => Color.LightBlue;
}

public static class InstanceHolder1164
{
    public static void SetToolTipController(TreeList treeList, ToolTipController controller) => treeList.ToolTipController = controller;
}

public static class InstanceHolder1165
{
    public static void Invoke<T>(ICollection<T> items, T item) => items.Add(item);
    public static void Call<T>(ICollection<T> items, T item) => items.Add(item);
    public static void Apply<T>(ICollection<T> items, T item) => items.Add(item);
}

public static class InstanceHolder1166
{
    public static Color Create() => Color.LightPink;
}

public static class InstanceHolder117
{
    public static EditorButtonCollection Invoke(RepositoryItemButtonEdit properties) => properties.Buttons;
    public static EditorButtonCollection Call(RepositoryItemButtonEdit properties) => properties.Buttons;
    public static EditorButtonCollection Apply(RepositoryItemButtonEdit properties) => properties.Buttons;
}

public static class InstanceHolder1172
{
    public static List<T>.Enumerator Invoke<T>(List<T> items) => items.GetEnumerator();
}

public static class InstanceHolder1175
{
    public static void Invoke(BuildingDialog dialog, Building building) => dialog.TheBuilding = building;
}

public static class InstanceHolder1176
{
    public static void Invoke(Thread thread) => thread.Start();
    public static void Call(Thread thread) => thread.Start();
}

public static class InstanceHolder118
{
    public static int Invoke(Cell cell) => cell.RowIndex;
    public static int Get(Cell cell) => cell.RowIndex;
    public static int CallVirt(Cell cell) => cell.RowIndex;
}

public static class InstanceHolder1185
{
    public static bool Invoke(FileHeader header) => header.HasPassword;
}

public static class InstanceHolder1186
{
    public static void Invoke(WorksheetCollection worksheets, Worksheet worksheet) => worksheets.ActiveWorksheet = worksheet;
}

public static class InstanceHolder1192
{
    public static void Invoke(RepositoryItemMarqueeProgressBar properties, int speed) => properties.MarqueeAnimationSpeed = speed;
}

public static class InstanceHolder1193
{
    public static T Call<T>(IList<T> items, int index) => items[index];
}

public static class InstanceHolder1194
{
    public static void Invoke(BackstageViewTabItem item, BackstageViewClientControl content) => item.ContentControl = content;
}

public static class InstanceHolder120
{
    public static bool Apply(Func<string, bool> check, string text) => check(text);
}

internal static class InstanceHolder1204
{
    public static void Call(PathEntry entry, Building building) => entry.TheBuilding = building;
}

public static class InstanceHolder121
{
    public static void Invoke(string source, string target, bool overwrite) => File.Copy(source, target, overwrite);
}

public static class InstanceHolder1214
{
    public static AppearanceOptions Invoke(AppearanceObject appearance) => appearance.Options;
    public static AppearanceOptions Apply(AppearanceObject appearance) => appearance.Options;
    public static AppearanceOptions GetOptions(AppearanceObject appearance) => appearance.Options;
}

public static class InstanceHolder122
{
    public static RibbonPageCollection Invoke(RibbonControl ribbon) => ribbon.Pages;
}

public static class InstanceHolder1222
{
    public static List<DXMenuItem> Create() => new List<DXMenuItem>();
}

internal static class InstanceHolder1224
{
    public static void Invoke(CellWithInfo entry, IRecordSource info) => entry.Info = info;
}

public static class InstanceHolder1226
{
    public static int Invoke<T>(ICollection<T> items) => items.Count;
}

public static class InstanceHolder1232
{
    public static void Invoke(ColumnMapping mapping, int column) => mapping.ColsUnit = column;
}

public static class InstanceHolder1235
{
    public static void Set(TreeListNode node, bool expanded) => node.Expanded = expanded;
    public static void SetExpanded(TreeListNode node, bool expanded) => node.Expanded = expanded;
}

public static class InstanceHolder1242
{
    public static Building Invoke(BuildingDialog2 dialog) => dialog.TheBuilding;
}

internal static class InstanceHolder1254
{
    public static string Invoke(VtInfo item) => item.VtkDescription;
}

public static class InstanceHolder1255
{
    public static void Invoke(ColumnMappingForm2 form, int column) => form.ColsIndex = column;
}

public static class InstanceHolder1256
{
    public static void SetSuperTip(ToolTipControlInfo info, SuperToolTip superTip) => info.SuperTip = superTip;
}

public static class InstanceHolder1263
{
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => XtraMessageBox.Show(text, caption, buttons, icon);
}

public static class InstanceHolder1266
{
    public static IWorkbook Invoke(Worksheet worksheet) => worksheet.Workbook;
}

public static class InstanceHolder1275
{
    public static void Invoke(DirectoryEntry entry, TreeListNode node) => entry.FolderNode = node;
    public static void SetNode(DirectoryEntry entry, TreeListNode node) => entry.FolderNode = node;
}

public static class InstanceHolder1276
{
    public static int Invoke(RowsChangedEventArgs e) => e.StartIndex;
}

public static class InstanceHolder1283
{
    public static string Invoke(RowsChangedEventArgs e) => e.SheetName;
}

public static class InstanceHolder1292
{
    public static int Count2<T>(ICollection<T> items) => items.Count;
}

public static class InstanceHolder13
{
    public static int Apply(Version version) => version.Major;
}

public static class InstanceHolder1303
{
    public static Screen GetScreen() => Screen.PrimaryScreen;
}

public static class InstanceHolder1305
{
    public static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> items, TKey key, ref TValue value) => items.TryGetValue(key, out value);
}

public static class InstanceHolder131
{
    public static EditorButton Invoke(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        => new EditorButton(kind, caption, width, enabled, visible, isLeft, imageOptions, shortcut, appearance, appearanceHovered, appearancePressed, appearanceDisabled, toolTip, tag, superTip, toolTipAnchor);

    public static EditorButton Apply(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        => new EditorButton(kind, caption, width, enabled, visible, isLeft, imageOptions, shortcut, appearance, appearanceHovered, appearancePressed, appearanceDisabled, toolTip, tag, superTip, toolTipAnchor);
}

public static class InstanceHolder1312
{
    public static string Invoke(string format, object arg) => string.Format(format, arg);
    public static string Call(string format, object arg) => string.Format(format, arg);
    public static string Create(string format, object arg) => string.Format(format, arg);
    public static string Show(string format, object arg) => string.Format(format, arg);
    public static string Format(string format, object arg) => string.Format(format, arg);
    public static string Compose(string format, object arg) => string.Format(format, arg);
    public static string Join(string format, object arg) => string.Format(format, arg);
    public static string Combine(string format, object arg) => string.Format(format, arg);
}

public static class InstanceHolder1313
{
    public static void Invoke(Image image, string path) => image.Save(path);
}

public static class InstanceHolder1316
{
    public static Point Invoke(CalcNodeDragImageIndexEventArgs e) => e.PtClient;
}

public static class InstanceHolder1323
{
    public static Worksheet Invoke(SpreadsheetControl control) => control.ActiveWorksheet;
}

public static class InstanceHolder1334
{
    public static void Invoke(ColumnMappingForm2 form, int column) => form.ColsVtCode = column;
}

public static class InstanceHolder1335
{
    public static CellRange Invoke(RangeEventArgs e) => e.Range;
}

public static class InstanceHolder1344
{
    public static void Invoke(Form form, FormStartPosition position) => form.StartPosition = position;
    public static void Call(Form form, FormStartPosition position) => form.StartPosition = position;
    public static void Apply(Form form, FormStartPosition position) => form.StartPosition = position;
    public static void SetStartPosition(Form form, FormStartPosition position) => form.StartPosition = position;
}

public static class InstanceHolder135
{
    public static RecentItemCollection GetItems(RecentStackPanel panel) => panel.Items;
}

public static class InstanceHolder1354
{
    public static void Invoke(bool value) => Application.UseWaitCursor = value;
}

public static class InstanceHolder137
{
    public static BackstageViewButtonItem Call() => new BackstageViewButtonItem();
}

public static class InstanceHolder1373
{
    public static void Invoke(Form form) => form.Show();
}

public static class InstanceHolder1374
{
    public static object Invoke(IWorkbook workbook) => workbook.Tag;
}

public static class InstanceHolder1382
{
    public static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> items, TKey key) => items.ContainsKey(key);
}

public static class InstanceHolder1384
{
    public static int Invoke<T>(List<T> items, Predicate<T> match) => items.RemoveAll(match);
}

public static class InstanceHolder1385
{
    public static void Invoke<T>(ICollection<T> items, T item) => items.Add(item);
}

public static class InstanceHolder1386
{
    public static BreadCrumbNode Create(string caption) => new BreadCrumbNode(caption, null);
}

public static class InstanceHolder139
{
    public static T Invoke<T>(IList<T> items, int index) => items[index];
    public static T Call<T>(IList<T> items, int index) => items[index];
    public static T Apply<T>(IList<T> items, int index) => items[index];
    public static T GetAt<T>(IList<T> items, int index) => items[index];
    public static T ElementAt<T>(IEnumerable<T> items, int index) => items.ElementAt(index);
}

public static class InstanceHolder1393
{
    public static void Invoke(ColumnMapping mapping, string sheetName) => mapping.SheetName = sheetName;
}

public static class InstanceHolder1395
{
    public static string Invoke(InputDialog dialog) => dialog.TextId;
}

public static class InstanceHolder1396
{
    public static void SetSelectedPage(RibbonControl ribbon, RibbonPage page) => ribbon.SelectedPage = page;
}

public static class InstanceHolder140
{
    public static void Apply(MessageForm form, string title) => form.Title = title;
}

public static class InstanceHolder1404
{
    public static Color Invoke() => Color.LightYellow;
    public static Color Create() => Color.LightYellow;
}

public static class InstanceHolder1405
{
    public static void Apply(MessageForm form, string content) => form.Content = content;
}

public static class InstanceHolder141
{
    public static void Invoke(BarItem item, BarItemLinkAlignment alignment) => item.Alignment = alignment;
}

public static class InstanceHolder1413
{
    public static string Invoke(NodeState box) => box.Author;
    public static double GetMaxX(NodeState box) => box.MaxX;
}

public static class InstanceHolder142
{
    public static void Invoke(TreeListColumn column, string caption) => column.Caption = caption;
    public static void SetCaption(TreeListColumn column, string caption) => column.Caption = caption;
}

public static class InstanceHolder15
{
    public static List<ChangeHandler> Call() => new List<ChangeHandler>();
}

public static class InstanceHolder16
{
    public static RibbonPage GetPage(RibbonPageChangingEventArgs e) => e.Page;
}

public static class InstanceHolder17
{
    public static FileInfo[] Call(DirectoryInfo directory, string pattern) => directory.GetFiles(pattern);
}

public static class InstanceHolder22
{
    public static string Invoke(object user) => Convert.ToString(user);
}

public static class InstanceHolder25
{
    public static void Call<T>(ICollection<T> items, T item) => items.Add(item);
}
