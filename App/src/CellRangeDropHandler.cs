/*
 * Opens room for dragged rows and then fills them with each GridRowItem's text.
 * GetDefaultDragEffect moves a block of cells at ExportOptions.CurrentCell whose height follows
 * ItemList.Count. CreateCells writes one item into the row of a target cell. Both methods depend
 * on the shared ExportOptions state: when Droppable is false nothing is moved or written, and
 * FullTitle chooses between a single-column layout and a layout of several columns.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;

namespace App
{
    /// <summary>
    /// 在第二列插入套内尺寸
    /// </summary>
    public sealed class CellRangeDropHandler : CellDropTarget
    {
        public CellRangeDropHandler()
        {
        }

        public override DragDropEffects GetDefaultDragEffect()
        {
            SpreadsheetControl spreadsheetControl = ExportOptions.SpControl;
            Cell activeCell = ExportOptions.CurrentCell;
            if (!ExportOptions.Droppable) return (DragDropEffects)EmbeddedPayload.ReadInt32(5108); //检测
            if (!ExportOptions.FullTitle)
            {
                SpreadsheetControl control = spreadsheetControl;
                List<CellRange> ranges = new List<CellRange>();
                // The block stays in the active cell's column and runs down ItemList.Count rows
                // less a stored offset. For example, active row 10 with 4 items ends at row 14
                // minus that offset.
                ranges.Add(activeCell.Worksheet.Range.FromLTRB(activeCell.ColumnIndex, activeCell.RowIndex, activeCell.ColumnIndex, activeCell.RowIndex + ItemList.Count - EmbeddedPayload.ReadInt32(5112)));
                MoveCellRanges(control, ranges);
                return (DragDropEffects)EmbeddedPayload.ReadInt32(5116);
            }

            SpreadsheetControl cc = spreadsheetControl; //控件引用
            List<CellRange> rangeList = new List<CellRange>();
            // The address comes from a resource format string that takes two rows: the active row
            // plus a stored offset, and the active row plus ItemList.Count.
            rangeList.Add(activeCell.Worksheet.Range[string.Format(ResourceStrings.GetString(11106), activeCell.RowIndex + EmbeddedPayload.ReadInt32(5120), activeCell.RowIndex + ItemList.Count)]);
            bool insertok = MoveCellRanges(cc, rangeList);
            return (DragDropEffects)EmbeddedPayload.ReadInt32(5124);
        }

        /// <summary>
        /// Returns only the cells for which SetCellValue gave a non-null result, so a refused write
        /// drops that cell from the list.
        /// </summary>
        protected override List<Cell> CreateCells(GridRowItem xSource, Cell target, bool bCopyValueOnly = true)
        {
            Worksheet worksheet = target.Worksheet;
            List<Cell> list = new List<Cell>();
            if (!ExportOptions.Droppable) //检测
            {
                return list;
            }
            FileDetails details = ExportOptions.TheWorkBook?.Details;
            Cell item;
            if (!ExportOptions.FullTitle)
            {
                // Without the full title, only target gets the text that FormatMessage builds from
                // Part1, Part2 and Part3.
                if ((item = SheetExportModel.SetCellValue(target, CellValueFunction.FormatMessage(xSource.Part1, xSource.Part2, xSource.Part3), EmbeddedPayload.ReadInt32(5128) != 0, EmbeddedPayload.ReadInt32(5132))) != null)
                {
                    list.Add(item);
                }
                return list;
            }
            // All three cells share target's row, and their columns come from stored integers, not
            // from target's column.
            Cell partCell = worksheet.Cells[target.RowIndex, EmbeddedPayload.ReadInt32(5136)];
            Cell specCell = worksheet.Cells[target.RowIndex, EmbeddedPayload.ReadInt32(5140)];
            Cell sizeCell = worksheet.Cells[target.RowIndex, EmbeddedPayload.ReadInt32(5144)];
            if ((item = SheetExportModel.SetCellValue(partCell, xSource.Part3, EmbeddedPayload.ReadInt32(5156) != 0, EmbeddedPayload.ReadInt32(5160))) != null)
            {
                list.Add(item);
            }
            // bCopyValueOnly defaults to true and short-circuits this test, so details is read
            // only when a caller passes false.
            if (bCopyValueOnly || details.IncludeSpec)
            {
                if ((item = SheetExportModel.SetCellValue(specCell, xSource.Spec, EmbeddedPayload.ReadInt32(5164) != 0, EmbeddedPayload.ReadInt32(5168))) != null)
                {
                    list.Add(item);
                }
            }
            if ((item = SheetExportModel.SetCellValue(sizeCell, CellValueFunction.FormatMessage(xSource.Part1, xSource.Part2, xSource.Part3), EmbeddedPayload.ReadInt32(5172) != 0, EmbeddedPayload.ReadInt32(5176))) != null)
            {
                list.Add(item);
            }
            return list;
        }
    }
}
