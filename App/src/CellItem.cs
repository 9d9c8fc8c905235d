using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// One bound cell of a sheet, or a block of them. A cell keeps its position, binding kind,
    /// value and format. A block keeps its cells in layers (one layer per row) on the sheet and,
    /// for the grouped view, on the group sheet; it also keeps the row and column states of the
    /// sheet it is bound to. Positions are zero-based.
    /// </summary>
    public partial class CellItem
    {
        private SortedList<int, PathLayer> layers = new SortedList<int, PathLayer>();
        private SortedList<int, PathLayer> groupLayers = new SortedList<int, PathLayer>();

        public int Row { get; set; }

        public int Column { get; set; }

        [JsonIgnore]
        public int RowIndex
        {
            get { return Row; }
            set { Row = value; }
        }

        [JsonIgnore]
        public int ColumnIndex
        {
            get { return Column; }
            set { Column = value; }
        }

        /// <summary>
        /// Position within its layer, and the layer it sits in.
        /// </summary>
        public int Index { get; set; }

        public int LayerIndex { get; set; }

        public BindingKind Kind { get; set; }

        [JsonIgnore]
        public BindingKind Binding
        {
            get { return Kind; }
            set { Kind = value; }
        }

        [JsonIgnore]
        public BindingKind RptType
        {
            get { return Kind; }
        }

        public object Value { get; set; }

        public double? NumericValue { get; set; }

        [JsonIgnore]
        public double? Number
        {
            get { return NumericValue ?? (Value is double ? (double?)(double)Value : null); }
        }

        public string DisplayText { get; set; }

        public string Source { get; set; }

        public BindingKind TemplateName { get; set; }

        public ValueKind ValueKind { get; set; }

        public ValueKind Alignment { get; set; }

        public string CellFormat { get; set; }

        public string FontName { get; set; }

        public double FontSize { get; set; }

        public int FontColor { get; set; }

        public int FillColor { get; set; }

        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public bool Underline { get; set; }

        public bool Strikethrough { get; set; }

        public int Indent { get; set; }

        public bool WrapText { get; set; }

        public bool Merged { get; set; }

        public bool IsCopy { get; set; }

        public bool IsGrowable { get; set; }

        [JsonIgnore]
        public bool FromUI { get; set; }

        public SortedList<int, PathLayer> Layers
        {
            get { return layers; }
            set { layers = value ?? new SortedList<int, PathLayer>(); }
        }

        public SortedList<int, PathLayer> GroupLayers
        {
            get { return groupLayers; }
            set { groupLayers = value ?? new SortedList<int, PathLayer>(); }
        }

        [JsonIgnore]
        public SortedList<int, PathLayer> Rows
        {
            get { return layers; }
        }

        [JsonIgnore]
        public SortedList<int, PathLayer> OriginLayers
        {
            get { return layers; }
        }

        [JsonIgnore]
        public SortedList<int, PathLayer> Content
        {
            get { return layers; }
        }

        /// <summary>
        /// Every cell held by the block, layer by layer.
        /// </summary>
        [JsonIgnore]
        public List<CellItem> Entries
        {
            get { return layers.Values.SelectMany(layer => layer.Items.Values).ToList(); }
        }

        public HashSet<int> HiddenRows { get; set; } = new HashSet<int>();

        public HashSet<int> HiddenColumns { get; set; } = new HashSet<int>();

        public HashSet<int> MarkedRows { get; set; } = new HashSet<int>();

        public HashSet<int> FilteredRows { get; set; } = new HashSet<int>();

        public Dictionary<int, double> ColumnWidths { get; set; } = new Dictionary<int, double>();

        public List<CommentSnapshot> Comments { get; set; } = new List<CommentSnapshot>();

        /// <summary>
        /// Adds a cell to the layer of its row; an existing cell at that place is kept unless
        /// replace is set.
        /// </summary>
        public void AddItem(CellItem item, bool replace)
        {
            PathLayer layer = GetLayer(layers, item.Row);
            if (replace || !layer.Items.ContainsKey(item.Column))
            {
                item.LayerIndex = item.Row;
                item.Index = item.Column;
                layer.Items[item.Column] = item;
            }
        }

        public void Append(CellItem item, bool replace)
        {
            AddItem(item, replace);
        }

        /// <summary>
        /// The cell at a place of the sheet (visible) or the group sheet, searched through nested
        /// blocks; null when there is none.
        /// </summary>
        public CellItem FindItem(int row, int column, bool visible)
        {
            return Descendants(visible).FirstOrDefault(item => item.Row == row && item.Column == column);
        }

        public CellItem FindAt(int row, int column, bool visible)
        {
            return FindItem(row, column, visible);
        }

        public CellItem FindCell(int row, int column, bool visible)
        {
            return FindItem(row, column, visible);
        }

        public List<CellItem> GetItemsInRange(int top, int left, int bottom, int right, bool visible, Predicate<CellItem> match)
        {
            return Descendants(visible)
                .Where(item => item.Row >= top && item.Row <= bottom && item.Column >= left && item.Column <= right && (match == null || match(item)))
                .ToList();
        }

        public List<CellItem> FindInRange(int top, int bottom, int left, int right, bool visible, Predicate<CellItem> match)
        {
            return GetItemsInRange(top, left, bottom, right, visible, match);
        }

        public List<CellItem> FindItemsInArea(int top, int bottom, int left, int right, bool visible, Predicate<CellItem> match)
        {
            return GetItemsInRange(top, left, bottom, right, visible, match);
        }

        /// <summary>
        /// The cell of a layer at an index, or null.
        /// </summary>
        public CellItem GetChild(int layerIndex, int index, bool visible)
        {
            PathLayer layer;
            CellItem item;
            return LayersFor(visible).TryGetValue(layerIndex, out layer) && layer.Items.TryGetValue(index, out item) ? item : null;
        }

        /// <summary>
        /// Puts a cell into the block: a cell already at its place takes its value, kind and
        /// format and is returned; otherwise the cell itself is added.
        /// </summary>
        public CellItem MergeItem(CellItem item, bool visible)
        {
            CellItem existing = FindItem(item.Row, item.Column, visible);
            if (existing == null)
            {
                PathLayer layer = GetLayer(LayersFor(visible), item.Row);
                layer.Items[item.Column] = item;
                item.LayerIndex = item.Row;
                item.Index = item.Column;
                return item;
            }
            existing.Kind = item.Kind;
            existing.Value = item.Value;
            existing.NumericValue = item.NumericValue;
            existing.DisplayText = item.DisplayText;
            existing.ValueKind = item.ValueKind;
            existing.Alignment = item.Alignment;
            existing.CellFormat = item.CellFormat;
            return existing;
        }

        public void ApplyMove(CellItem item, bool visible)
        {
            MergeItem(item, visible);
        }

        /// <summary>
        /// Registers a growable value cell and gives the layer that holds it.
        /// </summary>
        public PathLayer GetValueDisplayRange(CellItem item, bool visible)
        {
            MergeItem(item, visible);
            return GetLayer(LayersFor(visible), item.Row);
        }

        /// <summary>
        /// Rows were inserted: cells at or below the row move down by the count.
        /// </summary>
        public void PrepareRows(int row, int count, bool visible)
        {
            ShiftRows(LayersFor(visible), row, count);
            ShiftSet(HiddenRows, row, count);
            ShiftSet(MarkedRows, row, count);
            ShiftSet(FilteredRows, row, count);
        }

        /// <summary>
        /// Rows were deleted: their cells go, cells below move up by the count.
        /// </summary>
        public void RemoveRows(int row, int count, bool visible)
        {
            SortedList<int, PathLayer> target = LayersFor(visible);
            foreach (int key in target.Keys.Where(key => key >= row && key < row + count).ToList())
            {
                target.Remove(key);
            }
            HiddenRows.RemoveWhere(index => index >= row && index < row + count);
            MarkedRows.RemoveWhere(index => index >= row && index < row + count);
            FilteredRows.RemoveWhere(index => index >= row && index < row + count);
            ShiftRows(target, row + count, -count);
            ShiftSet(HiddenRows, row + count, -count);
            ShiftSet(MarkedRows, row + count, -count);
            ShiftSet(FilteredRows, row + count, -count);
        }

        /// <summary>
        /// Takes the sheet's comments; true when they differ from the ones kept.
        /// </summary>
        public bool SyncComments(List<CommentSnapshot> comments, bool visible)
        {
            bool changed = comments.Count != Comments.Count
                || comments.Zip(Comments, (a, b) => a.Reference != b.Reference || a.Author != b.Author || a.Text != b.Text).Any(differs => differs);
            Comments = new List<CommentSnapshot>(comments);
            return changed;
        }

        /// <summary>
        /// Whether the cell's value or text mentions the pattern.
        /// </summary>
        public bool Matches(string pattern)
        {
            string text = Value as string ?? DisplayText;
            return !string.IsNullOrEmpty(pattern) && text != null && text.IndexOf(pattern, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public string GetName()
        {
            return DisplayText ?? Convert.ToString(Value, CultureInfo.InvariantCulture) ?? string.Empty;
        }

        public string GetAddress()
        {
            return string.Concat(ToColumnLetter(Column), FormatIndex(Row));
        }

        public string ToDisplayString()
        {
            return string.Concat(GetAddress(), " ", GetName()).Trim();
        }

        /// <summary>
        /// The values of the block's cells on the sheet (visible) or the group sheet, as a table
        /// from their first row and column.
        /// </summary>
        public object[,] ToArray(bool visible)
        {
            List<CellItem> cells = Descendants(visible).ToList();
            if (cells.Count == 0)
            {
                return new object[0, 0];
            }
            int top = cells.Min(c => c.Row);
            int left = cells.Min(c => c.Column);
            object[,] values = new object[cells.Max(c => c.Row) - top + 1, cells.Max(c => c.Column) - left + 1];
            foreach (CellItem cell in cells)
            {
                values[cell.Row - top, cell.Column - left] = cell.Value;
            }
            return values;
        }

        /// <summary>
        /// A copy; with layers, the layers and their cells are copied too.
        /// </summary>
        public CellItem Clone(bool withLayers)
        {
            CellItem copy = (CellItem)MemberwiseClone();
            copy.layers = new SortedList<int, PathLayer>();
            copy.groupLayers = new SortedList<int, PathLayer>();
            if (withLayers)
            {
                foreach (KeyValuePair<int, PathLayer> pair in layers)
                {
                    copy.layers.Add(pair.Key, pair.Value.Clone());
                }
                foreach (KeyValuePair<int, PathLayer> pair in groupLayers)
                {
                    copy.groupLayers.Add(pair.Key, pair.Value.Clone());
                }
            }
            copy.HiddenRows = new HashSet<int>(HiddenRows);
            copy.HiddenColumns = new HashSet<int>(HiddenColumns);
            copy.MarkedRows = new HashSet<int>(MarkedRows);
            copy.FilteredRows = new HashSet<int>(FilteredRows);
            copy.ColumnWidths = new Dictionary<int, double>(ColumnWidths);
            copy.Comments = new List<CommentSnapshot>(Comments);
            return copy;
        }

        /// <summary>
        /// A row or column index as shown to the user (one-based).
        /// </summary>
        public static string FormatIndex(int index)
        {
            return (index + 1).ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The letters of a zero-based column: 0 is A, 25 is Z, 26 is AA.
        /// </summary>
        public static string ToColumnLetter(int column)
        {
            StringBuilder letters = new StringBuilder();
            for (int n = column + 1; n > 0; n = (n - 1) / 26)
            {
                letters.Insert(0, (char)('A' + (n - 1) % 26));
            }
            return letters.ToString();
        }

        public static string GetColumnName(int column)
        {
            return ToColumnLetter(column);
        }

        /// <summary>
        /// Whether the text is a cell reference such as B12 or $B$12; gives its row number.
        /// </summary>
        public static bool IsValidCellRef(string text, ref int rowNo)
        {
            string reference = (text ?? string.Empty).Replace("$", string.Empty).Trim().ToUpperInvariant();
            int digits = 0;
            while (digits < reference.Length && char.IsLetter(reference[digits]))
            {
                digits++;
            }
            int row;
            if (digits == 0 || digits > 3 || !int.TryParse(reference.Substring(digits), NumberStyles.None, CultureInfo.InvariantCulture, out row) || row < 1)
            {
                return false;
            }
            rowNo = row;
            return true;
        }

        public static bool TryParse(string text, out int key)
        {
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out key);
        }

        private SortedList<int, PathLayer> LayersFor(bool visible)
        {
            return visible ? layers : groupLayers;
        }

        private IEnumerable<CellItem> Descendants(bool visible)
        {
            foreach (PathLayer layer in LayersFor(visible).Values)
            {
                foreach (CellItem item in layer.Items.Values)
                {
                    yield return item;
                    foreach (CellItem nested in item.Descendants(visible))
                    {
                        yield return nested;
                    }
                }
            }
        }

        private static PathLayer GetLayer(SortedList<int, PathLayer> target, int row)
        {
            PathLayer layer;
            if (!target.TryGetValue(row, out layer))
            {
                layer = new PathLayer();
                layer.SetIndex(row);
                target.Add(row, layer);
            }
            return layer;
        }

        private static void ShiftRows(SortedList<int, PathLayer> target, int from, int by)
        {
            List<KeyValuePair<int, PathLayer>> moved = target.Where(pair => pair.Key >= from).ToList();
            foreach (KeyValuePair<int, PathLayer> pair in moved)
            {
                target.Remove(pair.Key);
            }
            foreach (KeyValuePair<int, PathLayer> pair in moved)
            {
                pair.Value.SetIndex(pair.Key + by);
                foreach (CellItem item in pair.Value.Items.Values)
                {
                    item.Row += by;
                    item.LayerIndex = item.Row;
                }
                target[pair.Key + by] = pair.Value;
            }
        }

        private static void ShiftSet(HashSet<int> rows, int from, int by)
        {
            List<int> moved = rows.Where(index => index >= from).ToList();
            rows.ExceptWith(moved);
            rows.UnionWith(moved.Select(index => index + by));
        }
    }

    /// <summary>
    /// One layer (row) of a block: its cells by column.
    /// </summary>
    public partial class PathLayer
    {
        public int Index { get; set; }

        public SortedList<int, CellItem> Items { get; set; } = new SortedList<int, CellItem>();

        [JsonIgnore]
        public SortedList<int, CellItem> Cells
        {
            get { return Items; }
        }

        public void SetIndex(int index)
        {
            Index = index;
        }

        public PathLayer Clone()
        {
            PathLayer copy = new PathLayer { Index = Index };
            foreach (KeyValuePair<int, CellItem> pair in Items)
            {
                copy.Items.Add(pair.Key, pair.Value.Clone(true));
            }
            return copy;
        }
    }

    /// <summary>
    /// A reference found in a record: the path of cells from the record's root to it.
    /// </summary>
    public partial class ChildItem
    {
        public RecordItem Record { get; set; }

        public List<CellItem> Cells { get; set; } = new List<CellItem>();

        public object Value
        {
            get { return Cells.Count == 0 ? null : Cells[Cells.Count - 1].Value; }
        }

        /// <summary>
        /// A copy with its own path list; the cells themselves are shared.
        /// </summary>
        public ChildItem Clone()
        {
            return new ChildItem { Record = Record, Cells = new List<CellItem>(Cells) };
        }

        public override string ToString()
        {
            return Cells.Count == 0 ? string.Empty : Cells[Cells.Count - 1].ToDisplayString();
        }
    }

    /// <summary>
    /// A comment of a sheet as taken into a binding.
    /// </summary>
    public partial class CommentSnapshot
    {
        public string Reference { get; set; }

        public string Author { get; set; }

        public string Text { get; set; }
    }

    public enum CellAlignment
    {
        General,
        Left,
        Right,
        Center,
        CenterContinuous,
        Fill,
    }

    public enum ValueKind
    {
        General,
        Left,
        Right,
        Center,
        Justify,
    }

    /// <summary>
    /// Steps of loading a sheet, as asked of the spreadsheet panel.
    /// </summary>
    public enum LoadPhase
    {
        Idle,
        Loading,
        Ready,
        Running,
        Paused,
        Stopped,
    }

    /// <summary>
    /// The sheet area and source file of the range-selection window.
    /// </summary>
    public partial class DocumentPathHolder
    {
        public string SheetName { get; set; }

        public string FilePath { get; set; }

        public int RowCount { get; set; }

        public int ColumnCount { get; set; }

        public int TopRow { get; set; }

        public int LeftColumn { get; set; }

        public int BottomRow
        {
            get { return TopRow + Math.Max(RowCount, 1) - 1; }
        }

        public int RightColumn
        {
            get { return LeftColumn + Math.Max(ColumnCount, 1) - 1; }
        }

        // The window's reset and save read the picked range and the sheet under these names, as
        // its sibling SpreadsheetForm reads DataRange and SheetName.
        public string drawingPath
        {
            get { return RangeAddress; }
            set { RangeAddress = value; }
        }

        public string excelUrl
        {
            get { return SheetName; }
            set { SheetName = value; }
        }
    }
}
