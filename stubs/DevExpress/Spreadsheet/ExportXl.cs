// Stand-in for the DevExpress suite: DevExpress.Export.Xl, a streaming writer that fills an in-memory workbook
// and writes it as xlsx when the document is disposed (Xls requests are written as xlsx too).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using DevExpress.Spreadsheet;

namespace DevExpress.Export.Xl
{
    public enum XlDocumentFormat { Xlsx, Xls }
    public enum XlHorizontalAlignment { General, Left, Center, Right, Fill, Justify }
    public enum XlVerticalAlignment { Top, Center, Bottom }

    public partial struct XlColor
    {
        internal Color Color;
        public static XlColor FromArgb(int argb) { return new XlColor { Color = System.Drawing.Color.FromArgb(argb) }; }
    }

    public partial class XlFill
    {
        internal XlColor Color;
        public static XlFill SolidFill(XlColor color) { return new XlFill { Color = color }; }
    }

    public partial class XlCellAlignment
    {
        public XlHorizontalAlignment HorizontalAlignment { get; set; }
        public XlVerticalAlignment VerticalAlignment { get; set; }
        public bool WrapText { get; set; }
        public int Indent { get; set; }
    }

    public partial class XlCellFormatting
    {
        public XlCellAlignment Alignment { get; set; }
        public XlFill Fill { get; set; }
        public string NumberFormat { get; set; }
    }

    public partial class XlDocumentOptions
    {
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
    }

    public static partial class XlExport
    {
        public static IXlExporter CreateExporter(XlDocumentFormat documentFormat) { return new XlExporter(); }
    }

    public partial interface IXlExporter
    {
        IXlDocument CreateDocument(Stream stream);
    }

    public partial interface IXlDocument : IDisposable
    {
        XlDocumentOptions Options { get; }
        IXlSheet CreateSheet();
    }

    public partial interface IXlSheet : IDisposable
    {
        string Name { get; set; }
        IXlColumn CreateColumn(int columnIndex);
        IXlRow CreateRow();
        IXlRow CreateRow(int rowIndex);
    }

    public partial interface IXlColumn : IDisposable
    {
        float WidthInCharacters { get; set; }
        void ApplyFormatting(XlCellFormatting formatting);
    }

    public partial interface IXlRow : IDisposable
    {
        IXlCell CreateCell();
        IXlCell CreateCell(int columnIndex);
        void ApplyFormatting(XlFill fill);
    }

    public partial interface IXlCell : IDisposable
    {
        XlVariantValue Value { get; set; }
        void ApplyFormatting(XlFill fill);
        void ApplyFormatting(XlCellFormatting formatting);
    }

    public partial struct XlVariantValue
    {
        internal object Raw;
        public static implicit operator XlVariantValue(string value) { return new XlVariantValue { Raw = value }; }
        public static implicit operator XlVariantValue(double value) { return new XlVariantValue { Raw = value }; }
        public static implicit operator XlVariantValue(DateTime value) { return new XlVariantValue { Raw = value }; }
    }

    sealed class XlExporter : IXlExporter
    {
        public IXlDocument CreateDocument(Stream stream) { return new XlDocument(stream); }
    }

    sealed class XlDocument : IXlDocument
    {
        readonly Stream stream;
        internal readonly Workbook Workbook = new Workbook();
        internal XlDocument(Stream stream) { this.stream = stream; Workbook.Worksheets.Clear(); }
        public XlDocumentOptions Options { get; } = new XlDocumentOptions();
        public IXlSheet CreateSheet() { return new XlSheet(Workbook.Worksheets.Add()); }
        public void Dispose()
        {
            if (Workbook.Worksheets.Count == 0)
                Workbook.Worksheets.Add();
            Workbook.SaveDocument(stream, DevExpress.Spreadsheet.DocumentFormat.Xlsx);
        }
    }

    sealed class XlSheet : IXlSheet
    {
        internal readonly Worksheet Sheet;
        int nextRow;
        internal XlSheet(Worksheet sheet) { Sheet = sheet; }
        public string Name { get { return Sheet.Name; } set { Sheet.Name = value; } }
        public IXlColumn CreateColumn(int columnIndex) { return new XlColumn(this, Sheet.Columns[columnIndex]); }
        public IXlRow CreateRow() { return CreateRow(nextRow); }
        public IXlRow CreateRow(int rowIndex) { nextRow = rowIndex + 1; return new XlRow(this, rowIndex); }
        public void Dispose() { }

        // Column formatting applies to the cells of that column that are written later.
        internal static void Apply(Cell cell, XlCellFormatting formatting)
        {
            if (formatting.Fill != null)
                cell.FillColor = formatting.Fill.Color.Color;
            if (formatting.NumberFormat != null)
                cell.NumberFormat = formatting.NumberFormat;
            if (formatting.Alignment != null)
            {
                cell.Alignment.Horizontal = (SpreadsheetHorizontalAlignment)formatting.Alignment.HorizontalAlignment;
                cell.Alignment.WrapText = formatting.Alignment.WrapText;
                cell.Alignment.Indent = formatting.Alignment.Indent;
            }
        }

        internal readonly Dictionary<int, XlCellFormatting> ColumnFormats = new Dictionary<int, XlCellFormatting>();

        sealed class XlColumn : IXlColumn
        {
            readonly XlSheet sheet;
            readonly Column column;
            internal XlColumn(XlSheet sheet, Column column) { this.sheet = sheet; this.column = column; }
            public float WidthInCharacters { get { return (float)((column.Width - 5) / 7); } set { column.Width = value * 7 + 5; } }
            public void ApplyFormatting(XlCellFormatting formatting) { sheet.ColumnFormats[column.Index] = formatting; }
            public void Dispose() { }
        }
    }

    sealed class XlRow : IXlRow
    {
        readonly XlSheet sheet;
        readonly int row;
        int nextCell;
        XlFill fill;
        internal XlRow(XlSheet sheet, int row) { this.sheet = sheet; this.row = row; }
        public IXlCell CreateCell() { return CreateCell(nextCell); }
        public IXlCell CreateCell(int columnIndex)
        {
            nextCell = columnIndex + 1;
            var cell = sheet.Sheet[row, columnIndex];
            if (sheet.ColumnFormats.TryGetValue(columnIndex, out var format))
                XlSheet.Apply(cell, format);
            if (fill != null)
                cell.FillColor = fill.Color.Color;
            return new XlCell(cell);
        }
        public void ApplyFormatting(XlFill fill)
        {
            this.fill = fill;
            for (int c = 0; c < nextCell; c++)
                sheet.Sheet[row, c].FillColor = fill.Color.Color;
        }
        public void Dispose() { }
    }

    sealed class XlCell : IXlCell
    {
        readonly Cell cell;
        internal XlCell(Cell cell) { this.cell = cell; }
        public XlVariantValue Value { get { return new XlVariantValue { Raw = cell.Value.ToObject() }; } set { cell.SetValue(value.Raw); } }
        public void ApplyFormatting(XlFill fill) { cell.FillColor = fill.Color.Color; }
        public void ApplyFormatting(XlCellFormatting formatting) { XlSheet.Apply(cell, formatting); }
        public void Dispose() { }
    }
}
