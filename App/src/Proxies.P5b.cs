using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

// Call proxies: each stands for one plain operation of the code that calls it.
namespace App
{

    public static class JasperSpool
    {
        public static string Invoke(DocumentLocation location) => location.SheetName;

        public static string Invoke(DocumentPathHolder document) => document.SheetName;
    }

    public static class JobPlanner
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class JournalReader
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class OtherActionLabelSetter
    {
        public static void Invoke(TextInputForm form, string label) => form.OtherActionLabel = label;
    }

    public static class KestrelAnchor
    {
        public static void Invoke(InputDialog dialog, string label) => dialog.TextLabel = label;
    }

    public static class KestrelCache
    {
        public static void AddPopupMenuShowing(TreeList treeList, DevExpress.XtraTreeList.PopupMenuShowingEventHandler handler) => treeList.PopupMenuShowing += handler;
    }

    public static class KestrelLedger
    {
        public static SvgImage Create() => new SvgImage();

        public static SvgImage GetImage() => new SvgImage();
    }

    public static class KestrelPort
    {
        public static string Invoke(CellValue value) => value.TextValue;
    }

    public static class KestrelRack
    {
        public static bool Invoke<T>(HashSet<T> items, T item) => items.Add(item);
    }

    public static class KestrelShelf
    {
        public static string Invoke(GridRowItem item) => item.Name;

        public static string Invoke(EntryItem entry) => entry.Name;
    }

    public static class KestrelVault
    {
        public static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }

    public static class KeyCodeReader
    {
        public static Keys Invoke(KeyEventArgs e) => e.KeyCode;
    }

    public static class KeyedCellLookup
    {
        public static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }

    public static class KeyOf
    {
        public static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }

    public static class GraphicsReader
    {
        public static Graphics Invoke(CustomDrawCellBackgroundEventArgs e) => e.Graphics;

        public static Graphics Invoke(CustomDrawColumnHeaderEventArgs e) => e.Graphics;
    }

    public static class KnobPanel
    {
        public static T ElementAt<T>(List<T> items, int index) => items[index];
    }

    public static class LabelCurrent
    {
        public static T Call<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class LabelEnumerator
    {
        public static List<T>.Enumerator Invoke<T>(List<T> items) => items.GetEnumerator();
    }

    public static class LabelSetter
    {
        public static void Invoke(InputDialog dialog, string label) => dialog.IdLabel = label;
    }

    public static class LayoutReader
    {
        public static BulkOptionKind GetKind(BulkOption option) => option.Value;
    }

    public static class LinkCellMarker
    {
        public static void Invoke<T>(List<T> items, T item) => items.Add(item);
    }

    public static class LinkResolver
    {
        public static BreadCrumbNodeCollection Invoke(RepositoryItemBreadCrumbEdit properties) => properties.Nodes;
    }

    public static class LinkStateSetter
    {
        public static void Invoke(BaseEdit edit, string toolTip) => edit.ToolTip = toolTip;

        public static void Call(BaseEdit edit, string toolTip) => edit.ToolTip = toolTip;

        public static void Apply(BaseEdit edit, string toolTip) => edit.ToolTip = toolTip;

        public static void Set(LabelControl label, string toolTip) => label.ToolTip = toolTip;
    }

    public static class LinkWithGroupAdder
    {
        public static void Invoke(DevExpress.XtraBars.BarItemLinkCollection links, BarItem item, bool beginGroup) => links.Add(item, beginGroup);
    }

    public static class ListAdder
    {
        public static void Invoke<T>(List<T> items, T item) => items.Add(item);

        public static void Invoke(IList items, object item) => items.Add(item);

        public static int Add(IList items, object item) => items.Add(item);
    }

    public static class ListAppender
    {
        public static void Invoke<T>(List<T> items, T item) => items.Add(item);
    }

    public static class ListElementAt
    {
        public static T Invoke<T>(List<T> items, int index) => items[index];
    }

    public static class ListElementReader
    {
        public static T ElementAt<T>(List<T> items, int index) => items[index];
    }

    public static class ListEnumerators
    {
        public static List<T>.Enumerator Invoke<T>(List<T> items) => items.GetEnumerator();
    }

    public static class ListEnumeratorSource
    {
        public static List<T>.Enumerator Invoke<T>(List<T> items) => items.GetEnumerator();
    }

    public static class ListExists
    {
        public static bool Invoke<T>(List<T> items, Predicate<T> match) => items.Exists(match);
    }

    public static class ListItemAccessor
    {
        public static T Invoke<T>(IList<T> items, int index) => items[index];
    }

    public static class ListQuery
    {
        public static bool Exists<T>(List<T> items, Predicate<T> match) => items.Exists(match);
    }

    public static class ListRemover
    {
        public static void Invoke(IList items, object item) => items.Remove(item);
    }

    public static class Lists
    {
        public static List<Criterion> Create() => new List<Criterion>();
    }

    public static class ListSearch
    {
        public static int Invoke<T>(List<T> items, Predicate<T> match) => items.FindIndex(match);

