using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace App
{
    public static partial class PathFinder
    {
        /// <summary>
        /// Shows a workbook file in the control; a file that does not exist yet gives an empty
        /// workbook.
        /// </summary>
        public static void Load(TreeNodeData node, SpreadsheetControl control)
        {
            string path = node.GetFullPath();
            if (File.Exists(path))
            {
                control.LoadDocument(path);
            }
            else
            {
                control.CreateNewDocument();
            }
        }

        /// <summary>
        /// Writes the table of a binding into a fresh workbook of the control: its cells (values,
        /// formulas and formats) on the first sheet, its grouped cells on a second one, the hidden
        /// rows and columns, the column widths and the comments. The workbook keeps the binding,
        /// so its cells can be traced back to their items.
        /// </summary>
        public static void Load(CellValueBinding binding, SpreadsheetControl control)
        {
            control.BeginUpdate();
            try
            {
                control.CreateNewDocument();
                IWorkbook workbook = control.Document;
                CellExtensions.SetWorkbookInfo(workbook, binding);
                CellItem table = binding.Item;
                if (table != null)
                {
                    RecordItem record = binding.Context;
                    Worksheet sheet = workbook.Worksheets[0];
                    WriteLayers(sheet, table.Layers, record);
                    foreach (int row in table.HiddenRows.Concat(table.FilteredRows))
                    {
                        sheet.Rows[row].Visible = false;
                    }
                    foreach (int column in table.HiddenColumns)
                    {
                        sheet.Columns[column].Visible = false;
                    }
                    foreach (KeyValuePair<int, double> width in table.ColumnWidths)
                    {
                        sheet.Columns[width.Key].Width = width.Value;
                    }
                    foreach (CommentSnapshot comment in table.Comments)
                    {
                        sheet.Comments.Add(sheet.Range[comment.Reference], comment.Author, comment.Text);
                    }
                    if (table.GroupLayers.Count > 0)
                    {
                        WriteLayers(workbook.Worksheets.Add(), table.GroupLayers, record);
                    }
                }
                workbook.History.Clear();
                workbook.Modified = false;
            }
            finally
            {
                control.EndUpdate();
            }
        }

        private static void WriteLayers(Worksheet sheet, SortedList<int, PathLayer> layers, RecordItem record)
        {
            foreach (PathLayer layer in layers.Values)
            {
                foreach (CellItem item in layer.Items.Values)
                {
                    WriteCell(sheet.Cells[item.Row, item.Column], item, record);
                }
            }
        }

        private static void WriteCell(Cell cell, CellItem item, RecordItem record)
        {
            string text = item.Value as string;
            if (text != null && text.StartsWith(ResourceStrings.GetString(8252)))
            {
                cell.Formula = text;
            }
            else if (item.Value != null)
            {
                cell.SetValue(item.Value);
            }
            cell.Font.Bold = item.Bold;
            cell.Font.Italic = item.Italic;
            cell.Font.UnderlineType = item.Underline ? UnderlineType.Single : UnderlineType.None;
            cell.Font.Strikethrough = item.Strikethrough;
            // An empty font name and size 0 follow the record's defaults.
            if (!string.IsNullOrEmpty(item.FontName))
            {
                cell.Font.Name = item.FontName;
            }
            else if (record != null && !string.IsNullOrEmpty(record.DefaultFontName))
            {
                cell.Font.Name = record.DefaultFontName;
            }
            if (item.FontSize > 0)
            {
                cell.Font.Size = item.FontSize;
            }
            else if (record != null && record.DefaultFontSize > 0)
            {
                cell.Font.Size = record.DefaultFontSize;
            }
            switch (item.Alignment)
            {
                case ValueKind.Left: cell.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Left; break;
                case ValueKind.Right: cell.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Right; break;
                case ValueKind.Center: cell.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center; break;
                case ValueKind.Justify: cell.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Justify; break;
            }
            cell.Alignment.WrapText = item.WrapText;
            cell.Alignment.Indent = item.Indent;
            if (!string.IsNullOrEmpty(item.CellFormat))
            {
                cell.NumberFormat = item.CellFormat;
            }
            // 0 is no fill and int.MinValue no font colour, as CollectCellSnapshots keeps them.
            if (item.FillColor != 0)
            {
                cell.FillColor = Color.FromArgb(item.FillColor);
            }
            if (item.FontColor != int.MinValue && item.FontColor != 0)
            {
                cell.Font.Color = Color.FromArgb(item.FontColor);
            }
        }

        /// <summary>
        /// The report rows of a record's table: read from the control when it shows that table,
        /// otherwise from the table written into a pooled control.
        /// </summary>
        public static IList GetRows(RecordItem record, SpreadsheetControl control)
        {
            CellValueBinding binding;
            bool shown = control != null && CellExtensions.TryGetWorkbookInfo(control.Document, out binding) && binding.Context == record && binding.Item == record.Root;
            return ReadReportRows(record, record.Root, shown ? control : null);
        }

        private static string ReadText(Cell cell)
        {
            return cell.Value.IsEmpty ? emptyText : cell.Value.IsText ? cell.Value.TextValue : cell.DisplayText;
        }

        private static double ReadNumber(Cell cell)
        {
            return cell.Value.IsNumeric ? cell.Value.NumericValue : 0d;
        }

        /// <summary>
        /// The texts in column B of the block's other rows (down to the next item number), one per
        /// line.
        /// </summary>
        private static string ReadDetails(Worksheet sheet, int row, CellRange usedRange)
        {
            List<string> lines = new List<string>();
            for (int next = row + 1; next <= usedRange.BottomRowIndex && sheet.Cells[next, 0].Value.IsEmpty; next++)
            {
                string text = ReadText(sheet.Cells[next, 1]);
                if (!string.IsNullOrEmpty(text))
                {
                    lines.Add(text);
                }
            }
            return string.Join(Environment.NewLine, lines);
        }

        private static string Translate(string text)
        {
            return Localizer.Current.Translate(text);
        }

        /// <summary>
        /// The first cell under the context cell, searched layer by layer and through nested
        /// blocks, whose row the filter matches; null when no row matches.
        /// </summary>
        private static CellItem FindFirstCell(RowContext context, Func<RowContext, IEnumerable<int>> indexSelector, Func<RowContext, bool> isMatch)
        {
            foreach (KeyValuePair<int, PathLayer> layer in context.TheDxCell.Layers)
            {
                RowContext rowContext = new RowContext(context.TheWorkbook, context.LevelIndex, context.TheDxCell, layer.Key, layer.Value);
                if (isMatch(rowContext))
                {
                    return context.TheDxCell;
                }
                IEnumerable<int> kept = indexSelector(rowContext);
                foreach (KeyValuePair<int, CellItem> item in layer.Value.Items)
                {
                    if (item.Value.Layers.Count == 0 || kept.Contains(item.Key))
                    {
                        continue;
                    }
                    CellItem match = FindFirstCell(new RowContext(context.TheWorkbook, context.LevelIndex + 1, item.Value), indexSelector, isMatch);
                    if (match != null)
                    {
                        return match;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Whether the cell of a row holds the row's button (a bound item).
        /// </summary>
        private static bool IsButtonCell(Cell cell)
        {
            CellItem item;
            return CellExtensions.TryGetCellInfo(cell, out item) && item.Value != null;
        }

        /// <summary>
        /// Keeps the column indexes a grouping takes over from a row.
        /// </summary>
        private sealed class ColumnFilter
        {
            public IEnumerable<int> Indexes;

            internal bool ContainsIndex(int index)
            {
                return Indexes.Contains(index);
            }
        }
    }
}
