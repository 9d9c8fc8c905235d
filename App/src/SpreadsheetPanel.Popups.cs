/*
 * Decides which cell popup to open, pastes entries chosen in a popup into the sheet, keeps a
 * copied range alive in a separate host control, and confirms range drags that would move bound or
 * referenced cells. TryShowCellPopup uses the file details and the active cell's binding to pick
 * the page popup or the item popup and opens it at a point taken from the cell's bounds. The
 * showing handlers turn checked or selected entries into bindings and paste them near the active
 * cell. The opening handlers run the same code as the showing handlers. copiedRange and copyIndex
 * are shared by the copy handlers: RestoreCopiedRange acquires a host slot and ReleaseCopiedRange
 * frees it.
 */
namespace App
{
    public sealed partial class SpreadsheetPanel
        : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Leaves early with a stored flag when the active cell has no range binding or is not on a
        /// visible sheet. Otherwise it decides each popup kind from the details options and the
        /// binding's PrimaryValue, then opens at most one of them.
        /// </summary>
        private bool TryShowCellPopup()
        {
            DevExpress.Spreadsheet.Cell cell = ActiveCellAccess.Invoke(Spreadsheet);
            CellValueBinding binding;
            if (!CellExtensions.TryGetRangeSheetInfo(cell, out binding) || !CellExtensions.IsRangeOnVisibleSheet(cell))
                return EmbeddedPayload.ReadInt32(9268) != 0;

            FileDetails details = CurrentSheetInfo.Details;

            // With UsePagePopup on, PrimaryValue is compared to two stored codes: a match on the
            // first yields a stored flag, otherwise the result is whether it equals the second.
            // With the option off, a separate stored flag is used.
            bool showPages = details.UsePagePopup ? ((int)binding.PrimaryValue == EmbeddedPayload.ReadInt32(9272) ? EmbeddedPayload.ReadInt32(9280) != 0 : (int)binding.PrimaryValue == EmbeddedPayload.ReadInt32(9276)) : EmbeddedPayload.ReadInt32(9284) != 0;
            // Same scheme for items, except that either of two codes selects the stored flag and a
            // third code is compared otherwise.
            bool showItems = details.UseItemPopup ? ((int)binding.PrimaryValue == EmbeddedPayload.ReadInt32(9288) || (int)binding.PrimaryValue == EmbeddedPayload.ReadInt32(9292) ? EmbeddedPayload.ReadInt32(9300) != 0 : (int)binding.PrimaryValue == EmbeddedPayload.ReadInt32(9296)) : EmbeddedPayload.ReadInt32(9304) != 0;
            // Neither popup is wanted, so nothing is opened.
            if (!showPages && !showItems)
                return EmbeddedPayload.ReadInt32(9308) != 0;

            // The popup position is worked out from the bounds of the active cell: two values are
            // read from the rectangle and passed through the spreadsheet to give the location.
            System.Drawing.Rectangle bounds = SingletonHolder1153.Invoke(Spreadsheet, InstanceHolder118.Invoke(cell), EmbeddedPayload.ReadInt32(9312));
            System.Drawing.Point location = SingletonHolder434.Invoke(Spreadsheet, new System.Drawing.Point(InstanceHolder066.Call(ref bounds), SingletonHolder1384.Call(ref bounds)));

            // When both kinds are wanted, the page popup takes precedence, because the else branch
            // runs only when showPages is false.
            if (showPages)
            {
                // Both filter texts are reset to empty before the popup is opened at location, and
                // the edit state is set afterwards.
                cellPopupHost.SetFilterTexts(
                string.Empty, string.Empty);
                SingletonHolder1074.Invoke(cellPopup, location);
                cellPopupHost.SetActiveEdit(EmbeddedPayload.ReadInt32(9316) != 0);
            }
            else
            {
                // This mirrors the page branch for the dropdown, clearing the details panel's edit
                // values first.
                detailsPanel.SetEditValues(
                string.Empty, string.Empty);
                SingletonHolder1074.Invoke(dropdownPopup, location);
                detailsPanel.SetActiveEdit(EmbeddedPayload.ReadInt32(9320) != 0);
            }

            return EmbeddedPayload.ReadInt32(9324) != 0;
        }
        /// <summary>
        /// Does nothing until a sheet is loaded, i.e. while CurrentSheetInfo is null.
        /// </summary>
        private void OnSelectionChanged(object sender, DragInfoEventArgs e)
        {
            if (CurrentSheetInfo != null)
            {
                DevExpress.XtraSpreadsheet.SpreadsheetControl control = Spreadsheet;
                DevExpress.Spreadsheet.Cell cell = ActiveCellAccess.Invoke(control);
                DevExpress.Spreadsheet.Worksheet sheet = SingletonHolder1402.Invoke(cell);
                if (SingletonHolder61.Invoke(control))
                {
                    bool modeChanged = EditorModeSetter.Invoke(control, (DevExpress.XtraSpreadsheet.CellEditorEnterValueMode)EmbeddedPayload.ReadInt32(9328));
                }

                // If the cell check fails, the text from the event args is pasted into the active
                // cell. When the pasted count is above a stored threshold, the active cell is
                // moved to a cell whose first coordinate is offset by a stored amount.
                if (!SingletonHolder0727.Invoke(cell))
                {
                    if (PasteText(control, cell, SingletonHolder1092.Invoke(e)) > EmbeddedPayload.ReadInt32(9332))
                    {
                        ActiveCellSetter.Invoke(control, SingletonHolder1273.Invoke(sheet, InstanceHolder118.Invoke(cell) + EmbeddedPayload.ReadInt32(9336), SingletonHolder048.Invoke(cell)));
                    }
                }
            }
        }
        /// <summary>
        /// Uses the checked pages, or all pages when none are checked. It pastes only when the
        /// count is above a stored threshold, and makes the same popup call in either case.
        /// </summary>
        private void OnCellPopupShowing(object sender, System.EventArgs e)
        {
            System.Collections.Generic.List<CellItem2> pages = cellPopupHost.GetCheckedPages();
            if (StaticSelfHolder004.Invoke(pages) == 0)
                pages = cellPopupHost.GetAllPages();

            if (StaticSelfHolder004.Invoke(pages) > EmbeddedPayload.ReadInt32(9340))
            {
                bool modeChanged = EditorModeSetter.Invoke(Spreadsheet, (DevExpress.XtraSpreadsheet.CellEditorEnterValueMode)EmbeddedPayload.ReadInt32(9344));
                DevExpress.XtraSpreadsheet.SpreadsheetControl control = Spreadsheet;
                DevExpress.Spreadsheet.Cell cell = ActiveCellAccess.Invoke(control);
                cell = SingletonHolder1273.Invoke(SingletonHolder1402.Invoke(cell), InstanceHolder118.Invoke(cell), EmbeddedPayload.ReadInt32(9348));
                // The pages are converted to BindingInfo entries and handed to a CellBinder for
                // the target cell. The count returned by PasteText is not used.
                System.Collections.Generic.List<BindingInfo> bindings = StaticSelfHolder045.Call(pages);
                CellBinder binder = CellBinder.Create(control, cell, bindings);
                int pasted = PasteText(binder);
            }

            SingletonHolder0105.Invoke(cellPopup);
        }
        /// <summary>
        /// Opening shares the showing path, so the paste runs on either event.
        /// </summary>
        private void OnCellPopupOpening(object sender, System.EventArgs e)
        {
            OnCellPopupShowing(sender, e);
        }
        /// <summary>
        /// Makes the same popup call as the showing handler, then sets the editor enter mode back
        /// to a stored value.
        /// </summary>
        private void OnCellPopupClosing(object sender, System.EventArgs e)
        {
            SingletonHolder0105.Invoke(cellPopup);
            bool modeChanged = EditorModeSetter.Invoke(Spreadsheet, (DevExpress.XtraSpreadsheet.CellEditorEnterValueMode)EmbeddedPayload.ReadInt32(9352));
        }
        /// <summary>
        /// Mirrors OnCellPopupShowing for the dropdown: it uses the selected grid items, or all of
        /// them when none are selected, and pastes through a CellDropTarget.
        /// </summary>
        private void OnDropdownShowing(object sender, System.EventArgs e)
        {
            System.Collections.Generic.List<GridRowItem> items = detailsPanel.GetSelectedItems();
            if (StateHolder014.Invoke(items) == 0)
                items = detailsPanel.GetAllItems();

            if (StateHolder014.Invoke(items) > EmbeddedPayload.ReadInt32(9356))
            {
                bool modeChanged = EditorModeSetter.Invoke(Spreadsheet, (DevExpress.XtraSpreadsheet.CellEditorEnterValueMode)EmbeddedPayload.ReadInt32(9360));
                DevExpress.XtraSpreadsheet.SpreadsheetControl control = Spreadsheet;
                DevExpress.Spreadsheet.Cell cell = ActiveCellAccess.Invoke(control);
                cell = SingletonHolder1273.Invoke(SingletonHolder1402.Invoke(cell), InstanceHolder118.Invoke(cell), EmbeddedPayload.ReadInt32(9364));
                System.Collections.Generic.List<BindingInfo> bindings = StaticSelfHolder045.Call(items);
                CellDropTarget target = CellDropTarget.CreateDropTarget(control, cell, bindings);
                int pasted = PasteText(target);
            }
            SingletonHolder0105.Invoke(dropdownPopup);
        }
        private void OnDropdownOpening(object sender, System.EventArgs e)
        {
            OnDropdownShowing(sender, e);
        }
        private void OnDropdownClosing(object sender, System.EventArgs e)
        {
            SingletonHolder0105.Invoke(dropdownPopup);
            bool modeChanged = EditorModeSetter.Invoke(Spreadsheet, (DevExpress.XtraSpreadsheet.CellEditorEnterValueMode)EmbeddedPayload.ReadInt32(9368));
        }