        public static bool Apply<T>(List<T> items, Predicate<T> match) => items.Exists(match);
    }

    public static class ListSearcher
    {
        public static int RemoveAll<T>(List<T> items, Predicate<T> match) => items.RemoveAll(match);
    }

    public static class LocalCatalog
    {
        public static string Translate(Localizer localizer, string text) => localizer.Translate(text);
    }

    public static class LocationSetter
    {
        public static void Invoke(Control control, Point location) => control.Location = location;

        public static void Apply(Control control, Point location) => control.Location = location;

        public static void Call(Control control, Point location) => control.Location = location;

        public static void SetLocation(Control control, Point location) => control.Location = location;
    }

    public static class LockReleaser
    {
        public static void Call(object lockTarget) => Monitor.Exit(lockTarget);
    }

    public static class FuncInvoker
    {
        public static TResult Apply<T, TResult>(Func<T, TResult> filter, T value) => filter(value);
    }

    public static class LookupHolder
    {
        // Finds the document of the library item with the given code.
        public static bool Call(Dictionary<string, LibraryItem> items, string code, ref DocumentInfo document)
        {
            LibraryItem item;
            if (code == null || !items.TryGetValue(code, out item))
            {
                return false;
            }
            document = item.Document;
            return true;
        }
    }

    public static class LunarRelay
    {
        public static void SetFocusRectStyle(TreeListOptionsView options, DevExpress.XtraTreeList.DrawFocusRectStyle style) => options.FocusRectStyle = style;
    }

    internal static class LunarVault
    {
        public static Dictionary<string, List<CellWithInfo>> Call() => new Dictionary<string, List<CellWithInfo>>();
    }

    public static class MappedColumnReader
    {
        public static int Invoke(ColumnMapping mapping) => mapping.ColsFactor;
    }

    public static class MappedColumnWriter
    {
        public static void Invoke(ColumnMapping mapping, int column) => mapping.ColsQuantity = column;
    }

    public static class MappingDialogColumnSetter
    {
        public static void Invoke(ColumnMappingForm2 form, int column) => form.ColsDmcCode = column;
    }

    public static class MappingDialogFirstColumnReader
    {
        public static int Invoke(ColumnMappingForm2 form) => form.ColsIndex;
    }

    public static class MappingDialogSecondColumnReader
    {
        public static int Invoke(ColumnMappingForm2 form) => form.ColsDmcCode;
    }

    public static class MappingDialogSheetReader
    {
        public static string Invoke(ColumnMappingForm2 form) => form.ResultSheetName;
    }

    public static class MarkerSet
    {
        public static int Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Count;

        public static int Count<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Count;
    }

    public static class MaxItemIdSetter
    {
        public static void Invoke(RibbonControl ribbon, int id) => ribbon.MaxItemId = id;
    }

    public static class WorkbookSetter
    {
        public static void Invoke(WorkbookEditForm form, TreeNodeData workbook) => form.TheWorkBook = workbook;
    }

    public static class ItemOwnerGetter
    {
        public static EntryRoot Invoke(LibraryItem item) => item.Owner;

        public static EntryRoot GetEntry(LibraryItem item) => item.Owner;
    }

    public static class MenuImageHolder
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class MenuImageHolder2
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class MenuItemState
    {
        public static bool Invoke(DXMenuItem item) => item.Enabled;
    }

    public static class MenuItemTagSetter
    {
        public static void SetTag(DXMenuItem item, object tag) => item.Tag = tag;
    }

    public static class MenuSource
    {
        public static DevExpress.XtraTreeList.Menu.TreeListMenu GetMenu(DevExpress.XtraTreeList.PopupMenuShowingEventArgs e) => e.Menu;
    }

    public static class MenuTagReader
    {
        public static object Invoke(DXMenuItem item) => item.Tag;

        public static object GetTag(DXMenuItem item) => item.Tag;

        public static object Call(DXMenuItem item) => item.Tag;
    }

    public static class MenuTypeProvider
    {
        public static SpreadsheetMenuType Invoke(DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e) => e.MenuType;
    }

    public static class MergeCellMarker
    {
        public static void Invoke<T>(ICollection<T> items, T item) => items.Add(item);
    }

    public static class EnumeratorOf
    {
        public static IEnumerator<T> GetEnumerator<T>(IEnumerable<T> items) => items.GetEnumerator();
    }

    public static class MessageFormatter
    {
        public static string Call(string separator, IEnumerable<string> values) => string.Join(separator, values);

        public static string Invoke(string separator, IEnumerable<string> values) => string.Join(separator, values);

        public static string Join(string separator, IEnumerable<string> values) => string.Join(separator, values);

        public static string Compose(string first, string second) => string.Concat(first, second);
    }

    public static class MetaCellMarker
    {
        public static void Invoke(Control control, Size size) => control.MinimumSize = size;
    }

    public static class MetadataPathReader
    {
        public static string Invoke(DrawingMetadata metadata) => metadata.DxGroupId;
    }

