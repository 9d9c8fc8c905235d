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

    public static class CacheAdder
    {
        public static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> cache, TKey key, TValue value) => cache.Add(key, value);
    }

    public static class ControlSizeSetter
    {
        public static void Invoke(Control control, Size size) => control.Size = size;
    }

    public static class CalculationDictionaryAdder
    {
        public static void Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }

    public static class CalculationValuesAccessor
    {
        public static Dictionary<TKey, TValue>.ValueCollection Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Values;
    }

    public static class CaptionHolder
    {
        public static void Invoke(ValueInputForm form, string label) => form.ListLabel = label;
    }

    public static class CCBasicSetting
    {
        public static string ApplicationTitle => Startup.ProductTitle;
    }

    public static class CellBoundsReader
    {
        public static Rectangle Invoke(DevExpress.XtraSpreadsheet.CustomDrawCellBackgroundEventArgs e) => e.Bounds;

        public static Rectangle GetBounds(DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e) => e.Bounds;
    }

    internal static class CellDetailsRowReader
    {
        public static RecordItem Invoke(CellContext context) => context.TheWorkbook;
    }

    public static class CellEnumeratorAccess
    {
        public static IEnumerator<Cell> Invoke(IEnumerable<Cell> cells) => cells.GetEnumerator();
    }

    public static class CellItemReader
    {
        public static CellItem Invoke(ParentLevelEventArgs args) => args.ParentData;
    }

    public static class CellListContains
    {
        public static bool Invoke(List<Cell> cells, Cell cell) => cells.Contains(cell);
    }

    public static class CellRangeMover
    {
        // Selects the ranges in the control; true when the control took the whole selection.
        public static bool Invoke(SpreadsheetControl control, List<CellRange> ranges)
        {
            control.SetSelectedRanges(ranges);
            return control.GetSelectedRanges().Count == ranges.Count;
        }

        public static bool CallVirt(SpreadsheetControl control, List<CellRange> ranges) => Invoke(control, ranges);
    }

    public static class CellTextAccessor
    {
        public static string Invoke(CellItem2 item) => item.TableName;
    }

    public static class CellValueReader
    {
        public static bool TryGetCellText(Cell cell, out string text)
        {
            text = cell == null || cell.Value.IsEmpty ? null : cell.Value.ToString();
            return text != null;
        }

        public static bool TryGetCellNumber(Cell cell, out double number)
        {
            number = 0;
            if (cell == null || !cell.Value.IsNumeric)
            {
                return false;
            }
            number = cell.Value.NumericValue;
            return true;
        }
    }

    public static class ImageColumnReader
    {
        public static int Invoke(SheetSelectionForm form) => form.ColsImage;
    }

    public static class ChamferSegmentsIcon
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class ChangedBinder
    {
        public static void Call(CheckEdit edit, EventHandler handler) => edit.CheckedChanged += handler;

        public static void Invoke(CheckEdit edit, EventHandler handler) => edit.CheckedChanged += handler;
    }

    public static class ChangeTypeGetter
    {
        public static WatcherChangeTypes Invoke(FileSystemEventArgs e) => e.ChangeType;
    }

    public static class ChartCellMarker
    {
        public static RepositoryItemBreadCrumbEdit Invoke(BreadCrumbEdit edit) => edit.Properties;
    }

    public static class CheckEditReader
    {
        public static bool Call(CheckEdit edit) => edit.Checked;

        public static bool Apply(CheckEdit edit) => edit.Checked;
    }

    public static class CheckedStateSetter
    {
        public static void Call(RepositoryItemCheckEdit properties, string caption) => properties.Caption = caption;

        public static void Invoke(RepositoryItemCheckEdit properties, string caption) => properties.Caption = caption;

        public static void Apply(RepositoryItemCheckEdit properties, string caption) => properties.Caption = caption;
    }

    public static class CheckFlagSetter
    {
        public static void Invoke(bool value) => SessionFlags.DeviceCheckEnabled = value;
    }

    public static class CheckSetter
    {
        public static void Invoke(ValueInputForm2 form, bool value) => form.ControlTextBoxEnable = value;
    }

    public static class ChildCounter
    {
        public static int Invoke<T>(IEnumerable<T> items) => items.Count();
    }

    public static class ChildListFactory
    {
        public static List<ChildItem> Call() => new List<ChildItem>();
    }

    public static class KeyHandledSetter
    {
        public static void Invoke(KeyEventArgs e, bool handled) => e.Handled = handled;
    }

    public static class ClipboardRangeAccess
    {
        // The sheet the clipboard data goes to.
        public static Worksheet Invoke(ClipboardDataObtainedEventArgs e) => e.Worksheet;
    }

    public static class ControlTextColor
    {
        public static Color Call() => SystemColors.ControlText;
    }

    public static class CobaltAnchor
    {
        public static string Invoke(GridRowItem item) => item.Type;
    }

    public static class CobaltLedger
    {
        public static void Invoke(LibraryItemKey key, string itemId) => key.DxLibItemId = itemId;
    }

    public static class CobaltPivot
    {
        public static void Invoke(AccessCheckForm form, bool value) => form.IsAddNew = value;
    }

    public static class CobaltShelf
    {
        public static void Invoke(BreadCrumbNodeCollection nodes, BreadCrumbNode node) => nodes.Add(node);
    }

    public static class CodeAccessor
    {
        public static string GetCode(DocumentInfo document) => document.Code;
    }

    public static class CodeCellMarker
    {
        public static bool Get(TreeListNode node) => node.Expanded;

        public static bool IsExpanded(TreeListNode node) => node.Expanded;
    }

    public static class Collections2
    {
        // The header of the locked content; its password check decides whether it opens.
        public static FileHeader Invoke(ItemCollection locked) => locked.Header;

        public static FileHeader Call(ItemCollection locked) => locked.Header;

        public static FileHeader Get(ItemCollection locked) => locked.Header;
    }

    public static class ColorFactory
    {
        public static Color Call(int red, int green, int blue) => Color.FromArgb(red, green, blue);
    }

    public static class ColorValues
    {
        public static Color Apply(ColorPickEdit edit) => edit.Color;
    }

    public static class ColumnAccessor
    {
        public static string Invoke(CellItem2 item) => item.FieldName;
    }

    public static class ColumnAppearanceReader
    {
        public static AppearanceObject Invoke(TreeListColumn column) => column.AppearanceCell;
    }

    public static class ColumnVisibleCheck
    {
        public static bool Invoke(Column column) => column.Visible;
    }

    public static class ColumnIndexer
    {
        public static Column Invoke(ColumnCollection columns, int index) => columns[index];
    }

    public static class ColumnIndexSetter
    {
        public static void SetVisibleIndex(TreeListColumn column, int index) => column.VisibleIndex = index;
    }

    public static class ColumnOffsetLookup
    {
        public static string Invoke(GridRowItem item) => item.Offset;
    }

    public static class ColumnRangeAdder
    {
        public static void AddRange(TreeListColumnCollection columns, TreeListColumn[] items) => columns.AddRange(items);
    }

    public static class ColumnSpec
    {
        public static string Invoke(GridRowItem item) => item.Spec;
    }

    public static class ColumnVisibleSetter
    {
        public static void SetVisible(TreeListColumn column, bool visible) => column.Visible = visible;
    }

    public static class ColumnWidthSetter
    {
        public static void SetWidth(TreeListColumn column, int width) => column.Width = width;
    }

    public static class CommandAdder
    {
        // Adds an item for the command; the item carries the command id in its Tag.
        public static void Invoke(DXPopupMenu menu, SpreadsheetCommandId commandId) => menu.Items.Add(new DXMenuItem(commandId.ToString()) { Tag = commandId });
    }

    public static class CommandBinder
    {
        public static void Call(MultiSheetUnhideColumnsCommand command, SpreadsheetPanel panel) => command.MultiSpreadsheet = panel;
    }

    public static class CommFunc
    {
        public static string GetString(Localizer localizer, string text) => localizer.Translate(text);
    }

    public static class CommonHelpers
    {
        // Replaces every formula in the ranges by the value it gives, so the cells keep the
        // values when their sources change.
        public static bool CopyFormulaStoreValue(SpreadsheetControl control, List<CellRange> ranges)
        {
            control.BeginUpdate();
            try
            {
                foreach (CellRange range in ranges)
                {
                    foreach (Cell cell in range)
                    {
                        if (cell.HasFormula)
                        {
                            cell.Value = cell.Value;
                        }
                    }
                }
            }
            finally
            {
                control.EndUpdate();
            }
            return true;
        }
    }

    public static class ConditionEvaluator
    {
        public static string Convert(Func<string, Type, bool, string> converter, string text, Type type, bool toDisplay) => converter(text, type, toDisplay);

        public static string Call(Func<string, Type, bool, string> converter, string text, Type type, bool toDisplay) => converter(text, type, toDisplay);
    }

    public static class ContentFlagReader
    {
        public static bool Invoke(ReportInfo content) => content.IsOptionChecked;
    }

    public static class ContentFlagWriter
    {
        public static void Invoke(ReportInfo content, bool value) => content.IsOptionChecked = value;
    }

    public static class ContentHolder
    {
        public static string Call(PriceService service) => service?.FilePath;
    }

    public static class ControlAnchorGetter
    {
        public static SimpleButtonImageOptions Invoke(SimpleButton button) => button.ImageOptions;

        public static SimpleButtonImageOptions Call(SimpleButton button) => button.ImageOptions;
    }

    public static class MaximizeBoxSetter
    {
        public static void Invoke(Form form, bool value) => form.MaximizeBox = value;

        public static void Apply(Form form, bool value) => form.MaximizeBox = value;

        public static void Set(Form form, bool value) => form.MaximizeBox = value;
    }

    public static class EditorBindingListGetter
    {
        public static IList Invoke(TreeListEditorForm editor) => editor.BindingList;

        public static IList GetItems(TreeListEditorForm editor) => editor.BindingList;
    }

    public static class ControlsAccessor2
    {
        public static Control.ControlCollection Invoke(Control control) => control.Controls;

        public static Control.ControlCollection Call(Control control) => control.Controls;

        public static Control.ControlCollection Apply(Control control) => control.Controls;

        public static Control.ControlCollection GetControls(Control control) => control.Controls;
    }

    public static class RecentTitleSetter
    {
        public static void Invoke(RecentItemControl control, string title) => control.Title = title;
    }

    public static class ControlVisibilitySetter
    {
        public static void Invoke(Control control, bool visible) => control.Visible = visible;

        // On a tab control the flag shows or hides the page headers only.
        public static void Invoke(DevExpress.XtraTab.XtraTabControl tabs, bool visible) => tabs.ShowTabHeader = visible ? DefaultBoolean.True : DefaultBoolean.False;

        public static void Apply(Control control, bool visible) => control.Visible = visible;

        public static void SetVisible(Control control, bool visible) => control.Visible = visible;

        public static void Call(Control control, bool visible) => control.Visible = visible;
    }

    public static class CopyImageSource
    {
        public static SvgImage Call() => new SvgImage();
    }

    public static class CopyMenuImageProvider
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class CountReader
    {
        public static int Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Count;
    }

    public static class CriteriaHelper
    {
        // The names of the operand properties the criteria reads, each once.
        public static List<string> GetOperandNames(CriteriaOperator criteria)
        {
            var collector = new OperandNameCollector();
            collector.Process(criteria);
            return collector.Names;
        }

        // Keeps every property name in visit order, repeats included.
        private sealed class OperandNameCollector : DevExpress.Data.Filtering.Helpers.ClientCriteriaVisitorBase
        {
            public readonly List<string> Names = new List<string>();

            protected override CriteriaOperator Visit(OperandProperty theOperand)
            {
                Names.Add(theOperand.PropertyName);
                return base.Visit(theOperand);
            }
        }
    }

    public static class CriteriaParser
    {
        // Returns the parse error text, or null when the text parses.
        public static string ParseCriteria(string text, out List<CriteriaOperator> criteria)
        {
            criteria = new List<CriteriaOperator>();
            try
            {
                foreach (string part in SplitList(text))
                {
                    criteria.Add(CriteriaOperator.Parse(part));
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        // A criteria list is separated by ';' outside quoted text.
        private static IEnumerable<string> SplitList(string text)
        {
            int start = 0;
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\'')
                {
                    quoted = !quoted;
                }
                else if (text[i] == ';' && !quoted)
                {
                    yield return text.Substring(start, i - start);
                    start = i + 1;
                }
            }
            if (start < text.Length)
            {
                yield return text.Substring(start);
            }
        }

        public static string ParseOperand(string text, out CriteriaOperator criteria)
        {
            criteria = null;
            try
            {
                criteria = CriteriaOperator.Parse(text);
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }

    public static class CStringHelper
    {
        public static string CFuncNameString(string format, params object[] args) => string.Format(format, args);
    }

    public static class CTypeHelper
    {
        // True when the collection holds a sheet of that name.
        public static bool CIsArrayCoordWithHeader(WorksheetCollection sheets, string name) => sheets.Contains(name);
    }

    public static class CultureNameProvider
    {
        public static string Call(CultureInfo culture) => culture.Name;

        public static string GetName(CultureInfo culture) => culture.Name;
    }

    public static class CurrentReader
    {
        public static object Invoke(IEnumerator enumerator) => enumerator.Current;
    }

    public static class SuperTipSetter
    {
        public static void Call(BackstageViewButtonItem item, SuperToolTip toolTip) => item.SuperTip = toolTip;

        public static void Invoke(BackstageViewButtonItem item, SuperToolTip toolTip) => item.SuperTip = toolTip;
    }

    public static class CutImageSource
    {
        public static SvgImage Call() => new SvgImage();
    }

    public static class CuttingOption
    {
        public static int Invoke(CuttingForm form) => form.Margin;
    }

    public static class DataFormatChecker
    {
        public static bool Invoke(IDataObject data, string format) => data.GetDataPresent(format);
    }

    public static class DBRuleName
    {
        // Back colour of a row whose rule check failed.
        public static readonly Color FAIL = Color.MistyRose;
    }

    internal static class DelegateCacheActivator
    {
        public static ReportForm.DelegateCache Invoke() => new ReportForm.DelegateCache();
    }

    internal static class DelegateCacheFactory
    {
        public static FileSearchForm.DelegateCache Invoke() => new FileSearchForm.DelegateCache();
    }

    public static class DelegateCombiner
    {
        public static Delegate Call(Delegate first, Delegate second) => Delegate.Combine(first, second);
    }

    public static class DescriptionCellMarker
    {
        public static bool Check(Form form) => form.Visible;
    }

    internal static class DescriptionSource
    {
        public static IDescribable Invoke(PathEntry entry) => entry.TheBuilding;
    }

    public static class DetailReader
    {
        public static string Invoke(NodeState details) => details.Keywords;
    }

    public static class DetailsIndexSetter
    {
        public static void Invoke(DimensionX.Entity.Report.RptRowDetails details, int rowIndex) => details.SetRowIndex(rowIndex);
    }

    public static class PairKey
    {
        public static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }

    public static class DialogFlagSetter
    {
        public static void Invoke(TextInputForm form, string label) => form.TextLabel = label;

        public static void SetLabel(TextInputForm form, string label) => form.TextLabel = label;
    }

    public static class DialogResultBinder
    {
        public static void Invoke(Form form, DialogResult result) => form.DialogResult = result;

        public static void Call(Form form, DialogResult result) => form.DialogResult = result;
    }

    public static class DialogValueCheck
    {
        public static bool Invoke(InputDialog2 dialog) => dialog.BoolValue;
    }

    public static class DialogValueGetter
    {
        public static string Invoke(InputDialog dialog) => dialog.TextId;
    }

    public static class DialogValueSetter
    {
        public static void Invoke(SheetSelectionForm form, int column) => form.ColsCode = column;
    }

    public static class DictionaryAdd
    {
        public static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }

    public static class DictionaryBuilder
    {
        public static bool TryFindDuplicate<T>(IEnumerable<T> items, ref T duplicate) => HasDuplicate(items, ref duplicate);

        // Finds the first item seen twice.
        public static bool HasDuplicate<T>(IEnumerable<T> items, ref T duplicate)
        {
            var seen = new HashSet<T>();
            foreach (T item in items)
            {
                if (!seen.Add(item))
                {
                    duplicate = item;
                    return true;
                }
            }
            return false;
        }

        public static IOrderedEnumerable<TSource> OrderByKey<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> key) => source.OrderBy(key);

        public static Dictionary<TKey, TSource> Map<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> key) => source.ToDictionary(key);

        public static Dictionary<TKey, TSource> Build<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> key) => source.ToDictionary(key);

        public static Dictionary<TKey, TValue> Build<TSource, TKey, TValue>(IEnumerable<TSource> source, Func<TSource, TKey> key, Func<TSource, TValue> value) => source.ToDictionary(key, value);

        public static Dictionary<TKey, TValue> BuildDictionary<TSource, TKey, TValue>(IEnumerable<TSource> source, Func<TSource, TKey> key, Func<TSource, TValue> value) => source.ToDictionary(key, value);

        public static Dictionary<TKey, TValue> ToDictionary<TSource, TKey, TValue>(IEnumerable<TSource> source, Func<TSource, TKey> key, Func<TSource, TValue> value) => source.ToDictionary(key, value);

        public static bool Contains<T>(IEnumerable<T> items, T item) => items.Contains(item);
    }

    public static class DictionaryClearer
    {
        public static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Clear();
    }

    public static class DictionaryFactory
    {
        public static Dictionary<string, List<ChildItem>> Call() => new Dictionary<string, List<ChildItem>>();

        public static Dictionary<int, int> Create() => new Dictionary<int, int>();
    }

    public static class DictionaryLookup
    {
        public static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }

    public static class DictionaryLookup2
    {
        public static TValue Apply<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }

    public static class DictionaryReader
    {
        public static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }

    public static class DictionaryTryGet
    {
        public static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }

    public static class DirectoryInfoFactory
    {
        public static DirectoryInfo Invoke(string path) => Directory.CreateDirectory(path);
    }

    public static class DirtyTracker
    {
        public static bool Invoke(PageEditorForm form) => form.IsModified;
    }

    public static class DisplayValueProvider
    {
        public static double Invoke(TextInputDialog3 dialog) => dialog.DoubleValue;
    }

    public static class DocumentKindResolver
    {
        // The kind a template stands for; no template gives the default kind.
        public static RuleKind Call(Template template) => template == null ? default(RuleKind) : template.Value;

        public static RuleKind GetKind(Template template) => Call(template);

        public static RuleKind Apply(Template template) => Call(template);
    }

    public static class DocumentValueSetter
    {
        public static void Invoke(SpreadsheetStateManager document, int column) => document.OptionalColumnIndex = column;
    }

    public static class DoubleClickBinder
    {
        public static void Attach(Control control, EventHandler handler) => control.DoubleClick += handler;
    }

    public static class DoubleValueSetter
    {
        public static void Invoke(TextInputDialog2 form, double value) => form.DoubleValue = value;
    }

    public static class ModifierKeysReader
    {
        public static Keys Call() => Control.ModifierKeys;

        public static Keys Get() => Control.ModifierKeys;
    }

    public static class DragTargetNodeProvider
    {
        public static TreeListNode Invoke(TreeListHitInfo hitInfo) => hitInfo.Node;
    }

    public static class DropEffectState
    {
        public static void Invoke(CellEditorView view, bool droppable) => view.Droppable = droppable;
    }

    public static class DuneBeacon
    {
        public static T Call<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class DuneCache
    {
        public static DialogResult Call(CommonDialog dialog) => dialog.ShowDialog();

        public static DialogResult Call(XtraFolderBrowserDialog dialog) => dialog.ShowDialog();

        public static DialogResult Invoke(CommonDialog dialog) => dialog.ShowDialog();
    }

    public static class DuneGate
    {
        public static bool Exists<T>(List<T> items, Predicate<T> match) => items.Exists(match);
    }

    public static class DuneRack
    {
        public static int Call<T>(List<T> items) => items.Count;

        public static int Invoke<T>(List<T> items) => items.Count;

        public static int Count<T>(List<T> items) => items.Count;

        public static int Apply<T>(List<T> items) => items.Count;
    }

    public static class DuneVault
    {
        public static int Invoke<T>(List<T> items) => items.Count;
    }

    public static class RequestParametersSetter
    {
        public static void Apply(DevExpress.XtraReports.UI.XtraReport report, bool request) => report.RequestParameters = request;
    }

    public static class EditAccessor
    {
        public static object Invoke(Control control) => control.Tag;
    }

    public static class EditorModeSetter
    {
        // Closes the cell editor, keeping its value in the given way.
        public static bool Invoke(SpreadsheetControl control, CellEditorEnterValueMode mode) => control.CloseCellEditor(mode);
    }

    public static class LayerNameSetter
    {
        public static void SetValue(FileNode node, string layerName) => node.LayerName = layerName;
    }

    public static class EmberAnchor
    {
        public static void Invoke(ValueInputForm2 form, string label) => form.TextLabel = label;
    }

    public static class EmberPivot
    {
        public static BreadCrumbNode Invoke(BreadCrumbNode node) => node.ParentNode;
    }

    internal static class EntryLabelReader
    {
        public static string Call(PathEntry entry) => entry.Path;
    }

    internal static class EntryListCurrent
    {
        public static T Call<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class EntryListOfPair
    {
        public static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    public static class EntryListSearch
    {
        public static bool Exists<T>(List<T> items, Predicate<T> match) => items.Exists(match);
    }

    public static class EntryLookup
    {
        public static bool TryParse(string text, ref double value) => double.TryParse(text, out value);
    }

    public static class EntryValue
    {
        public static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    public static class EnumeratorAdvance
    {
        public static bool Call<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class EnumeratorCurrent
    {
        public static T Call<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;

        public static T Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;

        public static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    public static class EnumeratorCurrent2
    {
        public static T Current<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;

        public static T Call<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class EnumeratorGetter
    {
        public static IEnumerator Invoke(IEnumerable items) => items.GetEnumerator();
    }

    public static class EnumeratorMoveNext
    {
        public static bool Invoke<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class EnumeratorSource
    {
        public static IEnumerator Invoke(IEnumerable items) => items.GetEnumerator();
    }

    public static class EnumMoveNext
    {
        public static bool MoveNext<T>(ref List<T>.Enumerator enumerator) => enumerator.MoveNext();
    }

    public static class ErrorFormatter
    {
        public static string Invoke(string format, object[] args) => string.Format(format, args);

        public static string Create(string format, object[] args) => string.Format(format, args);

        public static string Call(string format, object[] args) => string.Format(format, args);
    }

    public static class ClipboardCancelReader
    {
        public static bool Invoke(ClipboardDataObtainedEventArgs e) => e.Cancel;
    }

    public static class EventPathGetter
    {
        public static string Invoke(FileSystemEventArgs e) => e.FullPath;
    }

    public static class EventRouter
    {
        public static void Invoke(ValueInputForm2 form, bool value) => form.BoolValue = value;
    }

    public static class ExceptionFormatter
    {
        public static string Invoke(Exception ex) => ex.Message;

        public static string GetMessage(Exception ex) => ex.Message;

        public static string Format(Exception ex) => ex.Message;

        public static string Call(Exception ex) => ex.Message;

        public static string Apply(Exception ex) => ex.Message;
    }

    public static class ResourceObjectReader
    {
        public static object GetObject(System.ComponentModel.ComponentResourceManager resources, string name) => resources.GetObject(name);
    }

    public static class ExpressionInitializer
    {
        public static void Invoke(ReportColumn column, string expression) => column.Expression = expression;
    }

    internal static class CellInfoListFactory
    {
        public static List<CellWithInfo> Call() => new List<CellWithInfo>();
    }

    public static class DictionaryAdder
    {
        public static void Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }

    public static class FillCancelAccess
    {
        public static void Invoke(RangeEventArgs e, bool cancel) => e.Cancel = cancel;
    }

    public static class FillTargetRangeAccess
    {
        // The part of the target range the fill adds to the source range.
        public static CellRange Invoke(CellRange target, CellRange source)
        {
            Worksheet sheet = target.Worksheet;
            if (target.BottomRowIndex > source.BottomRowIndex)
            {
                return sheet.Range.FromLTRB(target.LeftColumnIndex, source.BottomRowIndex + 1, target.RightColumnIndex, target.BottomRowIndex);
            }
            if (target.TopRowIndex < source.TopRowIndex)
            {
                return sheet.Range.FromLTRB(target.LeftColumnIndex, target.TopRowIndex, target.RightColumnIndex, source.TopRowIndex - 1);
            }
            if (target.RightColumnIndex > source.RightColumnIndex)
            {
                return sheet.Range.FromLTRB(source.RightColumnIndex + 1, target.TopRowIndex, target.RightColumnIndex, target.BottomRowIndex);
            }
            if (target.LeftColumnIndex < source.LeftColumnIndex)
            {
                return sheet.Range.FromLTRB(target.LeftColumnIndex, target.TopRowIndex, source.LeftColumnIndex - 1, target.BottomRowIndex);
            }
            return target;
        }
    }

    internal static class FilterCacheFactory
    {
        public static MainForm2.FilterCache Create() => new MainForm2.FilterCache();
    }

    public static class FilterCellMarker
    {
        public static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    public static class FilterImageSource
    {
        public static SvgImage Call() => new SvgImage();
    }

    public static class FirstColumnAccessor
    {
        public static int Invoke(DocumentPathHolder document) => document.CodeColumn;
    }

    public static class FirstColumnSetter
    {
        public static void Invoke(ColumnSelectForm form, int column) => form.ColsCode = column;
    }

    public static class FlagChecker
    {
        public static bool AreEqual(string first, string second) => string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
    }

    public static class FlagHolder
    {
        public static void Invoke(LibraryItemKey key, bool hasName) => key.HasLibItemName = hasName;
    }

    internal static class FlagRegistry
    {
        public static SplashForm.DelegateCache Invoke() => new SplashForm.DelegateCache();
    }

    public static class EnableOnCheckedSetter
    {
        public static void Invoke(ValueInputForm2 form, bool value) => form.EnableOrDisableOnChecked = value;
    }

    public static class FontCellMarker
    {
        public static TValue GetValue<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;

        public static TValue Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;

        public static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }

    public static class FormEditOrAddReplacer
    {
        public static bool SetExpression(ref string expression, DevExpress.DataAccess.UI.ExpressionEditor.ExpressionEditorView view, DevExpress.Data.Controls.ExpressionEditor.ExpressionEditorContext context) => view.ShowEditor(ref expression, context);
    }

    public static class FormFlagSetter
    {
        public static void Invoke(WorkbookEditForm form, bool isAddNew) => form.IsAddNew = isAddNew;
    }

    public static class FormHandleGetter
    {
        public static IntPtr Invoke(Control control) => control.Handle;
    }

    public static class FormItemGetter
    {
        public static TreeNodeData Invoke(WorkbookEditForm form) => form.TheWorkBook;
    }

    public static class FormLocationReader
    {
        public static Point GetLocation(Control control) => control.Location;
    }

    public static class FormMarginSetter
    {
        public static void Call(Control control, Padding padding) => control.Padding = padding;
    }

    public static class FormShowProxy
    {
        public static void Invoke(Form form) => form.Show();
    }

    public static class FormulaEvaluator
    {
        // The distinct operand names of the criteria, in the order they first appear.
        public static List<string> GetParameterNames(CriteriaOperator criteria) => CriteriaHelper.GetOperandNames(criteria).Distinct().ToList();

        public static List<string> GetParameterNames(string text) => GetParameterNames(CriteriaOperator.Parse(text));

        // The criteria with the values in place of its operands, and what it evaluates to.
        public static Tuple<CriteriaOperator, object> Evaluate(CriteriaOperator criteria, Dictionary<string, object> values)
        {
            CriteriaOperator converted = new ValueSubstitutor(values).Process(criteria);
            object result = CriteriaCompiler.ToUntypedDelegate(converted, CriteriaCompilerDescriptor.Get<object>())(null);
            return Tuple.Create(converted, result);
        }

        private sealed class ValueSubstitutor : DevExpress.Data.Filtering.Helpers.ClientCriteriaVisitorBase
        {
            private readonly Dictionary<string, object> values;

            public ValueSubstitutor(Dictionary<string, object> values)
            {
                this.values = values;
            }

            protected override CriteriaOperator Visit(OperandProperty theOperand)
            {
                return values.TryGetValue(theOperand.PropertyName, out object value) ? new OperandValue(value) : base.Visit(theOperand);
            }
        }
    }

    public static class FourthColumnSetter
    {
        public static void Invoke(ColumnSelectForm form, int column) => form.ColsResult = column;
    }

    public static class FrostAnchor
    {
        public static void Invoke(TreeListOptionsMenu options, bool value) => options.EnableFooterMenu = value;
    }

    public static class FrostPivot
    {
        public static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }

    public static class FrostRelay
    {
        public static List<T>.Enumerator Invoke<T>(List<T> items) => items.GetEnumerator();

        public static List<T>.Enumerator GetEnumerator<T>(List<T> items) => items.GetEnumerator();
    }

    public static class FrostShelf
    {
        public static void Invoke(InputDialog dialog, string label) => dialog.ListLabel = label;
    }

    public static class FrostVault
    {
        public static TextOptions Apply(AppearanceObject appearance) => appearance.TextOptions;

        public static TextOptions GetTextOptions(AppearanceObject appearance) => appearance.TextOptions;
    }

    public static class FunctionListHolder
    {
        public static List<string> Invoke(FunctionExpressionVisitor visitor) => visitor.XGetSumDownlinePrms;
    }

    public static class HeaderColumnIndexReader
    {
        public static int Invoke(CustomDrawColumnHeaderEventArgs e) => e.ColumnIndex;
    }

    public static class GraniteCache
    {
        public static void Invoke<T>(List<T> items, T item) => items.Add(item);
    }

    public static class GranitePivot
    {
        // The file the program was started with, or empty when there is none.
        public static string Invoke()
        {
            string[] args = Environment.GetCommandLineArgs();
            return args.Skip(1).FirstOrDefault(File.Exists) ?? string.Empty;
        }
    }

    public static class GranitePort
    {
        public static string Create(CellValue value) => value.ToString();

        public static string Call(CellValue value) => value.ToString();
    }

    public static class GraniteRelay
    {
        public static void Invoke(TreeListOptionsView options, bool value) => options.ShowIndicator = value;

        public static void SetFlag(TreeListOptionsView options, bool value) => options.ShowIndicator = value;
    }

    public static class GraniteVault
    {
        public static IEnumerator<T> Invoke<T>(IEnumerable<T> items) => items.GetEnumerator();
    }

    public static class GroupCellMarker
    {
        public static int Invoke(Worksheet sheet) => sheet.Index;
    }

    public static class GroupIndexPicker
    {
        public static string Invoke(Tuple<Drawing2, int> usage) => usage.Item1.DisplayName;
    }

    public static class GroupingKey
    {
        public static TKey Invoke<TKey, TElement>(IGrouping<TKey, TElement> group) => group.Key;
    }

    public static class GroupKeyReader
    {
        public static TKey Invoke<TKey, TElement>(IGrouping<TKey, TElement> group) => group.Key;
    }

    public static class GroupMapFactory
    {
        public static Dictionary<string, List<ChildItem>> Create() => new Dictionary<string, List<ChildItem>>();
    }

    public static class GroupMerger
    {
        // A group and its members stand for one node: the group's own.
        public static BindingInfo Invoke(Tuple<BindingInfo, List<BindingInfo>> group) => group.Item1;
    }

    public static class GroupNameSetter
    {
        public static void Invoke(RibbonPageGroup group, string name) => group.Name = name;
    }

    public static class GroupVisibilitySetter
    {
        public static void Invoke(RibbonPageGroup group, bool visible) => group.Visible = visible;
    }

    public static class SortedListEnumerator
    {
        public static IEnumerator<KeyValuePair<TKey, TValue>> Invoke<TKey, TValue>(SortedList<TKey, TValue> items) => items.GetEnumerator();
    }

    public static class HandledSetter
    {
        public static void Invoke(CustomDrawCellBackgroundEventArgs e, bool handled) => e.Handled = handled;

        public static void Invoke(CustomDrawColumnHeaderEventArgs e, bool handled) => e.Handled = handled;
    }

    public static class HarborBeacon
    {
        public static void Invoke(RibbonQuickAccessToolbar toolbar, LinksChangedEventHandler handler) => toolbar.LinksChanged += handler;

        public static void Attach(RibbonQuickAccessToolbar toolbar, LinksChangedEventHandler handler) => toolbar.LinksChanged += handler;
    }

    public static class HarborPivot
    {
        public static void Apply(AppearanceOptions options, bool value) => options.UseTextOptions = value;

        public static void SetUseTextOptions(AppearanceOptions options, bool value) => options.UseTextOptions = value;
    }

    public static class HarborPort
    {
        public static string Invoke(CellItem2 item) => item.Name;
    }

    public static class HarborRack
    {
        public static T Invoke<T>(List<T> items, int index) => items[index];

        public static T GetAt<T>(List<T> items, int index) => items[index];
    }

    public static class HarborRelay
    {
        public static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }

    public static class HarborShelf
    {
        public static void Invoke(Control control, Size size) => control.Size = size;
    }

    public static class HarborSpool
    {
        public static void Invoke<T>(List<T> items, T item) => items.Add(item);
    }

    public static class HeaderAppearanceReader
    {
        public static AppearanceObject GetAppearance(TreeListColumn column) => column.AppearanceHeader;
    }

    public static class HeaderMapFactory
    {
        public static Dictionary<int, string[]> Create() => new Dictionary<int, string[]>();
    }

    public static class HeightReader
    {
        public static int GetHeight(Control control) => control.Height;

        public static int Invoke(Control control) => control.Height;
    }

    public static class HideRowsBinder
    {
        public static void Call(MultiSheetHideRowsCommand command, SpreadsheetPanel panel) => command.MultiSpreadsheet = panel;
    }

    public static class TextJoiner
    {
        public static string Invoke(string separator, string[] values) => string.Join(separator, values);

        public static string Call(string separator, string[] values) => string.Join(separator, values);
    }

    public static class DictionaryValues
    {
        public static Dictionary<TKey, TValue>.ValueCollection Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Values;
    }

    public static class IconCellMarker
    {
        public static void Invoke(ColumnMapping mapping, int column) => mapping.ColsIndex = column;
    }

    public static class SelectedTabSetter
    {
        public static void Invoke(RecentItemControl control, Component tab) => control.SelectedTab = tab;
    }

    public static class ImageBoxValues
    {
        public static ThemeCode Apply(ColorPickValue value) => value.Code;

        public static ThemeCode Evaluate(ColorPickValue value) => value.Code;
    }

    public static class ImageCatalog
    {
        public static Dictionary<PageMode, SvgImage> Create() => new Dictionary<PageMode, SvgImage>();
    }

    public static class ImageHolder
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class ImageProvider3
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class ImageProvider5
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class ImageProvider8
    {
        public static SvgImage Create() => new SvgImage();

        public static SvgImage Call() => new SvgImage();

        public static SvgImage GetImage() => new SvgImage();

        public static SvgImage Invoke() => new SvgImage();
    }

    public static class ImagesSvg
    {
        public static SvgImage YO() => new SvgImage();
    }

    public static class IndexFinder
    {
        public static int Invoke<T>(List<T> items, Predicate<T> match) => items.FindIndex(match);
    }

    public static class IndexInitializer
    {
        public static void Invoke(ReportColumn column, int index) => column.ColsIndex = index;
    }

    public static class IndexSetter
    {
        public static void Invoke(ColumnIndexCancelEventArgs e, int index) => e.ColsIndex = index;
    }

    public static class IntegerHelper
    {
        public static int Invoke<T>(List<T> items) => items.Count;

        public static int Count<T>(List<T> items) => items.Count;
    }

    public static class SortedListKeys
    {
        public static IList<TKey> Invoke<TKey, TValue>(SortedList<TKey, TValue> items) => items.Keys;
    }

    public static class ListEnumeratorCurrent
    {
        public static T Call<T>(ref List<T>.Enumerator enumerator) => enumerator.Current;
    }

    public static class ItemAccessor
    {
        public static T Invoke<T>(List<T> items, int index) => items[index];

        public static T Get<T>(List<T> items, int index) => items[index];

        public static T GetItem<T>(List<T> items, int index) => items[index];
    }

    public static class ItemAt
    {
        public static T Invoke<T>(List<T> items, int index) => items[index];
    }

    public static class ItemBinder
    {
        public static void Bind(ItemEditForm form, LibraryItem item) => form.TheDxLibItem = item;
    }

    public static class ItemCounter
    {
        public static int Invoke<T>(IList<T> items) => items.Count;
    }

    public static class ItemDefaultsFactory
    {
        public static SvgImage Create() => new SvgImage();
    }

    public static class ItemDescriptionFactory
    {
        public static SvgImage Create() => new SvgImage();

        public static SvgImage GetImage() => new SvgImage();
    }

    public static class ItemFormatter
    {
        public static T Invoke<T>(List<T> items, int index) => items[index];
    }

    public static class ItemGroupFactory
    {
        public static SvgImage Call() => new SvgImage();

        public static SvgImage Create() => new SvgImage();

        public static SvgImage GetImage() => new SvgImage();
    }

    public static class ItemIdSetter
    {
        public static void Invoke(BarItem item, int id) => item.Id = id;
    }

    public static class ItemImageHelper
    {
        public static void Invoke(BarItemImageOptions options, SvgImage image) => options.SvgImage = image;

        public static void Invoke(SimpleButtonImageOptions options, SvgImage image) => options.SvgImage = image;

        public static void SetImage(BarItemImageOptions options, SvgImage image) => options.SvgImage = image;

        public static void Call(SimpleButtonImageOptions options, SvgImage image) => options.SvgImage = image;
    }

    public static class MenuItemEnabledSetter
    {
        public static void Set(DXMenuItem item, bool enabled) => item.Enabled = enabled;

        public static void Apply(DXMenuItem item, bool enabled) => item.Enabled = enabled;
    }

    public static class ItemIndexSelector
    {
        public static string Invoke(Tuple<NodeItem, int, bool> usage) => usage.Item1.Title;
    }

    public static class ItemListAdder
    {
        public static void Add(IList items, object item) => items.Add(item);
    }

    public static class ItemRowSource
    {
        public static List<(LabelControl, ButtonEdit, CheckEdit)> Invoke() => new List<(LabelControl, ButtonEdit, CheckEdit)>();
    }

    public static class ItemsAccessor
    {
        public static ComboBoxItemCollection Invoke(RepositoryItemComboBox properties) => properties.Items;

        public static ComboBoxItemCollection Call(RepositoryItemComboBox properties) => properties.Items;

        public static ComboBoxItemCollection Apply(RepositoryItemComboBox properties) => properties.Items;
    }

    public static class ItemsHolder
    {
        public static void Invoke(ValueInputForm form, IList items) => form.BindingList2 = items;
    }

    public static class Expect100ContinueSetter
    {
        public static void Invoke(bool value) => System.Net.ServicePointManager.Expect100Continue = value;
    }

    public static class JasperBeacon
    {
        public static void Call(Form form, bool value) => form.IsMdiContainer = value;
    }

    public static class JasperCache
    {
        public static bool Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary.ContainsKey(key);
    }

    public static class JasperRelay
    {
        // The folder the user's program data lives in.
        public static string Invoke() => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        public static string Get() => Invoke();

        public static string GetValue() => Invoke();

        public static string GetKey() => Invoke();
    }
}
