/*
 * Handles cell-level interaction for the spreadsheet panel: confirming a replace, unlocking
 * read-only cells, turning read-only cells with links into cellActivated events, and deciding
 * whether a pending cell change goes ahead. OnCellClick queues clicked cells in SelectedCells.
 * RefreshSelectedCells later drains that list worksheet by worksheet, refreshing or tracking each
 * cell. It then copies the formatting and comments of the active sheet's selection into the bound
 * CellItem tree. cellsChanged fires with CurrentSheetInfo when cells were queued or the comment
 * sync reported a change, and the queue is cleared at the end even if refreshing throws.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace App
{
    public sealed partial class SpreadsheetPanel : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Shows a yes/no question box whose caption and message come from ResourceStrings; returns
        /// true only when the user picks Yes.
        /// </summary>
        protected bool ConfirmReplace()
        {
            return (XtraMessageBox.Show(FormatCaption(ResourceStrings.GetString(15682)), FormatCaption(ResourceStrings.GetString(15727)), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }
        /// <summary>
        /// Returns true after removing the read-only flag from the active cell, and false when the
        /// cell was already editable.
        /// </summary>
        protected bool TryEditCell()
        {
            Cell activeCell = Spreadsheet.ActiveCell;
            if (activeCell.GetReadOnly())
            {
                activeCell.ResetReadOnly();
                return (DialogResult.Yes == DialogResult.Yes);
            }
            else
            {
                return (DialogResult.No == DialogResult.Yes);
            }
        }
        protected bool TryActivateLink()
        {
            SpreadsheetControl control = Spreadsheet;
            // Links fire only when there is a subscriber and the in-place editor is closed, so a
            // cell being typed into never raises cellActivated.
            if (cellActivated != null && !control.IsCellEditorActive)
            {
                Cell cell = control.ActiveCell;
                if (cell != null)
                {
                    // Only read-only cells are checked for a link; editable cells fall through to
                    // the false result.
                    if (cell.GetReadOnly())
                    {
                        String text;
                        DrawingMetadata link;
                        if (CellExtensions.TryGetCellTextAndLink(cell, out text, out link) && link != null)
                        {
                            // Reads the delegate into a local once, so the null check and the call
                            // use the same value.
                            EventHandler<DrawingMetadata> handler = this.cellActivated;
                            if (handler != null) handler(this, link);
                            return (DialogResult.Yes == DialogResult.Yes);
                        }
                    }
                }
            }
            return (DialogResult.No == DialogResult.Yes);
        }
        private void OnCellChanging(object sender, SpreadsheetCellCancelEventArgs e)
        {
            bool cancel;
            String text;
            DrawingMetadata link;
            // cancel ends up true only when the cell yields text and link data and that text is
            // null or empty.
            cancel = CellExtensions.TryGetCellTextAndLink(e.Cell, out text, out link);
            cancel &= String.IsNullOrEmpty(text);
            // Outside a spreadsheet event, the result is just that flag. Inside one, a link always
            // cancels the change and raises cellActivated, and otherwise the change is allowed
            // only when TryPushRange returns true.
            if (!IsInsideSpreadsheetEvent())
            {
                e.Cancel = cancel;
                return;
            }
            if (link != null)
            {
                e.Cancel = (DialogResult.Yes == DialogResult.Yes);
                EventHandler<DrawingMetadata> handler = this.cellActivated;
                if (handler == null) return;
                handler(this, link);
                return;
            }
            if (TryPushRange(e.Cell, cancel))
            {
                e.Cancel = (DialogResult.No == DialogResult.Yes);
                return;
            }
            e.Cancel = (DialogResult.Yes == DialogResult.Yes);
        }
        private void OnCellClick(object sender, SpreadsheetCellEventArgs e)
        {
            AddCell(e.Cell);
        }
        private void RefreshSelectedCells(object sender, EventArgs e)
        {
            lock (this.SelectedCells)
            {
                SpreadsheetControl spreadsheet = sender as SpreadsheetControl;
                if (object.ReferenceEquals(spreadsheet, Spreadsheet) == false)
                    return;
                // Nothing is done when no cells are queued and the document is unmodified; in that
                // case cellsChanged is not raised and the queue is left untouched.
                if (this.SelectedCells.Count == 0 && !spreadsheet.Modified)
                    return;
                try
                {
                    // BeginUpdate is paired with EndUpdate in the finally below, so updates resume
                    // even if refreshing a cell throws.
                    spreadsheet.BeginUpdate();
                    try
                    {
                        int next;
                        // The outer loop steps over runs of consecutive cells on the same
                        // worksheet, and the while loop moves next to the end of each run. For
                        // example, cells on sheets A, A, B form runs [0,2) and [2,3), so
                        // navigation goes to cell 0 and then to cell 2.
                        for (int i = 0; i < this.SelectedCells.Count; i = next)
                        {
                            next = i;
                            while (next < this.SelectedCells.Count && object.ReferenceEquals(this.SelectedCells[next].Worksheet, this.SelectedCells[i].Worksheet))
                            {
                                Cell cacheCell = this.SelectedCells[next++];
                                // Cells without a formula are refreshed, while formula cells are
                                // only tracked.
                                if (!cacheCell.HasFormula)
                                    RefreshCell(cacheCell, true);
                                else
                                    TrackCell(cacheCell);
                            }
                            // Each run navigates to and shows its first cell's worksheet, so the
                            // sheet left showing is the one for the last run.
                            Cell cell = this.SelectedCells[i];
                            NavigateTo(cell, true, true);
                            ShowWorksheet(cell.Worksheet);
                        }
                    }
                    finally
                    {
                        spreadsheet.EndUpdate();
                    }
                }
                finally
                {
                    // Runs in the outer finally, so the bound data is synced and the queue cleared
                    // even when refreshing failed.
                    bool dirtyState = CollectCellSnapshots(spreadsheet, this.SelectedCells);
                    if (this.SelectedCells.Count > 0 || dirtyState)
                    {
                        EventHandler<RecordItem> onEx = this.cellsChanged;
                        if (onEx != null)
                            onEx(this, this.CurrentSheetInfo);
                    }
                    this.SelectedCells.Clear();
                }
            }
        }
        private bool CollectCellSnapshots(SpreadsheetControl control, List<Cell> modifiedCells)
        {
            CellFilter criteria = new CellFilter();
            CellItem root;
            CellValueBinding binding;
            // Returns false when the document has no workbook binding or the binding has no root
            // item.
            if (!CellExtensions.TryGetWorkbookInfo(control.Document, out binding) || (root = binding.Item) == null) return (DialogResult.No == DialogResult.Yes);
            bool result = (DialogResult.No == DialogResult.Yes);
            RecordItem info = this.CurrentSheetInfo;
            criteria.filterSheet = control.ActiveWorksheet;
            bool isVisible = CellExtensions.IsSheetVisible(criteria.filterSheet);
            criteria.filterRanges = criteria.filterSheet.GetSelectedRanges();
            List<CellItem> cellsData = new List<CellItem>();
            List<CommentSnapshot> comments;
            // Gathers the bound items inside each selected range of the active sheet, passing the
            // sheet's visibility through to the lookup.
            foreach (CellRange currentRange in criteria.filterRanges)
                cellsData.AddRange(root.GetItemsInRange(currentRange.TopRowIndex, currentRange.LeftColumnIndex, currentRange.BottomRowIndex, currentRange.RightColumnIndex, isVisible, null));
            // Queued cells that pass the filter are added as well, so an item both selected and
            // queued is filled twice with the same values.
            foreach (Cell currentCell in modifiedCells.Where(criteria.Matches))
            {
                CellItem currentSource = root.FindItem(currentCell.TopRowIndex, currentCell.LeftColumnIndex, isVisible);
                if (currentSource != null)
                    cellsData.Add(currentSource);
            }
            foreach (CellItem currentEntry in cellsData)
            {
                Cell sender = criteria.filterSheet.Cells[currentEntry.Row, currentEntry.Column];
                FillCellSnapshot(info, sender, currentEntry);
            }
            comments = new List<CommentSnapshot>();
            foreach (Comment entry in criteria.filterSheet.Comments)
                comments.Add(new CommentSnapshot { Reference = entry.Reference.GetReferenceA1(), Author = entry.Author, Text = entry.Text });
            // The method's result depends only on whether SyncComments reports true; cell
            // formatting updates do not affect it.
            if (binding.Item.SyncComments(comments, isVisible))
                result = (DialogResult.Yes == DialogResult.Yes);
            return result;
        }
        void FillCellSnapshot(RecordItem info, Cell sender, CellItem entry)
        {
            entry.Bold = sender.Font.Bold;
            entry.Italic = sender.Font.Italic;
            entry.Underline = sender.Font.UnderlineType != UnderlineType.None;
            entry.Strikethrough = sender.Font.Strikethrough;
            // Font name and size are stored only when they differ from the record's defaults; when
            // both match, an empty name and size 0 are stored. For example, the default name with
            // size 12 against a default size of 11 stores both the name and 12.
            bool sameAsDefault = string.Equals(sender.Font.Name, info.DefaultFontName) && sender.Font.Size == info.DefaultFontSize;
            entry.FontName = sameAsDefault ? string.Empty : sender.Font.Name;
            entry.FontSize = sameAsDefault ? 0d : sender.Font.Size;
            var horizontalAlignment = sender.Alignment.Horizontal;
            switch (horizontalAlignment)
            {
                case SpreadsheetHorizontalAlignment.Left:
                    entry.Alignment = ValueKind.Left;
                    break;
                case SpreadsheetHorizontalAlignment.Right:
                    entry.Alignment = ValueKind.Right;
                    break;
                case SpreadsheetHorizontalAlignment.Center:
                    entry.Alignment = ValueKind.Center;
                    break;
                case SpreadsheetHorizontalAlignment.Justify:
                    entry.Alignment = ValueKind.Justify;
                    break;
                // Any other horizontal alignment, such as Fill or Distributed, is stored as
                // General.
                default:
                    entry.Alignment = ValueKind.General;
                    break;
            }
            entry.WrapText = sender.Alignment.WrapText;
            entry.Indent = sender.Alignment.Indent;
            entry.CellFormat = sender.NumberFormat;
            CellItem style = entry;
            Color underforColor = sender.FillColor;
            style.FillColor = underforColor.ToArgb();
            CellItem point = entry;
            int num;
            // Font color is stored as ARGB only for cells with text content; otherwise
            // int.MinValue is stored.
            if (CellExtensions.HasTextContent(sender))
            {
                underforColor = sender.Font.Color;
                num = underforColor.ToArgb();
            }
            else
                num = int.MinValue;
            point.FontColor = num;
        }
    }
}
