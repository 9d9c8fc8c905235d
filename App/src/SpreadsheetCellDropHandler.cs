/*
 * Extends SpreadsheetExpandTool to turn off ShouldAskForDownline, set the default drag effect, and
 * write node and page data into worksheet cells. GetDefaultDragEffect builds a list of ranges from
 * the active cell and passes it, with the control from ExportOptions, to CellRangeMover. The two
 * builders share one pattern: get the cell's worksheet, start an empty list, and return early on
 * rejected input. Otherwise, when IsCellWithinBounds holds, they write a title to a second cell
 * and the value to the given cell; when it does not, they write only the value. Each non-null
 * written cell is passed with the list to SingletonHolder12610.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
namespace App
{
    public sealed class SpreadsheetCellDropHandler : SpreadsheetExpandTool
    {
        public SpreadsheetCellDropHandler() : base() { }
        protected override bool ShouldAskForDownline
        {
            get
            {
                return false;
            }
        }
    
        /// <summary>
        /// Returns one constant effect when StaticSelfHolder022 is false for ExportOptions.
        /// Otherwise it hands ranges to CellRangeMover, ignores the bool result and returns a
        /// second constant.
        /// </summary>
        public override DragDropEffects GetDefaultDragEffect()
        {
            Cell activeCell = ActiveCellResolver.CallVirt(ExportOptions);
            SpreadsheetControl control = SingletonHolder0496.CallVirt(ExportOptions);
            if (!StaticSelfHolder022.CallVirt(ExportOptions))
            {
                return (DragDropEffects)EmbeddedPayload.GetConstant(3980);
            }
            // The branch decides how many ranges are built: two inside the bounds, one outside.
            if (CellExtensions.IsCellWithinBounds(activeCell, EmbeddedPayload.GetConstant(3984), EmbeddedPayload.GetConstant(3988)))
            {
                SpreadsheetControl targetControl = control;
                List<CellRange> ranges = RangeListFactory.Call();
                // This first range is looked up by a reference string formatted from resource
                // string 10696 with two numbers. Both start from the active cell's
                // InstanceHolder118 value: one adds a constant, the other adds SingletonHolder86
                // of ItemList.
                SingletonHolder055.CallVirt(ranges, RangeByReference.CallVirt(InstanceHolder113.CallVirt(SingletonHolder1402.CallVirt(activeCell)), SingletonHolder1404.Call(ResourceStrings.GetString(10696), (object)(InstanceHolder118.CallVirt(activeCell) + EmbeddedPayload.GetConstant(3992)), (object)(InstanceHolder118.CallVirt(activeCell) + SingletonHolder86.CallVirt(ItemList)))));
                // Takes SingletonHolder048 and InstanceHolder118 of the active cell twice. In the
                // last argument, SingletonHolder86 is added and a constant subtracted: if
                // InstanceHolder118 gives 5 and SingletonHolder86 gives 3, the argument is 8 minus
                // that constant.
                SingletonHolder055.CallVirt(ranges, SingletonHolder0392.CallVirt(InstanceHolder113.CallVirt(SingletonHolder1402.CallVirt(activeCell)), SingletonHolder048.CallVirt(activeCell), InstanceHolder118.CallVirt(activeCell), SingletonHolder048.CallVirt(activeCell), InstanceHolder118.CallVirt(activeCell) + SingletonHolder86.CallVirt(ItemList) - EmbeddedPayload.GetConstant(3996)));
                bool moved = CellRangeMover.CallVirt(targetControl, ranges);
            }
            else
            {
                SpreadsheetControl targetControl = control;
                List<CellRange> ranges = RangeListFactory.Call();
                // Same call as the second in-bounds range but with its own constant; no
                // reference-string range is added here.
                SingletonHolder055.CallVirt(ranges, SingletonHolder0392.CallVirt(InstanceHolder113.CallVirt(SingletonHolder1402.CallVirt(activeCell)), SingletonHolder048.CallVirt(activeCell), InstanceHolder118.CallVirt(activeCell), SingletonHolder048.CallVirt(activeCell), InstanceHolder118.CallVirt(activeCell) + SingletonHolder86.CallVirt(ItemList) - EmbeddedPayload.GetConstant(4000)));
                bool moved = CellRangeMover.CallVirt(targetControl, ranges);
            }

            // Both paths that reach here return this constant, whatever CellRangeMover reported.
            return (DragDropEffects)EmbeddedPayload.GetConstant(4004);
        }
        
        protected override List<Cell> BuildCellsForShape(NodeItem node, Cell cell)
        {
            Worksheet worksheet = SingletonHolder1402.CallVirt(cell);
            List<Cell> cells = SingletonHolder0686.Call();
            string displayText = BuildDisplayText(node, ParamFactor, SelectedDrawing, HashTags);
            string valueText = node.GetValueText(ParamFactor);
            // If SingletonHolder059 accepts displayText, nothing is written and the empty list is
            // returned.
            if (SingletonHolder059.Call(displayText))
            {
                return cells;
            }
            Cell target;
            // The title cell is fetched from the worksheet using the given cell's
            // InstanceHolder118 value and a constant, so it is a different cell from the one that
            // receives displayText.
            if (CellExtensions.IsCellWithinBounds(cell, EmbeddedPayload.GetConstant(4008), EmbeddedPayload.GetConstant(4012)))
            {
                if ((target = SheetExportModel.SetCellValue(SingletonHolder1273.CallVirt(worksheet, InstanceHolder118.CallVirt(cell), EmbeddedPayload.GetConstant(4016)), node.GetTitle(), EmbeddedPayload.GetConstant(4020) != 0, EmbeddedPayload.GetConstant(4024))) != null)
                {
                    SingletonHolder12610.CallVirt(cells, target);
                }
                if ((target = SheetExportModel.SetCellValue(cell, displayText, EmbeddedPayload.GetConstant(4028) != 0, EmbeddedPayload.GetConstant(4032))) != null)
                {
                    SingletonHolder12610.CallVirt(cells, target);
                }
            }
            else
            {
                // Out of bounds, a cell for which HasItemCount holds is left unchanged and the
                // list comes back empty.
                if (CellExtensions.HasItemCount(cell))
                {
                    return cells;
                }
                if ((target = SheetExportModel.SetCellValue(cell, displayText, EmbeddedPayload.GetConstant(4036) != 0, EmbeddedPayload.GetConstant(4040))) != null)
                {
                    SingletonHolder12610.CallVirt(cells, target);
                }
            }
            // Holds zero, one or two cells, depending on the path taken and on which SetCellValue
            // calls returned null.
            return cells;
        }

        /// <summary>
        /// Mirrors BuildCellsForShape for a page, but writes the number from GetNumericValue
        /// through SetCellNumber instead of text.
        /// </summary>
        protected override List<Cell> BuildCellsForTextBox(PageItem page, Cell cell)
        {
            Worksheet worksheet = SingletonHolder1402.CallVirt(cell);
            List<Cell> cells = SingletonHolder0686.Call();
            // Checked before any page value is read: when ParamFactor cast to int equals this
            // constant, nothing is written.
            if ((int)ParamFactor == EmbeddedPayload.GetConstant(4044))
            {
                return cells;
            }
            double number = page.GetNumericValue(ParamFactor, EmbeddedPayload.GetConstant(4048) != 0);
            string valueText = page.GetValueText(ParamFactor);
            // This is the same ExportOptions test as in GetDefaultDragEffect. It runs after the
            // page values are read, so those reads happen even when the list is then returned
            // empty.
            if (!StaticSelfHolder022.CallVirt(ExportOptions))
            {
                return cells;
            }
            Cell target;
            // In bounds, the title goes to the worksheet cell found as in the shape builder and
            // the number to the given cell.
            if (CellExtensions.IsCellWithinBounds(cell, EmbeddedPayload.GetConstant(4052), EmbeddedPayload.GetConstant(4056)))
            {
                if ((target = SheetExportModel.SetCellValue(SingletonHolder1273.CallVirt(worksheet, InstanceHolder118.CallVirt(cell), EmbeddedPayload.GetConstant(4060)), page.GetTitle(), EmbeddedPayload.GetConstant(4064) != 0, EmbeddedPayload.GetConstant(4068))) != null)
                {
                    SingletonHolder12610.CallVirt(cells, target);
                }
                if ((target = SheetExportModel.SetCellNumber(cell, number)) != null)
                {
                    SingletonHolder12610.CallVirt(cells, target);
                }
            }
            else
            {
                // As in the shape builder, HasItemCount on the target cell stops any write.
                if (CellExtensions.HasItemCount(cell))
                {
                    return cells;
                }
                if ((target = SheetExportModel.SetCellNumber(cell, number)) != null)
                {
                    SingletonHolder12610.CallVirt(cells, target);
                }
            }
            return cells;
        }
    }
}
