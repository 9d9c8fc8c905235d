// Stand-in for the DevExpress suite: DevExpress.Spreadsheet, an in-memory workbook with xlsx I/O through ClosedXML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using DevExpress.Spreadsheet.Formulas;
using DevExpress.Spreadsheet.Functions;

namespace DevExpress.Spreadsheet
{
    /// <summary>
    /// Imitates the DevExpress spreadsheet object model as an in-memory workbook, with XlsxStore
    /// reading and writing the whole workbook. Each worksheet keeps its cells, rows and columns in
    /// dictionaries and creates each one the first time it is accessed. Edits call
    /// Workbook.Changed, which increments Version and sets Modified. A formula cell caches its
    /// evaluated result for one Version, so any such edit makes every cached result stale. Formulas
    /// are parsed by the workbook's FormulaEngine when they are set and parsed again whenever a
    /// custom function is added, and row shifts and copies rewrite the references inside formula
    /// text.
    /// </summary>
    public enum DocumentFormat { Undefined, Xlsx, Xls }
    public enum EncryptionType { Compatible, Strong }
    [Flags]
    public enum PasteSpecial { Values = 1, Formulas = 2, Formats = 4, All = Values | Formulas | Formats }
    public enum ReferenceStyle { A1, R1C1 }
    public enum UnderlineType { None, Single, Double }
    public enum BuiltInStyleId { Normal }
    public enum SpreadsheetHorizontalAlignment { General, Left, Center, Right, Fill, Justify }

    public partial class EncryptionSettings
    {
        public EncryptionType Type { get; set; }
    }

    public partial class DataImportOptions
    {
        public CultureInfo FormulaCulture { get; set; }
        public bool ImportFormulas { get; set; }
        public ReferenceStyle ReferenceStyle { get; set; }
    }

    public sealed partial class ErrorValueInfo
    {
        internal ErrorValueInfo(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() { return Name; }
    }

    public partial class CellValue
    {
        internal readonly object Raw;
        internal CellValue(object raw) { Raw = raw; }
        public static readonly CellValue ErrorReference = new CellValue(new ErrorValueInfo("#REF!"));
        public static readonly CellValue ErrorInvalidValueInFunction = new CellValue(new ErrorValueInfo("#VALUE!"));
        public static readonly CellValue ErrorValueNotAvailable = new CellValue(new ErrorValueInfo("#N/A"));
        public static readonly CellValue ErrorName = new CellValue(new ErrorValueInfo("#NAME?"));
        public static readonly CellValue ErrorDivisionByZero = new CellValue(new ErrorValueInfo("#DIV/0!"));
        public bool IsEmpty { get { return Raw == null; } }
        public bool IsText { get { return Raw is string; } }
        public bool IsNumeric { get { return Raw is double; } }
        public bool IsBoolean { get { return Raw is bool; } }
        public bool IsDateTime { get { return Raw is DateTime; } }
        public string TextValue { get { return Raw as string; } }
        public double NumericValue { get { return Raw is double d ? d : Raw is DateTime t ? t.ToOADate() : 0d; } }
        public bool BooleanValue { get { return Raw is bool b && b; } }
        public DateTime DateTimeValue { get { return Raw is DateTime t ? t : Raw is double d ? DateTime.FromOADate(d) : DateTime.MinValue; } }
        public ErrorValueInfo ErrorValue { get { return Raw as ErrorValueInfo; } }
        public object ToObject() { return Raw is ErrorValueInfo e ? e.Name : Raw; }
        public static CellValue FromObject(object value) { return new CellValue(Normalize(value)); }
        public static implicit operator CellValue(string value) { return FromObject(value); }
        public static implicit operator CellValue(double value) { return new CellValue(value); }
        public override string ToString() { return ValueText.Format(Raw); }

        internal static object Normalize(object value)
        {
            switch (value)
            {
                case null: return null;
                case CellValue cv: return cv.Raw;
                case ParameterValue pv: return pv.Raw;
                case string s: return s.Length == 0 ? null : s;
                case double _: case bool _: case DateTime _: case ErrorValueInfo _: return value;
                case char c: return c.ToString();
                case DBNull _: return null;
                case IConvertible conv when value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint || value is long || value is ulong || value is float || value is decimal:
                    return conv.ToDouble(CultureInfo.InvariantCulture);
                default: return value.ToString();
            }
        }
    }

