/*
 * Keeps the per-column and per-row state of a sheet's bound CellItem in step with the spreadsheet
 * control, then raises cellsChanged with CurrentSheetInfo. Every handler first finds the worksheet
 * and returns early unless the sheet is visible and has a CellValueBinding with a non-null Item.
 * Width changes go through SetColumnWidth, which stores only widths that differ from the
 * template's defaults. Visibility changes go through ApplyColumnVisibility, which copies each
 * column's Visible flag into HiddenColumns.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;

namespace App
{
    public sealed partial class SpreadsheetPanel : XtraUserControl
    {
        protected internal void NotifyRowsChanged(object sender, List<int> rows)
        {
            Worksheet sheet = (sender as SpreadsheetControl).ActiveWorksheet;
            CellValueBinding worksheetTable;
            if (!CellExtensions.IsSheetVisible(sheet) || !CellExtensions.TryGetSheetInfo(sheet, out worksheetTable) || worksheetTable.Item == null)
                return;

            // The counter starts from an embedded value and grows by an embedded step for each
            // given row that was actually in MarkedRows and got removed. Unmarked rows leave it
            // unchanged, and the event fires only if the total passes an embedded threshold.
            int selectColumCount = EmbeddedPayload.ReadInt32(9792);
            foreach (var select in rows)
            {
                if (worksheetTable.Item.MarkedRows.Contains(select))
                {
                    worksheetTable.Item.MarkedRows.Remove(select);
                    selectColumCount += EmbeddedPayload.ReadInt32(9796);
                }
            }

            if (selectColumCount > EmbeddedPayload.ReadInt32(9800))
            {
                cellsChanged?.Invoke(this, CurrentSheetInfo);
            }
        }

        private void OnColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            var sourceSheetControl = sender as SpreadsheetControl;
            // Returning here keeps the name indexer below from being asked for a sheet that has
            // left the document.
            if (!sourceSheetControl.Document.Worksheets.Contains(e.SheetName))
                return;

            var sheet = sourceSheetControl.Document.Worksheets[e.SheetName];

            CellValueBinding panelContInfoClass;
            if (!CellExtensions.IsSheetVisible(sheet) || !CellExtensions.TryGetSheetInfo(sheet, out panelContInfoClass) || panelContInfoClass.Item == null) return;

            // The width is read back from the sheet rather than from the event arguments, and
            // stored as float.
            var columnWidth = (float)sheet.Columns[e.ColumnIndex].Width;
            this.SetColumnWidth(panelContInfoClass.Item, e.ColumnIndex, columnWidth);
            // Copying the delegate to a local first means a handler removed after the null check
            // cannot cause a null call.
            var eventHandler = this.cellsChanged;
            if (eventHandler == null)
                return;

            eventHandler(this, CurrentSheetInfo);
        }

        private void SetColumnWidth(CellItem item, int column, float width)
        {
            List<float> defaultWidths;
            // The override is kept only if it differs from the template default by more than an
            // embedded tolerance. Otherwise it is dropped, so the item falls back to the default.
            // Example: with a three-entry default list, column 5 skips this branch and is stored
            // directly.
            if (ExportPalette.RowHeights.TryGetValue(item.TemplateName, out defaultWidths) && column < defaultWidths.Count)
            {
                if (Math.Abs(width - defaultWidths[column]) > EmbeddedPayload.ReadDouble(9804))
                {
                    item.ColumnWidths[column] = width;
                }
                else if (item.ColumnWidths.ContainsKey(column))
                {
                    item.ColumnWidths.Remove(column);
                }
                return;
            }

            item.ColumnWidths[column] = width;
        }

        private void SetColumnWidthRange(CellItem item, Worksheet sheet, int firstColumn, int lastColumn)
        {
            // The range is inclusive at both ends, and each width is taken from the sheet.
            for (int i = firstColumn; i <= lastColumn; i += EmbeddedPayload.ReadInt32(9812))
            {
                var width = (float)sheet.Columns[i].Width;
                SetColumnWidth(item, i, width);
            }
        }

        /// <summary>
        /// Called with column indexes the sheet has just hidden or shown; the bound item's
        /// HiddenColumns is made to match the sheet for each of them.
        /// </summary>
        protected internal void RaiseColumnsVisibilityChanged(object sender, List<int> columns)
        {
            Worksheet sheet = (sender as SpreadsheetControl).ActiveWorksheet;
            CellValueBinding info;
            if (!CellExtensions.IsSheetVisible(sheet) || !CellExtensions.TryGetSheetInfo(sheet, out info) || info.Item == null)
                return;

            foreach (int column in columns)
            {
                // Each column is applied as a one-column range.
                ApplyColumnVisibility(info.Item, sheet, column, column);
            }
            // Raised after the loop even when the list is empty.
            cellsChanged?.Invoke(this, CurrentSheetInfo);
        }

        private void ApplyColumnVisibility(CellItem item, Worksheet sheet, int firstColumn, int lastColumn)
        {
            for (int i = firstColumn; i <= lastColumn; i += EmbeddedPayload.ReadInt32(9816))
            {
                // A visible column leaves HiddenColumns, and a hidden one is added once; the
                // Contains check stops duplicates.
                bool isCanResize = sheet.Columns[i].Visible;
                if (isCanResize)
                {
                    if (item.HiddenColumns.Contains(i))
                    {
                        item.HiddenColumns.Remove(i);
                        continue;
                    }
                }
                else
                {
                    if (!item.HiddenColumns.Contains(i))
                        item.HiddenColumns.Add(i);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The formula bar is detached from the control before the components are disposed.
                formulaBar.SpreadsheetControl = null;
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