    public static class FontFactory
    {
        public static Font Call(string familyName, float size, FontStyle style, GraphicsUnit unit, byte charSet) => new Font(familyName, size, style, unit, charSet);

        public static Font Invoke(string familyName, float size, FontStyle style, GraphicsUnit unit, byte charSet) => new Font(familyName, size, style, unit, charSet);
    }

    public static class MinCommandInitializer
    {
        public static void Invoke(MinValueCommand command, SpreadsheetPanel panel) => command.MultiSpreadsheet = panel;
    }

    public static class MinResultHost
    {
        public static SpreadsheetPanel Invoke(MinValueCommand command) => command.MultiSpreadsheet;
    }

    public static class ClipboardDataReader
    {
        public static object Invoke(IDataObject data, string format) => data.GetData(format);
    }

    public static class ModalSetter
    {
        public static void Invoke(TextInputDialog3 dialog, string label) => dialog.IdLabel = label;
    }

    public static class ModelInitializer
    {
        public static void Apply(ImportForm form, PageItem item) => form.TheDxItem = item;
    }

    public static class ModifiedAccessor
    {
        public static bool Invoke(IWorkbook workbook) => workbook.Modified;
    }

    public static class MultiplyImageSource
    {
        public static SvgImage Call() => new SvgImage();
    }

    public static class NameBinder
    {
        public static void Invoke(ComboLookupForm form, object value) => form.SelectedValue = value;

        public static void SetValue(ComboLookupForm form, object value) => form.SelectedValue = value;
    }

    public static class NameMapSetter
    {
        public static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    public static class NavigationStack
    {
        public static string Invoke(ReferenceCollectorVisitor reference) => reference.Addr;
    }

    public static class NodeCheckState
    {
        public static void SetChecked(TreeNodeData node, bool value) => node.IsDirty = value;
    }

    public static class NodeDataEnumeratorGetter
    {
        public static List<T>.Enumerator Invoke<T>(List<T> items) => items.GetEnumerator();
    }

    public static class NodeDataEnumeratorMoveNext
    {
        public static bool Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class NodeDictionaryFactory
    {
        public static Dictionary<string, bool> Call() => new Dictionary<string, bool>();
    }

