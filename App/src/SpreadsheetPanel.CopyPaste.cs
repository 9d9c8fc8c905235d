/*
 * Copies a cell's formula or its chain of linked cells to the clipboard, writes a
 * subscriber-chosen value back into a cell, accepts dragged or pasted text, and shows pop-ups
 * while a formula is typed. Drag-over and drag-drop both find the cell under the mouse and build a
 * SheetExportModel from the dragged string. The drop goes through PasteText, which may ask for
 * confirmation, checks the model, then registers and invalidates the cells inside one
 * BeginUpdate/EndUpdate batch. HandleCellEditing stores isEnabledOption, and HandleTextChanged
 * reads that flag to choose which popup to show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Internal;

namespace App
{
    public sealed partial class SpreadsheetPanel : XtraUserControl
    {
        /// <summary>
        /// Runs only for a formula cell whose value is text, then follows binding.Cell links from
        /// the cell outward, collecting the CellItem of each cell where both the cell-info and
        /// range-binding lookups succeed.
        /// </summary>
        private void CopyCellRange(Cell cell)
        {
            if (!cell.HasFormula || !cell.Value.IsText)
            {
                return;
            }
            List<CellItem> cellLinks = new List<CellItem>();
            Cell current = cell;
            while (current != null)
            {
                CellItem linkedCell;
                if (!CellExtensions.TryGetCellInfo(current, out linkedCell))
                {
                    // A cell without cell info ends the walk, and so does a cell whose binding is
                    // missing or has no target cell; such a cell is not added.
                    break;
                }
                CellValueBinding binding;
                if (!CellExtensions.TryGetRangeSheetInfo(current, out binding) || binding.Cell == null)
                {
                    break;
                }
                // On an empty list, Add and Insert(0) give the same result, so every item is in
                // effect put in front. A walk A→B that stops at C gives [B, A]: the farthest
                // linked cell comes first.
                if (cellLinks.Count == 0)
                {
                    cellLinks.Add(linkedCell);
                }
                else
                {
                    cellLinks.Insert(0, linkedCell);
                }

                current = binding.Cell;
            }
            // The items are joined together with the current sheet's name.
            string cellLinkString = PatternSumFunction.JoinItems(CurrentSheetInfo.Name, cellLinks);
            try
            {
                // The clipboard is set before the prompt, so the text is already copied whichever
                // button is pressed.
                Clipboard.SetText(cellLinkString);
                DialogResult rst = XtraMessageBox.Show(string.Format(FormatCaption("同步修正公式: {0}?"), cell.GetReferenceA1()), FormatCaption("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                // A clipboard or dialog exception is logged and shown in an error box, and is not
                // rethrown.
                Logger.Error(ex, "复制单元格区域失败");
                DialogResult rst = XtraMessageBox.Show(string.Format("计算表格公式时遇到错误: {0}!", ex.Message), FormatCaption("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For formula cells only, builds the clipboard text from the current range's name (null
        /// when there is no range info), the trimmed formula and the cell's A1 reference.
        /// </summary>
        private void CopyCellText(Cell cell)
        {
            if (!cell.HasFormula)
            { return; }
            TreeNodeData rangeInfo = CurrentRangeInfo;
            string name = rangeInfo?.Name;
            string text = ExternalCellFunction.FormatMessage(name, cell.Formula.Trim(), cell.GetReferenceA1());
            try
            {
                Clipboard.SetText(text);
                XtraMessageBox.Show(string.Format(FormatCaption("同步修正公式: {0}?"), cell.GetReferenceA1()), FormatCaption("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "复制单元格公式失败");
                XtraMessageBox.Show(string.Format("计算表格公式时遇到错误: {0}!", ex.Message), FormatCaption("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }
        }

        private void RaiseCellEdit(Cell cell, int itemId)
        {
            CellItem cellLink;
            string entityType, propType;
            // Both the cell info and the text parts must be present, or nothing is raised.
            if (!CellExtensions.TryGetCellInfo(cell, out cellLink) || !CellExtensions.TryGetCellTextParts(cell, out entityType, out propType))
            {
                return;
            }

            ColumnIndexCancelEventArgs arg = new ColumnIndexCancelEventArgs(itemId);
            // The handler is copied to a local so that it cannot change between the null check and
            // the call.
            EventHandler<ColumnIndexCancelEventArgs> handler = this.cellChangedHandler2;
            if (handler != null)
            {
                handler(this, arg);
            }
            // A subscriber can cancel, and the cell then stays untouched. Otherwise its ColsIndex
            // is formatted and written both to the link, marked as coming from the UI, and to the
            // cell.
            if (arg.Cancel)
            { return; }
            string text = CellEvaluatorFunction.FormatValue(arg.ColsIndex);
            cellLink.Value = text;
            cellLink.FromUI = true;
            cell.SetValue(text);
            AddCell(cell);
        }

        private void HandleDragOver(object sender, DragEventArgs e)
        {
            // Only string data can be dropped; any other format gets no effect.
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {
                SpreadsheetControl excel = sender as SpreadsheetControl;
                // GetCellFromPoint takes client coordinates, so the screen mouse position is
                // converted first.
                Point pt = excel.PointToClient(Control.MousePosition);
                Cell cell = excel.GetCellFromPoint(pt);
                if (cell == null)
                {
                    e.Effect = DragDropEffects.None; return;
                }
                // The model is built the same way as in PasteText, so the effect shown here
                // matches what a drop would attempt.
                SheetExportModel range = SheetExportModel.CreateItemLink((string)e.Data.GetData(DataFormats.StringFormat), new CellEditorView(cell, excel, CurrentRangeInfo));
                // A null model or one with no items refuses the drop.
                if (range == null || (range.ItemList.Count == 0))
                {
                    e.Effect = DragDropEffects.None; return;
                }
                else e.Effect = range.GetDefaultDragEffect();
            }
            else e.Effect = DragDropEffects.None;

        }

        /// <summary>
        /// Repeats the drag-over cell lookup but leaves the item check out; PasteText covers the
        /// null model case.
        /// </summary>
        private void HandleDragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {
                SpreadsheetControl excel = sender as SpreadsheetControl;
                Point pt = excel.PointToClient(Control.MousePosition);
                Cell cell = excel.GetCellFromPoint(pt);
                if (cell == null)
                {
                    return;
                }
                int r = PasteText(excel, cell, (string)e.Data.GetData(DataFormats.StringFormat));
            }

        }

        /// <summary>
        /// Returns 0 when no model can be built from the text; otherwise it returns what the model
        /// overload returns.
        /// </summary>
        public int PasteText(SpreadsheetControl excel, Cell cell, string itemStr)
        {
            SheetExportModel range = SheetExportModel.CreateItemLink(itemStr, new CellEditorView(cell, excel, CurrentRangeInfo));
            if (range == null)
            {
                return 0;
            }
            return PasteText(range);
        }
        /// <summary>
        /// Returns -1 when the user declines or the model reports failure, 0 for a null model, and
        /// otherwise the number of cells affected. The confirmation comes before the null check, so
        /// a null model still prompts.
        /// </summary>
        public int PasteText(SheetExportModel range)
        {
            if (!ConfirmOverwrite())
            {
                return -1;
            }
            if (range == null)
            { return 0; }
            string result;
            bool success = range.TryGetFileName(out result);
            if (!success)
            {
                // The failure message is shown only when it is not blank.
                if (!string.IsNullOrWhiteSpace(result))
                {
                    DialogResult rst = XtraMessageBox.Show(result, FormatCaption("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return -1;
            }
            SpreadsheetControl excel = range.Settings.SpControl;
            // The finally block always calls EndUpdate, even when GetCells or AddCells throws.
            excel.BeginUpdate();
            try
            {
                IList<Cell> cells = range.GetCells();
                // Registering needs sheet info and invalidating needs range info; the two checks
                // are independent.
                if (CurrentSheetInfo != null)
                {
                    AddCells(cells);
                }
                if (CurrentRangeInfo != null)
                {
                    InvalidateCells(cells);
                }
                return cells.Count;
            }
            finally
            {
                excel.EndUpdate();
            }
        }

        private bool ConfirmOverwrite()
        {
            // The prompt appears only when this global flag is set; otherwise overwriting goes
            // ahead.
            if (Global.Instance.Mexp)
            {
                DialogResult rst = XtraMessageBox.Show(Global.Instance.m_expoptips, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                return rst == DialogResult.OK;
            }
            return true;
        }
        private void HandleCellEditing(object sender, SpreadsheetCellCancelEventArgs e)
        {
            // Continues only for an uncancelled edit in column 0 of a bound cell on a visible
            // sheet.
            if (e.Cancel) { return; }
            CellValueBinding range;
            if (!CellExtensions.TryGetRangeSheetInfo(e.Cell, out range)
                || e.ColumnIndex != 0 || !CellExtensions.IsRangeOnVisibleSheet(e.Cell))
            {
                return;
            }
            FileDetails link = CurrentSheetInfo.Details;
            // The edit button needs linkRange and an EntityLink or ItemLink value; the write
            // button needs writeRange and EntityLink, ItemLink or EntityProp.
            bool showEditButton = (!link.linkRange ? false : range.PrimaryValue == CellLink.RankType.EntityLink ? true : range.PrimaryValue == CellLink.RankType.ItemLink ? true : false);
            bool showWriteButton = (!link.writeRange ? false : range.PrimaryValue == CellLink.RankType.EntityLink || range.PrimaryValue == CellLink.RankType.ItemLink ? true : range.PrimaryValue == CellLink.RankType.EntityProp ? true : false);
            if (!showEditButton && !showWriteButton) return;
            // HandleTextChanged later reads this flag to choose between the two popups.
            isEnabledOption = showEditButton;
            SpreadsheetPanel me = this;
            Action<SpreadsheetControl> del = me.AttachInplaceEditorHandler;
            // BeginInvoke queues AttachInplaceEditorHandler on the UI thread to run after this
            // event handler returns, not during it.
            IAsyncResult asyncResult = me.BeginInvoke(del, new object[] { sender as SpreadsheetControl });
        }

        private void HandleTextChanged(object sender, DevExpress.XtraSpreadsheet.Model.TextChangedEventArgs e)
        {
            // Shorter text is ignored so that Substring(0, 3) cannot throw.
            if (e.EditValue.Length < 3) { return; }
            if (e.EditValue.Substring(0, 3) == "=ql")
            {
                WinFormsCellInplaceEditor editor = sender as WinFormsCellInplaceEditor;
                Point editorLocation = editor.Location;
                // The popup is anchored at the editor's top-right corner: an editor at (100,40)
                // with width 80 gives (180,40), which is then converted to screen coordinates.
                Point editorRelatedLocation = this.Spreadsheet.PointToScreen(new Point(editorLocation.X + editor.Width, editorLocation.Y));

                // When the edit option is on, the cell popup opens with active edit set to true;
                // otherwise the details panel's dropdown opens with false.
                if (isEnabledOption)
                {
                    cellPopupHost.SetFilterTexts(e.EditValue, string.Empty);
                    cellPopup.ShowPopup(editorRelatedLocation);
                    cellPopupHost.SetActiveEdit(true);
                    return;
                }
                detailsPanel.SetEditValues(e.EditValue, string.Empty);
                dropdownPopup.ShowPopup(editorRelatedLocation);
                detailsPanel.SetActiveEdit(false);
            }
        }
    }
}
