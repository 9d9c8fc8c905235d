// Stand-in for the DevExpress suite: DevExpress.XtraSpreadsheet, a plain Windows Forms grid over the in-memory workbook.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Services;

namespace DevExpress.XtraSpreadsheet
{
    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }
    public enum CellEditorEnterValueMode { Default, ActiveCell, SelectedCells, ArrayFormula, Cancel }
    public enum SpreadsheetMenuType { Cell, ColumnHeading, RowHeading, SheetTab }

    public delegate void CellBeginEditEventHandler(object sender, SpreadsheetCellCancelEventArgs e);
    public delegate void CustomDrawCellEventHandler(object sender, CustomDrawCellEventArgs e);
    public delegate void CustomDrawCellBackgroundEventHandler(object sender, CustomDrawCellBackgroundEventArgs e);
    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);

    public partial interface ISpreadsheetControl
    {
        IWorkbook Document { get; }
    }

    public partial class SpreadsheetCellEventArgs : EventArgs
    {
        public SpreadsheetCellEventArgs(Cell cell) { Cell = cell; }
        public Cell Cell { get; }
        public int ColumnIndex { get { return Cell.ColumnIndex; } }
    }

    public partial class SpreadsheetCellCancelEventArgs : SpreadsheetCellEventArgs
    {
        public SpreadsheetCellCancelEventArgs(Cell cell) : base(cell) { }
        public bool Cancel { get; set; }
    }

    public partial class CustomDrawCellBackgroundEventArgs : EventArgs
    {
        internal CustomDrawCellBackgroundEventArgs(Cell cell, Graphics graphics, Rectangle bounds, Color backColor)
        {
            Cell = cell;
            Graphics = graphics;
            Bounds = bounds;
            BackColor = backColor;
        }
        public Cell Cell { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public Color BackColor { get; set; }
        public bool Handled { get; set; }
    }

    public partial class CustomDrawCellEventArgs : EventArgs
    {
        internal CustomDrawCellEventArgs(Cell cell, Graphics graphics, Rectangle bounds, Font font, Color foreColor)
        {
            Cell = cell;
            Graphics = graphics;
            Bounds = bounds;
            Font = font;
            ForeColor = foreColor;
        }
        public Cell Cell { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public bool Handled { get; set; }
    }

    public partial class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        internal CustomDrawColumnHeaderEventArgs(SpreadsheetControl control, int columnIndex, Graphics graphics, Rectangle bounds, Font font, Color foreColor)
        {
            Control = control;
            ColumnIndex = columnIndex;
            Graphics = graphics;
            Bounds = bounds;
            Font = font;
            ForeColor = foreColor;
        }
        public SpreadsheetControl Control { get; }
        public int ColumnIndex { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public bool Handled { get; set; }
    }

    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(SpreadsheetMenuType menuType) { MenuType = menuType; }
        public SpreadsheetMenuType MenuType { get; }
    }

    public partial class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange range) { Range = range; }
        public CellRange Range { get; }
        public bool Cancel { get; set; }
    }

    public partial class BeforeFillRangeEventArgs : RangeEventArgs
    {
        public BeforeFillRangeEventArgs(CellRange sourceRange, CellRange targetRange) : base(targetRange) { SourceRange = sourceRange; }
        public CellRange SourceRange { get; }
    }

    public partial class BeforeDropRangeEventArgs : RangeEventArgs
    {
        public BeforeDropRangeEventArgs(CellRange sourceRange, CellRange targetRange) : base(targetRange) { SourceRange = sourceRange; }
        public CellRange SourceRange { get; }
    }

    public partial class ClipboardDataObtainedEventArgs : EventArgs
    {
        public ClipboardDataObtainedEventArgs(IDataObject data) { Data = data; }
        public IDataObject Data { get; }
        public bool Cancel { get; set; }
    }

    public partial class ClipboardDataPastedEventArgs : RangeEventArgs
    {
        public ClipboardDataPastedEventArgs(CellRange range) : base(range) { }
    }

    public partial class ColumnWidthChangedEventArgs : EventArgs
    {
        public ColumnWidthChangedEventArgs(string sheetName, int columnIndex) { SheetName = sheetName; ColumnIndex = columnIndex; }
        public string SheetName { get; }
        public int ColumnIndex { get; }
    }

    public partial class SpreadsheetControlOptions
    {
        public SpreadsheetBehaviorOptions Behavior { get; } = new SpreadsheetBehaviorOptions();
    }

    public partial class SpreadsheetBehaviorOptions
    {
        public DocumentCapability Drag { get; set; }
        public DocumentCapability Drop { get; set; }
        public DocumentCapability Paste { get; set; }
        public WorksheetBehaviorOptions Worksheet { get; } = new WorksheetBehaviorOptions();
        public RowBehaviorOptions Row { get; } = new RowBehaviorOptions();
    }

    public partial class WorksheetBehaviorOptions
    {
        public DocumentCapability Insert { get; set; }
        public DocumentCapability Delete { get; set; }
        public DocumentCapability Rename { get; set; }
        public DocumentCapability Hide { get; set; }
        public DocumentCapability Unhide { get; set; }
        public DocumentCapability TabColor { get; set; }
        public DocumentCapability Move { get; set; }
    }

    public partial class RowBehaviorOptions
    {
        public DocumentCapability Insert { get; set; }
        public DocumentCapability Delete { get; set; }
    }

    public partial class SpreadsheetControl : Control, ISpreadsheetControl
    {
        const int HeaderWidth = 40, HeaderHeight = 20;
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        readonly Dictionary<Keys, SpreadsheetCommandId> shortcuts = new Dictionary<Keys, SpreadsheetCommandId>();
        readonly List<EditRecord> undo = new List<EditRecord>(), redo = new List<EditRecord>();
        Workbook document = new Workbook();
        int updateLevel;
        WinFormsCellInplaceEditor editor;
        CellRange copied;

        public SpreadsheetControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            services[typeof(ISpreadsheetCommandFactoryService)] = new SpreadsheetCommandFactoryService(this);
            document.ModifiedChanged += (sender, e) => ModifiedChanged?.Invoke(this, EventArgs.Empty);
            document.SelectionChanged += sheet =>
            {
                if (sheet == ActiveWorksheet)
                {
                    SelectionChanged?.Invoke(this, EventArgs.Empty);
                    Invalidate();
                }
            };
            document.Worksheets.ActiveChanged += (old, active) =>
            {
                ActiveSheetChanged?.Invoke(this, new ActiveSheetChangedEventArgs(old?.Name, active?.Name));
                Invalidate();
            };
        }

        public event EventHandler<ActiveSheetChangedEventArgs> ActiveSheetChanged;
        public event EventHandler SelectionChanged;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public event CustomDrawCellBackgroundEventHandler CustomDrawCellBackground;
        public event CustomDrawCellEventHandler CustomDrawCell;
        public event EventHandler<PopupMenuShowingEventArgs> PopupMenuShowing;
        public event CellBeginEditEventHandler CellBeginEdit;
        public event EventHandler<SpreadsheetCellEventArgs> CellValueChanged;
        public event EventHandler DocumentLoaded;
        public event EventHandler<ClipboardDataObtainedEventArgs> ClipboardDataObtained;
        public event EventHandler<ClipboardDataPastedEventArgs> ClipboardDataPasted;
        public event EventHandler<RangeCopiedEventArgs> RangeCopied;
        public event EventHandler<BeforeFillRangeEventArgs> BeforeFillRange;
        public event EventHandler<BeforeDropRangeEventArgs> BeforeDropRange;
        public event EventHandler<CopiedRangePastingEventArgs> CopiedRangePasting;
        public event EventHandler<RowsChangingEventArgs> RowsInserting;
        public event EventHandler<RowsChangedEventArgs> RowsInserted;
        public event EventHandler<RowsChangingEventArgs> RowsRemoving;
        public event EventHandler<RowsChangedEventArgs> RowsRemoved;
        public event EventHandler<ColumnWidthChangedEventArgs> ColumnWidthChanged;
        public event EventHandler<SheetRemovingEventArgs> SheetRemoving;
        public event EventHandler ModifiedChanged;

        [Browsable(false)]
        public IWorkbook Document { get { return document; } }
        public SpreadsheetControlOptions Options { get; } = new SpreadsheetControlOptions();
        public bool Modified { get { return document.Modified; } set { document.Modified = value; } }
        public bool IsCellEditorActive { get { return editor != null; } }

        public Worksheet ActiveWorksheet
        {
            get { return document.Worksheets.ActiveWorksheet; }
            set
            {
                document.Worksheets.ActiveWorksheet = value;
            }
        }

        public Cell ActiveCell
        {
            get
            {
                var selection = ActiveWorksheet.Selection;
                return ActiveWorksheet[selection.TopRowIndex, selection.LeftColumnIndex];
            }
        }

        public CellRange SelectedCell { get { return ActiveCell; } set { Selection = value; } }

        public CellRange Selection
        {
            get { return ActiveWorksheet.Selection; }
            set { SetSelectedRanges(new List<CellRange> { value }); }
        }

        public IList<CellRange> GetSelectedRanges() { return ActiveWorksheet.GetSelectedRanges(); }

        public void SetSelectedRanges(IList<CellRange> ranges)
        {
            if (ranges.Count > 0 && ranges[0].Worksheet != ActiveWorksheet)
                ActiveWorksheet = ranges[0].Worksheet;
            ActiveWorksheet.SetSelectedRanges(ranges);
        }

        public CellRange VisibleRange
        {
            get
            {
                var columns = VisibleColumns().ToList();
                var rows = VisibleRows().ToList();
                var sheet = ActiveWorksheet;
                return sheet.Range.FromLTRB(sheet.LeftColumn, sheet.TopRow, columns.Count > 0 ? columns.Last().index : sheet.LeftColumn, rows.Count > 0 ? rows.Last().index : sheet.TopRow);
            }
        }

        public void BeginUpdate() { updateLevel++; }

        public void EndUpdate()
        {
            if (updateLevel > 0 && --updateLevel == 0)
                Invalidate();
        }

        public bool LoadDocument(string fileName)
        {
            document.LoadDocument(fileName);
            AfterLoad();
            return true;
        }

        public bool LoadDocument(byte[] buffer, DevExpress.Spreadsheet.DocumentFormat format)
        {
            document.LoadDocument(buffer, format);
            AfterLoad();
            return true;
        }

        public bool SaveDocument(string fileName)
        {
            document.SaveDocument(fileName);
            return true;
        }

        public byte[] SaveDocument(DevExpress.Spreadsheet.DocumentFormat format, EncryptionSettings encryptionSettings)
        {
            return document.SaveDocument(format, encryptionSettings);
        }

        public void CreateNewDocument()
        {
            document.CreateNewDocument();
            AfterLoad(false);
        }

        // A new empty document is not a loaded one: only a load raises DocumentLoaded.
        void AfterLoad(bool loaded = true)
        {
            CloseCellEditor(CellEditorEnterValueMode.Cancel);
            undo.Clear();
            redo.Clear();
            copied = null;
            if (loaded)
                DocumentLoaded?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        public void AssignShortcutKeyToCommand(Keys key, Keys modifier, SpreadsheetCommandId commandId) { shortcuts[key | modifier] = commandId; }
        public void ReplaceShortcut(Keys key, Keys modifier, SpreadsheetCommandId commandId) { shortcuts[key | modifier] = commandId; }
        public void RemoveShortcutKey(Keys key, Keys modifier) { shortcuts.Remove(key | modifier); }
        public void RemoveShortcut(Keys key, Keys modifier) { RemoveShortcutKey(key, modifier); }

        public T ReplaceService<T>(T newService) where T : class
        {
            services.TryGetValue(typeof(T), out var old);
            services[typeof(T)] = newService;
            return old as T;
        }

        public new object GetService(Type serviceType)
        {
            return services.TryGetValue(serviceType, out var service) ? service : base.GetService(serviceType);
        }

        public T GetService<T>() where T : class { return GetService(typeof(T)) as T; }

        internal SpreadsheetCommand CreateCommand(SpreadsheetCommandId id)
        {
            return GetService<ISpreadsheetCommandFactoryService>()?.CreateCommand(id);
        }

        public Cell GetCellFromPoint(PointF point)
        {
            int x = (int)point.X, y = (int)point.Y;
            if (x < HeaderWidth || y < HeaderHeight)
                return null;
            var column = VisibleColumns().FirstOrDefault(c => x >= c.left && x < c.left + c.width);
            var row = VisibleRows().FirstOrDefault(r => y >= r.top && y < r.top + r.height);
            if (column.width == 0 || row.height == 0)
                return null;
            return ActiveWorksheet[row.index, column.index];
        }

        public void ShowPrintPreview() { }

        // The cell editor: CellBeginEdit may cancel it, closing it writes the text into the active cell.
        public void ShowCellEditor()
        {
            if (editor != null)
                return;
            var cell = ActiveCell;
            var args = new SpreadsheetCellCancelEventArgs(cell);
            CellBeginEdit?.Invoke(this, args);
            if (args.Cancel)
                return;
            editor = new WinFormsCellInplaceEditor(this) { Bounds = CellBounds(cell), Text = cell.HasFormula ? cell.Formula : cell.DisplayText };
            Controls.Add(editor);
            editor.Focus();
            editor.SelectionStart = editor.Text.Length;
        }

        public bool CloseCellEditor(CellEditorEnterValueMode mode)
        {
            if (editor == null)
                return false;
            var text = editor.Text;
            var current = editor;
            editor = null;
            Controls.Remove(current);
            current.Dispose();
            Focus();
            if (mode != CellEditorEnterValueMode.Cancel)
                SetCellText(ActiveCell, text, true);
            return true;
        }

        internal void SetCellText(Cell cell, string text, bool record)
        {
            var before = new EditRecord(cell);
            if (text.StartsWith("=") && text.Length > 1)
                cell.Formula = text;
            else if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out var number))
                cell.SetValue(number);
            else
                cell.SetValue(text);
            if (record)
            {
                undo.Add(before);
                redo.Clear();
            }
            CellValueChanged?.Invoke(this, new SpreadsheetCellEventArgs(cell));
            Invalidate();
        }

        internal bool RaiseRowsChanging(bool insert, RowsChangingEventArgs args)
        {
            (insert ? RowsInserting : RowsRemoving)?.Invoke(this, args);
            return !args.Cancel;
        }

        internal void RaiseRowsChanged(bool insert, RowsChangedEventArgs args)
        {
            (insert ? RowsInserted : RowsRemoved)?.Invoke(this, args);
        }

        // Copy keeps the range for a later paste and puts its text on the clipboard; paste takes the kept range,
        // or else the clipboard text, raising the control's paste events on the way.
        void CopySelection()
        {
            var range = Selection;
            copied = range;
            var rows = Enumerable.Range(range.TopRowIndex, Math.Min(range.RowCount, 10000)).Select(r => string.Join("\t",
                Enumerable.Range(range.LeftColumnIndex, Math.Min(range.ColumnCount, 1000)).Select(c => range.Worksheet[r, c].DisplayText)));
            try { Clipboard.SetText(string.Join("\r\n", rows)); } catch (Exception) { }
            RangeCopied?.Invoke(this, new RangeCopiedEventArgs(range));
        }

        void Paste()
        {
            var target = ActiveCell;
            if (copied != null)
            {
                var range = ActiveWorksheet.Range.FromLTRB(target.ColumnIndex, target.RowIndex, target.ColumnIndex + copied.ColumnCount - 1, target.RowIndex + copied.RowCount - 1);
                var args = new CopiedRangePastingEventArgs(copied, range, PasteSpecial.All);
                CopiedRangePasting?.Invoke(this, args);
                if (!args.Cancel)
                    range.CopyFrom(copied, PasteSpecial.All);
                Invalidate();
                return;
            }
            IDataObject data = null;
            try { data = Clipboard.GetDataObject(); } catch (Exception) { }
            if (data == null || !data.GetDataPresent(DataFormats.UnicodeText))
                return;
            var lines = ((string)data.GetData(DataFormats.UnicodeText)).Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            var obtained = new ClipboardDataObtainedEventArgs(data) { Worksheet = ActiveWorksheet };
            obtained.RangeReference = ActiveWorksheet.Range.FromLTRB(0, 0, lines.Max(line => line.Split('\t').Length) - 1, lines.Length - 1).GetReferenceA1();
            ClipboardDataObtained?.Invoke(this, obtained);
            if (obtained.Cancel)
                return;
            int width = 1;
            for (int r = 0; r < lines.Length; r++)
            {
                var parts = lines[r].Split('\t');
                width = Math.Max(width, parts.Length);
                for (int c = 0; c < parts.Length; c++)
                    SetCellText(ActiveWorksheet[target.RowIndex + r, target.ColumnIndex + c], parts[c], true);
            }
            ClipboardDataPasted?.Invoke(this, new ClipboardDataPastedEventArgs(ActiveWorksheet.Range.FromLTRB(target.ColumnIndex, target.RowIndex, target.ColumnIndex + width - 1, target.RowIndex + lines.Length - 1)));
        }

        internal void Undo() { Swap(undo, redo); }
        internal void Redo() { Swap(redo, undo); }

        void Swap(List<EditRecord> from, List<EditRecord> to)
        {
            if (from.Count == 0)
                return;
            var record = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            to.Add(new EditRecord(record.Cell));
            SetCellText(record.Cell, record.Text, false);
        }

        sealed class EditRecord
        {
            internal EditRecord(Cell cell) { Cell = cell; Text = cell.HasFormula ? cell.Formula : cell.IsEmpty ? string.Empty : Convert.ToString(cell.Value.ToObject(), CultureInfo.CurrentCulture); }
            internal readonly Cell Cell;
            internal readonly string Text;
        }

        IEnumerable<(int index, int left, int width)> VisibleColumns()
        {
            var sheet = ActiveWorksheet;
            int x = HeaderWidth;
            for (int c = sheet.LeftColumn; x < Math.Max(Width, HeaderWidth + 1) && c <= CellRange.MaxColumn; c++)
            {
                var column = sheet.Columns[c];
                if (!column.Visible)
                    continue;
                int w = Math.Max(1, (int)column.Width);
                yield return (c, x, w);
                x += w;
            }
        }

        IEnumerable<(int index, int top, int height)> VisibleRows()
        {
            var sheet = ActiveWorksheet;
            int y = HeaderHeight;
            for (int r = sheet.TopRow; y < Math.Max(Height, HeaderHeight + 1) && r <= CellRange.MaxRow; r++)
            {
                var row = sheet.Rows[r];
                if (!row.Visible)
                    continue;
                int h = Math.Max(1, (int)row.Height);
                yield return (r, y, h);
                y += h;
            }
        }

        Rectangle CellBounds(Cell cell)
        {
            var column = VisibleColumns().FirstOrDefault(c => c.index == cell.ColumnIndex);
            var row = VisibleRows().FirstOrDefault(r => r.index == cell.RowIndex);
            return new Rectangle(column.left, row.top, Math.Max(column.width, 64), Math.Max(row.height, 20));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (updateLevel > 0)
                return;
            var g = e.Graphics;
            var sheet = ActiveWorksheet;
            var columns = VisibleColumns().ToList();
            var rows = VisibleRows().ToList();
            var selected = GetSelectedRanges();
            using (var gridPen = new Pen(Color.Gainsboro))
            using (var headerBrush = new SolidBrush(SystemColors.Control))
            {
                foreach (var column in columns)
                {
                    var bounds = new Rectangle(column.left, 0, column.width, HeaderHeight);
                    var args = new CustomDrawColumnHeaderEventArgs(this, column.index, g, bounds, Font, ForeColor);
                    CustomDrawColumnHeader?.Invoke(this, args);
                    if (!args.Handled)
                    {
                        g.FillRectangle(headerBrush, bounds);
                        g.DrawRectangle(SystemPens.ControlDark, bounds);
                        TextRenderer.DrawText(g, CellReferenceText(column.index), Font, bounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    }
                }
                foreach (var row in rows)
                {
                    var bounds = new Rectangle(0, row.top, HeaderWidth, row.height);
                    g.FillRectangle(headerBrush, bounds);
                    g.DrawRectangle(SystemPens.ControlDark, bounds);
                    TextRenderer.DrawText(g, (row.index + 1).ToString(CultureInfo.InvariantCulture), Font, bounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    foreach (var column in columns)
                    {
                        var cellBounds = new Rectangle(column.left, row.top, column.width, row.height);
                        var cell = sheet.PeekCell(row.index, column.index) ?? sheet[row.index, column.index];
                        var background = new CustomDrawCellBackgroundEventArgs(cell, g, cellBounds, cell.FillColor.IsEmpty ? Color.White : cell.FillColor);
                        CustomDrawCellBackground?.Invoke(this, background);
                        if (!background.Handled)
                            using (var brush = new SolidBrush(background.BackColor))
                                g.FillRectangle(brush, cellBounds);
                        g.DrawRectangle(gridPen, cellBounds);
                        if (cell.IsEmpty)
                            continue;
                        var style = (cell.Font.Bold ? FontStyle.Bold : 0) | (cell.Font.Italic ? FontStyle.Italic : 0) | (cell.Font.Strikethrough ? FontStyle.Strikeout : 0) | (cell.Font.UnderlineType != UnderlineType.None ? FontStyle.Underline : 0);
                        using (var font = new Font(Font.FontFamily, Font.Size, style))
                        {
                            var args = new CustomDrawCellEventArgs(cell, g, cellBounds, font, cell.Font.Color.IsEmpty ? ForeColor : cell.Font.Color) { Text = cell.DisplayText };
                            CustomDrawCell?.Invoke(this, args);
                            if (!args.Handled)
                                TextRenderer.DrawText(g, args.Text, args.Font, cellBounds, args.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (cell.Value.IsNumeric ? TextFormatFlags.Right : TextFormatFlags.Left));
                        }
                    }
                }
                foreach (var range in selected.Where(r => r.Worksheet == sheet))
                {
                    var cols = columns.Where(c => c.index >= range.LeftColumnIndex && c.index <= range.RightColumnIndex).ToList();
                    var rs = rows.Where(r => r.index >= range.TopRowIndex && r.index <= range.BottomRowIndex).ToList();
                    if (cols.Count > 0 && rs.Count > 0)
                        using (var pen = new Pen(Color.ForestGreen, 2))
                            g.DrawRectangle(pen, cols[0].left, rs[0].top, cols.Last().left + cols.Last().width - cols[0].left, rs.Last().top + rs.Last().height - rs[0].top);
                }
            }
        }

        static string CellReferenceText(int column)
        {
            var name = string.Empty;
            for (int c = column + 1; c > 0; c = (c - 1) / 26)
                name = (char)('A' + (c - 1) % 26) + name;
            return name;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            CloseCellEditor(CellEditorEnterValueMode.Default);
            var cell = GetCellFromPoint(e.Location);
            if (cell == null)
                return;
            if (e.Button == MouseButtons.Left || !GetSelectedRanges().Any(r => r.IsIntersecting(cell)))
                SelectedCell = cell;
            if (e.Button == MouseButtons.Right)
            {
                var args = new PopupMenuShowingEventArgs(SpreadsheetMenuType.Cell);
                PopupMenuShowing?.Invoke(this, args);
                if (args.Menu.Items.Count > 0)
                    args.Menu.ShowPopup(this, e.Location);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (GetCellFromPoint(e.Location) != null)
                ShowCellEditor();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ActiveWorksheet.TopRow = Math.Max(0, ActiveWorksheet.TopRow - Math.Sign(e.Delta) * 3);
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return (keyData & Keys.KeyCode) == Keys.Up || (keyData & Keys.KeyCode) == Keys.Down || (keyData & Keys.KeyCode) == Keys.Left || (keyData & Keys.KeyCode) == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            if (shortcuts.TryGetValue(e.KeyData, out var id))
            {
                CreateCommand(id)?.Execute();
                e.Handled = true;
                return;
            }
            var cell = ActiveCell;
            int row = cell.RowIndex, column = cell.ColumnIndex;
            switch (e.KeyCode)
            {
                case Keys.Up: row--; break;
                case Keys.Down: case Keys.Enter: row++; break;
                case Keys.Left: column--; break;
                case Keys.Right: case Keys.Tab: column++; break;
                case Keys.F2: ShowCellEditor(); return;
                case Keys.Z when e.Control: CreateCommand(SpreadsheetCommandId.FileUndo)?.Execute(); return;
                case Keys.Y when e.Control: CreateCommand(SpreadsheetCommandId.FileRedo)?.Execute(); return;
                case Keys.C when e.Control: CopySelection(); return;
                case Keys.V when e.Control: Paste(); return;
                default: return;
            }
            if (row < 0 || column < 0)
                return;
            var sheet = ActiveWorksheet;
            SelectedCell = sheet[row, column];
            if (row < sheet.TopRow) sheet.TopRow = row;
            if (column < sheet.LeftColumn) sheet.LeftColumn = column;
            if (!VisibleRows().Take(Math.Max(1, VisibleRows().Count() - 1)).Any(r => r.index == row) && row > sheet.TopRow) sheet.TopRow++;
            if (!VisibleColumns().Take(Math.Max(1, VisibleColumns().Count() - 1)).Any(c => c.index == column) && column > sheet.LeftColumn) sheet.LeftColumn++;
            e.Handled = true;
            Invalidate();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || editor != null)
                return;
            ShowCellEditor();
            if (editor != null)
            {
                editor.Text = e.KeyChar.ToString();
                editor.SelectionStart = 1;
            }
            e.Handled = true;
        }
    }

    public partial class SpreadsheetFormulaBarControl : UserControl
    {
        readonly TextBox nameBox = new TextBox { ReadOnly = true, Dock = DockStyle.Left, Width = 80 };
        readonly TextBox formulaBox = new TextBox { Dock = DockStyle.Fill };
        SpreadsheetControl control;

        public SpreadsheetFormulaBarControl()
        {
            Height = 24;
            Controls.Add(formulaBox);
            Controls.Add(nameBox);
            formulaBox.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter && control != null)
                {
                    control.SetCellText(control.ActiveCell, formulaBox.Text, true);
                    e.Handled = true;
                }
            };
        }

        public SpreadsheetControl SpreadsheetControl
        {
            get { return control; }
            set
            {
                if (control != null)
                {
                    control.SelectionChanged -= OnChanged;
                    control.CellValueChanged -= OnChanged;
                    control.DocumentLoaded -= OnChanged;
                }
                control = value;
                if (control != null)
                {
                    control.SelectionChanged += OnChanged;
                    control.CellValueChanged += OnChanged;
                    control.DocumentLoaded += OnChanged;
                }
                OnChanged(this, EventArgs.Empty);
            }
        }

        void OnChanged(object sender, EventArgs e)
        {
            var cell = control?.ActiveCell;
            nameBox.Text = cell?.GetReferenceA1() ?? string.Empty;
            formulaBox.Text = cell == null ? string.Empty : cell.HasFormula ? cell.Formula : cell.DisplayText;
        }
    }

    public partial class SpreadsheetFormulaBar : SpreadsheetFormulaBarControl
    {
    }
}

