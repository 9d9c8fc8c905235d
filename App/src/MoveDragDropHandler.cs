/*
 * Builds cell ranges for a drag and fills a dropped row from a model, using a different set of
 * templates and columns from the copying handler. GetDefaultDragEffect formats resource templates
 * with row numbers taken from the active cell and passes the resulting ranges to CellRangeMover.
 * CreateCells writes up to three model values and a formatted summary into cells on the edited
 * row. Marker100 switches between two ranges plus the value cells and a single range with the
 * summary only. StaticSelfHolder022 must hold or both methods return early.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
namespace App
{
    /// <summary>
    /// Overrides the same two CellBinder members as the copying handler.
    /// </summary>
    public sealed class MoveDragDropHandler : CellBinder
    {
        public MoveDragDropHandler()
        {
        }
        public override DragDropEffects GetDefaultDragEffect()
        {
            // When the guard is false, a stored effect is returned without building any range.
            if (!StaticSelfHolder022.Invoke(ExportOptions))
                return (DragDropEffects)EmbeddedPayload.ReadInt32(4916);
            SpreadsheetControl control = SingletonHolder0496.Invoke(ExportOptions);
            Cell Cell = ActiveCellResolver.Invoke(ExportOptions);
            // When true, two ranges spanning the same rows come from different templates.
            // Otherwise one range is built.
            if (Marker100.Invoke(ExportOptions) == true)
            {
                List<DevExpress.Spreadsheet.CellRange> FFList = new List<CellRange>();
                FFList.Add(Cell.Worksheet.Range[string.Format(ResourceStrings.GetString(10696), Cell.RowIndex + EmbeddedPayload.ReadInt32(4920), Cell.RowIndex + SingletonHolder86.Invoke(ItemList))]);
                FFList.Add(Cell.Worksheet.Range[string.Format(ResourceStrings.GetString(10852), Cell.RowIndex + EmbeddedPayload.ReadInt32(4924), Cell.RowIndex + SingletonHolder86.Invoke(ItemList))]);
                CellRangeMover.Invoke(control, FFList);
            }
            else
            {
                List<DevExpress.Spreadsheet.CellRange> FFList = new List<CellRange>();

                FFList.Add(Cell.Worksheet.Range[string.Format(ResourceStrings.GetString(10871), Cell.RowIndex + EmbeddedPayload.ReadInt32(4928), Cell.RowIndex + SingletonHolder86.Invoke(ItemList))]);
                CellRangeMover.Invoke(control, FFList);
            }
                // The same stored effect is returned after either branch.
                return (DragDropEffects)EmbeddedPayload.ReadInt32(4932);
        }

        /// <summary>
        /// contain_result defaults to true, which forces the second and third values to be written.
        /// </summary>
        protected override List<Cell> CreateCells(CellItem2 Model, Cell editCell, bool contain_result = true)

        {
            Worksheet sheet =  editCell.Worksheet;
            List<Cell> result = new List<Cell>();
            // An empty list signals that nothing was written.
            if (!StaticSelfHolder022.Invoke(ExportOptions))
                return result;

            FileDetails data = InstanceHolder0924.Invoke(ExportOptions).Details;

            // Columns come from stored offsets, and all four cells share editCell's row.
            Cell drop_TestCondition1Temp = SingletonHolder1273.Invoke(sheet, editCell.RowIndex, EmbeddedPayload.ReadInt32(4936));
            Cell drop_TestCondition2Temp = SingletonHolder1273.Invoke(sheet, editCell.RowIndex, EmbeddedPayload.ReadInt32(4940));
            Cell drop_TestCondition3Temp = SingletonHolder1273.Invoke(sheet, editCell.RowIndex, EmbeddedPayload.ReadInt32(4944));
            Cell drop_Summary = SingletonHolder1273.Invoke(sheet, editCell.RowIndex, EmbeddedPayload.ReadInt32(4948));
            Cell Cellnew;

            // Only the value cells depend on this flag. The summary below is written either way.
            if (Marker100.Invoke(ExportOptions))
            {

                #region Cell

                if ((Cellnew = SheetExportModel.SetCellValue(drop_TestCondition1Temp, SingletonHolder373.Invoke(Model), EmbeddedPayload.ReadInt32(4960) != 0, EmbeddedPayload.ReadInt32(4964))) != null)
                    result.Add(Cellnew);

                // Skipped only when contain_result is false and the details flag is off.
                if (contain_result == true || data.IncludeSecondValue)
                    if ((Cellnew = SheetExportModel.SetCellValue(drop_TestCondition2Temp, ColumnAccessor.Invoke(Model), EmbeddedPayload.ReadInt32(4968) != 0, EmbeddedPayload.ReadInt32(4972))) != null)
                        result.Add(Cellnew);

                if (contain_result == true || data.IncludeThirdValue)
                    if ((Cellnew = SheetExportModel.SetCellValue(drop_TestCondition3Temp, HarborPort.Invoke(Model), EmbeddedPayload.ReadInt32(4976) != 0, EmbeddedPayload.ReadInt32(4980))) != null)
                        result.Add(Cellnew);

                #endregion
            }

            // The summary is formatted from the model's text, its state and the same value used in
            // the first cell, and it is added last when SetCellValue returns non-null.
            if ((Cellnew = SheetExportModel.SetCellValue(drop_Summary, CellValueFunction.FormatMessage(CellTextAccessor.Invoke(Model), StateHolder048.Invoke(Model), SingletonHolder373.Invoke(Model)), EmbeddedPayload.ReadInt32(4984) != 0, EmbeddedPayload.ReadInt32(4988))) != null)
                result.Add(Cellnew);

            // Cells are in write order: the first value, any optional values, then the summary.
            return result;
        }

    }
}