        /// <summary>
        /// Skipped during disposal. The range reference is always cleared, and a held slot
        /// (copyIndex at or above a stored bound) is released, after which the index is reset to a
        /// stored value.
        /// </summary>
        public void ReleaseCopiedRange()
        {
            if (isDisposing)
                return;
            copiedRange = null;
            if (copyIndex >= EmbeddedPayload.ReadInt32(9372))
            {
                SpreadsheetHost.Release(copyIndex);
                copyIndex = EmbeddedPayload.ReadInt32(9376);
            }
        }
        /// <summary>
        /// Acts only when a range is held and no slot is held. It acquires a host control, builds a
        /// range with the copied range's reference in that control's workbook, copies the cells
        /// across, and then points copiedRange at the new range.
        /// </summary>
        private void RestoreCopiedRange()
        {
            if (copiedRange != null)
            {
                if (copyIndex < EmbeddedPayload.ReadInt32(9380))
                {
                    DevExpress.XtraSpreadsheet.SpreadsheetControl control;
                    copyIndex = SpreadsheetHost.Acquire(out control);
                    DevExpress.Spreadsheet.CellRange range = StateHolder045.Invoke(SingletonHolder1417.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(control)), EmbeddedPayload.ReadInt32(9384)), SingletonHolder0457.Invoke(copiedRange));
                    CopyRangeCells(range, copiedRange);
                    copiedRange = range;
                }
            }
        }
        /// <summary>
        /// The `as` cast gives null when the sender is not a SpreadsheetControl.
        /// </summary>
        private void OnRangeCopied(object sender, DevExpress.Spreadsheet.RangeCopiedEventArgs e)
        {
            copiedRange = StateHolder045.Invoke(InstanceHolder1323.Invoke(sender as DevExpress.XtraSpreadsheet.SpreadsheetControl), SingletonHolder0813.Invoke(e));
        }
        private void OnBeforeDropRange(object sender, DevExpress.XtraSpreadsheet.BeforeDropRangeEventArgs e)
        {
            var control = sender as DevExpress.XtraSpreadsheet.SpreadsheetControl;
            CellValueBinding binding;
            // Without a workbook binding, a bound Item or a visible sheet, a stored flag is set on
            // the event and the drop goes no further.
            if (!CellExtensions.TryGetWorkbookInfo(WorkbookAccessor.Invoke(control), out binding) || binding.Item == null ||
                !CellExtensions.IsSheetVisible(InstanceHolder1323.Invoke(control)))
            {
                Holder052.Invoke(e, EmbeddedPayload.ReadInt32(9388) != 0);
                return;
            }

            // If the two ranges from the event differ in either compared value, and the source
            // range has referenced cells above a stored count, a message is shown and the drop
            // ends with a stored flag. The dialog's result is ignored.
            if (SingletonHolder1342.Invoke(SingletonHolder0852.Invoke(e)) != SingletonHolder1342.Invoke(InstanceHolder1335.Invoke(e)) ||
                SingletonHolder0793.Invoke(SingletonHolder0852.Invoke(e)) != SingletonHolder0793.Invoke(InstanceHolder1335.Invoke(e)))
            {
                if (InstanceHolder0894.Invoke(CollectReferencedCells(binding.Item, SingletonHolder563.Invoke(SingletonHolder0852.Invoke(e)))) > EmbeddedPayload.ReadInt32(9392))
                {
                    var question = FormatCaption(ResourceStrings.GetString(17089));
                    System.Windows.Forms.DialogResult result = InstanceHolder1263.Show(question,
                        FormatCaption(ResourceStrings.GetString(15727)), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(9396), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(9400));
                    Holder052.Invoke(e, EmbeddedPayload.ReadInt32(9404) != 0);
                    return;
                }
            }
            // Cells that reference the target range are collected. Their texts are joined into the
            // confirmation message through a selector that is created once and cached in
            // SelectorCache.
            System.Collections.Generic.List<DevExpress.Spreadsheet.Cell> referencedCells = CollectReferencedCells(binding.Item, SingletonHolder563.Invoke(InstanceHolder1335.Invoke(e)));

            string message = InstanceHolder1312.Call(FormatCaption(ResourceStrings.GetString(17184)),
                MessageFormatter.Call(ResourceStrings.GetString(17320),
                System.Linq.Enumerable.Select(referencedCells, SpreadsheetPanel.SelectorCache.CellTextSelector ?? (
                                SpreadsheetPanel.SelectorCache.CellTextSelector = new System.Func<DevExpress.Spreadsheet.Cell,
                                string>(SpreadsheetPanel.SelectorCache.Instance.GetCellText)))));

            // The short-circuit || skips the dialog when no cells are referenced. Otherwise the
            // move happens only if the dialog result equals a stored value.
            if (InstanceHolder0894.Invoke(referencedCells) == 0 ||
                                (int)InstanceHolder1263.
                                Show(message, FormatCaption(ResourceStrings.
                                GetString(15727)), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(9408),
                                (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(9412)) == EmbeddedPayload.ReadInt32(9416))
            {
                // Each shifted range is applied to binding.Item, together with whether the target
                // range is on a visible sheet.
                foreach (CellItem shiftedItem
                    in CreateShiftedRanges(
                        binding.Item, SingletonHolder0852.Invoke(e),
                        InstanceHolder1335.Invoke(e),
                        CellExtensions.IsRangeOnVisibleSheet(SingletonHolder0852.Invoke(e))))
                    binding.Item.ApplyMove(shiftedItem,
                        CellExtensions.IsRangeOnVisibleSheet(InstanceHolder1335.Invoke(e)));

                Holder052.Invoke(e, EmbeddedPayload.ReadInt32(9420) != 0);
                return;
            }

            // Reached only when the user's answer did not match, so the move is not applied.
            Holder052.Invoke(e, EmbeddedPayload.ReadInt32(9424) != 0);
        }
    }
}
