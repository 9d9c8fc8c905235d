/*
 * Writes grid row items into a spreadsheet as a drop target. It reads the spreadsheet control, the
 * current cell and the drop flags from ExportOptions shared state, and when Droppable is false it
 * neither copies nor writes anything. When dropping is allowed, GetDefaultDragEffect passes ranges
 * starting at the current cell's row to CommonHelpers.CopyFormulaStoreValue and reports Copy.
 * CreateCells then fills cells for one item. Both methods branch on ExportOptions.FullTitle:
 * without it they use a single cell per item, and with it they use several columns of the same
 * row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;

namespace App
{
    public class CellCopyDropHandler : CellDropTarget
    {
        public CellCopyDropHandler()
        {
        }

        public override DragDropEffects GetDefaultDragEffect()
        {
            SpreadsheetControl spreadsheetControl = ExportOptions.SpControl;
            Cell startCell = ExportOptions.CurrentCell;

            // The early return happens before any range is built, so a disabled drop leaves the
            // sheet untouched.
            if (!ExportOptions.Droppable)
                return DragDropEffects.None;

            if (!ExportOptions.FullTitle)
            {
                SpreadsheetControl spreadsheetControlTemp = spreadsheetControl;
                List<CellRange> sourceRanges = new List<CellRange>();
                // The range is one column wide and ItemList.Count rows tall. For example, 3 items
                // with a start row index of 4 cover row indices 4 to 6.
                sourceRanges.Add(startCell.Worksheet.Range.FromLTRB(startCell.LeftColumnIndex, startCell.TopRowIndex, startCell.LeftColumnIndex, startCell.TopRowIndex + ItemList.Count - 1));
                bool i = CommonHelpers.CopyFormulaStoreValue(spreadsheetControlTemp, sourceRanges);

                return DragDropEffects.Copy;
            }

            SpreadsheetControl spreadsheetControlTemp2 = spreadsheetControl;
            List<CellRange> sourceRanges2 = new List<CellRange>();
            // Both full-title ranges are built from format strings that take two row numbers. The
            // first is the start row plus a stored offset, and the second is the start row plus
            // the item count.
            sourceRanges2.Add(startCell.Worksheet.Range[string.Format(ResourceStrings.GetString(10696), startCell.TopRowIndex + EmbeddedPayload.ReadInt32(5296), startCell.TopRowIndex + ItemList.Count)]);
            sourceRanges2.Add(startCell.Worksheet.Range[string.Format(ResourceStrings.GetString(10852), startCell.TopRowIndex + EmbeddedPayload.ReadInt32(5300), startCell.TopRowIndex + ItemList.Count)]);

            bool result = CommonHelpers.CopyFormulaStoreValue(spreadsheetControlTemp2, sourceRanges2);
            // Copy is returned whatever the helper's boolean reports.
            return DragDropEffects.Copy;
        }

        protected override List<Cell> CreateCells(GridRowItem item, Cell cell, bool tagForAssembly = true)
        {
            Worksheet sheet = cell.Worksheet;
            List<Cell> cells = new List<Cell>();

            if (!ExportOptions.Droppable)
                return cells;

            // The copy settings only matter in the full-title branch, where they gate the
            // component and description columns.
            FileDetails copySetting = ExportOptions.TheWorkBook.Details;
            Cell added;
            if (!ExportOptions.FullTitle)
            {
                // In single-cell mode the item becomes one formatted message built from its
                // prefix, number and tag. The message is written into the drop cell itself.
                added = SheetExportModel.SetCellValue(cell, CellValueFunction.FormatMessage(item.Prefix, item.Number, item.Tag), EmbeddedPayload.ReadInt32(5308) != 0, EmbeddedPayload.ReadInt32(5312));
                if (added != null)
                    cells.Add(added);
                return cells;
            }

            // All four target cells share the drop cell's row, but their columns come from stored
            // values rather than from the drop cell's column.
            Cell tagCell = sheet.Cells[cell.TopRowIndex, EmbeddedPayload.ReadInt32(5316)];
            Cell componentCell = sheet.Cells[cell.TopRowIndex, EmbeddedPayload.ReadInt32(5320)];
            Cell descriptionCell = sheet.Cells[cell.TopRowIndex, EmbeddedPayload.ReadInt32(5328)];
            Cell markCell = sheet.Cells[cell.TopRowIndex, EmbeddedPayload.ReadInt32(5332)];

            // SetCellValue can return null, and such results are skipped, so the list only holds
            // cells it actually returned.
            added = SheetExportModel.SetCellValue(tagCell, item.Tag, EmbeddedPayload.ReadInt32(5336) != 0, EmbeddedPayload.ReadInt32(5340));
            if (added != null)
                cells.Add(added);

            // tagForAssembly defaults to true. Under that default the component is written
            // regardless of the CopyComponent setting.
            if (tagForAssembly || copySetting.CopyComponent)
            {
                added = SheetExportModel.SetCellValue(componentCell, item.Component, EmbeddedPayload.ReadInt32(5344) != 0, EmbeddedPayload.ReadInt32(5348));
                if (added != null)
                    cells.Add(added);
            }

            if (tagForAssembly || copySetting.CopyDescription)
            {
                added = SheetExportModel.SetCellValue(descriptionCell, item.Description, EmbeddedPayload.ReadInt32(5352) != 0, EmbeddedPayload.ReadInt32(5356));
                if (added != null)
                    cells.Add(added);
            }

            // The mark column receives the same formatted message that single-cell mode writes.
            added = SheetExportModel.SetCellValue(markCell, CellValueFunction.FormatMessage(item.Prefix, item.Number, item.Tag), EmbeddedPayload.ReadInt32(5360) != 0, EmbeddedPayload.ReadInt32(5364));
            if (added != null)
                cells.Add(added);
            return cells;
        }
    }
}
