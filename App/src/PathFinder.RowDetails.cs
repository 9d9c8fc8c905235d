/*
 * Copies a workbook from one control to another and turns spreadsheet rows into report detail
 * objects. CopyEncryptedWorkbook saves the source as an Xlsx byte array with encryption settings,
 * loads it into the target, and then rewrites qualifying cells as plain text. BuildRowDetails
 * reads a RowContext, fills captions and optional cell values by the table's binding kind, and for
 * one kind adds a chart direction and chart ranges. For that kind it uses FindRowLabel to scan the
 * rows above and TryGetRowValues to scan the rows below. Column keys, cell counts, step sizes and
 * kind codes all come from EmbeddedPayload.ReadInt32, and display texts come from ResourceStrings
 * passed through Translate.
 */
using System;
using System.Linq;
using System.Text;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DimensionX.Entity.Report;
using Newtonsoft.Json;

namespace App
{
    public static partial class PathFinder
    {
        /// <summary>
        /// The source control is only read; the target receives its own document built from the
        /// saved bytes, and every used cell of every target worksheet is then visited.
        /// </summary>
        public static void CopyEncryptedWorkbook(SpreadsheetControl sourceWorkbook, SpreadsheetControl targetWorkbook)
        {
            SpreadsheetControl workbook = sourceWorkbook;
            DocumentFormat format = DocumentFormat.Xlsx;

            var encryptionSettings = new DevExpress.Spreadsheet.EncryptionSettings();
            // The encryption type is cast from a stored integer rather than named as an enum
            // member.
            encryptionSettings.Type = (EncryptionType)EmbeddedPayload.ReadInt32(106620);
            byte[] bytes = workbook.SaveDocument(format, encryptionSettings);
            // LoadDocument reads the same bytes in Xlsx format, so the target's previous document
            // is replaced.
            targetWorkbook.LoadDocument(bytes, DocumentFormat.Xlsx);
            foreach (Worksheet worksheet in targetWorkbook.Document.Worksheets)
            {
                foreach (Cell cell in worksheet.GetUsedRange())
                {
                    string InlineFormula;
                    string EncodedFormula;
                    string FunctionName;
                    string rowAndCol;
                    bool isArraryFormula;

                    // Only cells for which TryGetCellTextDetails returns true are rewritten; its
                    // five out values are not used here.
                    if (CellExtensions.TryGetCellTextDetails(cell, out InlineFormula, out EncodedFormula, out FunctionName, out rowAndCol, out isArraryFormula))
                    {
                        object obj = cell.Value.ToObject();
                        // The cell's current value is written back as text, replacing the cell's
                        // content; Convert.ToString turns a null object into an empty string.
                        cell.SetValue(Convert.ToString(obj));
                    }
                }
            }
        }