    static class ValueText
    {
        internal static string Format(object raw, string numberFormat = null)
        {
            switch (raw)
            {
                case null: return string.Empty;
                case double d: return string.IsNullOrEmpty(numberFormat) || numberFormat == "General" ? d.ToString(CultureInfo.CurrentCulture) : FormatNumber(d, numberFormat);
                case bool b: return b ? "TRUE" : "FALSE";
                case DateTime t: return t.ToString(CultureInfo.CurrentCulture);
                default: return raw.ToString();
            }
        }

        static string FormatNumber(double d, string format)
        {
            try { return d.ToString(format.Replace("\"", "'"), CultureInfo.CurrentCulture); }
            catch (FormatException) { return d.ToString(CultureInfo.CurrentCulture); }
        }
    }

    public partial class ActiveSheetChangedEventArgs : EventArgs
    {
        public ActiveSheetChangedEventArgs(string oldActiveSheetName, string newActiveSheetName) { OldActiveSheetName = oldActiveSheetName; NewActiveSheetName = newActiveSheetName; }
        public string OldActiveSheetName { get; }
        public string NewActiveSheetName { get; }
    }

    public partial class SheetRemovingEventArgs : EventArgs
    {
        public SheetRemovingEventArgs(string sheetName) { SheetName = sheetName; }
        public string SheetName { get; }
    }

    public partial class RangeCopiedEventArgs : EventArgs
    {
        public RangeCopiedEventArgs(CellRange range) { Range = range; }
        public CellRange Range { get; }
    }

    public partial class CopiedRangePastingEventArgs : EventArgs
    {
        public CopiedRangePastingEventArgs(CellRange sourceRange, CellRange targetRange, PasteSpecial pasteSpecialFlags)
        {
            SourceRange = sourceRange;
            TargetRange = targetRange;
            PasteSpecialFlags = pasteSpecialFlags;
        }
        public CellRange SourceRange { get; }
        public CellRange TargetRange { get; }
        public PasteSpecial PasteSpecialFlags { get; }
        public bool Cancel { get; set; }
    }

    public partial class RowsChangedEventArgs : EventArgs
    {
        public RowsChangedEventArgs(string sheetName, int startIndex, int count) { SheetName = sheetName; StartIndex = startIndex; Count = count; }
        public string SheetName { get; }
        public int StartIndex { get; }
        public int Count { get; }
    }

    public partial class RowsChangingEventArgs : RowsChangedEventArgs
    {
        public RowsChangingEventArgs(string sheetName, int startIndex, int count) : base(sheetName, startIndex, count) { }
        public bool Cancel { get; set; }
    }

    public partial interface IWorkbook
    {
        WorksheetCollection Worksheets { get; }
        CustomFunctionCollection CustomFunctions { get; }
        FormulaEngine FormulaEngine { get; }
        WorkbookHistory History { get; }
        StyleCollection Styles { get; }
        bool Modified { get; set; }
        object Tag { get; set; }
    }

    public partial class Workbook : IWorkbook, IDisposable
    {
        internal int Version;
        readonly WorksheetCollection worksheets;
        public Workbook()
        {
            worksheets = new WorksheetCollection(this);
            CustomFunctions = new CustomFunctionCollection(this);
            FormulaEngine = new FormulaEngine(this);
            History = new WorkbookHistory();
            Styles = new StyleCollection();
            worksheets.Add();
            Modified = false;
        }
        public WorksheetCollection Worksheets { get { return worksheets; } }
        public CustomFunctionCollection CustomFunctions { get; }
        public FormulaEngine FormulaEngine { get; }
        public WorkbookHistory History { get; }
        public StyleCollection Styles { get; }
        bool modified;

