using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;

namespace App
{
    /// <summary>
    /// The panel's fields, properties, events and the members its other parts call: the designer
    /// controls, the level sheets (one tab per level of a record's nested tables), the sheet of a
    /// plain workbook file (the placeholder tab) and the queue of edited cells.
    /// </summary>
    public sealed partial class SpreadsheetPanel : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraSpreadsheet.SpreadsheetFormulaBarControl formulaBar;
        private DevExpress.XtraEditors.BreadCrumbEdit breadCrumb;
        private DevExpress.Utils.SvgImageCollection svgImages;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage placeholderPage;
        private DevExpress.XtraTab.XtraTabPage pageOne;
        private DevExpress.XtraTab.XtraTabPage pageTwo;
        private DevExpress.XtraTab.XtraTabPage pageThree;
        private DevExpress.XtraTab.XtraTabPage pageFour;
        private DevExpress.XtraTab.XtraTabPage pageFive;
        private DevExpress.XtraTab.XtraTabPage pageSix;
        private DevExpress.XtraBars.PopupControlContainer dropdownPopup;
        private DevExpress.XtraBars.PopupControlContainer cellPopup;
        private ItemPickerControl detailsPanel;
        private PageListControl cellPopupHost;
        private SpreadsheetControl sourceControl;
        private SpreadsheetControl sheetTwo;
        private SpreadsheetControl sheetThree;
        private SpreadsheetControl sheetFour;
        private SpreadsheetControl sheetFive;
        private SpreadsheetControl sheetSix;
        private DevExpress.XtraEditors.HyperlinkLabelControl captionLabel;
        private DevExpress.XtraEditors.SplitterControl splitter;

        private EventHandler<DrawingMetadata> cellActivated;
        private EventHandler<string> fileNameChanged;
        private EventHandler<string> captionHandlers;
        private EventHandler<ParentLevelEventArgs> formulaBarHandlers;
        private EventHandler<ParentLevelEventArgs> activeSheetChanged;
        private EventHandler<ColumnIndexCancelEventArgs> cellChangedHandler2;
        private EventHandler<CellRange> cellEdited;
        private EventHandler<CellRangeEventArgs> documentLoaded;
        private EventHandler<CellRangeEventArgs> documentSaved;
        private EventHandler<RecordItem> cellsChanged;
        private EventHandler<Cell> cellChangedHandler;

        /// <summary>
        /// Formula cells of the workbook file by the key their formula names.
        /// </summary>
        private readonly Dictionary<string, List<Cell>> cellCache = new Dictionary<string, List<Cell>>();

        /// <summary>
        /// Cells edited since the last pass of RefreshSelectedCells.
        /// </summary>
        private readonly List<Cell> SelectedCells = new List<Cell>();

        private CellRange copiedRange;
        private int copyIndex = -1;
        private bool isLoading;
        private bool isDisposing;
        private bool isEnabledOption;

        public SpreadsheetPanel()
        {
            InitializeComponent();
            // Level 0 (the record's own table) is the first sheet; each nested table opens in the
            // next one.
            Spreadsheets = new List<SpreadsheetControl> { sheetTwo, sheetThree, sheetFour, sheetFive, sheetSix };
            BindSpreadsheetEvents();
        }

        /// <summary>
        /// Raised with the active cell when the selection or the active sheet changes.
        /// </summary>
        public event EventHandler<Cell> CellChanged
        {
            add { cellChangedHandler += value; }
            remove { cellChangedHandler -= value; }
        }

        public event EventHandler<TreeNodeData> DocumentOpened;

        public event EventHandler<TreeNodeData> DocumentLoaded;

        public event EventHandler<RecordItem> PathChanging;

        public event EventHandler<RecordItem> PathChanged;

        /// <summary>
        /// Raised with the shown sheet when the panel switches to another tab.
        /// </summary>
        public event EventHandler<SpreadsheetControl> SheetActivated;

        /// <summary>
        /// The record shown on the level sheets.
        /// </summary>
        public RecordItem CurrentSheetInfo { get; set; }

        /// <summary>
        /// The workbook file shown on the placeholder tab.
        /// </summary>
        public TreeNodeData CurrentRangeInfo { get; set; }

        /// <summary>
        /// The level shown; it indexes Spreadsheets.
        /// </summary>
        public int CurrentIndex { get; private set; }

        /// <summary>
        /// Set while an undo or redo rewrites the sheet.
        /// </summary>
        public bool IsRefreshing { get; set; }

        /// <summary>
        /// The sheet shown: the workbook file's on the placeholder tab, else the current level's.
        /// </summary>
        public SpreadsheetControl Spreadsheet
        {
            get { return tabControl.SelectedTabPage == placeholderPage ? spreadsheet : Spreadsheets[CurrentIndex]; }
        }

        /// <summary>
        /// The sheet of the record's own table (level 0).
        /// </summary>
        public SpreadsheetControl LastSheet
        {
            get { return Spreadsheets[0]; }
        }

        /// <summary>
        /// The sheet holding the cell a record is opened from.
        /// </summary>
        public SpreadsheetControl DefaultControl
        {
            get { return sourceControl; }
        }

