using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Pdf;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Formulas;
using DevExpress.Spreadsheet.Functions;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.UI;
using DevExpress.XtraTab;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

// Call proxies, part P4 (the Holder*, Marker*, StateHolder* and StaticSelfHolder* names and the
// named ones from A to B). Each class stands for one plain operation that the decompiled code
// calls through a static helper.
namespace App
{
    public static class AboutImageSource
    {
        public static SvgImage Call() => LocalizedResources.about;
    }

    public static class AccessItemSetter
    {
        public static void Invoke(AccessCheckForm form, Drawing2 drawing) => form.TheDrawing = drawing;
    }

    public static class ListEnumeratorGetter
    {
        public static List<T>.Enumerator GetEnumerator<T>(List<T> list) => list.GetEnumerator();
    }

    public static class ActiveCellAccess
    {
        public static Cell Invoke(SpreadsheetControl control) => control.ActiveCell;

        public static Cell GetActiveCell(SpreadsheetControl control) => control.ActiveCell;
    }

    public static class ActiveCellResolver
    {
        public static Cell Invoke(CellEditorView view) => view.CurrentCell;

        public static Cell CallVirt(CellEditorView view) => view.CurrentCell;
    }

    public static class ActiveCellSetter
    {
        public static void Invoke(SpreadsheetControl control, CellRange cell) => control.SelectedCell = cell;
    }

    public static class ActivePageReader
    {
        public static RibbonPage GetSelectedPage(RibbonControl ribbon) => ribbon.SelectedPage;
    }

    public static class ActiveSheetAccessor
    {
        public static Worksheet Invoke(WorksheetCollection sheets) => sheets.ActiveWorksheet;
    }

    public static class AddIconProvider
    {
        public static SvgImage Create() => LocalizedResources.actions_add;
    }

    public static class AddImageSource
    {
        public static SvgImage Call() => LocalizedResources.actions_add;
    }

    public static class AlignCellMarker
    {
        public static int Invoke(ParentLevelEventArgs args) => args.Level;
    }

    public static class AmberAnchor
    {
        public static bool IsAlive(Form form) => !form.IsDisposed;
    }

    public static class AmberBeacon
    {
        public static RecentStackPanel Call() => new RecentStackPanel();
    }

    public static class AmberCache
    {
        public static string Invoke(ParamItem parameter) => parameter.Name;
    }

    public static class AmberLedger
    {
        public static CellRange Invoke(BeforeFillRangeEventArgs e) => e.SourceRange;
    }

    public static class AmberPort
    {
        public static bool Invoke<TKey, TValue>(SortedDictionary<TKey, TValue> dictionary, TKey key) => dictionary.ContainsKey(key);
    }

    public static class AmberRelay
    {
        public static void Apply(RepositoryItemProgressBar properties, int step) => properties.Step = step;
    }

    public static class AmberShelf
    {
        public static Form GetInstance(Form form) => form.ActiveMdiChild;

        public static Form GetActiveChild(Form form) => form.ActiveMdiChild;
    }

    public static class AmberSpool
    {
        // SelectionForm2 sets its combo boxes' text style itself when shown (OnShown), so it has
        // no member that takes the caller's choice; the choice is left to the dialog.
        public static void Invoke(ValueInputForm form, bool editable)
        {
        }
    }

    public static class AmberVault
    {
        public static BackstageViewTabItem Call() => new BackstageViewTabItem();
    }

    public static class AppImages
    {
        public static SvgImage Open => LocalizedResources.open;

        public static SvgImage Refresh => LocalizedResources.update;

        public static SvgImage Export => LocalizedResources.export;
    }

    // The calculation window (MainForm2), registered by the window itself.
    public static class AppSession
    {
        public static MainForm2 Current => MainForm2.Instance;

        public static MainForm2 Instance => MainForm2.Instance;

        public static MainForm2 Call() => MainForm2.Instance;

        public static MainForm2 GetInstance() => MainForm2.Instance;

        public static MainForm2 Invoke() => MainForm2.Instance;
    }

    public static class AppearanceAccessor
    {
        public static HyperlinkAppearance Apply(HyperlinkLabelControl label) => label.Appearance;
    }

    public static class AppearanceObjectFactory
    {
        public static SerializableAppearanceObject Apply() => new SerializableAppearanceObject();

        public static SerializableAppearanceObject Invoke() => new SerializableAppearanceObject();
    }

    public static class FormSizeReader
    {
        public static Size GetFormSize(Form form) => form.Size;

        public static Size GetSize(Form form) => form.Size;
    }

    public static class ArgsAccessor
    {
        public static string Invoke(RowsChangedEventArgs e) => e.SheetName;
    }

    public static class ArgsRecord
    {
        public static CellItem Invoke(ParentLevelEventArgs args) => args.ParentData;
    }

    public static class ArgumentAccessor
    {
        public static T Call<T>(List<T> list, int index) => list[index];
    }

    public static class CurrentBuildingReader
    {
        public static Building Invoke(Localizer model) => model.CurrentBuilding;
    }

    public static class AuxiliaryFunction
    {
        // Registers the two function libraries that the report expression editor offers.
        public static void Register()
        {
            CriteriaOperator.RegisterCustomFunction(new CalcLib());
            CriteriaOperator.RegisterCustomFunction(new StrLib());
        }
    }

    public static class BackstageClientFactory
    {
        public static BackstageViewClientControl Call() => new BackstageViewClientControl();
    }

    public static class BackstageItemsGetter
    {
        public static List<BackstageViewItemBase> Invoke(BackstageViewControl view) => view.Items;
    }

    public static class BackstageViewFactory
    {
        public static BackstageViewControl Call() => new BackstageViewControl();
    }

    internal static class MainCumulativeReader
    {
        public static double Invoke(VtInfo item) => item.MainVtCummulative;
    }

    public static class ToolTipTextSetter
    {
        public static void Invoke(ToolTipItem item, string text) => item.Text = text;

        public static void SetText(ToolTipItem item, string text) => item.Text = text;
    }

    public static class BarStateUpdater
    {
        public static void RefreshTree(object sender, Drawing2 drawing, bool entry, bool zones, bool items, bool view, bool modified)
            => Localizer.Instance.RefreshTree(sender, drawing, entry, zones, items, view, modified);
    }

