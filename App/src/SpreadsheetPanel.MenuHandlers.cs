/*
 * Handles clicks from spreadsheet context-menu items and hooks text changes from the grid's
 * in-place cell editor. Each click handler reads the payload its menu item carries in Tag and
 * casts it to the type that handler expects. It then either raises one of the panel's events with
 * that payload, often paired with CurrentIndex as the level, or passes it to a panel method such
 * as MarkCell or CopyCellRange. The handlers keep no state between clicks, so each one works only
 * if the matching Tag type was set on its item.
 */
namespace App
{
    public sealed partial class SpreadsheetPanel : DevExpress.XtraEditors.XtraUserControl
    {
        #region 菜单事件 ================================================
        private void OnParentExpandClick(object sender, System.EventArgs e)
        {
            // An `as` cast yields null for a Tag of another type, so subscribers can receive a
            // null ParentData.
            var data = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as CellItem;
            formulaBarHandlers?.Invoke(this, new ParentLevelEventArgs(data, CurrentIndex));
        }

        private void OnParentCollapseClick(object sender, System.EventArgs e)
        {
            var data = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as CellItem;
            activeSheetChanged?.Invoke(this, new ParentLevelEventArgs(data, CurrentIndex));
        }

        private void OnLevelClick(object sender, System.EventArgs e)
        {
            // Ignores the clicked item's Tag and works from CurrentIndex alone.
            PromptForValue(CurrentIndex);
        }

        private void OnCellFormatClick(object sender, System.EventArgs e)
        {
            var cell = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as DevExpress.Spreadsheet.Cell;
            CopyCellRange(cell);
        }

        private void OnCellActivateClick(object sender, System.EventArgs e)
        {
            var data = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as DrawingMetadata;
            cellActivated?.Invoke(this, data);
        }

        private void OnTextEditClick(object sender, System.EventArgs e)
        {
            var data = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as DrawingMetadata;
            // Needs a DrawingMetadata tag; any other Tag leaves data null and reading HashTags
            // throws.
            fileNameChanged?.Invoke(this, data.HashTags);
        }

        private void OnCellLevelClick(object sender, System.EventArgs e)
        {
            // Unboxing needs a Tag that is exactly an (int, Cell) pair: another type throws
            // InvalidCastException and a null Tag throws NullReferenceException. Item1, the int,
            // goes in as RaiseCellEdit's second argument.
            var tuple = (System.ValueTuple<int, DevExpress.Spreadsheet.Cell>)((DevExpress.Utils.Menu.DXMenuItem)sender).Tag;
            RaiseCellEdit(tuple.Item2, tuple.Item1);
        }

        private void OnTextCommitClick(object sender, System.EventArgs e)
        {
            var key = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as LibraryItemKey;
            // Needs a LibraryItemKey tag; anything else throws on reading DxlibId.
            captionHandlers?.Invoke(this, key.DxlibId);
        }

        private void OnCellMarkClick(object sender, System.EventArgs e)
        {
            var cell = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as DevExpress.Spreadsheet.Cell;
            MarkCell(cell);
        }

        private void OnRangeSelectClick(object sender, System.EventArgs e)
        {
            var e1 = (sender as DevExpress.Utils.Menu.DXMenuItem).Tag as DevExpress.Spreadsheet.CellRange;
            cellEdited?.Invoke(this, e1);
        }

        private void OnRangeFormatClick(object sender, System.EventArgs e)
        {
            // Same unboxing rule for a (CellItem, CellRange) pair; the two items are combined with
            // CurrentIndex as the level.
            var tuple = (System.ValueTuple<CellItem, DevExpress.Spreadsheet.CellRange>)((DevExpress.Utils.Menu.DXMenuItem)sender).Tag;
            documentLoaded?.Invoke(this, new CellRangeEventArgs(tuple.Item1, CurrentIndex, tuple.Item2));
        }

        private void OnRangeApplyClick(object sender, System.EventArgs e)
        {
            var tuple = (System.ValueTuple<CellItem, DevExpress.Spreadsheet.CellRange>)((DevExpress.Utils.Menu.DXMenuItem)sender).Tag;
            // Builds the same arguments as the format handler but raises documentSaved instead of
            // documentLoaded.
            documentSaved?.Invoke(this, new CellRangeEventArgs(tuple.Item1, CurrentIndex, tuple.Item2));
        }

        private void OnCellActivateAltClick(object sender, System.EventArgs e)
        {
            var data = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as DrawingMetadata;
            cellActivated?.Invoke(this, data);
        }

        private void OnCellMarkAltClick(object sender, System.EventArgs e)
        {
            var cell = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as DevExpress.Spreadsheet.Cell;
            MarkCell(cell);
        }

        private void OnCellResetClick(object sender, System.EventArgs e)
        {
            var cell = ((DevExpress.Utils.Menu.DXMenuItem)sender).Tag as DevExpress.Spreadsheet.Cell;
            // Passes the cell to CopyCellText, whereas OnCellFormatClick uses CopyCellRange.
            CopyCellText(cell);
        }
        #endregion

        #region 文本框 ================================================
        void AttachInplaceEditorHandler(DevExpress.XtraSpreadsheet.SpreadsheetControl sp)
        {
            // Scans the spreadsheet's child controls for the in-place cell editor; if none exists
            // yet, nothing is attached.
            foreach (var editor in sp.Controls)
            {
                if (editor is DevExpress.XtraSpreadsheet.Internal.WinFormsCellInplaceEditor)
                {
                    (editor as DevExpress.XtraSpreadsheet.Internal.WinFormsCellInplaceEditor).TextChanged += HandleTextChanged;
                    // Stops at the first editor found; each call adds another TextChanged
                    // subscription, so two calls make HandleTextChanged run twice per change.
                    break;
                }
            }
        }
        #endregion
    }
}
