/*
 * Handles dropping a bound field onto a spreadsheet. When dropping is allowed, it selects the
 * target rows, then writes the field's name, caption and format, a generated block of rule rows
 * and a table-field reference into a single row. ExportOptions.Droppable gates both the drag
 * effect and cell creation. ExportOptions.FullTitle decides whether the name, caption and format
 * cells are written and how many ranges are selected. CreateCells calls FindTopCell, which builds
 * a CellItem tree from the item's rules grouped by key and passes it to
 * SheetExportModel.ApplyCellInfo to write into the sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using SystemCommunicator;


namespace App
{
    public sealed class CellDragDropHandler2 : CellBinder
    {
        public CellDragDropHandler2()
        {

        }

        /// <summary>
        /// Selects rows below the current cell before returning the effect. Each range ends at the
        /// current row plus ItemList.Count, so an empty ItemList makes the end row equal to the
        /// current row. When Droppable is false, nothing is selected and a different effect value
        /// is returned.
        /// </summary>
        public override DragDropEffects GetDefaultDragEffect()
        {
            if (!ExportOptions.Droppable)
                return (DragDropEffects)EmbeddedPayload.ReadInt32(4432);
            var spr = ExportOptions.SpControl;
            var t = ExportOptions.CurrentCell;
            // With FullTitle, two ranges built from two address formats are selected; otherwise
            // one range is selected. SetSelectedRanges replaces the selection with the whole list.
            if (ExportOptions.FullTitle)
            {
                var ranges = new List<CellRange>();
                ranges.Add(t.Worksheet.Range[string.Format(ResourceStrings.GetString(10696), t.RowIndex + EmbeddedPayload.ReadInt32(4436), t.RowIndex + ItemList.Count)]);
                ranges.Add(t.Worksheet.Range[string.Format(ResourceStrings.GetString(10852), t.RowIndex + EmbeddedPayload.ReadInt32(4440), t.RowIndex + ItemList.Count)]);
                spr.SetSelectedRanges(ranges);
            }
            else
            {
                var ranges = new List<CellRange>();
                ranges.Add(t.Worksheet.Range[string.Format(ResourceStrings.GetString(10871), t.RowIndex + EmbeddedPayload.ReadInt32(4444), t.RowIndex + ItemList.Count)]);
                spr.SetSelectedRanges(ranges);
            }
            return (DragDropEffects)EmbeddedPayload.ReadInt32(4448);
        }

        /// <summary>
        /// Returns the cells written for one dropped item, or an empty list when dropping is off.
        /// Null results from SetCellValue are not added, so the list can be shorter than the number
        /// of writes. All target cells share pasteCell's row and differ only by column.
        /// </summary>
        protected override List<Cell> CreateCells(CellItem2 item, Cell pasteCell, bool createRange = true)
        {
            var workSheet = pasteCell.Worksheet;
            var cells = new List<Cell>();
            if (!ExportOptions.Droppable)
                return cells;
            var info = ExportOptions.TheWorkBook.Details;
            var nameCell = workSheet.Cells[pasteCell.RowIndex, EmbeddedPayload.ReadInt32(4452)];
            var captionCell = workSheet.Cells[pasteCell.RowIndex, EmbeddedPayload.ReadInt32(4456)];
            var formatCell = workSheet.Cells[pasteCell.RowIndex, EmbeddedPayload.ReadInt32(4460)];
            var topCell = workSheet.Cells[pasteCell.RowIndex, EmbeddedPayload.ReadInt32(4464)];
            Cell defCell;
            if (ExportOptions.FullTitle)
            {
                if ((defCell = SheetExportModel.SetCellValue(nameCell, item.Name, EmbeddedPayload.ReadInt32(4468) != 0, EmbeddedPayload.ReadInt32(4472))) != null)
                    cells.Add(defCell);
                // With createRange false, the caption and format are written only when the
                // workbook details ask for them through ShowCaption and ShowFormat. The name is
                // written whenever FullTitle holds.
                if (createRange || info.ShowCaption)
                {
                    if ((defCell = SheetExportModel.SetCellValue(captionCell, item.Caption, EmbeddedPayload.ReadInt32(4476) != 0, EmbeddedPayload.ReadInt32(4480))) != null)
                        cells.Add(defCell);
                }
                if (createRange || info.ShowFormat)
                {
                    if ((defCell = SheetExportModel.SetCellValue(formatCell, item.Format, EmbeddedPayload.ReadInt32(4484) != 0, EmbeddedPayload.ReadInt32(4488))) != null)
                        cells.Add(defCell);
                }
            }
            // The rule block and the table-field reference are written whether or not FullTitle is
            // set.
            if ((defCell = FindTopCell(topCell, item)) != null)
                cells.Add(defCell);
            if ((defCell = SheetExportModel.SetCellValue(workSheet.Cells[pasteCell.RowIndex, EmbeddedPayload.ReadInt32(4492)], LibraryReferenceFunction.BuildReference(item.TableName, item.FieldName), EmbeddedPayload.ReadInt32(4496) != 0, EmbeddedPayload.ReadInt32(4500))) != null)
                cells.Add(defCell);
            return cells;
        }

        /// <summary>
        /// Builds a CellItem tree anchored at sourceCell and applies it to the sheet. The tree
        /// holds one header per rule group, followed by rows for that group's rules. Row positions
        /// come from a running counter rather than from the sheet.
        /// </summary>
        protected Cell FindTopCell(Cell sourceCell, CellItem2 item)
        {
            var topItem = new CellItem
            {
                RowIndex = sourceCell.RowIndex,
                ColumnIndex = sourceCell.ColumnIndex,
                Kind = (BindingKind)EmbeddedPayload.ReadInt32(4504)
            };
            // The top item's value is taken from ColumnWidths, indexed by the kind that was just
            // set.
            topItem.Value = CellEvaluatorFunction.FormatValue(ExportPalette.ColumnWidths[topItem.Kind]);

            var entries = GetEntries(item);
            // SortedList orders groups by RowKey, so header order follows the key's comparison and
            // not the order of the entries. Each rule is appended to its group's list in entry
            // order, before the later sort by Order.
            var dictionary1 = new SortedList<RowKey, List<CellRule>>();
            foreach (CellRule current in entries)
            {
                if (!dictionary1.ContainsKey(current.GroupKey))
                    dictionary1.Add(current.GroupKey, new List<CellRule>());
                dictionary1[current.GroupKey].Add(current);
            }

            bool showAll = EmbeddedPayload.ReadInt32(4508) != 0;
            FileDetails style;
            // A range style found on the source cell overrides the default showAll.
            if (CellExtensions.TryGetRangeStyle(sourceCell, out style))
                showAll = style.ShowAll;

            int row = EmbeddedPayload.ReadInt32(4512);
            foreach (KeyValuePair<RowKey, List<CellRule>> keyValuePair in dictionary1)
            {
                // Sorts each group in place by Order. List.Sort is not stable, so rules with equal
                // Order may change places.
                keyValuePair.Value.Sort((a, b) => a.Order.CompareTo(b.Order));
                var header = new CellItem();
                header.RowIndex = row;
                row += EmbeddedPayload.ReadInt32(4516);
                header.ColumnIndex = EmbeddedPayload.ReadInt32(4520);
                header.Merged = EmbeddedPayload.ReadInt32(4524) != 0;
                header.Value = KeyWrapper.ToDisplayString(keyValuePair.Key);
                topItem.AddItem(header, EmbeddedPayload.ReadInt32(4528) != 0);

                // startRow marks the group's first rule row and becomes the start of the range
                // written for special-category rules.
                int startRow = row;
                foreach (CellRule rule in keyValuePair.Value)
                {
                    // Special-category rules are skipped unless showAll holds. Every other rule
                    // gets the five base columns: name, caption, length, category and precision.
                    if (rule.Category != ResourceStrings.GetString(10890) || showAll)
                    {
                        topItem.AddItem(SheetExportModel.CreateCellInfo(topItem, row, EmbeddedPayload.ReadInt32(4532), rule.Name), EmbeddedPayload.ReadInt32(4536) != 0);
                        topItem.AddItem(SheetExportModel.CreateCellInfo(topItem, row, EmbeddedPayload.ReadInt32(4540), rule.Caption), EmbeddedPayload.ReadInt32(4544) != 0);
                        topItem.AddItem(SheetExportModel.CreateCellInfo(topItem, row, EmbeddedPayload.ReadInt32(4548), rule.Length), EmbeddedPayload.ReadInt32(4552) != 0);
                        topItem.AddItem(SheetExportModel.CreateCellInfo(topItem, row, EmbeddedPayload.ReadInt32(4556), rule.Category), EmbeddedPayload.ReadInt32(4560) != 0);
                        topItem.AddItem(SheetExportModel.CreateCellInfo(topItem, row, EmbeddedPayload.ReadInt32(4564), rule.Precision), EmbeddedPayload.ReadInt32(4568) != 0);
                        if (rule.Category == ResourceStrings.GetString(10890))
                        {
                            // When too few rows of this group lie above the current one, the
                            // special rule gets no formula cells. The row is still advanced before
                            // continue, because continue skips the shared advance at the end of
                            // the loop.
                            if (startRow > row - EmbeddedPayload.ReadInt32(4572))
                            {
                                row += EmbeddedPayload.ReadInt32(4644);
                                continue;
                            }
                            // The range text is formatted from startRow and the current row, so it
                            // spans the rows this group has written so far.
                            topItem.AddItem(SheetExportModel.CreateCellInfo(topItem, row, EmbeddedPayload.ReadInt32(4576), string.Format(ResourceStrings.GetString(10893), startRow + EmbeddedPayload.ReadInt32(4580), row)), EmbeddedPayload.ReadInt32(4584) != 0);
                            topItem.AddItem(SheetExportModel.CreateCellInfo(topItem, row, EmbeddedPayload.ReadInt32(4588), string.Format(ResourceStrings.GetString(10924), row + EmbeddedPayload.ReadInt32(4592))), EmbeddedPayload.ReadInt32(4596) != 0);
                            int nextRow = row + EmbeddedPayload.ReadInt32(4604);
                            topItem.AddItem(SheetExportModel.CreateCellInfo(topItem, row, EmbeddedPayload.ReadInt32(4600), ResourceStrings.GetString(10983) + nextRow.ToString()), EmbeddedPayload.ReadInt32(4608) != 0);
                        }
                        else if (!string.IsNullOrEmpty(rule.Expression))
                        {
                            // A rule with a non-empty Expression gets a formatted message cell
                            // plus two cells built from offsets of the current row. A rule without
                            // one gets only the five base columns.
                            topItem.AddItem(SheetExportModel.CreateCellInfo(topItem, row, EmbeddedPayload.ReadInt32(4612), CellValueFunction.FormatMessage(rule.Expression, rule.Format, rule.Name)), EmbeddedPayload.ReadInt32(4616) != 0);
                            topItem.AddItem(SheetExportModel.CreateCellInfo(topItem, row, EmbeddedPayload.ReadInt32(4620), string.Format(ResourceStrings.GetString(10988), row + EmbeddedPayload.ReadInt32(4624))), EmbeddedPayload.ReadInt32(4628) != 0);
                            int nextRow = row + EmbeddedPayload.ReadInt32(4636);
                            topItem.AddItem(SheetExportModel.CreateCellInfo(topItem, row, EmbeddedPayload.ReadInt32(4632), ResourceStrings.GetString(10983) + nextRow.ToString()), EmbeddedPayload.ReadInt32(4640) != 0);
                        }
                        row += EmbeddedPayload.ReadInt32(4644);
                    }
                }
                // Adds extra spacing after each group, on top of the per-rule advance.
                row += EmbeddedPayload.ReadInt32(4648);
            }
            // The cell returned here is added to CreateCells' list only when it is not null.
            return SheetExportModel.ApplyCellInfo(sourceCell, topItem);
        }
    }
}
