// Stand-in for the DevExpress suite: reading and writing the in-memory workbook as xlsx through ClosedXML.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    static class XlsxStore
    {
        internal static void Load(Workbook workbook, Stream stream)
        {
            using (var book = new XLWorkbook(stream))
            {
                workbook.Worksheets.Clear();
                foreach (var source in book.Worksheets)
                {
                    var sheet = workbook.Worksheets.Add(source.Name);
                    sheet.Visible = source.Visibility == XLWorksheetVisibility.Visible;
                    // Rows() and Columns() also give the rows and columns that hold no cell but are hidden or sized.
                    foreach (var column in source.Columns())
                    {
                        var target = sheet.Columns[column.ColumnNumber() - 1];
                        target.Width = column.Width * 7;
                        target.Visible = !column.IsHidden;
                    }
                    foreach (var row in source.Rows())
                        sheet.Rows[row.RowNumber() - 1].Visible = !row.IsHidden;
                    foreach (var from in source.CellsUsed(XLCellsUsedOptions.All))
                    {
                        var cell = sheet[from.Address.RowNumber - 1, from.Address.ColumnNumber - 1];
                        if (from.HasFormula)
                            cell.LoadFormula("=" + from.FormulaA1);
                        else
                            cell.SetValue(ReadValue(from.Value));
                        var style = from.Style;
                        if (style.Fill.PatternType == XLFillPatternValues.Solid && style.Fill.BackgroundColor.ColorType == XLColorType.Color)
                            cell.FillColor = style.Fill.BackgroundColor.Color;
                        cell.NumberFormat = string.IsNullOrEmpty(style.NumberFormat.Format) ? "General" : style.NumberFormat.Format;
                        cell.Font.Name = style.Font.FontName;
                        cell.Font.Size = style.Font.FontSize;
                        cell.Font.Bold = style.Font.Bold;
                        cell.Font.Italic = style.Font.Italic;
                        cell.Font.Strikethrough = style.Font.Strikethrough;
                        cell.Font.UnderlineType = style.Font.Underline == XLFontUnderlineValues.None ? UnderlineType.None : style.Font.Underline == XLFontUnderlineValues.Double ? UnderlineType.Double : UnderlineType.Single;
                        if (style.Font.FontColor.ColorType == XLColorType.Color)
                            cell.Font.Color = style.Font.FontColor.Color;
                        cell.Alignment.Horizontal = Enum.TryParse(style.Alignment.Horizontal.ToString(), out SpreadsheetHorizontalAlignment horizontal) ? horizontal : SpreadsheetHorizontalAlignment.General;
                        cell.Alignment.WrapText = style.Alignment.WrapText;
                        cell.Alignment.Indent = style.Alignment.Indent;
                        if (from.HasComment)
                            sheet.Comments.Add(cell, from.GetComment().Author, from.GetComment().Text);
                    }
                }
                if (workbook.Worksheets.Count == 0)
                    workbook.Worksheets.Add();
            }
            workbook.History.Clear();
            workbook.Modified = false;
        }

        static object ReadValue(XLCellValue value)
        {
            switch (value.Type)
            {
                case XLDataType.Boolean: return value.GetBoolean();
                case XLDataType.Number: return value.GetNumber();
                case XLDataType.Text: return value.GetText();
                case XLDataType.DateTime: return value.GetDateTime();
                case XLDataType.TimeSpan: return value.GetTimeSpan().TotalDays;
                case XLDataType.Error:
                    var name = value.ToString();
                    foreach (var e in new[] { CellValue.ErrorReference, CellValue.ErrorInvalidValueInFunction, CellValue.ErrorValueNotAvailable, CellValue.ErrorName, CellValue.ErrorDivisionByZero })
                        if (e.ErrorValue.Name == name)
                            return e.Raw;
                    return new ErrorValueInfo(name);
                default: return null;
            }
        }

        internal static void Save(Workbook workbook, Stream stream)
        {
            using (var book = new XLWorkbook())
            {
                foreach (var sheet in workbook.Worksheets)
                {
                    var target = book.Worksheets.Add(sheet.Name);
                    if (!sheet.Visible)
                        target.Visibility = XLWorksheetVisibility.Hidden;
                    foreach (var column in sheet.ColumnMap.Values)
                    {
                        target.Column(column.Index + 1).Width = column.Width / 7;
                        if (!column.Visible)
                            target.Column(column.Index + 1).Hide();
                    }
                    foreach (var row in sheet.RowMap.Values.Where(r => !r.Visible))
                        target.Row(row.Index + 1).Hide();
                    foreach (var cell in sheet.CellMap.Values.Where(c => c.IsUsed))
                    {
                        var to = target.Cell(cell.RowIndex + 1, cell.ColumnIndex + 1);
                        if (cell.HasFormula)
                            to.FormulaA1 = cell.Formula.Substring(1);
                        else
                            to.Value = WriteValue(cell.Value.Raw);
                        if (cell.FillColor != Color.Empty)
                            to.Style.Fill.SetBackgroundColor(XLColor.FromColor(cell.FillColor));
                        if (cell.NumberFormat != "General")
                            to.Style.NumberFormat.Format = cell.NumberFormat;
                        to.Style.Font.FontName = cell.Font.Name;
                        to.Style.Font.FontSize = cell.Font.Size;
                        to.Style.Font.Bold = cell.Font.Bold;
                        to.Style.Font.Italic = cell.Font.Italic;
                        to.Style.Font.Strikethrough = cell.Font.Strikethrough;
                        if (cell.Font.UnderlineType != UnderlineType.None)
                            to.Style.Font.Underline = cell.Font.UnderlineType == UnderlineType.Double ? XLFontUnderlineValues.Double : XLFontUnderlineValues.Single;
                        if (cell.Font.Color != Color.Empty)
                            to.Style.Font.FontColor = XLColor.FromColor(cell.Font.Color);
                        to.Style.Alignment.Horizontal = (XLAlignmentHorizontalValues)Enum.Parse(typeof(XLAlignmentHorizontalValues), cell.Alignment.Horizontal.ToString());
                        to.Style.Alignment.WrapText = cell.Alignment.WrapText;
                        to.Style.Alignment.Indent = cell.Alignment.Indent;
                    }
                    foreach (var comment in sheet.Comments)
                    {
                        var to = target.Cell(comment.Reference.TopRowIndex + 1, comment.Reference.LeftColumnIndex + 1);
                        to.CreateComment().SetAuthor(comment.Author ?? string.Empty).AddText(comment.Text ?? string.Empty);
                    }
                }
                book.SaveAs(stream);
            }
        }

        static XLCellValue WriteValue(object raw)
        {
            switch (raw)
            {
                case null: return Blank.Value;
                case double d: return d;
                case bool b: return b;
                case DateTime t: return t;
                case ErrorValueInfo e: return e.Name;
                default: return raw.ToString();
            }
        }
    }
}
