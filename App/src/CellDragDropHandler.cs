/*
 * Decides how cells from a drag are dropped onto a spreadsheet and what values get written there.
 * The first three overrides each settle a drop-effect flag on ExportOptions through
 * DropEffectState, then defer to the base class. The flag is switched to a payload value only when
 * the held modifier keys match and the active cell lies within payload-given bounds. CreateCells
 * writes one record either as a single formatted message in the target cell or as separate values
 * spread over cells located from the target cell. It returns the cells that were actually written.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace App
{
    public sealed class CellDragDropHandler : CellCopyDropHandler
    {
        public CellDragDropHandler()
        {

        }


        public override DragDropEffects GetDefaultDragEffect()
        {
            // The flag is reset before the check, so when the keys or bounds test fails the base
            // call runs with this default rather than a value left over from an earlier drag.
            DropEffectState.Invoke(ExportOptions, EmbeddedPayload.ReadInt32(5368) != 0);
            // Only the bits selected by the mask are compared, so keys outside the mask do not
            // affect the match.
            if (((int)ModifierKeysReader.Get() & EmbeddedPayload.ReadInt32(5372)) == EmbeddedPayload.ReadInt32(5376))
            {
                // Both bounds come from the payload and are tested against the cell that
                // ExportOptions currently reports as active.
                if (CellExtensions.IsCellWithinBounds(ActiveCellResolver.Invoke(ExportOptions), EmbeddedPayload.ReadInt32(5380), EmbeddedPayload.ReadInt32(5384)))
                {

                    DropEffectState.Invoke(ExportOptions, EmbeddedPayload.ReadInt32(5388) != 0);
                }
            }
            return base.GetDefaultDragEffect();
        }


        /// <summary>
        /// Follows the same reset-then-check sequence as GetDefaultDragEffect before handing the
        /// file name lookup to the base class.
        /// </summary>
        public override bool TryGetFileName(out string errorMessage)
        {
            DropEffectState.Invoke(ExportOptions, EmbeddedPayload.ReadInt32(5392) != 0);
            if (((int)ModifierKeysReader.Get() & EmbeddedPayload.ReadInt32(5396)) == EmbeddedPayload.ReadInt32(5400))
            {
                if (CellExtensions.IsCellWithinBounds(ActiveCellResolver.Invoke(ExportOptions), EmbeddedPayload.ReadInt32(5404), EmbeddedPayload.ReadInt32(5408)))
                {

                    DropEffectState.Invoke(ExportOptions, EmbeddedPayload.ReadInt32(5412) != 0);
                }
            }
            return base.TryGetFileName(out errorMessage);
        }


        /// <summary>
        /// Unlike the two overrides above, this does not reset the flag first, so a failed check
        /// keeps whatever value earlier calls left.
        /// </summary>
        public override IList<Cell> GetCells()
        {
            if (((int)ModifierKeysReader.Get() & EmbeddedPayload.ReadInt32(5416)) == EmbeddedPayload.ReadInt32(5420))
            {
                if (CellExtensions.IsCellWithinBounds(ActiveCellResolver.Invoke(ExportOptions), EmbeddedPayload.ReadInt32(5424), EmbeddedPayload.ReadInt32(5428)))
                {
                    DropEffectState.Invoke(ExportOptions, EmbeddedPayload.ReadInt32(5432) != 0);
                }
            }
            return base.GetCells();
        }


        /// <summary>
        /// A cell joins the result only when SetCellValue returns a Cell, so a write that yields no
        /// cell leaves the list shorter.
        /// </summary>
        protected override List<Cell> CreateCells(GridRowItem record, Cell targetCell, bool overwrite = true)
        {
            Worksheet worksheet = SingletonHolder1402.Invoke(targetCell);
            var cells = SingletonHolder0686.Get();
            // When this option check fails, nothing is written and the fresh list from
            // SingletonHolder0686 is returned as is.
            if (!StaticSelfHolder022.Invoke(ExportOptions))
            {
                return cells;
            }
            
            if (!Marker100.Invoke(ExportOptions))
            {
                // The single-cell path combines three record fields through FormatMessage into the
                // target cell itself.
                if (SheetExportModel.SetCellValue(targetCell,
                    CellValueFunction.FormatMessage(CobaltAnchor.Invoke(record), InstanceHolder0965.Invoke(record), KestrelShelf.Invoke(record)),
                    EmbeddedPayload.ReadInt32(5436) != 0,
                    EmbeddedPayload.ReadInt32(5440)
                    ) is Cell singleCell)
                {SingletonHolder12610.Invoke(cells, singleCell);
                }
                return cells;
            }
            // Every lookup passes the same value taken from the target cell and differs only in
            // the payload offset, which places each field in its own cell.
            Cell firstCell = SingletonHolder1273.Invoke(worksheet, InstanceHolder118.Invoke(targetCell), EmbeddedPayload.ReadInt32(5444));
            Cell secondCell = SingletonHolder1273.Invoke(worksheet, InstanceHolder118.Invoke(targetCell), EmbeddedPayload.ReadInt32(5448));
            Cell thirdCell = SingletonHolder1273.Invoke(worksheet, InstanceHolder118.Invoke(targetCell), EmbeddedPayload.ReadInt32(5452));
            Cell fourthCell = SingletonHolder1273.Invoke(worksheet, InstanceHolder118.Invoke(targetCell), EmbeddedPayload.ReadInt32(5456));
            Cell fifthCell = SingletonHolder1273.Invoke(worksheet, InstanceHolder118.Invoke(targetCell), EmbeddedPayload.ReadInt32(5460));
            if (SheetExportModel.SetCellValue(firstCell, KestrelShelf.Invoke(record), EmbeddedPayload.ReadInt32(5464) != 0, EmbeddedPayload.ReadInt32(5468)) is Cell firstWritten)
            {SingletonHolder12610.Invoke(cells, firstWritten);
            }
            if (SheetExportModel.SetCellValue(secondCell, ColumnSpec.Invoke(record), EmbeddedPayload.ReadInt32(5472) != 0, EmbeddedPayload.ReadInt32(5476)) is Cell secondWritten)
            {SingletonHolder12610.Invoke(cells, secondWritten);
            }
            if (SheetExportModel.SetCellValue(fourthCell, ColumnOffsetLookup.Invoke(record), EmbeddedPayload.ReadInt32(5480) != 0, EmbeddedPayload.ReadInt32(5484)) is Cell fourthWritten)
            {SingletonHolder12610.Invoke(cells, fourthWritten);
            }
            // The last cell gets the same combined message that the single-cell path writes.
            if (SheetExportModel.SetCellValue(fifthCell,
                CellValueFunction.FormatMessage(CobaltAnchor.Invoke(record), InstanceHolder0965.Invoke(record), KestrelShelf.Invoke(record)),
                EmbeddedPayload.ReadInt32(5488) != 0,
                EmbeddedPayload.ReadInt32(5492)
                ) is Cell fifthWritten)
            {SingletonHolder12610.Invoke(cells, fifthWritten);
            }
            return cells;
        }
    }
}
