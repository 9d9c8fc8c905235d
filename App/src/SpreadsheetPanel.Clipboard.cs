/*
 * Guards fill, paste and clipboard operations in the spreadsheet control against changing cells
 * that items in the workbook's CellValueBinding reference. Each handler first resolves the binding
 * through CellExtensions.TryGetWorkbookInfo and returns early, with the event's flag set, when
 * there is no binding, no binding.Item, or no visible sheet. The fill and paste handlers then look
 * for referenced cells with CollectReferencedCells and may ask the user through a dialog. If the
 * operation goes ahead, they merge the ranges from CreateShiftedRanges into binding.Item. The
 * paste and clipboard handlers share the copiedRange field, which supplies the paste source and
 * selects between CopyRangeCells and ApplyCellValues.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;

namespace App
{
    public sealed partial class SpreadsheetPanel : XtraUserControl
	{
        private void OnBeforeFillRange(object sender, BeforeFillRangeEventArgs e)
        {
            SpreadsheetControl spreadsheetControl = sender as SpreadsheetControl;
            CellValueBinding binding;
            // A failed binding lookup, a null binding.Item, or a sheet that
            // CellExtensions.IsSheetVisible rejects ends the handler after the event flag is set.
            if (!CellExtensions.TryGetWorkbookInfo(WorkbookAccessor.Invoke(spreadsheetControl), out binding) || binding.Item == null || !CellExtensions.IsSheetVisible(InstanceHolder1323.Invoke(spreadsheetControl)))
            {
                FillCancelAccess.Invoke(e, EmbeddedPayload.ReadInt32(9428) != 0);
                return;
            }
            else if (SingletonHolder1342.Invoke(AmberLedger.Invoke(e)) != SingletonHolder1342.Invoke(Marker091.Invoke(e)) || SingletonHolder0793.Invoke(AmberLedger.Invoke(e)) != SingletonHolder0793.Invoke(Marker091.Invoke(e)))
            {
                // This check is reached only when the AmberLedger and Marker091 ranges differ in
                // either compared coordinate. If the source range references more cells than the
                // stored threshold, a dialog is shown and the handler returns without merging.
                if (InstanceHolder0894.Invoke(CollectReferencedCells(binding.Item, SingletonHolder563.Invoke(AmberLedger.Invoke(e)))) > EmbeddedPayload.ReadInt32(9432))
                {
                    DialogResult buttonResult = InstanceHolder1263.Show(FormatCaption(ResourceStrings.GetString(17089)), FormatCaption(ResourceStrings.GetString(15727)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(9436), (MessageBoxIcon)EmbeddedPayload.ReadInt32(9440));
                    FillCancelAccess.Invoke(e, EmbeddedPayload.ReadInt32(9444) != 0);
                    return;
                }
            }

            // The target range is built from both event ranges, and only the cells it covers are
            // checked for references.
            CellRange cellRange = FillTargetRangeAccess.Invoke(Marker091.Invoke(e), AmberLedger.Invoke(e));
            List<Cell> list = CollectReferencedCells(binding.Item, SingletonHolder563.Invoke(cellRange));
            // The prompt joins a caption with one label per referenced cell from GetFillCellLabel.
            // The selector delegate is created on first use and cached in
            // SelectorCache.FillCellLabelSelector.
            string text = InstanceHolder1312.Call(FormatCaption(ResourceStrings.GetString(17184)), MessageFormatter.Call(ResourceStrings.GetString(17320), System.Linq.Enumerable.Select<Cell, string>(list, SelectorCache.FillCellLabelSelector ?? (SelectorCache.FillCellLabelSelector = new System.Func<Cell, string>(SelectorCache.Instance.GetFillCellLabel)))));
            // With no referenced cells the dialog is skipped and the merge runs directly.
            // Otherwise the merge runs only when the dialog result equals the stored value, and
            // any other answer goes to the else branch.
            if (InstanceHolder0894.Invoke(list) == 0 || (int)InstanceHolder1263.Show(text, FormatCaption(ResourceStrings.GetString(15727)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(9448), (MessageBoxIcon)EmbeddedPayload.ReadInt32(9452)) == EmbeddedPayload.ReadInt32(9456))
            {
                // The list enumerator is a struct advanced by ref, so the same variable must be
                // passed to every call and disposed in the finally block.
                List<CellItem>.Enumerator enumerator = SingletonHolder1244.Invoke(CreateShiftedRanges(binding.Item, AmberLedger.Invoke(e), cellRange, EmbeddedPayload.ReadInt32(9460) != 0));
                try
                {
                    while (SingletonHolder943.Call(ref enumerator))
                    {
                        CellItem current = DuneBeacon.Call(ref enumerator);
                        CellItem updated = binding.Item.MergeItem(current, CellExtensions.IsRangeOnVisibleSheet(cellRange));
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }

                // After the merge, items in the area spanned by the source range that MatchItem
                // accepts have IsMarked set to the stored value.
                List<CellItem>.Enumerator enumerator2 = SingletonHolder1244.Invoke(binding.Item.FindItemsInArea(SingletonHolder099.Invoke(AmberLedger.Invoke(e)), InstanceHolder0286.Invoke(AmberLedger.Invoke(e)), SingletonHolder1342.Invoke(AmberLedger.Invoke(e)), SingletonHolder0793.Invoke(AmberLedger.Invoke(e)), CellExtensions.IsRangeOnVisibleSheet(cellRange), SelectorCache.ItemPredicate ?? (SelectorCache.ItemPredicate = new System.Predicate<CellItem>(SelectorCache.Instance.MatchItem))));
                try
                {
                    while (SingletonHolder943.Call(ref enumerator2))
                    {
                        DuneBeacon.Call(ref enumerator2).IsMarked = EmbeddedPayload.ReadInt32(9464) != 0;
                    }
                }
                finally
                {
                    enumerator2.Dispose();
                }

                // This line is reached only after both loops finish; an exception from MergeItem
                // leaves the handler before the flag is set.
                FillCancelAccess.Invoke(e, EmbeddedPayload.ReadInt32(9468) != 0);
            }
            else
            {
                // The user's answer did not match the stored result, so nothing is merged or
                // marked.
                FillCancelAccess.Invoke(e, EmbeddedPayload.ReadInt32(9472) != 0);
            }
        }
        /// <summary>
        /// Paste counterpart of OnBeforeFillRange that takes its source from the copiedRange field
        /// instead of from the event.
        /// </summary>
        private void OnCopiedRangePasting(object sender, CopiedRangePastingEventArgs e)
        {
            SpreadsheetControl spreadsheetControl = sender as SpreadsheetControl;
            // flag is true only when the event value, masked with a stored bit mask, exceeds a
            // stored bound. A false flag stops the paste at the guard below.
            bool flag = ((int)SingletonHolder146.Invoke(e) & EmbeddedPayload.ReadInt32(9476)) > EmbeddedPayload.ReadInt32(9480);
            // copiedRange must already be set. A null field ends the handler here, as do the same
            // binding and visibility checks used for fills.
            if (copiedRange == null || !flag || !CellExtensions.TryGetWorkbookInfo(WorkbookAccessor.Invoke(spreadsheetControl), out var binding) || binding.Item == null || !CellExtensions.IsSheetVisible(InstanceHolder1323.Invoke(spreadsheetControl)))
            {
                PasteCancelAccess.Invoke(e, EmbeddedPayload.ReadInt32(9484) != 0);
                return;
            }

            if (SingletonHolder1342.Invoke(copiedRange) != SingletonHolder1342.Invoke(SingletonHolder354.Invoke(e)) || SingletonHolder0793.Invoke(copiedRange) != SingletonHolder0793.Invoke(SingletonHolder354.Invoke(e)))
            {
                // The same threshold check as for fills, applied to cells referenced inside
                // copiedRange when the two ranges differ in position.
                if (InstanceHolder0894.Invoke(CollectReferencedCells(binding.Item, SingletonHolder563.Invoke(copiedRange))) > EmbeddedPayload.ReadInt32(9488))
                {
                    InstanceHolder1263.Show(FormatCaption(ResourceStrings.GetString(17089)), FormatCaption(ResourceStrings.GetString(15727)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(9492), (MessageBoxIcon)EmbeddedPayload.ReadInt32(9496));
                    PasteCancelAccess.Invoke(e, EmbeddedPayload.ReadInt32(9500) != 0);
                    return;
                }
            }

            CellRange cellRange = SingletonHolder354.Invoke(e);
            List<Cell> list = CollectReferencedCells(binding.Item, SingletonHolder563.Invoke(cellRange));
            string text = InstanceHolder1312.Call(FormatCaption(ResourceStrings.GetString(17184)), MessageFormatter.Call(ResourceStrings.GetString(17320), System.Linq.Enumerable.Select<Cell, string>(list, SelectorCache.PasteCellLabelSelector ?? (SelectorCache.PasteCellLabelSelector = new System.Func<Cell, string>(SelectorCache.Instance.GetPasteCellLabel)))));
            if (InstanceHolder0894.Invoke(list) == 0 || (int)InstanceHolder1263.Show(text, FormatCaption(ResourceStrings.GetString(15727)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(9504), (MessageBoxIcon)EmbeddedPayload.ReadInt32(9508)) == EmbeddedPayload.ReadInt32(9512))
            {
                // Unlike the fill path, the last argument depends on whether copiedRange lies on a
                // visible sheet, and no IsMarked pass follows the merge.
                List<CellItem>.Enumerator enumerator = SingletonHolder1244.Invoke(CreateShiftedRanges(binding.Item, copiedRange, cellRange, CellExtensions.IsRangeOnVisibleSheet(copiedRange)));
                try
                {
                    while (SingletonHolder943.Call(ref enumerator))
                    {
                        CellItem current = DuneBeacon.Call(ref enumerator);
                        CellItem updated = binding.Item.MergeItem(current, CellExtensions.IsRangeOnVisibleSheet(cellRange));
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }

                PasteCancelAccess.Invoke(e, EmbeddedPayload.ReadInt32(9516) != 0);
            }
            else
            {
                PasteCancelAccess.Invoke(e, EmbeddedPayload.ReadInt32(9520) != 0);
            }
        }
        /// <summary>
        /// Maps clipboard cells onto the worksheet relative to the active cell, asks for
        /// confirmation when mapped cells are referenced, then copies or applies values in the
        /// finally block.
        /// </summary>
        private void OnClipboardDataObtained(object sender, ClipboardDataObtainedEventArgs e)
        {
            SpreadsheetControl spreadsheetControl = sender as SpreadsheetControl;
            // cellRange keeps its origin, which the offset arithmetic in the loop needs.
            CellRange cellRange = StateHolder045.Invoke(ClipboardRangeAccess.Invoke(e), Holder046.Invoke(e));
            Worksheet worksheet = InstanceHolder1323.Invoke(spreadsheetControl);
            try
            {
                // An early return here still runs the finally block, so whether values are written
                // depends on the flag set on this path.
                if (!CellExtensions.TryGetWorkbookInfo(WorkbookAccessor.Invoke(spreadsheetControl), out var binding) || !CellExtensions.IsSheetVisible(InstanceHolder1323.Invoke(spreadsheetControl)))
                {
                    SingletonHolder1162.Invoke(e, EmbeddedPayload.ReadInt32(9524) != 0);
                    return;
                }

                Cell cell = ActiveCellAccess.Invoke(spreadsheetControl);
                List<Cell> source = SingletonHolder0686.Call();
                using (IEnumerator<Cell> enumerator = CellEnumeratorAccess.Invoke(SingletonHolder563.Invoke(cellRange)))
                {
                    while (SingletonHolder11810.Invoke(enumerator))
                    {
                        Cell cell2 = SingletonHolder0726.Invoke(enumerator);
                        // Each clipboard cell is translated so the range origin lands on the
                        // active cell, using target = active + cell - origin per coordinate. For
                        // example, active 10, cell 4 and origin 3 give 11.
                        SingletonHolder12610.Invoke(source, SingletonHolder1273.Invoke(worksheet, InstanceHolder118.Invoke(cell) + InstanceHolder118.Invoke(cell2) - SingletonHolder099.Invoke(cellRange), SingletonHolder048.Invoke(cell) + SingletonHolder048.Invoke(cell2) - SingletonHolder1342.Invoke(cellRange)));
                    }
                }

                // Only the translated cells are checked, so references are reported where the data
                // will land, not where it came from.
                List<Cell> list = CollectReferencedCells(binding.Item, source);
                // The dialog appears only when more cells than the stored threshold are
                // referenced. The flag is set when the answer differs from the stored result.
                if (InstanceHolder0894.Invoke(list) > EmbeddedPayload.ReadInt32(9528) && (int)InstanceHolder1263.Show(InstanceHolder1312.Call(FormatCaption(ResourceStrings.GetString(17184)), MessageFormatter.Call(ResourceStrings.GetString(17320), System.Linq.Enumerable.Select<Cell, string>(list, SelectorCache.ClipboardCellLabelSelector ?? (SelectorCache.ClipboardCellLabelSelector = new System.Func<Cell, string>(SelectorCache.Instance.GetClipboardCellLabel))))), FormatCaption(ResourceStrings.GetString(15727)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(9532), (MessageBoxIcon)EmbeddedPayload.ReadInt32(9536)) != EmbeddedPayload.ReadInt32(9540))
                {
                    SingletonHolder1162.Invoke(e, EmbeddedPayload.ReadInt32(9544) != 0);
                }
            }
            finally
            {
                // This runs on every exit from the try block, including the early return and
                // exceptions. Data is written only while ClipboardCancelReader reports false.
                if (!ClipboardCancelReader.Invoke(e))
                {
                    // A stored copiedRange takes precedence and its cells are copied; without one,
                    // the values for cellRange are applied.
                    if (copiedRange != null)
                    {
                        CopyRangeCells(cellRange, copiedRange);
                    }
                    else
                    {
                        ApplyCellValues(cellRange);
                    }
                }
            }
        }
    }
}
