/*
 * Works like the handler that writes part, spec and size, but the full-title layout also handles
 * an offset value. GetDefaultDragEffect moves room into place at ExportOptions.CurrentCell, sized
 * from ItemList.Count. CreateCells fills one target row per GridRowItem. When
 * ExportOptions.Droppable is false, both methods stop before touching the sheet.
 * ExportOptions.FullTitle picks one column or several.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;

namespace App
{
    /// <summary>
    /// 在第二列插入净尺寸
    /// </summary>
    public sealed class CellRangeDropWithOffsetHandler : CellDropTarget
    {
        public CellRangeDropWithOffsetHandler()
        {
        }

        public override DragDropEffects GetDefaultDragEffect()
        {
            SpreadsheetControl spreadsheetControl = ExportOptions.SpControl;
            Cell activeCell = ExportOptions.CurrentCell;
            if (!ExportOptions.Droppable) return (DragDropEffects)EmbeddedPayload.ReadInt32(5180); //检测
            if (!ExportOptions.FullTitle)
            {
                SpreadsheetControl control = spreadsheetControl;
                List<CellRange> ranges = new List<CellRange>();
                // The single-column block covers the active cell down through ItemList.Count rows
                // minus a stored offset.
                ranges.Add(activeCell.Worksheet.Range.FromLTRB(activeCell.ColumnIndex, activeCell.RowIndex, activeCell.ColumnIndex, activeCell.RowIndex + ItemList.Count - EmbeddedPayload.ReadInt32(5184)));
                bool ik = MoveCellRanges(control, ranges);
                return (DragDropEffects)EmbeddedPayload.ReadInt32(5188);
            }

            SpreadsheetControl cw = spreadsheetControl; //控件引用
            List<CellRange> rangeList = new List<CellRange>();
            // Two address strings are built from different resource formats but with the same top
            // row (active row plus a stored offset) and bottom row (active row plus
            // ItemList.Count). Both are passed to MoveCellRanges in one call, so they are handled
            // together.
            rangeList.Add(activeCell.Worksheet.Range[string.Format(ResourceStrings.GetString(10696), activeCell.RowIndex + EmbeddedPayload.ReadInt32(5192), activeCell.RowIndex + ItemList.Count)]);
            rangeList.Add(activeCell.Worksheet.Range[string.Format(ResourceStrings.GetString(10852), activeCell.RowIndex + EmbeddedPayload.ReadInt32(5196), activeCell.RowIndex + ItemList.Count)]);
            bool insertok = MoveCellRanges(cw, rangeList);
            return (DragDropEffects)EmbeddedPayload.ReadInt32(5200);
        }

        /// <summary>
        /// Returns only the cells SetCellValue produced a non-null result for, and leaves out any
        /// write it refused.
        /// </summary>
        protected override List<Cell> CreateCells(GridRowItem uSource, Cell target, bool bCopyValueOnly = true)
        {
            Worksheet worksheet = target.Worksheet;
            List<Cell> list = new List<Cell>();
            if (!ExportOptions.Droppable) //检测
            {
                return list;
            }
            FileDetails cm = ExportOptions.TheWorkBook.Details;
            Cell item;
            if (!ExportOptions.FullTitle)
            {
                if ((item = SheetExportModel.SetCellValue(target, CellValueFunction.FormatMessage(uSource.Part1, uSource.Part2, uSource.Part3), EmbeddedPayload.ReadInt32(5204) != 0, EmbeddedPayload.ReadInt32(5208))) != null)
                {
                    list.Add(item);
                }
                return list;
            }
            Cell partCell = worksheet.Cells[target.RowIndex, EmbeddedPayload.ReadInt32(5212)];
            Cell specCell = worksheet.Cells[target.RowIndex, EmbeddedPayload.ReadInt32(5216)];
            // offsetCell sits in the same row as the others, in a column read from its own stored
            // integer.
            Cell offsetCell = worksheet.Cells[target.RowIndex, EmbeddedPayload.ReadInt32(5224)];
            Cell sizeCell = worksheet.Cells[target.RowIndex, EmbeddedPayload.ReadInt32(5228)];
            if ((item = SheetExportModel.SetCellValue(partCell, uSource.Part3, EmbeddedPayload.ReadInt32(5232) != 0, EmbeddedPayload.ReadInt32(5236))) != null)
            {
                list.Add(item);
            }

            // When bCopyValueOnly is true, the spec is written whatever cm.IncludeSpec holds.
            if (bCopyValueOnly || cm.IncludeSpec)
            {
                if ((item = SheetExportModel.SetCellValue(specCell, uSource.Spec, EmbeddedPayload.ReadInt32(5240) != 0, EmbeddedPayload.ReadInt32(5244))) != null)
                {
                    list.Add(item);
                }
            }
            // Follows the same rule as the spec: the offset is skipped only when bCopyValueOnly is
            // false and cm.IncludeOffset is false.
            if (bCopyValueOnly || cm.IncludeOffset)
            {
                if ((item = SheetExportModel.SetCellValue(offsetCell, uSource.Offset, EmbeddedPayload.ReadInt32(5248) != 0, EmbeddedPayload.ReadInt32(5252))) != null)
                {
                    list.Add(item);
                }
            }

            // The combined size text from Part1, Part2 and Part3 is always attempted last,
            // whichever optional cells were skipped.
            if ((item = SheetExportModel.SetCellValue(sizeCell, CellValueFunction.FormatMessage(uSource.Part1, uSource.Part2, uSource.Part3), EmbeddedPayload.ReadInt32(5256) != 0, EmbeddedPayload.ReadInt32(5260))) != null)
            {
                list.Add(item);
            }
            return list;
        }
    }
}