    public static class BindingListAdder
    {
        public static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }

    public static class BirchCache
    {
        public static string Invoke() => LibraryReferenceFunction.FunctionName;
    }

    public static class BirchLedger
    {
        public static StringBuilder Call(string text) => new StringBuilder(text);

        public static StringBuilder Create(string text) => new StringBuilder(text);

        public static StringBuilder Invoke(string text) => new StringBuilder(text);
    }

    public static class BirchPort
    {
        public static bool Invoke(CellValue value) => !value.IsEmpty;
    }

    public static class BirchRack
    {
        public static int Invoke(DocumentLocation location) => location.TrackingCodeColumn;

        public static int Invoke(DocumentPathHolder holder) => holder.UnitColumn;
    }

    public static class BirchVault
    {
        public static int Invoke(ColumnMapping mapping) => mapping.ColsDesc;
    }

    public static class BoolParser
    {
        public static bool Invoke(string text) => bool.Parse(text);
    }

    public static class BorderCellMarker
    {
        public static void Invoke<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);
    }

    public static class BoundReader
    {
        public static int Invoke(DocumentLocation location) => location.PriceUnitColumn;
    }

    public static class BoundWriter
    {
        public static void Invoke(PriceService service, int column) => service.PriceUnitColumn = column;
    }

    public static class RemovePasswordEnabler
    {
        public static void Invoke(SaveOptionsForm form, bool value) => form.EnableRemovePassword = value;
    }

    public static class BoundsMinZ
    {
        public static double GetMinZ(NodeState box) => box.MinZ;
    }

    public static class BoundsProvider
    {
        public static Rectangle Invoke(CustomDrawColumnHeaderEventArgs e) => e.Bounds;
    }

    public static class BuilderRemover
    {
        public static void Call(StringBuilder builder, int start, int length) => builder.Remove(start, length);
    }

    public static class BuilderTrimmer
    {
        public static StringBuilder Invoke(StringBuilder builder, int start, int length) => builder.Remove(start, length);
    }

    public static class ButtonCaptionSetter
    {
        public static void Invoke(BarItem item, string caption) => item.Caption = caption;

        public static void SetCaption(BarItem item, string caption) => item.Caption = caption;
    }

    public static class ButtonCollectionAssigner
    {
        public static void Apply(EditorButtonCollection buttons, EditorButton[] items) => buttons.AddRange(items);

        public static void Call(EditorButtonCollection buttons, EditorButton[] items) => buttons.AddRange(items);

        public static void Invoke(EditorButtonCollection buttons, EditorButton[] items) => buttons.AddRange(items);
    }

    public static class ButtonDialogResultSetter
    {
        public static void Apply(Button button, DialogResult result) => button.DialogResult = result;

        public static void Call(Button button, DialogResult result) => button.DialogResult = result;

        public static void Invoke(Button button, DialogResult result) => button.DialogResult = result;
    }

    public static class ButtonEditHost
    {
        public static RepositoryItemButtonEdit Apply(ButtonEdit edit) => edit.Properties;

        public static RepositoryItemButtonEdit Call(ButtonEdit edit) => edit.Properties;

        public static RepositoryItemButtonEdit Invoke(ButtonEdit edit) => edit.Properties;
    }

    public static class TextEditPropertiesGetter
    {
        public static RepositoryItemTextEdit Apply(TextEdit edit) => edit.Properties;

        public static RepositoryItemTextEdit Call(TextEdit edit) => edit.Properties;
    }

    public static class GroupControlFactory
    {
        public static GroupControl Apply() => new GroupControl();

        public static GroupControl Invoke() => new GroupControl();
    }

    public static class ButtonImageSource
    {
        public static SvgImage Call() => Properties.Resources.Apply;
    }

    public static class ButtonPropertyGetter
    {
        public static RepositoryItemMemoEdit Apply(MemoEdit edit) => edit.Properties;

        public static RepositoryItemMemoEdit Call(MemoEdit edit) => edit.Properties;
    }

    public static class Holder001
    {
        public static object GetTag(RecentPinItem item) => item.Tag;
    }

    public static class Holder002
    {
        public static List<T>.Enumerator Call<T>(List<T> list) => list.GetEnumerator();
    }

    // The texts a record row's tooltip shows: the drawing, the record and the drawing's file.
    internal static class Holder003
    {
        public static Reader Resolve(NodeTag tag) => new Reader(tag);

        public sealed class Reader
        {
            private readonly NodeTag tag;

            internal Reader(NodeTag tag)
            {
                this.tag = tag;
            }

            public string ReadDrawing() => tag.Drawing.Name;

            public string ReadMarkup() => tag.Markup.Name;

            public string ReadSource() => tag.Drawing.FileName;
        }
    }

    public static class Holder004
    {
        public static TreeListNode Invoke(TreeListHitInfo hitInfo) => hitInfo.Node;
    }

    public static class Holder012
    {
        public static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    public static class Holder015
    {
        public static IList<CellRange> Invoke(Worksheet sheet) => sheet.GetSelectedRanges();
    }

    public static class Holder018
    {
        public static void Apply(Form form) => form.Close();
    }

    public static class Holder020
    {
        public static char Call(string text, int index) => text[index];
    }

    public static class Holder025
    {
        public static Dictionary<int, CalibrationZone> Call() => new Dictionary<int, CalibrationZone>();
    }

    public static class Holder026
    {
        public static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }

    public static class Holder029
    {
        public static void Invoke(string caption, string text) => MessageBox.Show(text, caption);
    }

    public static class Holder03
    {
        public static CellValue Call(ConstantExpression expression) => expression.Value;
    }

    public static class Holder031
    {
        public static Collection<BarItem> Invoke(SpreadsheetBarController controller) => controller.BarItems;
    }

    public static class Holder032
    {
        public static void Apply<T>(ComboBoxItemCollection items, List<T> values) where T : class => items.AddRange(values.ToArray());

        public static void Call<T>(ComboBoxItemCollection items, List<T> values) where T : class => items.AddRange(values.ToArray());

        public static void Invoke<T>(ComboBoxItemCollection items, List<T> values) where T : class => items.AddRange(values.ToArray());
    }

    public static class Holder033
    {
        public static LibraryItem Invoke(ReportSpreadsheetForm form) => form.DxDmcLibItem;
    }

    public static class Holder039
    {
        public static byte Call(ref Color color) => color.A;
    }

    public static class Holder041
    {
        public static void Apply(ISupportInitialize component) => component.BeginInit();

        public static void BeginInit(ISupportInitialize component) => component.BeginInit();

        public static void Call(ISupportInitialize component) => component.BeginInit();

        public static void Invoke(ISupportInitialize component) => component.BeginInit();
    }

    public static class Holder043
    {
        public static void Apply(ProgressBarControl bar, int position) => bar.Position = position;
    }

    public static class Holder044
    {
        public static SvgImage Call() => LocalizedResources.backstage_newFile_32;
    }

    public static class Holder045
    {
        public static string Invoke(string text, int start, int length) => text.Substring(start, length);
    }

    public static class Holder046
    {
        public static string Invoke(ClipboardDataObtainedEventArgs e) => e.RangeReference;
    }

    public static class Holder047
    {
        public static void Invoke(PdfPageSelectorForm form, string fileName) => form.SourceFile = fileName;
    }

    public static class Holder048
    {
        public static string Get(Cell cell) => cell.Formula;

        public static string Invoke(Cell cell) => cell.Formula;
    }

    public static class Holder05
    {
        public static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }

    public static class Holder051
    {
        public static Dictionary<int, Func<object, object>> Call() => new Dictionary<int, Func<object, object>>();
    }

    public static class Holder052
    {
        public static void Invoke(RangeEventArgs e, bool cancel) => e.Cancel = cancel;
    }

    public static class Holder053
    {
        public static SvgImage Create() => LocalizedResources.properties;
    }

    public static class Holder057
    {
        public static int Invoke(CellRange range) => range.ColumnCount;
    }

    public static class Holder060
    {
        public static string Invoke(ReferenceCollectorVisitor reference) => reference.Sheetname;
    }

    public static class Holder061
    {
        public static bool Invoke<TKey, TValue>(SortedList<TKey, TValue> list, TKey key, ref TValue value) => list.TryGetValue(key, out value);
    }

    public static class Holder065
    {
        public static FormulaEngine Invoke(IWorkbook workbook) => workbook.FormulaEngine;
    }

    public static class Holder069
    {
        public static object GetValue(RibbonPage page) => page.Tag;
    }

    public static class Holder07
    {
        public static void Apply(CreateParams parameters, int classStyle) => parameters.ClassStyle = classStyle;
    }

    public static class Holder073
    {
        public static SvgImage Call() => LocalizedResources.actions_edit;

        public static SvgImage Create() => LocalizedResources.actions_edit;

        public static SvgImage GetImage() => LocalizedResources.actions_edit;

        public static SvgImage Invoke() => LocalizedResources.actions_edit;
    }

    public static class Holder074
    {
        public static int Count<T>(List<T> list) => list.Count;
    }

    public static class Holder075
    {
        public static void Invoke(FileSystemWatcher watcher, FileSystemEventHandler handler) => watcher.Changed += handler;
    }

    public static class Holder076
    {
        public static AppearanceOptions GetOptions(AppearanceObject appearance) => appearance.Options;
    }

    public static class Holder077
    {
        public static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }

    public static class Holder08
    {
        public static void SetDocument(ReportSpreadsheetForm form, LibraryItem item) => form.DxDmcLibItem = item;
    }

    public static class Holder080
    {
        public static bool Invoke(Row row) => row.Visible;
    }

    public static class Holder082
    {
        public static object GetValue(ItemSource source, int key) => source.GetValue(key);
    }

    public static class Holder084
    {
        public static void SetHandled(CustomDrawNodeCellEventArgs e, bool handled) => e.Handled = handled;
    }

    public static class Holder085
    {
        public static SvgImage Create() => LocalizedResources.showdetail;
    }

    public static class Holder089
    {
        public static void Invoke(BackstageViewItemBase item, bool enabled) => item.Enabled = enabled;
    }

    public static class Holder09
    {
        public static OpenFileDialog Call() => new OpenFileDialog();

        public static OpenFileDialog Create() => new OpenFileDialog();

        public static OpenFileDialog Invoke() => new OpenFileDialog();
    }

    public static class Holder090
    {
        public static Size Invoke(Control control) => control.Size;
    }

    public static class Holder097
    {
        public static void Invoke(ComboLookupForm form, bool allow) => form.AllowCustomValue = allow;

        public static void SetOption(ComboLookupForm form, bool allow) => form.AllowCustomValue = allow;
    }

    public static class Holder098
    {
        public static void Call(DirectoryInfo directory) => directory.Create();
    }

    public static class Holder099
    {
        public static SvgImage Create() => LocalizedResources.security_visibility;
    }

    public static class Holder101
    {
        public static bool Invoke(Control control) => control.InvokeRequired;

        public static bool IsReady(Control control) => control.InvokeRequired;

        public static bool Show(Control control) => control.InvokeRequired;
    }

    public static class Holder1012
    {
        public static void Invoke(TreeListEditorForm form, string text) => form.NoteToolTip = text;
    }

    public static class Holder102
    {
        public static bool Call(CellValue value) => value.IsText;
    }

    public static class Holder105
    {
        public static UserLookAndFeel GetLookAndFeel(XtraForm form) => form.LookAndFeel;
    }

    public static class Holder106
    {
        public static ParsedExpression Invoke(Cell cell) => cell.ParsedExpression;
    }

    public static class Holder1062
    {
        public static Drawing2 Invoke(NodeEventArgs e) => e.Drawing;
    }

    public static class Holder1072
    {
        public static IDataObject Invoke(DragEventArgs e) => e.Data;
    }

    public static class Holder109
    {
        public static void Invoke(Control control, object tag) => control.Tag = tag;
    }

    public static class Holder1092
    {
        public static void Apply(ThreadStart action) => action();

        public static void Call(ThreadStart action) => action();

        public static void Invoke(ThreadStart action) => action();

        public static void Run(ThreadStart action) => action();
    }

    public static class Holder11
    {
        public static void Invoke(RecentItemControl control, RecentStackPanel panel) => control.MainPanel = panel;
    }

    public static class Holder110
    {
        public static void Invoke(TextInputDialog2 form, string label) => form.TextLabel = label;
    }

    public static class Holder1102
    {
        public static List<BulkOption> Invoke() => new List<BulkOption>();
    }

    public static class Holder111
    {
        public static bool ToBool(BarButtonItem item) => item.Down;
    }

    public static class Holder114
    {
        public static bool Call(ref SortedDictionary<int, object>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class Holder1142
    {
        public static void Invoke(BackstageViewControl view, RibbonControl ribbon) => view.Ribbon = ribbon;
    }

    public static class Holder115
    {
        public static int Invoke(XtraTabControl tabs) => tabs.SelectedIndex;
    }

    public static class Holder118
    {
        public static int Invoke<T>(List<T> list) => list.Count;
    }

    public static class Holder120
    {
        public static void Apply(AppearanceObject appearance, Color color) => appearance.BackColor = color;

        public static void Invoke(AppearanceObject appearance, Color color) => appearance.BackColor = color;
    }

    public static class Holder130
    {
        public static void Apply(Form form, Size size) => form.ClientSize = size;

        public static void Call(Form form, Size size) => form.ClientSize = size;

        public static void Invoke(Form form, Size size) => form.ClientSize = size;

        public static void SetClientSize(Form form, Size size) => form.ClientSize = size;
    }

    public static class Holder131
    {
        public static Point Call() => Control.MousePosition;

        public static Point GetMousePosition() => Control.MousePosition;
    }

    public static class Holder132
    {
        public static SvgImage Create() => LocalizedResources.actions_edit;

        public static SvgImage GetImage() => LocalizedResources.actions_edit;

        public static SvgImage Invoke() => LocalizedResources.actions_edit;
    }

    public static class Holder133
    {
        public static SvgImage Create() => LocalizedResources.checkbox;
    }

    public static class Holder139
    {
        public static void Invoke(TreeListNode node) => node.Remove();
    }

    public static class Holder14
    {
        public static void SetImages(TreeList tree, SvgImageCollection images) => tree.SelectImageList = images;
    }

    public static class Holder142
    {
        public static void Invoke(SheetSelectionForm form, List<string> names) => form.SheetNameList = names;
    }

    public static class Holder143
    {
        public static TreeListNode GetCurrentNode(TreeList tree) => tree.FocusedNode;

        public static TreeListNode GetFocusedNode(TreeList tree) => tree.FocusedNode;
    }

    public static class Holder21
    {
        public static SvgImage Create() => LocalizedResources.checkbox1;
    }

    public static class Holder25
    {
        public static void Invoke(InputDialog2 form, bool value) => form.BoolValue = value;
    }

    public static class Holder29
    {
        public static T ElementAt<T>(List<T> list, int index) => list[index];

        public static T GetAt<T>(List<T> list, int index) => list[index];

        public static T Invoke<T>(List<T> list, int index) => list[index];
    }

    public static class Holder32
    {
        public static void Invoke(PriceService service, string sheetName) => service.SheetName = sheetName;
    }

    public static class Holder33
    {
        // Adds the item and returns its position in the menu.
        public static int Add(DXMenuItemCollection items, DXMenuItem item)
        {
            items.Add(item);
            return items.Count - 1;
        }
    }

    public static class Holder34
    {
        public static void Invoke(TextInputForm form, double value) => form.DoubleValue = value;
    }

    public static class Holder35
    {
        public static ProgressBarControl Invoke() => new ProgressBarControl();
    }

    public static class Holder37
    {
        public static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Clear();
    }

    public static class Holder42
    {
        public static KeyShortcut Apply(Keys keys) => new KeyShortcut(keys);

        public static KeyShortcut Invoke(Keys keys) => new KeyShortcut(keys);
    }

    public static class Holder48
    {
        public static CellValue Invoke(Cell cell) => cell.Value;
    }

    public static class Holder49
    {
        public static void Apply(TextOptions options, HorzAlignment alignment) => options.HAlignment = alignment;

        public static void SetHAlignment(TextOptions options, HorzAlignment alignment) => options.HAlignment = alignment;
    }

    public static class Holder57
    {
        public static void Invoke(XtraTabbedMdiManager manager, Form parent) => manager.MdiParent = parent;
    }

    public static class Holder60
    {
        public static SvgImageCollection CreateSvgImageCollection(IContainer container) => new SvgImageCollection(container);
    }

    public static class Holder62
    {
        public static Color Create() => Color.Red;

        public static Color Invoke() => Color.Red;
    }

    public static class Holder64
    {
        public static SvgImage Create() => LocalizedResources.viewsettings;
    }

    public static class Holder65
    {
        public static void Invoke(PriceService service, int column) => service.SerialNumberColumn = column;
    }

    public static class Holder66
    {
        public static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;

        public static TKey GetKey<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;

        public static TKey Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }

    public static class Holder67
    {
        public static T Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class Holder70
    {
        public static void Invoke(SpreadsheetStateManager document, string sheetName) => document.SheetName = sheetName;
    }

    public static class Holder71
    {
        public static string GetName(DirectoryEntry entry) => entry.DirectoryName;

        public static string Invoke(DirectoryEntry entry) => entry.DirectoryName;
    }

    public static class Holder73
    {
        public static NodeItem Call(EditorLayoutForm form) => form.TheDxGroup;

        public static NodeItem Invoke(EditorLayoutForm form) => form.TheDxGroup;
    }

    public static class Holder75
    {
        public static bool Invoke(EditorLayoutForm form) => form.IsAddNew;
    }

    public static class Holder76
    {
        public static void Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }

    public static class Holder78
    {
        public static string Invoke(BarItem item) => item.Caption;
    }

    public static class Holder80
    {
        public static void Call<T>(List<T> list, T item) => list.Add(item);
    }

    public static class Holder83
    {
        public static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }

    public static class Holder87
    {
        public static void Invoke(SpreadsheetControl control, string fileName) => control.LoadDocument(fileName);
    }

    public static class Holder92
    {
        public static void Invoke(ColumnMappingForm2 form, int column) => form.ColsDesc = column;
    }

    public static class Holder95
    {
        public static bool Invoke(FileHeader header) => header.HasPassword;
    }

    public static class Holder97
    {
        public static int Call<T>(List<T> list) => list.Count;

        public static int Count<T>(List<T> list) => list.Count;

        public static int GetCount<T>(List<T> list) => list.Count;

        public static int Invoke<T>(List<T> list) => list.Count;
    }

    public static class Marker001
    {
        public static bool Apply(Control control) => control.Focus();

        public static bool Call(Control control) => control.Focus();

        public static bool Invoke(Control control) => control.Focus();
    }

    public static class Marker003
    {
        public static object BeginInvoke(Control control, Delegate method) => control.BeginInvoke(method);

        public static object Invoke(Control control, Delegate method) => control.Invoke(method);

        public static void Show(Control control, Delegate method) => control.Invoke(method);
    }

    public static class Marker008
    {
        public static void Invoke(XtraTabbedMdiManager manager, TabButtons buttons) => manager.HeaderButtons = buttons;
    }

    public static class Marker013
    {
        public static Dictionary<string, int> Call() => new Dictionary<string, int>();
    }

    public static class Marker018
    {
        public static bool Call(FileSystemInfo info) => info.Exists;

        public static bool Invoke(FileSystemInfo info) => info.Exists;

        public static bool IsValid(FileSystemInfo info) => info.Exists;
    }

    public static class Marker022
    {
        public static Point Invoke(Control control) => control.Location;
    }

    public static class Marker023
    {
        public static void SetCanFocus(BeforeFocusNodeEventArgs e, bool canFocus) => e.CanFocus = canFocus;
    }

    public static class Marker026
    {
        public static ParsedExpression Invoke(FormulaEngine engine, string formula) => engine.Parse(formula);
    }

    public static class Marker031
    {
        public static LibraryItem Invoke(EntryRoot.ItemList items, int index) => items[index];
    }

    public static class Marker033
    {
        public static void Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }

    // The drawing window (MainRibbonForm2), registered by the window itself.
    public static class Marker034
    {
        public static MainRibbonForm2 Call() => MainRibbonForm2.Instance;

        public static MainRibbonForm2 GetInstance() => MainRibbonForm2.Instance;

        public static MainRibbonForm2 Invoke() => MainRibbonForm2.Instance;
    }

    public static class Marker035
    {
        public static int Invoke(ColumnMappingForm2 form) => form.ColsQuantity;
    }

    public static class Marker036
    {
        public static List<T> Show<T>(IEnumerable<T> items) => items.ToList();
    }

    public static class Marker037
    {
        public static Worksheet Invoke(ISpreadsheetControl control) => control.Document.Worksheets.ActiveWorksheet;
    }

    public static class Marker041
    {
        public static double Call(ref double? value) => value.Value;

        public static double Invoke(ref double? value) => value.Value;
    }

    public static class Marker047
    {
        public static void Invoke(TreeListOptionsMenu options, bool enabled) => options.EnableColumnMenu = enabled;

        public static void SetFlag(TreeListOptionsMenu options, bool enabled) => options.EnableColumnMenu = enabled;
    }

    public static class Marker049
    {
        public static DialogResult Invoke(CommonDialog dialog, IWin32Window owner) => dialog.ShowDialog(owner);

        public static DialogResult ShowDialog(CommonDialog dialog, IWin32Window owner) => dialog.ShowDialog(owner);
    }

    public static class Marker051
    {
        public static void Invoke(SpreadsheetCellCancelEventArgs e, bool cancel) => e.Cancel = cancel;
    }

    public static class Marker057
    {
        public static TabControl.TabPageCollection Invoke(XtraTabControl tabs) => tabs.TabPages;
    }

    public static class Marker058
    {
        public static void Invoke(SpreadsheetControl control) => control.EndUpdate();
    }

    public static class Marker061
    {
        public static void Call(NotifyIcon icon) => icon.Dispose();
    }

    public static class Marker064
    {
        public static PageItem Get(PageItem item, NodeItem group) => item.Resolve(group);
    }

    public static class Marker066
    {
        public static void Invoke(LabelEditorForm form, bool isNew) => form.IsAddNew = isNew;
    }

    public static class Marker068
    {
        public static string Call(string format, object first, object second, object third) => string.Format(format, first, second, third);

        public static string Create(string format, object first, object second, object third) => string.Format(format, first, second, third);

        public static string Invoke(string format, object first, object second, object third) => string.Format(format, first, second, third);
    }

    public static class Marker070
    {
        public static Dictionary<TKey, TValue>.ValueCollection Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Values;
    }

    public static class Marker072
    {
        public static Color Invoke(CustomDrawColumnHeaderEventArgs e) => e.ForeColor;
    }

    public static class Marker073
    {
        public static void Call(TreeList tree) => tree.EndUpdate();

        public static void End(TreeList tree) => tree.EndUpdate();

        public static void Invoke(TreeList tree) => tree.EndUpdate();
    }

    public static class Marker074
    {
        public static void Apply(RepositoryItemProgressBar properties, int maximum) => properties.Maximum = maximum;
    }

    public static class Marker076
    {
        public static void Invoke(TreeListOptionsView options, bool show) => options.ShowIndicator = show;

        public static void SetFlag(TreeListOptionsView options, bool show) => options.ShowIndicator = show;
    }

    public static class Marker078
    {
        public static void Invoke(RibbonControl ribbon, EventHandler handler) => ribbon.AfterApplicationButtonContentControlHidden += handler;
    }

    public static class Marker080
    {
        public static bool Check(RecentPinItem item) => item.PinButtonChecked;

        public static bool Invoke(RecentPinItem item) => item.PinButtonChecked;
    }

    public static class Marker085
    {
        public static void Invoke(ColumnMappingForm2 form, string sheetName) => form.ResultSheetName = sheetName;
    }

    public static class Marker087
    {
        public static void Invoke(ImportForm form, bool isNew) => form.IsAddNew = isNew;
    }

    public static class Marker091
    {
        public static CellRange Invoke(RangeEventArgs e) => e.Range;
    }

    public static class Marker092
    {
        public static void Invoke<T>(List<T> list, int index, T item) => list[index] = item;
    }

    public static class Marker093
    {
        public static int GetNodeCount(TreeList tree) => tree.Nodes.Count;
    }

    public static class Marker095
    {
        public static bool Call<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class Marker096
    {
        public static void Apply(Control control, MouseEventHandler handler) => control.MouseDown += handler;

        public static void Invoke(Control control, MouseEventHandler handler) => control.MouseUp += handler;
    }

    public static class Marker097
    {
        public static bool Call<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class Marker098
    {
        public static List<T>.Enumerator Invoke<T>(List<T> list) => list.GetEnumerator();
    }

    public static class Marker100
    {
        public static bool Invoke(CellEditorView view) => view.FullTitle;
    }

    public static class Marker101
    {
        // The program's store keeps the value under the name.
        public static void Invoke(Localizer store, string name, string value) => Localizer.SetValue(name, value);
    }

    public static class Marker102
    {
        public static string Invoke(DocumentInfo document) => document.Code;
    }

    public static class Marker103
    {
        public static void Invoke(RibbonQuickAccessToolbar toolbar, string fileName) => toolbar.SaveLayoutToXml(fileName);

        public static void SetCaption(RibbonQuickAccessToolbar toolbar, string fileName) => toolbar.SaveLayoutToXml(fileName);
    }

    public static class Marker109
    {
        public static EntryCode Apply(EntryItem item) => item.Code;

        public static EntryCode Evaluate(EntryItem item) => item.Code;
    }

    public static class Marker113
    {
        public static void Invoke(Control control) => control.Hide();
    }

    public static class Marker115
    {
        public static int Invoke<T>(ICollection<T> items) => items.Count;
    }

    public static class Marker116
    {
        public static Control GetSelectedControl(ToolTipControllerGetActiveObjectInfoEventArgs e) => e.SelectedControl;
    }

    public static class Marker117
    {
        public static bool Call(ParameterValue value) => value.IsText;
    }

    public static class Marker118
    {
        public static bool Call<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    internal static class Marker121
    {
        public static int Invoke(RowContext context) => context.LevelIndex;
    }

    public static class Marker124
    {
        public static void Invoke(CellRange range) => range.Calculate();
    }

    public static class Marker126
    {
        public static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }

    public static class Marker127
    {
        public static List<EntryItem> Invoke() => new List<EntryItem>();
    }

    public static class Marker132
    {
        public static void Invoke(ColumnInfo column, string category) => column.Category = category;
    }

    public static class Marker134
    {
        public static bool Get(Cell cell) => cell.HasFormula;

        public static bool Invoke(Cell cell) => cell.HasFormula;
    }

    public static class Marker138
    {
        public static void Call(NotifyIcon icon, bool visible) => icon.Visible = visible;
    }

    public static class Marker139
    {
        public static int Call(int first, int second) => Math.Max(first, second);

        public static int Create(int first, int second) => Math.Max(first, second);
    }

    public static class Marker140
    {
        public static void Invoke(FileSystemWatcher watcher, bool enabled) => watcher.EnableRaisingEvents = enabled;
    }

    public static class Marker141
    {
        public static SvgImage Call() => LocalizedResources.print;
    }

    public static class StateHolder010
    {
        public static void Invoke(TextInputForm form, string mask) => form.NumberMask = mask;
    }

    public static class StateHolder011
    {
        public static void Invoke<T>(EventHandler<T> handler, object sender, T e) => handler(sender, e);
    }

    public static class StateHolder012
    {
        public static bool Invoke() => SplashScreenManager.IsSplashFormVisible;
    }

    public static class StateHolder013
    {
        public static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    public static class StateHolder014
    {
        public static int Invoke<T>(List<T> list) => list.Count;
    }

    public static class StateHolder015
    {
        public static int Call<T>(List<T> list) => list.Count;

        public static int GetCount<T>(List<T> list) => list.Count;

        public static int Invoke<T>(List<T> list) => list.Count;
    }

    public static class StateHolder016
    {
        public static SvgImage Create() => LocalizedResources.changeview;
    }

    public static class StateHolder020
    {
        public static void Apply(Form form, bool show) => form.ShowInTaskbar = show;

        public static void Invoke(Form form, bool show) => form.ShowInTaskbar = show;

        public static void Set(Form form, bool show) => form.ShowInTaskbar = show;
    }

    public static class StateHolder022
    {
        public static double Invoke(ValueInputForm2 form) => form.DoubleValue;
    }

    public static class StateHolder024
    {
        public static int Invoke(SheetSelectionForm form) => form.ColsCode;
    }

    public static class StateHolder027
    {
        public static IEnumerator Invoke(IEnumerable items) => items.GetEnumerator();
    }

    public static class StateHolder031
    {
        public static SvgImage Create() => LocalizedResources.properties;

        public static SvgImage GetImage() => LocalizedResources.properties;
    }

    public static class StateHolder036
    {
        public static void Add(Control.ControlCollection controls, Control control) => controls.Add(control);

        public static void Apply(Control.ControlCollection controls, Control control) => controls.Add(control);

        public static void Call(Control.ControlCollection controls, Control control) => controls.Add(control);

        public static void Invoke(Control.ControlCollection controls, Control control) => controls.Add(control);
    }

    public static class StateHolder037
    {
        public static T Call<T>(List<T> list, Predicate<T> match) => list.Find(match);

        public static T Invoke<T>(List<T> list, Predicate<T> match) => list.Find(match);
    }

    public static class StateHolder040
    {
        public static void Apply(RepositoryItemPictureEdit properties, PictureSizeMode mode) => properties.SizeMode = mode;
    }

    public static class StateHolder042
    {
        public static bool Invoke(SaveOptionsForm form) => form.IsStorePassword;
    }

    public static class StateHolder043
    {
        public static void Invoke(BackstageViewItemBase item, string caption) => item.Caption = caption;
    }

    public static class StateHolder045
    {
        public static CellRange Invoke(Worksheet sheet, string reference) => sheet.Range[reference];

        // The same cells on the given sheet.
        public static CellRange Invoke(Worksheet sheet, CellRange range) => sheet.Range.FromLTRB(range.LeftColumnIndex, range.TopRowIndex, range.RightColumnIndex, range.BottomRowIndex);
    }

    public static class StateHolder046
    {
        public static void Apply(Control control, string text) => control.Text = text;

        public static void Call(Control control, string text) => control.Text = text;

        public static void Invoke(Control control, string text) => control.Text = text;

        public static void SetText(Control control, string text) => control.Text = text;
    }

    public static class StateHolder048
    {
        public static string Invoke(CellItem2 item) => item.PageKey;
    }

    public static class StateHolder049
    {
        public static Cell Invoke(CellRange range, int rowOffset, int columnOffset) => range[rowOffset, columnOffset];
    }

    public static class StateHolder051
    {
        public static void Invoke(DocumentPathHolder holder, string sheetName) => holder.SheetName = sheetName;
    }

    public static class StateHolder052
    {
        public static void Invoke(ColumnMapping mapping, int column) => mapping.ColsVtCode = column;
    }

    public static class StateHolder058
    {
        public static bool Call<TKey, TValue>(ref Dictionary<TKey, TValue>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class StateHolder060
    {
        public static void Invoke(SaveOptionsForm form, bool enabled) => form.EnableEncrypt = enabled;
    }

    public static class StateHolder061
    {
        public static TResult Invoke<T, TResult>(Func<T, TResult> function, T argument) => function(argument);
    }

    public static class StateHolder064
    {
        public static SpreadsheetPanel Invoke(MaxValueCommand command) => command.MultiSpreadsheet;
    }

    public static class StateHolder067
    {
        public static Color Call() => Color.Black;
    }

    public static class StateHolder071
    {
        public static void Invoke(ValueInputForm2 form, bool visible) => form.OtherActionVisible = visible;
    }

    public static class StateHolder072
    {
        public static void SetWidth(ref Rectangle rectangle, int width) => rectangle.Width = width;
    }

    public static class StateHolder074
    {
        public static CloseReason Call(FormClosingEventArgs e) => e.CloseReason;
    }

    public static class StateHolder077
    {
        public static void Invoke(RibbonControl ribbon, BackstageViewControl view) => ribbon.ApplicationButtonDropDownControl = view;
    }

    public static class StateHolder085
    {
        public static DirectoryInfo Call(FileInfo file) => file.Directory;

        public static DirectoryInfo LoadFrom(FileInfo file) => file.Directory;
    }

    public static class StateHolder086
    {
        public static bool Invoke(SplashForm form) => form.IsShowShadow;
    }

    public static class StateHolder090
    {
        public static int Invoke(ColumnSelectForm form) => form.ColsDesc;
    }

    public static class StateHolder096
    {
        public static RibbonPage Call() => new RibbonPage();
    }

    public static class StateHolder098
    {
        public static void Invoke(TreeListEditorForm form, Func<object, string> format) => form.ObjectToString = format;
    }

    public static class StateHolder099
    {
        public static void Invoke(AppearanceOptions options, bool use) => options.UseForeColor = use;
    }

    public static class StateHolder102
    {
        public static void Invoke(AppearanceObject appearance, Color color) => appearance.ForeColor = color;
    }

    public static class StateHolder104
    {
        public static void Invoke(TextWriter writer, string text) => writer.Write(text);
    }

    public static class StateHolder108
    {
        public static void Call(MultiSheetUnhideColumnsContextMenuCommand command, SpreadsheetPanel panel) => command.MultiSpreadsheet = panel;
    }

    public static class StateHolder111
    {
        public static void SetEntry<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    public static class StateHolder112
    {
        public static void Call(MultiSheetHideRowsContextMenuCommand command, SpreadsheetPanel panel) => command.MultiSpreadsheet = panel;
    }

    public static class StateHolder115
    {
        public static void Apply(Control control, int index) => control.TabIndex = index;

        public static void Call(Control control, int index) => control.TabIndex = index;

        public static void Invoke(Control control, int index) => control.TabIndex = index;

        public static void SetTabIndex(Control control, int index) => control.TabIndex = index;
    }

    public static class StateHolder121
    {
        public static SplitGroupPanel Invoke(SplitContainerControl container) => container.Panel2;
    }

    public static class StateHolder134
    {
        public static void Invoke(FileDialog dialog, string folder) => dialog.InitialDirectory = folder;

        public static void SetInitialDirectory(FileDialog dialog, string folder) => dialog.InitialDirectory = folder;
    }

    public static class StateHolder138
    {
        public static TreeListNode Invoke(DirectoryEntry entry) => entry.FolderNode;
    }

    public static class StaticSelfHolder002
    {
        public static int Invoke(ColumnMappingForm2 form) => form.ColsFactor;
    }

    public static class StaticSelfHolder003
    {
        public static void Apply(RepositoryItemPictureEdit properties, bool allow) => properties.AllowFocused = allow;
    }

    public static class StaticSelfHolder004
    {
        public static int Invoke<T>(List<T> list) => list.Count;
    }

    public static class StaticSelfHolder005
    {
        public static void Add<T>(List<T> list, T item) => list.Add(item);

        public static void Apply<T>(List<T> list, T item) => list.Add(item);

        public static void Call<T>(List<T> list, T item) => list.Add(item);

        public static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }

    public static class StaticSelfHolder010
    {
        public static void Invoke(FileDialog dialog, string title) => dialog.Title = title;

        public static void SetTitle(FileDialog dialog, string title) => dialog.Title = title;
    }

    public static class StaticSelfHolder013
    {
        public static int Invoke(TreeList tree) => tree.Selection.Count;
    }

    public static class StaticSelfHolder016
    {
        public static void Invoke(SplitContainerControl container, SplitCollapsePanel panel) => container.CollapsePanel = panel;
    }

    public static class StaticSelfHolder020
    {
        public static bool Exists<T>(List<T> list, Predicate<T> match) => list.Exists(match);
    }

    public static class StaticSelfHolder022
    {
        public static bool CallVirt(CellEditorView view) => view.Droppable;

        public static bool Invoke(CellEditorView view) => view.Droppable;
    }

    public static class StaticSelfHolder023
    {
        public static IEnumerator<T> Invoke<T>(IEnumerable<T> items) => items.GetEnumerator();
    }

    public static class StaticSelfHolder025
    {
        public static bool Invoke(TreeNodeData node) => node.IsDirty;

        public static bool IsChecked(TreeNodeData node) => node.IsDirty;
    }

    public static class StaticSelfHolder026
    {
        public static string Call() => string.Empty;
    }

    public static class StaticSelfHolder028
    {
        public static Building Invoke(BuildingDialog dialog) => dialog.TheBuilding;
    }

    public static class StaticSelfHolder029
    {
        public static void Invoke(TextInputForm form, string value) => form.TextValue = value;

        public static void SetValue(TextInputForm form, string value) => form.TextValue = value;
    }

    public static class StaticSelfHolder033
    {
        public static int GetWidth(ref Rectangle rectangle) => rectangle.Width;
    }

    public static class StaticSelfHolder034
    {
        public static bool Invoke(WorksheetCollection sheets, string name) => sheets.Contains(name);
    }

    public static class StaticSelfHolder041
    {
        public static RepositoryItemProgressBar Apply(ProgressBarControl bar) => bar.Properties;
    }

    public static class StaticSelfHolder045
    {
        public static List<BindingInfo> Call<T>(List<T> items) where T : BindingInfo => new List<BindingInfo>(items);
    }

    public static class StaticSelfHolder047
    {
        public static SvgImage Create() => LocalizedResources.summary;
    }

    public static class StaticSelfHolder048
    {
        public static int Invoke<T>(List<T> list) => list.Count;
    }

    public static class StaticSelfHolder055
    {
        public static void Invoke(TextInputForm form, bool visible) => form.OtherActionVisible = visible;
    }

    public static class StaticSelfHolder060
    {
        public static void Invoke(TreeListOptionsView options, bool show) => options.ShowVertLines = show;

        public static void SetFlag(TreeListOptionsView options, bool show) => options.ShowVertLines = show;
    }

    public static class StaticSelfHolder062
    {
        public static void Invoke(TextInputDialog3 form, bool withTails) => form.GenIdWithTails = withTails;
    }

    public static class StaticSelfHolder064
    {
        public static void Invoke(DirectoryEntry entry, string pronoun) => entry.Pronoun = pronoun;
    }

    public static class StaticSelfHolder067
    {
        public static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }

    public static class StaticSelfHolder071
    {
        public static List<CellItem> Call() => new List<CellItem>();

        public static List<CellItem> Create() => new List<CellItem>();
    }

    public static class StaticSelfHolder075
    {
        public static TreeListColumn CreateColumn() => new TreeListColumn();
    }

    public static class StaticSelfHolder078
    {
        public static void Apply(AppearanceObject appearance, Font font) => appearance.Font = font;

        public static void Invoke(AppearanceObject appearance, Font font) => appearance.Font = font;
    }

    public static class StaticSelfHolder084
    {
        public static void Invoke(RibbonPageGroup group, string text) => group.Text = text;
    }

    public static class StaticSelfHolder087
    {
        public static SvgImage GetCheckedImage() => LocalizedResources.actions_check;

        public static SvgImage GetImage() => LocalizedResources.actions_check;

        public static SvgImage Show() => LocalizedResources.actions_check;
    }

    public static class StaticSelfHolder091
    {
        public static List<T>.Enumerator Invoke<T>(List<T> list) => list.GetEnumerator();
    }

    public static class StaticSelfHolder092
    {
        public static void Invoke(RibbonQuickAccessToolbar toolbar, string fileName) => toolbar.RestoreLayoutFromXml(fileName);

        public static void Load(RibbonQuickAccessToolbar toolbar, string fileName) => toolbar.RestoreLayoutFromXml(fileName);
    }

    public static class StaticSelfHolder096
    {
        public static KeyValuePair<TKey, TValue> Call<TKey, TValue>(ref SortedDictionary<TKey, TValue>.Enumerator enumerator) => enumerator.Current;
    }

    public static class StaticSelfHolder097
    {
        public static TreeListOptionsBehavior Invoke(TreeList tree) => tree.OptionsBehavior;
    }

    public static class StaticSelfHolder100
    {
        public static void Run(string text) => Clipboard.SetText(text);
    }

    public static class StaticSelfHolder102
    {
        public static object GetCellValue(TreeListNode node, string column) => node.GetValue(column);
    }

    public static class StaticSelfHolder103
    {
        public static void Call<T>(List<T> list, T item) => list.Add(item);
    }

    public static class StaticSelfHolder104
    {
        public static Point GetPoint(DevExpress.XtraTreeList.PopupMenuShowingEventArgs e) => e.Point;
    }

    public static class StaticSelfHolder107
    {
        public static List<T>.Enumerator GetEnumerator<T>(List<T> list) => list.GetEnumerator();
    }

    public static class StaticSelfHolder109
    {
        public static void Call(Form form) => form.Close();

        public static void Close(Form form) => form.Close();

        public static void Invoke(Form form) => form.Close();

        public static void Invoke(Control control) => control.Dispose();
    }

    public static class StaticSelfHolder111
    {
        public static int Call(ref Point point) => point.X;

        public static int Create(ref Point point) => point.X;

        public static int Invoke(ref Point point) => point.X;
    }

    public static class StaticSelfHolder113
    {
        public static T Invoke<T>(IList<T> items, int index) => items[index];
    }

    public static class StaticSelfHolder115
    {
        public static string Invoke() => Path.GetTempPath();
    }

    public static class StaticSelfHolder119
    {
        public static SuperToolTip Call() => new SuperToolTip();

        public static SuperToolTip Create() => new SuperToolTip();
    }

    public static class StaticSelfHolder120
    {
        public static void Apply(DXMenuItem item, bool enabled) => item.Enabled = enabled;

        public static void Invoke(DXMenuItem item, bool enabled) => item.Enabled = enabled;

        public static void SetEnabled(DXMenuItem item, bool enabled) => item.Enabled = enabled;

        public static void SetState(DXMenuItem item, bool enabled) => item.Enabled = enabled;
    }

    public static class StaticSelfHolder124
    {
        public static PriceWorkingData GetResult(MainForm form) => form.WorkingData;
    }

    public static class StaticSelfHolder127
    {
        public static bool Call<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();

        public static bool Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();

        public static bool MoveNext<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class StaticSelfHolder128
    {
        public static string Apply(Localizer model) => model.FilePath;

        public static string Call(Localizer model) => model.FilePath;

        public static string GetFilePath(Localizer model) => model.FilePath;

        public static string Invoke(Localizer model) => model.FilePath;
    }

    public static class StaticSelfHolder130
    {
        public static BarItemImageOptions GetImageOptions(BarItem item) => item.ImageOptions;

        public static BarItemImageOptions Invoke(BarItem item) => item.ImageOptions;
    }

    public static class StaticSelfHolder132
    {
        public static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    public static class StaticSelfHolder138
    {
        public static Bitmap Invoke(PdfDocumentProcessor processor, int pageNumber, int largestEdgeLength) => processor.CreateBitmap(pageNumber, largestEdgeLength);
    }
}