        /// <summary>
        /// The sheet of a workbook file.
        /// </summary>
        public SpreadsheetControl DefaultSheet
        {
            get { return spreadsheet; }
        }

        private void SetActiveTabIndex(int index)
        {
            CurrentIndex = index;
            tabControl.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)Spreadsheets[index].Parent;
            SheetActivated?.Invoke(this, Spreadsheet);
        }

        private void ActivatePlaceholderPage()
        {
            tabControl.SelectedTabPage = placeholderPage;
            SheetActivated?.Invoke(this, Spreadsheet);
        }

        /// <summary>
        /// True while the panel itself is loading a sheet.
        /// </summary>
        private bool IsInsideSpreadsheetEvent()
        {
            return isDisposing;
        }

        /// <summary>
        /// Opens the nested table of the cell on the next level. Returns true when there is
        /// nothing to open (the cell is edited as it is) or the table was opened.
        /// </summary>
        private bool TryPushRange(Cell cell, bool open)
        {
            if (!open)
                return true;
            CellItem item;
            if (cell == null || CurrentSheetInfo == null || !CellExtensions.TryGetCellInfo(cell, out item) || item.Content.Count == 0 || CurrentIndex >= Spreadsheets.Count - 1)
                return false;
            int next = CurrentIndex + 1;
            CellValueBinding binding = new CellValueBinding(CurrentSheetInfo, cell) { Count = next };
            AttachNode(binding, Spreadsheets[next]);
            PushNode(binding);
            SetActiveTabIndex(next);
            return true;
        }

        /// <summary>
        /// Computes the cell again and, when upward is set, the cell each enclosing level binds
        /// its sheet to, up to the record's own cell.
        /// </summary>
        private void NavigateTo(Cell cell, bool upward, bool recalculate)
        {
            while (cell != null)
            {
                if (recalculate && cell.HasFormula)
                    cell.Formula = cell.Formula;
                CellValueBinding binding;
                if (!upward || !CellExtensions.TryGetSheetInfo(cell.Worksheet, out binding) || binding.Cell == cell)
                    break;
                cell = binding.Cell;
            }
        }

        /// <summary>
        /// Queues an edited cell, fills the helper cells of its row and hands them to the model.
        /// </summary>
        private void AddCell(Cell cell)
        {
            List<Cell> cells = new List<Cell> { cell };
            cells.AddRange(CollectMatchingCells(cell));
            AddCells(cells);
        }

        public void AddCells(IList<Cell> cells)
        {
            lock (SelectedCells)
                SelectedCells.AddRange(cells);
            RefreshSelectedCells(Spreadsheet, EventArgs.Empty);
        }

        /// <summary>
        /// Writes a plain cell's value into its item.
        /// </summary>
        private void RefreshCell(Cell cell, bool fromUI)
        {
            CellItem item;
            if (!CellExtensions.TryGetCellInfo(cell, out item))
                return;
            item.Value = cell.Value.ToObject();
            item.Source = null;
            item.FromUI = fromUI;
        }

        /// <summary>
        /// Keeps a formula cell's formula in its item.
        /// </summary>
        private void TrackCell(Cell cell)
        {
            CellItem item;
            if (!CellExtensions.TryGetCellInfo(cell, out item))
                return;
            string previous = item.Source;
            item.Source = cell.Formula;
            InvalidateCell(cell, previous);
        }

        /// <summary>
        /// Rebuilds the formula index of the workbook file.
        /// </summary>
        private void RefreshAllCells()
        {
            lock (cellCache)
                cellCache.Clear();
            InvalidateCells(spreadsheet.Document.Worksheets.SelectMany(sheet => sheet.GetUsedRange()).Where(cell => cell.HasFormula).ToList());
        }

        /// <summary>
        /// Marks the cell's item, or takes the mark off again.
        /// </summary>
        private void MarkCell(Cell cell)
        {
            CellItem item;
            if (cell == null || !CellExtensions.TryGetCellInfo(cell, out item))
                return;
            item.IsMarked = !item.IsMarked;
            cellsChanged?.Invoke(this, CurrentSheetInfo);
            Spreadsheet.Invalidate();
        }

        public void RefreshCellHighlights(SpreadsheetControl control)
        {
            if (control != null && CellExtensions.TryGetWorkbookInfo(control.Document, out _))
                RefreshSelectedCells(control, EventArgs.Empty);
            control?.Invalidate();
        }

        private void OnCellChanging2(object sender, SpreadsheetCellCancelEventArgs e)
        {
            // Cells the template made read-only are not edited in a workbook file.
            e.Cancel = e.Cell.GetReadOnly();
        }

        private void OnCellChanged(object sender, SpreadsheetCellEventArgs e)
        {
            InvalidateCell(e.Cell);
        }

        private void OnDocumentLoaded(object sender, EventArgs e)
        {
            // The cells of the previous document are gone.
            lock (cellCache)
                cellCache.Clear();
        }

        internal static void DrawSheetCellBackground(object sender, CustomDrawCellBackgroundEventArgs e)
        {
            CellItem item;
            if (!CellExtensions.TryGetCellInfo(e.Cell, out item) || !item.IsMarked)
                return;
            using (Brush brush = new SolidBrush(Color.LightYellow))
                e.Graphics.FillRectangle(brush, e.Bounds);
            e.Handled = true;
        }

        internal static void DrawSheetCell(object sender, CustomDrawCellEventArgs e)
        {
            // Linked cells are drawn underlined.
            DrawingMetadata link;
            if (CellExtensions.TryGetCellTextAndLink(e.Cell, out _, out link) && link != null)
                e.Font = new Font(e.Font, e.Font.Style | FontStyle.Underline);
        }

        private void DrawCell(object sender, CustomDrawCellEventArgs e)
        {
            // Read-only cells of a workbook file are drawn grey.
            if (e.Cell.GetReadOnly())
                e.ForeColor = Color.Gray;
        }

        /// <summary>
        /// The context menu items for a cell of a level sheet.
        /// </summary>
        private List<DXMenuItem> GetCellMenuItems(Cell cell)
        {
            List<DXMenuItem> items = new List<DXMenuItem>();
            CellItem item;
            if (CellExtensions.TryGetCellInfo(cell, out item))
            {
                items.Add(CreateMenuItem("Insert rows", OnParentExpandClick, item, true));
                items.Add(CreateMenuItem("Append rows", OnParentCollapseClick, item, false));
                items.Add(CreateMenuItem("Column values", OnLevelClick, null, false));
                items.Add(CreateMenuItem("Change column", OnCellLevelClick, (cell.ColumnIndex, cell), false));
                items.Add(CreateMenuItem("Mark", OnCellMarkClick, cell, false));
                items.Add(CreateMenuItem("Copy formula", OnCellFormatClick, cell, false));
                CellRange selection = cell.Worksheet.Selection;
                items.Add(CreateMenuItem("Select range", OnRangeSelectClick, selection, true));
                items.Add(CreateMenuItem("Export range", OnRangeFormatClick, (item, selection), false));
                items.Add(CreateMenuItem("Import range", OnRangeApplyClick, (item, selection), false));
            }
            string text;
            DrawingMetadata link;
            LibraryItemKey key;
            if (CellExtensions.TryGetCellLinkAndComment(cell, out text, out link, out key))
            {
                if (link != null)
                {
                    items.Add(CreateMenuItem("Open", OnCellActivateClick, link, true));
                    items.Add(CreateMenuItem("Find references", OnTextEditClick, link, false));
                }
                if (key != null)
                    items.Add(CreateMenuItem("Find library references", OnTextCommitClick, key, false));
            }
            return items;
        }

        /// <summary>
        /// The context menu items for a cell of a workbook file.
        /// </summary>
        private List<DXMenuItem> GetExtraMenuItems(Cell cell)
        {
            List<DXMenuItem> items = new List<DXMenuItem>();
            DrawingMetadata link;
            if (CellExtensions.TryGetCellTextAndLink(cell, out _, out link) && link != null)
                items.Add(CreateMenuItem("Open", OnCellActivateAltClick, link, true));
            items.Add(CreateMenuItem("Mark", OnCellMarkAltClick, cell, false));
            if (cell.HasFormula)
                items.Add(CreateMenuItem("Copy formula", OnCellResetClick, cell, false));
            return items;
        }

        private static DXMenuItem CreateMenuItem(string caption, EventHandler click, object tag, bool beginGroup)
        {
            DXMenuItem menuItem = new DXMenuItem(caption) { Tag = tag, BeginGroup = beginGroup };
            menuItem.Click += click;
            return menuItem;
        }

        /// <summary>
        /// The selectors the panel's messages and filters use.
        /// </summary>
        private sealed class SelectorCache
        {
            public static readonly SelectorCache Instance = new SelectorCache();
            public static Func<Cell, string> CellTextSelector;
            public static Func<Cell, string> FillCellLabelSelector;
            public static Func<Cell, string> PasteCellLabelSelector;
            public static Func<Cell, string> ClipboardCellLabelSelector;
            public static Predicate<CellItem> ItemPredicate;

            internal string GetGroupName(CellItem item)
            {
                return item.ToDisplayString();
            }

            internal string GetParentName(CellItem item)
            {
                return item.ToDisplayString();
            }

            internal string GetLevelName(CellItem item)
            {
                return item.ToDisplayString();
            }

            internal string GetCellText(Cell cell)
            {
                return cell.GetReferenceA1();
            }

            internal string GetFillCellLabel(Cell cell)
            {
                return cell.GetReferenceA1();
            }

            internal string GetPasteCellLabel(Cell cell)
            {
                return cell.GetReferenceA1();
            }

            internal string GetClipboardCellLabel(Cell cell)
            {
                return cell.GetReferenceA1();
            }

            /// <summary>
            /// Items that hold a value are marked after a fill.
            /// </summary>
            internal bool MatchItem(CellItem item)
            {
                return item.Value != null;
            }
        }
    }
}