    public static class NodeEnumeratorAdvancer
    {
        public static bool MoveNext<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class NodeEnumeratorMoveNext
    {
        public static bool MoveNext<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class NodeFilter
    {
        public static List<T> Invoke<T>(List<T> items, Predicate<T> match) => items.FindAll(match);
    }

    public static class NodeFlagSetter
    {
        public static void Invoke(TreeNodeData node, bool dirty) => node.IsDirty = dirty;

        public static void Set(TreeListNode node, bool expanded) => node.Expanded = expanded;
    }

    public static class NodeImageSetter
    {
        public static void SetImageIndex(TreeListNode node, int index) => node.ImageIndex = index;

        public static void Call(TreeListNode node, int index) => node.ImageIndex = index;
    }

    public static class NodeListCounter
    {
        public static int Invoke<T>(List<T> items) => items.Count;
    }

    public static class NodeListEnumerator
    {
        public static List<T>.Enumerator GetEnumerator<T>(List<T> items) => items.GetEnumerator();
    }

    public static class NodeListFactory
    {
        public static List<Drawing2> Call() => new List<Drawing2>();

        public static List<Drawing2> Invoke() => new List<Drawing2>();
    }

    public static class NodeListIndexer
    {
        public static T Invoke<T>(List<T> items, int index) => items[index];
    }

    public static class NodeListSource
    {
        public static List<TreeListNode> Invoke(TreeList treeList) => treeList.GetNodeList();

        public static List<TreeListNode> Call(TreeList treeList) => treeList.GetNodeList();
    }

    public static class NodesClearer
    {
        public static void Clear(TreeList treeList) => treeList.ClearNodes();
    }

    public static class NodeSelectImageSetter
    {
        public static void SetSelectImageIndex(TreeListNode node, int index) => node.SelectImageIndex = index;

        public static void Call(TreeListNode node, int index) => node.SelectImageIndex = index;
    }

    public static class NodeSelector
    {
        public static void Invoke(BreadCrumbEdit edit, BreadCrumbNode node) => edit.SelectedNode = node;

        // Focuses the node and gives its place in the tree, -1 for none.
        public static int Invoke(TreeList treeList, TreeListNode node)
        {
            treeList.FocusedNode = node;
            return node == null ? -1 : treeList.GetNodeList().IndexOf(node);
        }

        public static int Select(TreeList treeList, TreeListNode node) => Invoke(treeList, node);

        public static int Call(TreeList treeList, TreeListNode node) => Invoke(treeList, node);

        public static int SetFocusedNode(TreeList treeList, TreeListNode node) => Invoke(treeList, node);
    }

    public static class NodeStateProxy
    {
        public static void Call(TreeListNode node, bool selected) => node.Selected = selected;
    }

    public static class NodeTextHelper
    {
        public static bool IsRenderCurrentDrawingDxItems(MainRibbonForm2 form) => form.IsRenderCurrentDrawingDxItems;
    }

    public static class NoteCellMarker
    {
        public static double GetMinX(NodeState state) => state.MinX;

        public static string Invoke(NodeState state) => state.Note;
    }

    internal static class ListEnumeratorMoveNext
    {
        public static bool Call<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class NullableReader
    {
        public static T GetValue<T>(ref T? value) where T : struct => value.Value;
    }

    public static class NumberFormatter
    {
        public static string Create(ref double number, string format) => number.ToString(format);
    }

    public static class NumericValueReader
    {
        public static double Invoke(CellValue value) => value.NumericValue;
    }

    public static class ObjectStringifier
    {
        public static string Stringify(object value) => Convert.ToString(value);

        public static string Invoke(object value) => Convert.ToString(value);
    }

    public static class ObjectToText
    {
        public static object Invoke(ComboLookupForm form) => form.SelectedValue;

        public static object GetValue(ComboLookupForm form) => form.SelectedValue;
    }

    public static class OpenFormsProvider
    {
        public static List<Form> GetOpenForms() => Application.OpenForms.Cast<Form>().ToList();
    }

    public static class OptionCatalog
    {
        public static StringBuilder Call(StringBuilder builder, string format, string value) => builder.AppendFormat(format, value);
    }

    public static class OptionFlagSetter
    {
        public static void Invoke(bool value) => SessionFlags.ModuleEnabled = value;
    }

    public static class OrderAccessor
    {
        public static int GetOrder(DocumentInfo document) => document.Order;
    }

    public static class OrderSequencer
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class PackageListSerializer
    {
        public static string Invoke(object value) => Newtonsoft.Json.JsonConvert.SerializeObject(value);
    }

    public static class PaddingSetter
    {
        public static void Invoke(Control control, Padding padding) => control.Padding = padding;
    }

    public static class PageBorderStyleSetter
    {
        public static void Invoke(DevExpress.XtraTabbedMdi.XtraTabbedMdiManager manager, BorderStyles style) => manager.BorderStylePage = style;
    }

    public static class PageGroupsGetter
    {
        public static RibbonPageGroupCollection Invoke(RibbonPage page) => page.Groups;
    }

    public static class PageHeaderItemLinksGetter
    {
        public static DevExpress.XtraBars.BarItemLinkCollection Invoke(RibbonControl ribbon) => ribbon.PageHeaderItemLinks;
    }

    public static class PageKeyHelper
    {
        public static bool GetFlag(ItemInfo info) => info.Flag;
    }

    public static class PageNameSetter
    {
        public static void Invoke(RibbonPage page, string name) => page.Name = name;
    }

    public static class PageNumberGetter
    {
        public static int Invoke(PdfPageSelectorForm.PageEntry page) => page.Index;
    }

    public static class PageRangeAdder
    {
        public static void Invoke(RibbonPageCollection pages, RibbonPage[] items)
        {
            foreach (RibbonPage page in items)
            {
                pages.Add(page);
            }
        }
    }

    public static class ItemDocumentGetter
    {
        public static DocumentInfo Invoke(LibraryItem item) => item.Document;

        public static DocumentInfo Get(LibraryItem item) => item.Document;

        public static DocumentInfo GetItem(LibraryItem item) => item.Document;
    }

    public static class PageVisibilitySetter
    {
        public static void Invoke(RibbonPage page, bool visible) => page.Visible = visible;

        public static void SetVisible(RibbonPage page, bool visible) => page.Visible = visible;
    }

    public static class PairName
    {
        public static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }

    public static class Panel1Accessor
    {
        public static SplitGroupPanel Invoke(SplitContainerControl container) => container.Panel1;
    }

    public static class PanelAccessor
    {
        public static SpreadsheetPanel Call(UnhideRowsContextMenuCommand command) => command.MultiSpreadsheet;
    }

    public static class PanelBinder
    {
        public static void Call(UnhideSelectedRowsCommand command, SpreadsheetPanel panel) => command.MultiSpreadsheet = panel;
    }

    public static class PasteCancelAccess
    {
        public static void Invoke(CopiedRangePastingEventArgs e, bool cancel) => e.Cancel = cancel;
    }

    public static class PatchApplier
    {
        public static ReferenceCollectorVisitor Invoke(FunctionExpressionVisitor visitor) => visitor.XternalRefVisitorResult;
    }

    public static class FileNameReader
    {
        public static string Invoke(string path) => Path.GetFileName(path);
    }

    internal static class PathEntryInit
    {
        public static void Invoke(CellWithInfo entry, CellItem cell) => entry.Cell = cell;
    }

    public static class PathMenuIcon
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class PathSetFactory
    {
        public static HashSet<string> Invoke() => new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    }

    public static class PatternMatcher
    {
        // A file name pattern with * and ? wildcards, matched without case.
        public static bool Call(string value, string pattern)
        {
            string regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(value ?? string.Empty, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
    }

    public static class LibItemNameResult
    {
        public static ConstantArgumentCollector Invoke(FunctionExpressionVisitor visitor) => visitor.XGetDxLibItemNameVisitorResult;
    }

    public static class PictureEventBinder
    {
        public static void Invoke(PictureEdit edit, EventHandler handler) => edit.Click += handler;
    }

    public static class PictureOptionSetter
    {
        public static void Invoke(RepositoryItemPictureEdit properties, bool value) => properties.ShowMenu = value;
    }

    public static class PlaceholderFormatter
    {
        public static string Replace(string text, Dictionary<string, object> values) => PlaceholderResolver.Replace(text, values);
    }

    public static class PlaceholderResolver
    {
        // Puts each value in place of its [name] operand in the text.
        public static string Replace(string text, Dictionary<string, object> values)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            foreach (KeyValuePair<string, object> pair in values)
            {
                text = text.Replace("[" + pair.Key + "]", Convert.ToString(pair.Value));
            }
            return text;
        }

        // Evaluates the text as criteria with the values in place of its operands.
        public static object Evaluate(string text, Dictionary<string, object> values) => FormulaEvaluator.Evaluate(CriteriaOperator.Parse(text), values).Item2;
    }

    public static class ToolTipTitleFactory
    {
        public static ToolTipTitleItem Call() => new ToolTipTitleItem();
    }

    public static class PrimaryNames
    {
        public static string Invoke() => RegisteredCustomFunction04.FunctionName;
    }

    public static class PrintImageHolder
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class PropertiesImageProvider
    {
        public static SvgImage GetImage() => new SvgImage();
    }

    public static class LayoutResumer
    {
        public static void Invoke(Control control, bool performLayout) => control.ResumeLayout(performLayout);

        public static void Call(Control control, bool performLayout) => control.ResumeLayout(performLayout);

        public static void Apply(Control control, bool performLayout) => control.ResumeLayout(performLayout);
    }

    public static class RangeApplier
    {
        public static void Invoke(Worksheet sheet, List<CellRange> ranges) => sheet.SetSelectedRanges(ranges);
    }

    public static class RangeAssigner
    {
        public static void Invoke(SpreadsheetMainForm form, CellRange range) => form.OuterCellRange = range;
    }

    public static class RangeAt
    {
        public static T Invoke<T>(IList<T> items, int index) => items[index];
    }

    public static class RangeBinder
    {
        public static void Invoke(SpreadsheetMainForm form, CellRange range) => form.OuterCellRange = range;
    }

    public static class RangeExporter
    {
        public static void Invoke(Worksheet sheet, List<CellRange> ranges) => sheet.SetSelectedRanges(ranges);
    }

    public static class RangeListItem
    {
        public static T Invoke<T>(IList<T> items, int index) => items[index];
    }

    public static class RangeSource
    {
        public static ColumnCollection Invoke(Worksheet sheet) => sheet.Columns;
    }

    public static class RangeTextAccessor
    {
        public static string Invoke(DocumentPathHolder document) => document.RangeAddress;
    }

    public static class RatingScale
    {
        // The range the command works on: the control's selection.
        public static CellRange Get(ISpreadsheetControl control) => ((SpreadsheetControl)control).Selection;

        public static CellRange Invoke(ISpreadsheetControl control) => Get(control);
    }

    public static class MaxOf
    {
        public static float Call(float first, float second) => Math.Max(first, second);
    }

    public static class UseFontSetter
    {
        public static void Invoke(AppearanceOptions options, bool value) => options.UseFont = value;

        public static void Apply(AppearanceOptions options, bool value) => options.UseFont = value;
    }

    public static class RecentItemControlFactory
    {
        public static RecentItemControl Call() => new RecentItemControl();
    }

    public static class RecordCurrent
    {
        public static T Call<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class RecordEnumeratorCurrent
    {
        public static T Current<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;

        public static T Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class RecordListReader
    {
        public static T ElementAt<T>(List<T> items, int index) => items[index];
    }

    public static class RedoImageSource
    {
        public static SvgImage Call() => new SvgImage();
    }

    public static class ReferenceMapFactory
    {
        public static Dictionary<string, List<ChildItem>> Create() => new Dictionary<string, List<ChildItem>>();
    }

    public static class ReferenceParser
    {
        // The names the expression refers to.
        public static List<string> Parse(string text) => FormulaEvaluator.GetParameterNames(text);
    }

    public static class ReferenceReader
    {
        public static string Invoke(DocumentLocation location) => location.RangeAddress;
    }

    public static class ReferenceWriter
    {
        public static void Invoke(PriceService service, string rangeAddress) => service.RangeAddress = rangeAddress;
    }

    public static class SubMenuItems
    {
        public static DXMenuItemCollection GetItems(DXSubMenuItem menu) => menu.Items;
    }

    public static class RibbonPageGroupFactory
    {
        public static RibbonPageGroup Call() => new RibbonPageGroup();
    }

    public static class RenameImageProvider
    {
        public static SvgImage GetImage() => new SvgImage();
    }

    public static class ReportBinder
    {
        public static byte[] SaveReportLayout(DevExpress.XtraReports.UI.XtraReport report)
        {
            using (var stream = new MemoryStream())
            {
                report.SaveLayout(stream);
                return stream.ToArray();
            }
        }

        public static string Serialize(DevExpress.XtraReports.UI.XtraReport report) => Encoding.UTF8.GetString(SaveReportLayout(report));

        // Gives each report parameter the value under its name.
        public static void Bind(DevExpress.XtraReports.UI.XtraReport report, Dictionary<string, object> values)
        {
            foreach (DevExpress.XtraReports.Parameters.Parameter parameter in report.Parameters)
            {
                if (values.TryGetValue(parameter.Name, out object value))
                {
                    parameter.Value = value;
                }
            }
        }

        // The report's parameters, each with the stored value under its name when there is one.
        public static List<ParamItem> GetParameters(DevExpress.XtraReports.UI.XtraReport report, IDictionary<string, object> values)
        {
            return report.Parameters.Select(parameter => new ParamItem { Name = parameter.Name, Value = values != null && values.TryGetValue(parameter.Name, out object value) ? value : parameter.Value }).ToList();
        }
    }

    public static class ResourceLoader
    {
        public static void Invoke(Type splashType, bool useFadeIn, bool useFadeOut) => DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(splashType, useFadeIn, useFadeOut);
    }

    public static class RibbonControlFactory
    {
        public static RibbonControl Call() => new RibbonControl();
    }

    public static class RibbonHostHelper
    {
        // The main window a child window is shown in.
        public static Form Invoke(Form form) => form.MdiParent;

        public static Form Call(Form form) => form.MdiParent;

        public static Form Show(Form form) => form.MdiParent;

        public static Form GetHost(Form form) => form.MdiParent;

        public static Form GetMainForm(Form form) => form.MdiParent;
    }

    public static class LayoutSuspender
    {
        public static void Call(Control control) => control.SuspendLayout();

        public static void Invoke(Control control) => control.SuspendLayout();

        public static void Apply(Control control) => control.SuspendLayout();

        public static void SuspendLayout(Control control) => control.SuspendLayout();
    }

    public static class RowEnumeratorMover
    {
        public static bool Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class RowSetChecker
    {
        public static bool Invoke<T>(HashSet<T> items, T item) => items.Contains(item);
    }

    public static class ShowTitleSetter
    {
        public static void Invoke(RecentItemControl control, bool value) => control.ShowTitle = value;
    }

    public static class HeaderSetter
    {
        public static void Invoke(SaveOptionsForm form, FileHeader header) => form.Header = header;
    }

    public static class SecondaryHost
    {
        // The size of the second hidden spreadsheet host.
        public static Size Size { get; private set; }

        public static void SetSize(int width, int height) => Size = new Size(width, height);
    }

    public static class SegmentCurrent
    {
        public static T Call<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;

        public static T Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class SelectionHelper
    {
        // Empties the selected cells.
        public static void Clear(SpreadsheetControl control) => control.ActiveWorksheet.Clear(control.Selection);
    }

    public static class SelectionItemProxy
    {
        public static CalibrationZone Call(SelectionInfo info) => info.Zone;
    }

    public static class SelectionItemReader
    {
        public static CalibrationZone Invoke(SelectionInfo info) => info.Zone;
    }

    public static class SelectionSetter
    {
        public static void Invoke(SpreadsheetControl control, Cell cell) => control.SelectedCell = cell;
    }

    public static class ShortcutDisplaySetter
    {
        public static void Invoke(BarItem item, string text) => item.ShortcutKeyDisplayString = text;
    }

    public static class ShowMenuSetter
    {
        public static void Apply(RepositoryItemPictureEdit properties, bool value) => properties.ShowMenu = value;
    }

    public static class SizeChecker
    {
        public static bool Call(ref SizeF size) => size.IsEmpty;
    }

    public static class DataPointFactory
    {
        public static DataPoint Call(double width, double height, double value) => new DataPoint(width, height, value);
    }

    public static class SizeReader
    {
        public static float Call(ref SizeF size) => size.Width;
    }

    public static class SnapThreeIcon
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class SortCellMarker
    {
        public static string Invoke(string first, string second, object third, string fourth) => string.Concat(first, second, third, fourth);

        public static string Join(string first, string second, object third, string fourth) => string.Concat(first, second, third, fourth);
    }

    public static class SortedMoveNext
    {
        public static bool Call<TKey, TValue>(ref SortedDictionary<TKey, TValue>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class SpanCellMarker
    {
        public static void Invoke(Form form, bool topMost) => form.TopMost = topMost;

        public static void Set(Form form, bool topMost) => form.TopMost = topMost;
    }

    public static class SpinEditRangeApplier
    {
        public static void Invoke(RepositoryItemSpinEdit properties, decimal maximum) => properties.MaxValue = maximum;
    }

    public static class SplashFormProvider
    {
        public static SplashForm Invoke() => Application.OpenForms.OfType<SplashForm>().FirstOrDefault();
    }

    public static class SplitContainerFactory
    {
        public static SplitContainerControl Call() => new SplitContainerControl();
    }

    public static class RangeListFactory
    {
        public static List<CellRange> Call() => new List<CellRange>();

        public static List<CellRange> Invoke() => new List<CellRange>();

        public static List<CellRange> Create() => new List<CellRange>();
    }

    public static class SpreadsheetResultReader
    {
        public static SpreadsheetDocumentLoader GetResult(SpreadsheetForm form) => form.WorkingData;
    }

    public static class StateDictionaryFactory
    {
        public static Dictionary<string, bool> Create() => new Dictionary<string, bool>();
    }

    public static class StaticItemFactory
    {
        public static BarStaticItem Call() => new BarStaticItem();
    }

    public static class StatusBarSetter
    {
        public static void Invoke(RibbonForm form, RibbonStatusBar statusBar) => form.StatusBar = statusBar;
    }

    public static class StatusBarUnmerger
    {
        public static void Apply(RibbonStatusBar statusBar) => statusBar.UnMergeStatusBar();
    }

    public static class StreamWrapper
    {
        // Reads the stream to its end into memory, so it stays readable once its source closes.
        public static Stream Wrap(Stream source)
        {
            var copy = new MemoryStream();
            using (source)
            {
                source.CopyTo(copy);
            }
            copy.Position = 0;
            return copy;
        }
    }

    public static class StringBuilderFactory
    {
        public static StringBuilder Invoke() => new StringBuilder();

        public static StringBuilder Create() => new StringBuilder();
    }

    public static class StringMatcher
    {
        public static bool Matches(string first, string second) => string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
    }

    public static class StructureImageHolder
    {
        public static SvgImage GetImage() => new SvgImage();
    }

    public static class CharAppender
    {
        public static StringBuilder Call(StringBuilder builder, char value) => builder.Append(value);
    }

    public static class SvgImageFactory
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class SvgImagePainter
    {
        public static void Paint(DevExpress.Utils.Drawing.GraphicsCache cache, SvgImage image, Rectangle bounds, DevExpress.Utils.Design.ISvgPaletteProvider palette) => cache.DrawSvgImage(image, bounds, palette);
    }

    public static class TemplateFormatter
    {
        public static string Apply(string text, Dictionary<string, object> values) => PlaceholderResolver.Replace(text, values);
    }

    public static class TextComparer
    {
        public static bool Invoke(string first, string second) => string.Equals(first, second);
    }

    public static class TextEditFactory
    {
        public static TextEdit Invoke() => new TextEdit();
    }

    public static class TextFormatter
    {
        public static string Invoke(string first, string second, string third) => string.Concat(first, second, third);

        public static string Show(string first, string second, string third) => string.Concat(first, second, third);

        public static string Format(string first, string second, string third) => string.Concat(first, second, third);

        public static string Call(string first, string second, string third) => string.Concat(first, second, third);

        public static string Create(string first, string second, string third) => string.Concat(first, second, third);
    }

    public static class TextIdSetter
    {
        public static void Invoke(TextInputDialog3 dialog, string text) => dialog.TextValue = text;
    }

    public static class TextLabel2ValueGetter
    {
        public static double Invoke(TextInputDialog2 dialog) => dialog.DoubleValue;
    }

    public static class TextLengthGetter
    {
        public static int Invoke(string text) => text.Length;

        public static int Call(string text) => text.Length;

        public static int GetLength(string text) => text.Length;
    }

    public static class TextMatcher
    {
        public static bool Invoke(string text, string extension) => text.EndsWith(extension, StringComparison.OrdinalIgnoreCase);
    }

    public static class ControlTextReader
    {
        public static string Call(Control edit) => edit.Text;

        public static string Apply(Control edit) => edit.Text;
    }

    public static class TextSlicer
    {
        public static int Call(string text, char value) => text.LastIndexOf(value);

        public static int IndexOf(string text, char value) => text.IndexOf(value);
    }

    public static class TextValue2Getter
    {
        public static double Invoke(TextInputDialog2 dialog) => dialog.DoubleValue2;
    }

    public static class ThemeSource
    {
        public static List<ColorPickValue> Invoke() => new List<ColorPickValue>();
    }

    public static class ThreadFactory
    {
        public static Thread Invoke(ThreadStart start) => new Thread(start);
    }

    public static class RangeByReference
    {
        public static CellRange Invoke(RangeProvider ranges, string reference) => ranges[reference];

        public static CellRange CallVirt(RangeProvider ranges, string reference) => ranges[reference];
    }

    public static class TimeSpanSeconds
    {
        public static double Invoke(ref TimeSpan span) => span.TotalSeconds;
    }

    public static class TitleCellMarker
    {
        public static void Call(Form form, bool value) => form.ShowInTaskbar = value;
    }

    public static class TitleSetter
    {
        public static void Invoke(NameCollection header, string title) => header.Title = title;
    }

    public static class IntegerText
    {
        public static string Create(ref int number) => number.ToString();

        public static string ToText(ref int number) => number.ToString();

        public static string Invoke(ref int number) => number.ToString();

        public static string Format(ref int number) => number.ToString();
    }

    public static class ControlShower
    {
        public static void Show(Control control) => control.Show();

        public static void Invoke(Control control) => control.Show();
    }

    public static class ToolTipControllerFactory
    {
        public static ToolTipController Create(IContainer container) => new ToolTipController(container);
    }

    public static class ToolTipObjectInfoBinder
    {
        public static void Attach(ToolTipController controller, ToolTipControllerGetActiveObjectInfoEventHandler handler) => controller.GetActiveObjectInfo += handler;
    }

    public static class TreeBeginUpdate
    {
        public static void Invoke(TreeList treeList) => treeList.BeginUpdate();
    }

    public static class TreeClearer
    {
        public static void Invoke(TreeList treeList) => treeList.ClearNodes();
    }

    public static class TreeCollapser
    {
        public static void Invoke(TreeList treeList) => treeList.CollapseAll();
    }

    public static class TreeListProxy
    {
        public static void Call(TreeList treeList) => treeList.BeginUpdate();
    }

    public static class TreeExpander
    {
        public static void ExpandAll(TreeList treeList) => treeList.ExpandAll();

        public static void Run(TreeList treeList) => treeList.ExpandAll();
    }

    public static class TupleFlagGetter
    {
        public static bool Invoke(Tuple<NodeItem, int, bool> usage) => usage.Item3;
    }

    public static class TupleItemAccessor
    {
        public static T1 Invoke<T1, T2>(Tuple<T1, T2> pair) => pair.Item1;
    }

    public static class UnboundLoadStarter
    {
        public static void Begin(TreeList treeList) => treeList.BeginUnboundLoad();
    }

    public static class UnitConverter
    {
        public static T Invoke<T>(List<T> items, int index) => items[index];
    }

    public static class UnitList
    {
        public static void Invoke<T>(List<T> items, T item) => items.Add(item);
    }

    public static class EditorButtonFactory
    {
        public static EditorButton Invoke(ButtonPredefines kind) => new EditorButton(kind);
    }

    public static class ValueCheck
    {
        public static bool Call<T>(ref T? value) where T : struct => value.HasValue;

        public static bool Invoke<T>(ref T? value) where T : struct => value.HasValue;
    }

    public static class ValueCheckHolder
    {
        public static bool Invoke(InputDialog2 dialog) => dialog.BoolValue;
    }

    public static class ValueConverter
    {
        public static object Apply(BaseEdit edit) => edit.EditValue;

        public static object Invoke(BaseEdit edit) => edit.EditValue;

        public static object Call(BaseEdit edit) => edit.EditValue;

        public static object GetEditValue(BaseEdit edit) => edit.EditValue;
    }

    public static class ValueExchanger
    {
        public static long Invoke(ref long target, long value) => Interlocked.Exchange(ref target, value);
    }

    public static class ValueOf
    {
        public static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    public static class ValueWriter
    {
        // Adds the code with its title and subtitle as a line of the price list file; null when
        // there is no file to write to.
        public static object Write(string code, string path, string title, string subtitle)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            File.AppendAllText(path, string.Join("\t", code, title, subtitle) + Environment.NewLine);
            return path;
        }
    }

    public static class ViewMenuImageProvider
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class ViewModeImageProvider
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class ViewRefreshHolder
    {
        public static void Invoke(Worksheet sheet) => sheet.Calculate();
    }

    public static class LayerNameReader
    {
        public static string GetValue(FileNode node) => node.LayerName;
    }

    public static class WindowStateProxy
    {
        public static void Call(Form form, FormWindowState state) => form.WindowState = state;
    }

    public static class WindowStateSetter
    {
        public static void Call(Form form, FormWindowState state) => form.WindowState = state;
    }

    public static class WorkbookAccessor
    {
        public static IWorkbook Invoke(SpreadsheetControl control) => control.Document;
    }

    public static class WorksheetAccess
    {
        public static Worksheet Invoke(WorksheetCollection sheets) => sheets.ActiveWorksheet;
    }

    public static class WriterFactory
    {
        public static StreamWriter Invoke(string path) => new StreamWriter(path);
    }

    public static class ToolTipSeparatorAdder
    {
        public static ToolTipSeparatorItem AddSeparator(ToolTipItemCollection items) => items.AddSeparator();
    }

    public static class FileInfoFactory
    {
        public static FileInfo Invoke(string path) => new FileInfo(path);

        public static FileInfo Resolve(string path) => new FileInfo(path);

        public static FileInfo GetRelatedFile(string path) => new FileInfo(path);
    }
}
