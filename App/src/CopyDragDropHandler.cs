/*
 * Builds spreadsheet cell ranges for a drag and fills the dropped row with values taken from a
 * model. GetDefaultDragEffect works from the active cell of ExportOptions. It formats resource
 * templates with that cell's row numbers into one or two ranges and hands them to CellRangeMover
 * together with the control. CreateCells writes model values into cells on the edited row, at
 * columns read from EmbeddedPayload, and returns every cell it wrote. In both methods, Marker100
 * decides whether the extra leading ranges and value cells are included, and StaticSelfHolder022
 * must hold for any work to happen.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
namespace App
{
    public sealed partial class CopyDragDropHandler : CellBinder
    {public CopyDragDropHandler()
        {
        }
        /// <summary>
        /// Both exits return a stored integer cast to DragDropEffects. The early exit uses a
        /// different stored value and leaves the sheet untouched.
        /// </summary>
        public override DragDropEffects GetDefaultDragEffect()
        {
            if (!StaticSelfHolder022.Invoke(ExportOptions))
                return (DragDropEffects)EmbeddedPayload.ReadInt32(4652);
           SpreadsheetControl control = SingletonHolder0496.Invoke(ExportOptions);
            // Every range is measured from this cell's row. With RowIndex 5, each range starts at
            // row 5 plus its stored offset and ends at row 5 plus the SingletonHolder86 value for
            // ItemList.
            Cell Cell = ActiveCellResolver.Invoke(ExportOptions);
            // When true, two ranges spanning the same rows are built from different templates.
            // Otherwise one range is built from a third template.
            if (Marker100.Invoke(ExportOptions)==true)
            {
                List<DevExpress.Spreadsheet.CellRange> FFList = new List<CellRange>();
                FFList.Add(Cell.Worksheet.Range[string.Format(ResourceStrings.GetString(10696), Cell.RowIndex + EmbeddedPayload.ReadInt32(4656), Cell.RowIndex + SingletonHolder86.Invoke(ItemList))]);
                FFList.Add(Cell.Worksheet.Range[string.Format(ResourceStrings.GetString(11039), Cell.RowIndex + EmbeddedPayload.ReadInt32(4660), Cell.RowIndex + SingletonHolder86.Invoke(ItemList))]);
                bool Result=  CellRangeMover.Invoke(control, FFList); 
             }
                else
                {
                List<DevExpress.Spreadsheet.CellRange> FFList = new List<CellRange>();
                
                FFList.Add(Cell.Worksheet.Range[string.Format(ResourceStrings.GetString(11058), Cell.RowIndex + EmbeddedPayload.ReadInt32(4664), Cell.RowIndex + SingletonHolder86.Invoke(ItemList))]);
                CellRangeMover.Invoke(control, FFList);
            }   
                // Reached from both branches, so the effect does not depend on Marker100.
                return (DragDropEffects)EmbeddedPayload.ReadInt32(4668);
        }

        /// <summary>
        /// With contain_result left at true, the second and third values are written whatever the
        /// file details say.
        /// </summary>
        protected override List<Cell> CreateCells(CellItem2 Model, Cell editCell, bool contain_result = true)

        {
            Worksheet sheet = editCell.Worksheet;
            List<Cell> result = new List<Cell>();
            // Returns an empty list rather than null, so callers can iterate the result without a
            // check.
            if (!StaticSelfHolder022.Invoke(ExportOptions))
                return result;

            // These details flags matter only when contain_result is false.
            FileDetails data = InstanceHolder0924.Invoke(ExportOptions).Details;

           // All six target cells lie on editCell's row, and each column is a stored payload
           // offset.
           Cell drop_Value1 = SingletonHolder1273.Invoke(sheet, editCell.RowIndex, EmbeddedPayload.ReadInt32(4672));
           Cell drop_Value2 = SingletonHolder1273.Invoke(sheet, editCell.RowIndex, EmbeddedPayload.ReadInt32(4676));
           Cell drop_Value3 = SingletonHolder1273.Invoke(sheet, editCell.RowIndex, EmbeddedPayload.ReadInt32(4680));
           Cell drop_DropCell29Start = SingletonHolder1273.Invoke(sheet, editCell.RowIndex, EmbeddedPayload.ReadInt32(4684));
           Cell drop_DropCell57Left = SingletonHolder1273.Invoke(sheet, editCell.RowIndex, EmbeddedPayload.ReadInt32(4688));
           Cell drop_DropCell76Anti = SingletonHolder1273.Invoke(sheet, editCell.RowIndex, EmbeddedPayload.ReadInt32(4692));
           Cell Cellnew;

            if (Marker100.Invoke(ExportOptions))
            {
                #region Cell
                // A null return from SetCellValue means nothing was written, so no cell is added.
                // The stored integer becomes a flag by comparing it with zero.
                if ((Cellnew = SheetExportModel.SetCellValue(drop_Value1, SingletonHolder373.Invoke(Model), EmbeddedPayload.ReadInt32(4696) != 0, EmbeddedPayload.ReadInt32(4700))) != null)
                    result.Add(Cellnew);

                // With contain_result false and IncludeSecondValue false, this value is skipped.
                if (contain_result == true || data.IncludeSecondValue)
                    if ((Cellnew = SheetExportModel.SetCellValue(drop_Value2, ColumnAccessor.Invoke(Model), EmbeddedPayload.ReadInt32(4704) != 0, EmbeddedPayload.ReadInt32(4708))) != null)
                        result.Add(Cellnew);

                if (contain_result == true || data.IncludeThirdValue)
                    if ((Cellnew = SheetExportModel.SetCellValue(drop_Value3, HarborPort.Invoke(Model), EmbeddedPayload.ReadInt32(4712) != 0, EmbeddedPayload.ReadInt32(4716))) != null)
                        result.Add(Cellnew);
                #endregion
            }
            // Runs in both branches, so the collected cells are appended whether or not the
            // leading values were written.
            List<Cell> rows = CollectCells(drop_DropCell29Start, drop_DropCell57Left, drop_DropCell76Anti, Model);
            result.AddRange(rows);
            // The reference built from two model values is always attempted last, after the
            // collected cells.
            if ((Cellnew = SheetExportModel.SetCellValue(SingletonHolder1273.Invoke(sheet, editCell.RowIndex, EmbeddedPayload.ReadInt32(4720)), LibraryReferenceFunction.BuildReference(CellTextAccessor.Invoke(Model), StateHolder048.Invoke(Model)), EmbeddedPayload.ReadInt32(4724) != 0, EmbeddedPayload.ReadInt32(4728))) != null)
                result.Add(Cellnew);

            return result;
        }
    }
}