namespace DevExpress.XtraSpreadsheet.Internal
{
    public partial class WinFormsCellInplaceEditor : TextBox
    {
        readonly SpreadsheetControl owner;
        internal WinFormsCellInplaceEditor(SpreadsheetControl owner) { this.owner = owner; BorderStyle = BorderStyle.FixedSingle; }

        public new event EventHandler<Model.TextChangedEventArgs> TextChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            TextChanged?.Invoke(this, new Model.TextChangedEventArgs(Text));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                owner.CloseCellEditor(e.KeyCode == Keys.Enter ? CellEditorEnterValueMode.Default : CellEditorEnterValueMode.Cancel);
                e.Handled = e.SuppressKeyPress = true;
            }
        }
    }
}

namespace DevExpress.XtraSpreadsheet.Model
{
    public partial class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string editValue) { EditValue = editValue; }
        public string EditValue { get; }
    }
}

namespace DevExpress.XtraSpreadsheet.Design
{
}

namespace DevExpress.XtraSpreadsheet.Localization
{
    public enum XtraSpreadsheetStringId { }

    public partial class XtraSpreadsheetLocalizer
    {
        public static XtraSpreadsheetLocalizer Active { get; set; } = new XtraSpreadsheetResLocalizer();
        public virtual string GetLocalizedString(XtraSpreadsheetStringId id) { return id.ToString(); }
    }

    public partial class XtraSpreadsheetResLocalizer : XtraSpreadsheetLocalizer
    {
    }
}
