/*
 * Drops grid row items into a single spreadsheet column, sharing the ExportOptions state used by
 * the copy handler but ignoring FullTitle. When ExportOptions.Droppable is set,
 * GetDefaultDragEffect passes one range, starting at the current cell, to
 * CommonHelpers.CopyFormulaStoreValue and reports Copy. CreateCells writes each item as one
 * formatted message into the given cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;

namespace App
{
    public sealed class CellMoveDropHandler : CellDropTarget
    {
        public CellMoveDropHandler()
        {
        }

        public override DragDropEffects GetDefaultDragEffect()
        {
            SpreadsheetControl spreadsheetControl = ExportOptions.SpControl;
            Cell startCell = ExportOptions.CurrentCell;

            // A disabled drop returns None before any range is copied.
            if (!ExportOptions.Droppable)
                return DragDropEffects.None;

            SpreadsheetControl spreadsheetControlTemp = spreadsheetControl;
            List<CellRange> sourceRanges = new List<CellRange>();
            // The range covers only the start cell's column, from its row down ItemList.Count - 1
            // rows; e.g. with 5 items at row 10 it spans rows 10 to 14.
            sourceRanges.Add(startCell.Worksheet.Range.FromLTRB(startCell.LeftColumnIndex, startCell.TopRowIndex, startCell.LeftColumnIndex, startCell.TopRowIndex + ItemList.Count - 1));
            bool result = CommonHelpers.CopyFormulaStoreValue(spreadsheetControlTemp, sourceRanges);

            // The effect reported is Copy, regardless of the helper's result.
            return DragDropEffects.Copy;
        }

        protected override List<Cell> CreateCells(GridRowItem item, Cell cell, bool tagForAssembly = true)
        {
            List<Cell> cells = new List<Cell>();

            // An empty list is returned when dropping is disabled, so nothing is written.
            if (!ExportOptions.Droppable)
                return cells;

            // tagForAssembly is never consulted here, and only the drop cell receives the message.
            Cell tag = SheetExportModel.SetCellValue(cell, CellValueFunction.FormatMessage(item.Prefix, item.Number, item.Tag), EmbeddedPayload.ReadInt32(5276) != 0, EmbeddedPayload.ReadInt32(5280));
            if (tag != null)
                cells.Add(tag);
            return cells;
        }
    }
}
