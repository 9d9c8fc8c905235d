/*
 * Finds cells in the row of a given spreadsheet cell that a set of column rules selects.
 * CollectMatchingCells first checks ControlState.ToggleGroup, the cell's range binding and whether
 * the sheet is visible. It then uses the binding's PrimaryValue to choose one of four groups of
 * rules. A rule runs only when the cell's column is one of its trigger columns, and it tests other
 * cells of the same row with BirchPort and SingletonHolder0897. When a test passes, a target cell
 * and a message built from a resource string and the row number go to SingletonHolder0510, and the
 * cell goes to SingletonHolder12610 along with the result list. After all rules have run, each
 * collected cell is passed to Marker124, and then the list is returned.
 */
namespace App
{
    using System.Collections.Generic;
    using System.Text;
    using System.Collections.Concurrent;
    using Newtonsoft.Json;
    using DevExpress.XtraEditors;
    
    using DevExpress.XtraGrid.Columns;
    using System.Windows.Forms;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraGrid;
    using DevExpress.Spreadsheet;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraEditors.Filtering;
    using DevExpress.XtraGrid.Views.Grid;
    
    public sealed partial class SpreadsheetPanel : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Works only on the row and column of the given cell. All other cells it reads or collects
        /// come from that same row of the same worksheet.
        /// </summary>
        private List<Cell> CollectMatchingCells(Cell cell)
        {
            // The worksheet is needed both for the visibility check and for every later lookup of
            // a cell by row and column.
            Worksheet sheet = SingletonHolder1402.Invoke(cell);
            
            
            CellValueBinding binding;
            // The result is empty unless three things hold: the toggle group is active, the cell
            // has range binding info, and the sheet is visible. The binding is read only when the
            // toggle is active, because `||` stops at the first true operand.
            if (!ControlState.ToggleGroup.IsActive || (!CellExtensions.TryGetRangeSheetInfo(cell, out binding) || !CellExtensions.IsSheetVisible(sheet)))
            {
                // This early exit returns an empty list built the same way as the normal result,
                // so callers never have to handle null.
                return SingletonHolder0686.Call();
            }
            int columnIndex = SingletonHolder048.Invoke(cell);
            int rowIndex = InstanceHolder118.Invoke(cell);
            // rowNumber is not used to look up cells. It only goes into the messages below, while
            // all lookups use rowIndex.
            int rowNumber = rowIndex + EmbeddedPayload.ReadInt32(8260);
            Cell targetCell;
            // Every rule that fires adds to this one list, so a single call can collect several
            // cells from the same row.
            List<Cell> result = SingletonHolder0686.Call();
            BindingKind kind = binding.PrimaryValue;
            CellValue keyValue;
            // The binding kind is moved by an offset so that the four rule groups become cases 0
            // to 3. Any other kind matches no case, and the empty list goes straight to the final
            // loop.
            switch ((int)kind - EmbeddedPayload.ReadInt32(8264))
            {
                case 0:
                    // This key cell is read once and then shared by the three checks that follow,
                    // so each of those checks requires it to pass BirchPort.
                    keyValue = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8268)));
                    // Every match flag in this method uses this pattern. If columnIndex equals the
                    // first value, the outcome is a stored flag (nonzero means a match). Otherwise
                    // it matches only when columnIndex equals the second value.
                    bool matchA = columnIndex == EmbeddedPayload.ReadInt32(8272) ? EmbeddedPayload.ReadInt32(8280) != 0 : columnIndex == EmbeddedPayload.ReadInt32(8276);
                    if (matchA)
                    {
                        var valueA1 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8284)));
                        var valueA2 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8288)));
                        // The target is collected only when the key cell and valueA1 both pass
                        // BirchPort and valueA2 passes SingletonHolder0897.
                        if (BirchPort.Invoke(keyValue) && BirchPort.Invoke(valueA1) && SingletonHolder0897.Invoke(valueA2))
                        {
                            // The assignment inside the argument list keeps the target cell, so
                            // the next line can add that same cell.
                            SingletonHolder0510.Invoke(targetCell = SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8292)), InstanceHolder1312.Call(ResourceStrings.GetString(15748), rowNumber));
                            SingletonHolder12610.Invoke(result, targetCell);
                        }
                    }
                    // This check is not an else branch. Several rules can fire for one column and
                    // collect cells from the same row.
                    bool matchB = columnIndex == EmbeddedPayload.ReadInt32(8296) ? EmbeddedPayload.ReadInt32(8304) != 0 : columnIndex == EmbeddedPayload.ReadInt32(8300);
                    if (matchB)
                    {
                        var valueB1 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8308)));
                        var valueB2 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8312)));
                        // This uses the same three-part test as the first rule, but on its own
                        // columns, message and target.
                        if (BirchPort.Invoke(keyValue) && BirchPort.Invoke(valueB1) && SingletonHolder0897.Invoke(valueB2))
                        {
                            SingletonHolder0510.Invoke(targetCell = SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8316)), InstanceHolder1312.Call(ResourceStrings.GetString(15769), rowNumber));
                            SingletonHolder12610.Invoke(result, targetCell);
                        }
                    }
                    // This is the third trigger for the same key cell. Its flag is kept for the
                    // shared rule below.
                    bool matchC = columnIndex == EmbeddedPayload.ReadInt32(8320) ? EmbeddedPayload.ReadInt32(8328) != 0 : columnIndex == EmbeddedPayload.ReadInt32(8324);
                    if (matchC)
                    {
                        var valueC1 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8332)));
                        var valueC2 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8336)));
                        if (BirchPort.Invoke(keyValue) && BirchPort.Invoke(valueC1) && SingletonHolder0897.Invoke(valueC2))
                        {
                            SingletonHolder0510.Invoke(targetCell = SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8340)), InstanceHolder1312.Call(ResourceStrings.GetString(15790), rowNumber));
                            SingletonHolder12610.Invoke(result, targetCell);
                        }
                    }
                    // This rule runs when the column is one of its own trigger columns or when any
                    // of the three rules above matched on column. It does not depend on whether
                    // their value tests passed.
                    if ((columnIndex == EmbeddedPayload.ReadInt32(8344) || columnIndex == EmbeddedPayload.ReadInt32(8348) ? EmbeddedPayload.ReadInt32(8356) != 0 : columnIndex == EmbeddedPayload.ReadInt32(8352)) || matchA || matchB || matchC)
                    {
                        var common1 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8360)));
                        var common2 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8364)));
                        var common3 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8368)));
                        var common4 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8372)));
                        // This equals (common1 or common2 or common3 passes BirchPort) and common4
                        // passes SingletonHolder0897. For example, if only common2 passes
                        // BirchPort and common4 passes, the target is still collected.
                        if (!(!BirchPort.Invoke(common1) && !BirchPort.Invoke(common2) && !BirchPort.Invoke(common3)) && SingletonHolder0897.Invoke(common4))
                        {
                            SingletonHolder0510.Invoke(targetCell = SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8376)), InstanceHolder1312.Call(ResourceStrings.GetString(15811), rowNumber));
                            SingletonHolder12610.Invoke(result, targetCell);
                        }
                    }
                    break;
                case 1:
                    // This table rule has no key cell. It needs two cells passing BirchPort and a
                    // third passing SingletonHolder0897.
                    bool tableMatch = columnIndex == EmbeddedPayload.ReadInt32(8380) ? EmbeddedPayload.ReadInt32(8388) != 0 : columnIndex == EmbeddedPayload.ReadInt32(8384);
                    if (tableMatch)
                    {
                        var tableValue1 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8392)));
                        var tableValue2 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8396)));
                        var tableValue3 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8400)));
                        if (BirchPort.Invoke(tableValue1) && BirchPort.Invoke(tableValue2) && SingletonHolder0897.Invoke(tableValue3))
                        {
                            // This reuses the same resource string as the first rule in case 0, so
                            // both kinds report this finding with the same text.
                            SingletonHolder0510.Invoke(targetCell = SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8404)), InstanceHolder1312.Call(ResourceStrings.GetString(15748), rowNumber));
                            SingletonHolder12610.Invoke(result, targetCell);
                        }
                    }
                    // The second rule also runs whenever the first one matched on column, so one
                    // edit in a trigger column can collect two target cells.
                    if (columnIndex == EmbeddedPayload.ReadInt32(8408) || tableMatch)
                    {
                        var extraValue1 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8412)));
                        var extraValue2 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8416)));
                        if (BirchPort.Invoke(extraValue1) && SingletonHolder0897.Invoke(extraValue2))
                        {
                            SingletonHolder0510.Invoke(targetCell = SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8420)), InstanceHolder1312.Call(ResourceStrings.GetString(15947), rowNumber));
                            SingletonHolder12610.Invoke(result, targetCell);
                        }
                    }
                    break;
                case 2:
                    // This trigger is an inclusive column range, not single columns, so both end
                    // columns count as triggers.
                    if (EmbeddedPayload.ReadInt32(8424) <= columnIndex && columnIndex <= EmbeddedPayload.ReadInt32(8428))
                    {
                        var queryValue1 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8432)));
                        var queryValue2 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8436)));
                        var queryValue3 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8440)));
                        var queryValue4 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8444)));
                        var queryValue5 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8448)));
                        // This fires if any of the first four query cells passes BirchPort and the
                        // fifth passes SingletonHolder0897.
                        if (!(!BirchPort.Invoke(queryValue1) && !BirchPort.Invoke(queryValue2) && !BirchPort.Invoke(queryValue3) && !BirchPort.Invoke(queryValue4)) && SingletonHolder0897.Invoke(queryValue5))
                        {
                            SingletonHolder0510.Invoke(targetCell = SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8452)), InstanceHolder1312.Call(ResourceStrings.GetString(10715), rowNumber));
                            SingletonHolder12610.Invoke(result, targetCell);
                        }
                    }
                    break;
                case 3:
                    // The path rule uses the same trigger pattern as the other cases. pathMatch
                    // also gates the follow-up rule.
                    bool pathMatch = columnIndex == EmbeddedPayload.ReadInt32(8456) ? EmbeddedPayload.ReadInt32(8464) != 0 : columnIndex == EmbeddedPayload.ReadInt32(8460);
                    if (pathMatch)
                    {
                        var pathValue1 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8468)));
                        var pathValue2 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8472)));
                        var pathValue3 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8476)));
                        // This fires only when two path cells pass BirchPort and the third passes
                        // SingletonHolder0897.
                        if (pathMatch && BirchPort.Invoke(pathValue1) && BirchPort.Invoke(pathValue2) && SingletonHolder0897.Invoke(pathValue3))
                        {
                            SingletonHolder0510.Invoke(targetCell = SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8480)), InstanceHolder1312.Call(ResourceStrings.GetString(10988), rowNumber));
                            SingletonHolder12610.Invoke(result, targetCell);
                        }
                    }
                    // Like case 1, this follow-up rule runs on its own column or whenever the path
                    // rule matched on column.
                    if (columnIndex == EmbeddedPayload.ReadInt32(8484) || pathMatch)
                    {
                        var pathExtra1 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8488)));
                        var pathExtra2 = InstanceHolder0593.Invoke(SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8492)));
                        // This needs only one cell passing BirchPort and one passing
                        // SingletonHolder0897.
                        if (BirchPort.Invoke(pathExtra1) && SingletonHolder0897.Invoke(pathExtra2))
                        {
                            SingletonHolder0510.Invoke(targetCell = SingletonHolder1273.Invoke(sheet, rowIndex, EmbeddedPayload.ReadInt32(8496)), InstanceHolder1312.Call(ResourceStrings.GetString(15986), rowNumber));
                            SingletonHolder12610.Invoke(result, targetCell);
                        }
                    }
                    break;
            }

            // After every rule has run, each collected cell is passed to Marker124 in the order it
            // was added.
            List<Cell>.Enumerator enumerator = StaticSelfHolder091.Invoke(result);
            try
            {
                while (Marker097.Call(ref enumerator))
                {
                    Marker124.Invoke(EnumeratorCurrent.Call(ref enumerator));
                }
            }
            finally
            {
                // The finally block disposes the enumerator even if Marker124 throws partway
                // through the list.
                enumerator.Dispose();
            }
            // The caller gets the same list that was processed above. It is empty when no case or
            // rule fired.
            return result;
        }
    }
}