        /// <summary>
        /// The caption comes from ExportPalette.ColumnCaptions indexed by the table's kind, so
        /// every kind that reaches here needs an entry there.
        /// </summary>
        private static RptRowDetails BuildRowDetails(RowContext context)
        {
            var record = context.TheWorkbook;
            var number = context.LevelIndex;
            var rowIndex = context.RowIndex;
            var table = context.TheDxCell;
            var row = context.TheDxRow;

            var obj = new RptRowDetails(record, number, table, row, rowIndex, ExportPalette.ColumnCaptions[table.Kind].ToString());

            switch (table.Kind)
            {
                // For Year the translated text is followed by the level number rendered through a
                // resource format string; the other listed kinds use a translated text alone, and
                // unlisted kinds leave CellValue null.
                case BindingKind.Year: obj.CellValue = string.Concat(Translate(ResourceStrings.GetString(79287)), number.ToString(ResourceStrings.GetString(10065))); break;
                case BindingKind.Company: obj.CellValue = Translate(ResourceStrings.GetString(79328)); break;
                case BindingKind.Project: obj.CellValue = Translate(ResourceStrings.GetString(79365)); break;
                case BindingKind.MultiCompany: obj.CellValue = Translate(ResourceStrings.GetString(79406)); break;
                case BindingKind.MultiProject: obj.CellValue = Translate(ResourceStrings.GetString(234551)); break;
                default: obj.CellValue = null; break;
            }

            // Each optional style field is set only when the row holds the checked key; otherwise
            // this method leaves it untouched.
            if (row.Cells.ContainsKey(EmbeddedPayload.ReadInt32(106624)))
            {
                obj.ADTIONALSTYLE1 = row.Cells[EmbeddedPayload.ReadInt32(106628)].Value.ToString();
            }

            if (row.Cells.ContainsKey(EmbeddedPayload.ReadInt32(106632)))
            {
                obj.ADTIONALSTYLE2 = row.Cells[EmbeddedPayload.ReadInt32(106636)].Value.ToString();
            }

            if (row.Cells.ContainsKey(EmbeddedPayload.ReadInt32(106640)))
            {
                obj.ADTIONALSTYLE3 = row.Cells[EmbeddedPayload.ReadInt32(106644)].Value.ToString();
            }

            // ConvertDir is filled only for three kind codes, and only when the row holds the
            // checked cell.
            if ((int)table.Kind == EmbeddedPayload.ReadInt32(106648) || (int)table.Kind == EmbeddedPayload.ReadInt32(106652) || (int)table.Kind == EmbeddedPayload.ReadInt32(106656))
            {
                if (row.Cells.ContainsKey(EmbeddedPayload.ReadInt32(106660)))
                {
                    obj.ConvertDir = row.Cells[EmbeddedPayload.ReadInt32(106664)].Value.ToString();
                }
            }

            // FormulaContent needs one kind code and two keys present in the row.
            if ((int)table.Kind == EmbeddedPayload.ReadInt32(106668))
            {
                if (row.Cells.ContainsKey(EmbeddedPayload.ReadInt32(106672)))
                {
                    if (row.Cells.ContainsKey(EmbeddedPayload.ReadInt32(106676)))
                    {
                        obj.FormulaContent = row.Cells[EmbeddedPayload.ReadInt32(106680)].Value.ToString();
                    }
                }
            }

            // Chart fields are filled for one kind code, and the workbook record's kind decides
            // how the direction is chosen.
            if ((int)table.Kind == EmbeddedPayload.ReadInt32(106684))
            {
                if ((int)record.Kind == EmbeddedPayload.ReadInt32(106688))
                {
                    string valueRange, categoryRange, title;
                    int code = (int)table.TemplateName;
                    // The template code is shifted by a stored base, so three consecutive codes
                    // map to three translated directions and any other code gives null; for
                    // example, base plus one picks the second text.
                    switch (code - EmbeddedPayload.ReadInt32(106692))
                    {
                        case 0: obj.SubjDirection = Translate(ResourceStrings.GetString(234588)); break;
                        case 1: obj.SubjDirection = Translate(ResourceStrings.GetString(234621)); break;
                        case 2: obj.SubjDirection = Translate(ResourceStrings.GetString(234654)); break;
                        default: obj.SubjDirection = null; break;
                    }
                    // The three chart outputs are copied only when TryGetRowValues reports
                    // success, so on failure the fields keep their earlier values.
                    if (TryGetRowValues(table, rowIndex, out valueRange, out categoryRange, out title))
                    {
                        obj.ChartValSubjRange = valueRange;
                        obj.ChartCatSubjRange = categoryRange;
                        obj.ChartTitle = title;
                    }
                }
                else if (record.Kind == FileKind.Default)
                {
                    // For default-kind files the direction is inferred from label rows above the
                    // current row instead of from the template.
                    obj.SubjDirection = FindRowLabel(table, rowIndex);
                    string valueRange, categoryRange, title;
                    if (TryGetRowValues(table, rowIndex, out valueRange, out categoryRange, out title))
                    {
                        obj.ChartValSubjRange = valueRange;
                        obj.ChartCatSubjRange = categoryRange;
                        obj.ChartTitle = title;
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// Passes the four style values from the context straight into the constructor, in the
        /// constructor's order.
        /// </summary>
        private static RptCellDetails BuildCellDetails(CellContext context)
        {
            return new RptCellDetails(context.FillColor, context.FontColor, context.BorderStyle, context.BorderColor);
        }

        /// <summary>
        /// Walks upward from an offset above rowIndex, considering only rows with a set cell count
        /// and a given column, and returns the direction tied to the first label found.
        /// </summary>
        private static string FindRowLabel(CellItem table, int rowIndex)
        {
            PathLayer row = default;
            CellItem cell = default;
            string firstLabel = Translate(ResourceStrings.GetString(64375));
            string secondLabel = Translate(ResourceStrings.GetString(64392));
            string thirdLabel = Translate(ResourceStrings.GetString(64403));
            // If no label is found before the lower bound, the result stays the same text used for
            // the first label.
            string result = Translate(ResourceStrings.GetString(234588));
            int index = rowIndex - EmbeddedPayload.ReadInt32(106696);
            while (index >= EmbeddedPayload.ReadInt32(106716))
            {
                string text;
                if (table.Rows.TryGetValue(index, out row)
                    && row.Cells.Count == EmbeddedPayload.ReadInt32(106700)
                    && row.Cells.TryGetValue(EmbeddedPayload.ReadInt32(106704), out cell))
                {
                    text = cell.Value as string;
                    // Non-string cells and texts starting with the resource prefix fall through to
                    // the outer step instead of being matched.
                    if (text != null && !text.StartsWith(ResourceStrings.GetString(8252)))
                    {
                        text = text.Trim();
                        // The second label is tested before the first, so trimmed text that
                        // contains both labels yields the second direction.
                        if (text.Contains(secondLabel))
                        {
                            result = Translate(ResourceStrings.GetString(234621));
                            break;
                        }
                        if (text.Contains(firstLabel))
                        {
                            result = Translate(ResourceStrings.GetString(234588));
                            break;
                        }
                        if (text.Contains(thirdLabel))
                        {
                            result = Translate(ResourceStrings.GetString(234654));
                            break;
                        }
                        // Non-matching text rows and rows that fail the checks move back by
                        // separately stored step sizes.
                        index -= EmbeddedPayload.ReadInt32(106712);
                        continue;
                    }
                }
                index -= EmbeddedPayload.ReadInt32(106708);
            }
            return result;
        }

        /// <summary>
        /// Scans rows below rowIndex up to the last key of table.Rows and returns at the first stop
        /// row or marked data row; the outputs start null and are only set by a marked row.
        /// </summary>
        private static bool TryGetRowValues(CellItem table, int rowIndex, out string valueText, out string contentText, out string noteText)
        {
            valueText = null;
            contentText = null;
            noteText = null;
            // With no rows the upper bound is a stored constant; otherwise it depends on the key
            // order of table.Rows.
            int lastIndex = table.Rows.Count == 0 ? EmbeddedPayload.ReadInt32(106720) : table.Rows.Keys.Last();
            int index = rowIndex + EmbeddedPayload.ReadInt32(106724);
            PathLayer row = default;
            CellItem valueCell = default, contentCell = default, markerCell = default;
            CellItem noteCell = default;
            while (index <= lastIndex)
            {
                // Missing row indexes are skipped, so gaps between stored rows don't end the scan.
                if (!table.Rows.TryGetValue(index, out row))
                {
                    index += EmbeddedPayload.ReadInt32(106728);
                    continue;
                }

                // A row with the stored cell count and the checked key ends the scan early with a
                // stored result and null outputs.
                if (row.Cells.Count == EmbeddedPayload.ReadInt32(106732))
                {
                    if (row.Cells.ContainsKey(EmbeddedPayload.ReadInt32(106736)))
                    {
                        return EmbeddedPayload.ReadInt32(106740) != 0;
                    }
                }

                // A data row needs value, content and marker cells, and it counts only when the
                // marker equals a resource string, the value is a string and the content is
                // non-null.
                if (row.Cells.TryGetValue(EmbeddedPayload.ReadInt32(106744), out valueCell)
                    && row.Cells.TryGetValue(EmbeddedPayload.ReadInt32(106748), out contentCell)
                    && row.Cells.TryGetValue(EmbeddedPayload.ReadInt32(106752), out markerCell))
                {
                    var marker = markerCell.Value as string;
                    if (marker != null && marker == ResourceStrings.GetString(10890))
                    {
                        var value = valueCell.Value as string;
                        if (value != null && contentCell.Value != null)
                        {
                            valueText = value;
                            contentText = contentCell.Value.ToString();
                            // The note is optional; a missing or non-string note leaves noteText
                            // null while the row still counts.
                            if (row.Cells.TryGetValue(EmbeddedPayload.ReadInt32(106756), out noteCell))
                            {
                                var note = noteCell.Value as string;
                                if (note != null)
                                {
                                    noteText = note;
                                }
                            }
                            return EmbeddedPayload.ReadInt32(106760) != 0;
                        }
                    }
                }
                index += EmbeddedPayload.ReadInt32(106764);
            }
            // Running past lastIndex returns a stored result with all outputs still null.
            return EmbeddedPayload.ReadInt32(106768) != 0;
        }
    }
}