        public bool Modified
        {
            get { return modified; }
            set
            {
                if (modified != value)
                {
                    modified = value;
                    ModifiedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        // Raised when Modified flips, whatever changed the workbook.
        internal event EventHandler ModifiedChanged;

        // Raised when a sheet's selection is set, by the control or through the sheet.
        internal Action<Worksheet> SelectionChanged;

        public object Tag { get; set; }
        public void Dispose() { }

        internal void Changed() { Version++; Modified = true; }

        public void CreateNewDocument()
        {
            worksheets.Clear();
            worksheets.Add();
            History.Clear();
            Modified = false;
        }

        /// <summary>
        /// This always reads the file as xlsx, whatever its extension, while DevExpress picks the
        /// format from the file extension.
        /// </summary>
        public bool LoadDocument(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
                XlsxStore.Load(this, stream);
            return true;
        }

        /// <summary>
        /// The format argument is ignored here and the stream is always read as xlsx, while
        /// DevExpress reads it in the format it is given, such as xls.
        /// </summary>
        public bool LoadDocument(Stream stream, DocumentFormat format)
        {
            XlsxStore.Load(this, stream);
            return true;
        }

        public bool LoadDocument(byte[] buffer, DocumentFormat format)
        {
            using (var stream = new MemoryStream(buffer))
                return LoadDocument(stream, format);
        }

        public bool SaveDocument(string fileName)
        {
            using (var stream = File.Create(fileName))
                XlsxStore.Save(this, stream);
            Modified = false;
            return true;
        }

        /// <summary>
        /// The format argument is ignored here and xlsx is always written, while DevExpress writes
        /// the requested format.
        /// </summary>
        public void SaveDocument(Stream stream, DocumentFormat format) { XlsxStore.Save(this, stream); }

        /// <summary>
        /// The format and the encryption settings are both ignored here, so the bytes are always
        /// unencrypted xlsx, while DevExpress writes the requested format and encrypts it.
        /// </summary>
        public byte[] SaveDocument(DocumentFormat format, EncryptionSettings encryptionSettings)
        {
            using (var stream = new MemoryStream())
            {
                XlsxStore.Save(this, stream);
                return stream.ToArray();
            }
        }
    }

    public partial class WorkbookHistory
    {
        /// <summary>
        /// This does nothing in this stub because no undo history is kept, while DevExpress clears
        /// the undo and redo history.
        /// </summary>
        public void Clear() { }
    }

    public partial class StyleCollection : IEnumerable<Style>
    {
        readonly Dictionary<BuiltInStyleId, Style> styles = new Dictionary<BuiltInStyleId, Style>();
        internal StyleCollection() { styles[BuiltInStyleId.Normal] = new Style(BuiltInStyleId.Normal.ToString()); }
        public Style this[BuiltInStyleId id]
        {
            get
            {
                if (!styles.TryGetValue(id, out var style))
                    styles[id] = style = new Style(id.ToString());
                return style;
            }
        }
        public IEnumerator<Style> GetEnumerator() { return styles.Values.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class Style
    {
        internal Style(string name) { Name = name; Font = new SpreadsheetFont(); }
        public string Name { get; }
        public SpreadsheetFont Font { get; }
    }

    public partial class WorksheetCollection : IEnumerable<Worksheet>
    {
        readonly Workbook workbook;
        readonly List<Worksheet> sheets = new List<Worksheet>();
        Worksheet active;
        internal WorksheetCollection(Workbook workbook) { this.workbook = workbook; }
        public int Count { get { return sheets.Count; } }
        public Worksheet this[int index] { get { return sheets[index]; } }
        public Worksheet this[string name]
        {
            get
            {
                var sheet = Find(name);
                if (sheet == null)
                    throw new ArgumentException("Worksheet not found: " + name);
                return sheet;
            }
        }
        public Worksheet ActiveWorksheet
        {
            get { return active != null && sheets.Contains(active) ? active : sheets.FirstOrDefault(); }
            set
            {
                var old = ActiveWorksheet;
                active = value;
                if (value != old)
                    ActiveChanged?.Invoke(old, value);
            }
        }

        // Raised when another sheet becomes the active one, whoever set it.
        internal event Action<Worksheet, Worksheet> ActiveChanged;
        public bool Contains(string name) { return Find(name) != null; }
        public Worksheet Add() { return Add(NextName()); }
        public Worksheet Add(string name)
        {
            var sheet = new Worksheet(workbook, name);
            sheets.Add(sheet);
            workbook.Changed();
            return sheet;
        }
        internal void Clear() { sheets.Clear(); active = null; workbook.Changed(); }
        internal int IndexOf(Worksheet sheet) { return sheets.IndexOf(sheet); }
        internal Worksheet Find(string name) { return sheets.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)); }
        string NextName()
        {
            int i = sheets.Count + 1;
            while (Contains("Sheet" + i))
                i++;
            return "Sheet" + i;
        }
        public IEnumerator<Worksheet> GetEnumerator() { return sheets.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class Worksheet
    {
        internal readonly Dictionary<long, Cell> CellMap = new Dictionary<long, Cell>();
        internal readonly Dictionary<int, Row> RowMap = new Dictionary<int, Row>();
        internal readonly Dictionary<int, Column> ColumnMap = new Dictionary<int, Column>();
        List<CellRange> selection = new List<CellRange>();
        string name;

        internal Worksheet(Workbook workbook, string name)
        {
            Workbook = workbook;
            this.name = name;
            Cells = new CellCollection(this);
            Range = new RangeProvider(this);
            Rows = new RowCollection(this);
            Columns = new ColumnCollection(this);
            Comments = new CommentCollection(this);
            Pictures = new PictureCollection();
        }

        public Workbook Workbook { get; }
        public string Name { get { return name; } set { name = value; Workbook.Changed(); } }
        public int Index { get { return Workbook.Worksheets.IndexOf(this); } }
        public bool Visible { get; set; } = true;
        public CellCollection Cells { get; }
        public RangeProvider Range { get; }
        public RowCollection Rows { get; }
        public ColumnCollection Columns { get; }
        public CommentCollection Comments { get; }
        public PictureCollection Pictures { get; }
        public Cell this[int rowIndex, int columnIndex] { get { return GetCell(rowIndex, columnIndex); } }
        public CellRange this[string reference] { get { return Range[reference]; } }

        public CellRange Selection
        {
            get { return selection.Count > 0 ? selection[0] : GetCell(0, 0); }
            set { SetSelectedRanges(new List<CellRange> { value }); }
        }

        public IList<CellRange> GetSelectedRanges() { return selection.ToList(); }
        public void SetSelectedRanges(IList<CellRange> ranges)
        {
            selection = ranges.ToList();
            Workbook.SelectionChanged?.Invoke(this);
        }

        public CellRange GetUsedRange()
        {
            var used = CellMap.Values.Where(c => c.IsUsed).ToList();
            if (used.Count == 0)
                return GetCell(0, 0);
            return new CellRange(this, used.Min(c => c.RowIndex), used.Min(c => c.ColumnIndex), used.Max(c => c.RowIndex), used.Max(c => c.ColumnIndex));
        }

        public void Clear(CellRange range)
        {
            foreach (var cell in CellMap.Values.Where(c => range.Contains(c.RowIndex, c.ColumnIndex)).ToList())
                CellMap.Remove(Key(cell.RowIndex, cell.ColumnIndex));
            Workbook.Changed();
        }

        public void Import(object[,] array, int firstRowIndex, int firstColumnIndex, DataImportOptions options)
        {
            for (int r = 0; r < array.GetLength(0); r++)
                for (int c = 0; c < array.GetLength(1); c++)
                {
                    var value = array[r, c];
                    var cell = GetCell(firstRowIndex + r, firstColumnIndex + c);
                    if (options != null && options.ImportFormulas && value is string s && s.StartsWith("=") && s.Length > 1)
                        cell.Formula = s;
                    else
                        cell.SetValue(value);
                }
        }

        internal int TopRow, LeftColumn;

        public void ScrollToRow(int rowIndex) { TopRow = Math.Max(0, rowIndex); }

        internal static long Key(int row, int column) { return ((long)row << 20) | (uint)column; }

        internal Cell GetCell(int row, int column)
        {
            if (row < 0 || column < 0)
                throw new ArgumentOutOfRangeException(row < 0 ? "row" : "column");
            var key = Key(row, column);
            if (!CellMap.TryGetValue(key, out var cell))
                CellMap[key] = cell = new Cell(this, row, column);
            return cell;
        }

        // Moves the cells at and below startRow by count rows (a negative count removes rows first).
        internal void ShiftRows(int startRow, int count)
        {
            var moved = CellMap.Values.Where(c => c.RowIndex >= startRow).OrderBy(c => count > 0 ? -c.RowIndex : c.RowIndex).ToList();
            foreach (var cell in moved)
            {
                CellMap.Remove(Key(cell.RowIndex, cell.ColumnIndex));
                if (count < 0 && cell.RowIndex < startRow - count)
                    continue;
                var to = GetCell(cell.RowIndex + count, cell.ColumnIndex);
                to.CopyFormat(cell);
                to.Tag = cell.Tag;
                if (cell.HasFormula)
                    to.Formula = cell.Formula;
                else
                    to.Value = cell.Value;
            }
            foreach (var formulaCell in Workbook.Worksheets.SelectMany(s => s.CellMap.Values).Where(c => c.HasFormula).ToList())
            {
                try { formulaCell.Formula = RowShifter.Shift(formulaCell.Formula, formulaCell, Name, count > 0 ? startRow : startRow + count, count); }
                catch (Exception) { }
            }
            Workbook.Changed();
        }

        internal Cell PeekCell(int row, int column)
        {
            CellMap.TryGetValue(Key(row, column), out var cell);
            return cell;
        }
    }

    public partial class CellCollection
    {
        readonly Worksheet sheet;
        internal CellCollection(Worksheet sheet) { this.sheet = sheet; }
        public Cell this[int rowIndex, int columnIndex] { get { return sheet.GetCell(rowIndex, columnIndex); } }
        public Cell this[string reference]
        {
            get
            {
                var range = sheet.Range[reference];
                return sheet.GetCell(range.TopRowIndex, range.LeftColumnIndex);
            }
        }
    }

    public partial class RangeProvider
    {
        readonly Worksheet sheet;
        internal RangeProvider(Worksheet sheet) { this.sheet = sheet; }
        public CellRange this[string reference] { get { return CellRange.Parse(sheet, reference); } }
        public CellRange FromLTRB(int leftColumnIndex, int topRowIndex, int rightColumnIndex, int bottomRowIndex)
        {
            return new CellRange(sheet, topRowIndex, leftColumnIndex, bottomRowIndex, rightColumnIndex);
        }
    }

    public partial class CellRange : IEnumerable<Cell>
    {
        internal const int MaxRow = 1048575, MaxColumn = 16383;
        internal CellRange(Worksheet worksheet, int top, int left, int bottom, int right)
        {
            Worksheet = worksheet;
            TopRowIndex = Math.Min(top, bottom);
            BottomRowIndex = Math.Max(top, bottom);
            LeftColumnIndex = Math.Min(left, right);
            RightColumnIndex = Math.Max(left, right);
        }

        public Worksheet Worksheet { get; }
        public int TopRowIndex { get; }
        public int BottomRowIndex { get; }
        public int LeftColumnIndex { get; }
        public int RightColumnIndex { get; }
        public int RowCount { get { return BottomRowIndex - TopRowIndex + 1; } }
        public int ColumnCount { get { return RightColumnIndex - LeftColumnIndex + 1; } }
        public int Width { get { return ColumnCount; } }
        public Cell this[int rowOffset, int columnOffset] { get { return Worksheet.GetCell(TopRowIndex + rowOffset, LeftColumnIndex + columnOffset); } }

        public CellValue Value
        {
            get { return Worksheet.GetCell(TopRowIndex, LeftColumnIndex).Value; }
            set { foreach (var cell in this) cell.Value = value; }
        }

        public string GetReferenceA1()
        {
            var first = CellReference.ToA1(TopRowIndex, LeftColumnIndex);
            return RowCount == 1 && ColumnCount == 1 ? first : first + ":" + CellReference.ToA1(BottomRowIndex, RightColumnIndex);
        }

        public bool IsIntersecting(CellRange other)
        {
            return other != null && other.Worksheet == Worksheet && other.LeftColumnIndex <= RightColumnIndex && other.RightColumnIndex >= LeftColumnIndex
                && other.TopRowIndex <= BottomRowIndex && other.BottomRowIndex >= TopRowIndex;
        }

        public void CopyFrom(CellRange source, PasteSpecial pasteType)
        {
            for (int r = 0; r < RowCount; r++)
                for (int c = 0; c < ColumnCount; c++)
                {
                    var from = source.Worksheet.GetCell(source.TopRowIndex + r % source.RowCount, source.LeftColumnIndex + c % source.ColumnCount);
                    var to = this[r, c];
                    if ((pasteType & PasteSpecial.Formats) != 0)
                        to.CopyFormat(from);
                    if ((pasteType & PasteSpecial.Formulas) != 0 && from.HasFormula)
                        to.Formula = CellReference.Shift(from.Formula, to.RowIndex - from.RowIndex, to.ColumnIndex - from.ColumnIndex);
                    else if ((pasteType & PasteSpecial.Values) != 0)
                        to.Value = from.Value;
                }
        }

        internal bool Contains(int row, int column)
        {
            return row >= TopRowIndex && row <= BottomRowIndex && column >= LeftColumnIndex && column <= RightColumnIndex;
        }

        internal static CellRange Parse(Worksheet sheet, string reference)
        {
            var text = reference.Trim();
            int bang = text.LastIndexOf('!');
            if (bang >= 0)
            {
                var name = text.Substring(0, bang).Trim('\'');
                sheet = sheet.Workbook.Worksheets[name];
                text = text.Substring(bang + 1);
            }
            var parts = text.Split(':');
            if (!CellReference.TryParse(parts[0], out int r1, out int c1) | !CellReference.TryParse(parts[parts.Length - 1], out int r2, out int c2))
                throw new ArgumentException("Invalid range reference: " + reference);
            if (r1 < 0 || r2 < 0) { r1 = 0; r2 = MaxRow; }
            if (c1 < 0 || c2 < 0) { c1 = 0; c2 = MaxColumn; }
            return new CellRange(sheet, r1, c1, r2, c2);
        }

        public IEnumerator<Cell> GetEnumerator()
        {
            int bottom = BottomRowIndex, right = RightColumnIndex;
            if (RowCount * (long)ColumnCount > 100000)
            {
                var used = Worksheet.CellMap.Values.Where(c => c.IsUsed).ToList();
                bottom = Math.Min(bottom, used.Count == 0 ? TopRowIndex : Math.Max(TopRowIndex, used.Max(c => c.RowIndex)));
                right = Math.Min(right, used.Count == 0 ? LeftColumnIndex : Math.Max(LeftColumnIndex, used.Max(c => c.ColumnIndex)));
            }
            for (int r = TopRowIndex; r <= bottom; r++)
                for (int c = LeftColumnIndex; c <= right; c++)
                    yield return Worksheet.GetCell(r, c);
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class Row : CellRange
    {
        internal Row(Worksheet sheet, int index) : base(sheet, index, 0, index, MaxColumn) { Index = index; }
        public int Index { get; }
        public bool Visible { get; set; } = true;
        public double Height { get; set; } = 20;
    }

    public partial class Column : CellRange
    {
        internal Column(Worksheet sheet, int index) : base(sheet, 0, index, MaxRow, index) { Index = index; }
        public int Index { get; }
        public bool Visible { get; set; } = true;
        public bool Hidden { get { return !Visible; } set { Visible = !value; } }
        public double Width { get; set; } = 64;
    }

    public partial class RowCollection
    {
        readonly Worksheet sheet;
        internal RowCollection(Worksheet sheet) { this.sheet = sheet; }
        public Row this[int index]
        {
            get
            {
                if (!sheet.RowMap.TryGetValue(index, out var row))
                    sheet.RowMap[index] = row = new Row(sheet, index);
                return row;
            }
        }
    }

    public partial class ColumnCollection
    {
        readonly Worksheet sheet;
        internal ColumnCollection(Worksheet sheet) { this.sheet = sheet; }
        public Column this[int index]
        {
            get
            {
                if (!sheet.ColumnMap.TryGetValue(index, out var column))
                    sheet.ColumnMap[index] = column = new Column(sheet, index);
                return column;
            }
        }
    }

    public partial class Cell : CellRange
    {
        object raw;
        ParsedExpression parsed;
        string formula;
        object cached;
        int cachedVersion = -1;
        bool evaluating;

        internal Cell(Worksheet worksheet, int row, int column) : base(worksheet, row, column, row, column)
        {
            Font = new SpreadsheetFont();
            Alignment = new SpreadsheetAlignment();
        }

        public int RowIndex { get { return TopRowIndex; } }
        public int ColumnIndex { get { return LeftColumnIndex; } }
        public object Tag { get; set; }
        public string NumberFormat { get; set; } = "General";
        public SpreadsheetFont Font { get; }
        public SpreadsheetAlignment Alignment { get; }
        public Color FillColor { get; set; } = Color.Empty;
        public bool HasFormula { get { return formula != null; } }
        public bool IsEmpty { get { return formula == null && raw == null; } }
        public string DisplayText { get { return ValueText.Format(Value.Raw, NumberFormat); } }
        public double ColumnWidth { get { return Worksheet.Columns[ColumnIndex].Width; } set { Worksheet.Columns[ColumnIndex].Width = value; } }
        internal bool IsUsed { get { return !IsEmpty || FillColor != Color.Empty; } }

        public new CellValue Value
        {
            get { return new CellValue(formula != null ? Evaluate() : raw); }
            set { SetRaw(CellValue.Normalize(value)); }
        }

        public void SetValue(object value) { SetRaw(CellValue.Normalize(value)); }

        public string Formula
        {
            get { return formula ?? ValueText.Format(raw); }
            set
            {
                if (string.IsNullOrEmpty(value) || !value.StartsWith("="))
                {
                    SetRaw(CellValue.Normalize(value));
                    return;
                }
                parsed = Worksheet.Workbook.FormulaEngine.Parse(value);
                formula = value;
                raw = null;
                Worksheet.Workbook.Changed();
            }
        }

        // Binds the formula text again (to functions registered since); text that does not parse evaluates to #NAME?.
        internal void Rebind()
        {
            try { parsed = Worksheet.Workbook.FormulaEngine.Parse(formula); }
            catch (ArgumentException) { parsed = null; }
        }

        internal void LoadFormula(string text)
        {
            formula = text;
            raw = null;
            Rebind();
        }

        void SetRaw(object value)
        {
            raw = value;
            formula = null;
            parsed = null;
            Worksheet.Workbook.Changed();
        }

        object Evaluate()
        {
            var book = Worksheet.Workbook;
            if (cachedVersion == book.Version)
                return cached;
            if (evaluating)
                return 0d;
            evaluating = true;
            try
            {
                int version = book.Version;
                var context = new EvaluationContext(book, Worksheet, RowIndex, ColumnIndex);
                var result = parsed == null ? CellValue.ErrorName.Raw : FormulaCalculator.Scalar(parsed.Expression.Evaluate(context));
                cached = result;
                cachedVersion = version == book.Version ? version : -1;
                return result;
            }
            finally
            {
                evaluating = false;
            }
        }

        internal void CopyFormat(Cell from)
        {
            NumberFormat = from.NumberFormat;
            FillColor = from.FillColor;
            Font.CopyFrom(from.Font);
            Alignment.CopyFrom(from.Alignment);
        }
    }

    public partial class SpreadsheetFont
    {
        public string Name { get; set; } = "Calibri";
        public double Size { get; set; } = 11;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Strikethrough { get; set; }
        public UnderlineType UnderlineType { get; set; }
        public Color Color { get; set; } = Color.Empty;
        internal void CopyFrom(SpreadsheetFont other)
        {
            Name = other.Name; Size = other.Size; Bold = other.Bold; Italic = other.Italic;
            Strikethrough = other.Strikethrough; UnderlineType = other.UnderlineType; Color = other.Color;
        }
    }

    public partial class SpreadsheetAlignment
    {
        public SpreadsheetHorizontalAlignment Horizontal { get; set; }
        public bool WrapText { get; set; }
        public int Indent { get; set; }
        internal void CopyFrom(SpreadsheetAlignment other) { Horizontal = other.Horizontal; WrapText = other.WrapText; Indent = other.Indent; }
    }

    public partial class Comment
    {
        internal Comment(CellRange reference, string author, string text) { Reference = reference; Author = author; Text = text; }
        public CellRange Reference { get; }
        public string Author { get; set; }
        public string Text { get; set; }
    }

    public partial class CommentCollection : IEnumerable<Comment>
    {
        readonly Worksheet sheet;
        readonly List<Comment> comments = new List<Comment>();
        internal CommentCollection(Worksheet sheet) { this.sheet = sheet; }
        public Comment Add(CellRange reference, string author, string text)
        {
            var comment = new Comment(reference, author, text);
            comments.Add(comment);
            return comment;
        }
        public IEnumerator<Comment> GetEnumerator() { return comments.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class SpreadsheetImageSource
    {
        internal Image Image;
        public static SpreadsheetImageSource FromImage(Image image) { return new SpreadsheetImageSource { Image = image }; }
    }

    public partial class Picture
    {
        internal Picture(SpreadsheetImageSource source, CellRange range) { Source = source; Range = range; }
        internal SpreadsheetImageSource Source;
        internal CellRange Range;
    }

    public partial class PictureCollection
    {
        readonly List<Picture> pictures = new List<Picture>();
        /// <summary>
        /// The lockAspectRatio argument is ignored here and the picture only records its source and
        /// target range, while DevExpress uses the flag to keep the image's proportions.
        /// </summary>
        public Picture AddPicture(SpreadsheetImageSource source, CellRange targetRange, bool lockAspectRatio)
        {
            var picture = new Picture(source, targetRange);
            pictures.Add(picture);
            return picture;
        }
    }

    public partial class CustomFunctionCollection : IEnumerable<ICustomFunction>
    {
        readonly Workbook workbook;
        readonly List<ICustomFunction> functions = new List<ICustomFunction>();
        internal CustomFunctionCollection(Workbook workbook) { this.workbook = workbook; }
        public void Add(ICustomFunction function)
        {
            functions.RemoveAll(f => string.Equals(f.Name, function.Name, StringComparison.OrdinalIgnoreCase));
            functions.Add(function);
            // Formulas parsed before the function was known are bound to it now.
            foreach (var cell in workbook.Worksheets.SelectMany(s => s.CellMap.Values).Where(c => c.HasFormula))
                cell.Rebind();
            workbook.Version++;
        }
        internal ICustomFunction Find(string name) { return functions.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)); }
        public IEnumerator<ICustomFunction> GetEnumerator() { return functions.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    static class CellReference
    {
        internal static string ColumnName(int column)
        {
            var name = string.Empty;
            for (int c = column + 1; c > 0; c = (c - 1) / 26)
                name = (char)('A' + (c - 1) % 26) + name;
            return name;
        }

        internal static string ToA1(int row, int column) { return ColumnName(column) + (row + 1); }

        static readonly System.Text.RegularExpressions.Regex Reference =
            new System.Text.RegularExpressions.Regex(@"(?<![A-Za-z0-9_.$])\$?[A-Za-z]{1,3}\$?[0-9]+(:\$?[A-Za-z]{1,3}\$?[0-9]+)?(?![A-Za-z0-9_(])");

        // A copied formula's relative references move by the offset of the copy; $-anchored parts
        // and text in quotes stay, and a reference moved off the sheet becomes #REF!.
        internal static string Shift(string formula, int rows, int columns)
        {
            var parts = formula.Split('"');
            for (int i = 0; i < parts.Length; i += 2)
                parts[i] = Reference.Replace(parts[i], m =>
                {
                    var ends = m.Value.Split(':');
                    for (int e = 0; e < ends.Length; e++)
                    {
                        string end = ends[e];
                        int digits = end.IndexOfAny("0123456789".ToCharArray());
                        bool fixedColumn = end[0] == '$', fixedRow = end[digits - 1] == '$';
                        TryParse(end, out int row, out int column);
                        column += fixedColumn ? 0 : columns;
                        row += fixedRow ? 0 : rows;
                        if (column < 0 || row < 0)
                            return "#REF!";
                        ends[e] = (fixedColumn ? "$" : "") + ColumnName(column) + (fixedRow ? "$" : "") + (row + 1);
                    }
                    return string.Join(":", ends);
                });
            return string.Join("\"", parts);
        }

        // A part without letters gives column -1, a part without digits gives row -1 (whole rows or columns).
        internal static bool TryParse(string text, out int row, out int column)
        {
            row = column = -1;
            text = text.Replace("$", string.Empty).Trim().ToUpperInvariant();
            int i = 0, col = 0;
            while (i < text.Length && text[i] >= 'A' && text[i] <= 'Z')
                col = col * 26 + (text[i++] - 'A' + 1);
            if (!int.TryParse(text.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out int r))
                r = 0;
            if (i == 0 && r == 0 || i < text.Length && r == 0)
                return false;
            column = col - 1;
            row = r - 1;
            return true;
        }
    }
}
