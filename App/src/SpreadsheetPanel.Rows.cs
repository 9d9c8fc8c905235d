/*
 * Keeps a worksheet's CellValueBinding item in step with row events raised by the spreadsheet
 * control. The four row-event handlers start the same way. Each one finds the worksheet named by
 * the event args and its binding through CellExtensions.TryGetSheetInfo, and it returns early when
 * a lookup fails or the binding has no Item. Before rows change, the Item is told to prepare them
 * or, after the user confirms in a dialog, to remove them. After a change or an insert, each cell
 * that passes the Marker134 check is matched back to its CellItem and given the cell's current
 * Holder048 value as Source, and then listeners and the view are refreshed. The three Raise
 * methods update the Item's HiddenRows or FilteredRows sets from a list of row indices and raise
 * cellsChanged only when their running total passes a threshold.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.Spreadsheet;
    using DevExpress.XtraEditors;
    using DevExpress.XtraSpreadsheet;

    public sealed partial class SpreadsheetPanel : XtraUserControl
    {
        /// <summary>
        /// Copies values from source into target at the same relative position, but only for
        /// Marker134 cells whose Holder048 value (after SingletonHolder082) matches resource string
        /// 8510. InstanceHolder10 receives both ranges before the walk starts.
        /// </summary>
        private void CopyRangeCells(CellRange target, CellRange source)
        {
            InstanceHolder10.Invoke(target, source);
            // The enumerator is driven by hand and released in the finally block, so it is
            // disposed even if a write into target throws partway through.
            IEnumerator<Cell> enumerator = CellEnumeratorAccess.Invoke(SingletonHolder563.Invoke(source));
            try
            {
                while (SingletonHolder11810.Invoke(enumerator))
                {
                    Cell cell = SingletonHolder0726.Invoke(enumerator);
                    if (Marker134.Invoke(cell))
                    {
                        if (SingletonHolder0416.Invoke(SingletonHolder082.Invoke(Holder048.Invoke(cell)), ResourceStrings.GetString(8510)))
                        {
                            // For example, a cell at 7 in a source that starts at 5 gives
                            // rowOffset 2, so StateHolder049 addresses target at offset 2 from its
                            // own origin instead of at the absolute position 7.
                            int rowOffset = InstanceHolder118.Invoke(cell) - SingletonHolder099.Invoke(source);
                            int columnOffset = SingletonHolder048.Invoke(cell) - SingletonHolder1342.Invoke(source);
                            InstanceHolder0564.Invoke(StateHolder049.Invoke(target, rowOffset, columnOffset), InstanceHolder0593.Invoke(cell));
                        }
                    }
                }
            }
            finally
            {
                // The null test keeps the finally block from throwing a NullReferenceException
                // that would hide an exception raised inside the loop.
                if (enumerator != null)
                {
                    SingletonHolder0096.Invoke(enumerator);
                }
            }
        }

        /// <summary>
        /// Rewrites each Marker134 cell whose Holder048 value does not match resource string 16034.
        /// When BirchPort holds for the cell's InstanceHolder0593 value, the cell gets a
        /// SingletonHolder0885 built from resource string 8252 and the stringified value. Otherwise
        /// the value is assigned directly.
        /// </summary>
        private void ApplyCellValues(CellRange range)
        {
            IEnumerator<Cell> enumerator = CellEnumeratorAccess.Invoke(range);
            try
            {
                while (SingletonHolder11810.Invoke(enumerator))
                {
                    Cell cell = SingletonHolder0726.Invoke(enumerator);
                    if (Marker134.Invoke(cell))
                    {
                        if (!SingletonHolder0416.Invoke(Holder048.Invoke(cell), ResourceStrings.GetString(16034)))
                        {
                            // The converted value is read once, before the branch, so both write
                            // paths store the same result.
                            object value = SingletonHolder1003.Invoke(InstanceHolder0593.Invoke(cell));
                            if (BirchPort.Invoke(InstanceHolder0593.Invoke(cell)))
                            {
                                SingletonHolder0510.Invoke(cell, SingletonHolder0885.Create(ResourceStrings.GetString(8252), ObjectStringifier.Invoke(value)));
                            }
                            else
                            {
                                InstanceHolder0636.Invoke(cell, value);
                            }
                        }
                    }
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    SingletonHolder0096.Invoke(enumerator);
                }
            }
        }

        /// <summary>
        /// Runs before rows change and passes the event's start index, its count and the sheet's
        /// visibility to PrepareRows. Unlike the after-change handlers, it does not check
        /// IsRefreshing.
        /// </summary>
        private void OnRowsChanging(object sender, RowsChangingEventArgs e)
        {
            SpreadsheetControl control = sender as SpreadsheetControl;
            Worksheet worksheet;
            CellValueBinding f1src;
            // Short-circuit order matters here: the worksheet is fetched only after
            // StaticSelfHolder034 accepts the sheet reference from e. The assignment inside the
            // condition is what lets the compiler treat worksheet as definitely assigned after the
            // early return.
            if (!StaticSelfHolder034.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(control)), InstanceHolder1283.Invoke(e)) || (!CellExtensions.TryGetSheetInfo(worksheet = InstanceHolder1054.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(control)), InstanceHolder1283.Invoke(e)), out f1src) || (f1src.Item == null)))
            {
                return;
            }
            bool flag = CellExtensions.IsSheetVisible(worksheet);
            f1src.Item.PrepareRows(InstanceHolder1276.Invoke(e), SingletonHolder183.Invoke(e), flag);
        }

        private void OnRowsChanged(object sender, RowsChangedEventArgs e)
        {
            SpreadsheetControl control = sender as SpreadsheetControl;
            Worksheet worksheet;
            CellValueBinding f1src;
            // IsRefreshing is tested first, so during a refresh the whole rebinding, notification
            // and view update are skipped.
            if (IsRefreshing || (!StaticSelfHolder034.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(control)), ArgsAccessor.Invoke(e)) || (!CellExtensions.TryGetSheetInfo(worksheet = InstanceHolder1054.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(control)), ArgsAccessor.Invoke(e)), out f1src) || (f1src.Item == null))))
            {
                return;
            }
            bool flag = CellExtensions.IsSheetVisible(worksheet);
            // For every Marker134 cell in the sheet's SingletonHolder413 range, FindCell looks up
            // a CellItem by the cell's two coordinates and the visibility flag. Cells with no
            // CellItem are left untouched.
            IEnumerator<Cell> enumerator = CellEnumeratorAccess.Invoke(SingletonHolder413.Invoke(worksheet));
            try
            {
                while (SingletonHolder11810.Invoke(enumerator))
                {
                    Cell cell = SingletonHolder0726.Invoke(enumerator);
                    if (Marker134.Invoke(cell))
                    {
                        CellItem cg;
                        if ((cg = f1src.Item.FindCell(InstanceHolder118.Invoke(cell), SingletonHolder048.Invoke(cell), flag)) != null)
                        {
                            cg.Source = Holder048.Invoke(cell);
                        }
                    }
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    SingletonHolder0096.Invoke(enumerator);
                }
            }
            // The delegate is copied into a local before the null test, so an unsubscribe between
            // the test and the call cannot leave the call holding null.
            EventHandler<RecordItem> optimizeHandler = this.cellsChanged;
            if (optimizeHandler != null)
            {
                SingletonHolder0506.Invoke(optimizeHandler, this, CurrentSheetInfo);
            }
            // The view is refreshed last, after every Source and listener has seen the new state.
            ViewRefreshHolder.Invoke(InstanceHolder0085.Invoke(WorkbookAccessor.Invoke(control)));
        }

        /// <summary>
        /// Asks the user before rows are removed. The wording depends on count: above the threshold
        /// read at 9712, caption 17450 shows a first and a last row, and otherwise caption 17435
        /// shows a single row.
        /// </summary>
        private void OnRowsChangingConfirm(object sender, RowsChangingEventArgs e)
        {
            SpreadsheetControl control = sender as SpreadsheetControl;
            Worksheet worksheet;
            CellValueBinding f1src;
            if (!StaticSelfHolder034.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(control)), InstanceHolder1283.Invoke(e)) || (!CellExtensions.TryGetSheetInfo(worksheet = InstanceHolder1054.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(control)), InstanceHolder1283.Invoke(e)), out f1src) || (f1src.Item == null)))
            {
                return;
            }
            int startIndex = InstanceHolder1276.Invoke(e);
            int count = SingletonHolder183.Invoke(e);
            // With startIndex 4 and count 3, the last row shown is startIndex + count = 7, while
            // the first is startIndex plus the payload value read at 9720.
            string rowsText = count > EmbeddedPayload.ReadInt32(9712)
                ? SingletonHolder1404.Invoke(FormatCaption(ResourceStrings.GetString(17450)), startIndex + EmbeddedPayload.ReadInt32(9720), startIndex + count)
                : InstanceHolder1312.Invoke(FormatCaption(ResourceStrings.GetString(17435)), startIndex + EmbeddedPayload.ReadInt32(9716));
            string message = InstanceHolder1312.Invoke(FormatCaption(ResourceStrings.GetString(17348)), rowsText);
            // When the dialog result differs from the expected payload value, the event args
            // receive a payload-derived flag through SingletonHolder1162. The handler then returns
            // before RemoveRows, so the Item keeps its rows.
            if ((int)InstanceHolder1263.Show(message, FormatCaption(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(9724), (MessageBoxIcon)EmbeddedPayload.ReadInt32(9728)) != EmbeddedPayload.ReadInt32(9732))
            {
                SingletonHolder1162.Invoke(e, EmbeddedPayload.ReadInt32(9736) != 0);
                return;
            }
            bool flag2 = CellExtensions.IsSheetVisible(worksheet);
            f1src.Item.RemoveRows(InstanceHolder1276.Invoke(e), SingletonHolder183.Invoke(e), CellExtensions.IsSheetVisible(worksheet));
        }

        /// <summary>
        /// Does the same rebinding as OnRowsChanged, then moves to a cell, shows the worksheet,
        /// notifies listeners and refreshes the view.
        /// </summary>
        private void OnRowsInserted(object sender, RowsChangedEventArgs e)
        {
            SpreadsheetControl control = sender as SpreadsheetControl;
            Worksheet worksheet;
            CellValueBinding f1src;
            if (IsRefreshing || (!StaticSelfHolder034.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(control)), ArgsAccessor.Invoke(e)) ||
                (!CellExtensions.TryGetSheetInfo(worksheet = InstanceHolder1054.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(control)), ArgsAccessor.Invoke(e)), out f1src) ||
                (f1src.Item == null))))
            {
                return;
            }
            bool flag = CellExtensions.IsSheetVisible(worksheet);
            IEnumerator<Cell> enumerator = CellEnumeratorAccess.Invoke(SingletonHolder413.Invoke(worksheet));
            try
            {
                while (SingletonHolder11810.Invoke(enumerator))
                {
                    Cell cell = SingletonHolder0726.Invoke(enumerator);
                    if (Marker134.Invoke(cell))
                    {
                        CellItem cg;
                        if ((cg = f1src.Item.FindCell(InstanceHolder118.Invoke(cell), SingletonHolder048.Invoke(cell), flag)) != null)
                        {
                            cg.Source = Holder048.Invoke(cell);
                        }
                    }
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    SingletonHolder0096.Invoke(enumerator);
                }
            }
            // The target coordinates and the NavigateTo flags come from the payload, not from e,
            // so the cell reached does not depend on where the rows were inserted.
            Cell target = SingletonHolder1273.Invoke(worksheet, EmbeddedPayload.ReadInt32(9740), EmbeddedPayload.ReadInt32(9744));
            NavigateTo(target, EmbeddedPayload.ReadInt32(9748) != 0, EmbeddedPayload.ReadInt32(9752) != 0);
            ShowWorksheet(worksheet);
            EventHandler<RecordItem> optimizeHandler = this.cellsChanged;
            if (optimizeHandler != null)
            {
                SingletonHolder0506.Invoke(optimizeHandler, this, CurrentSheetInfo);
            }
            ViewRefreshHolder.Invoke(InstanceHolder0085.Invoke(WorkbookAccessor.Invoke(control)));
        }

        /// <summary>
        /// Acts only on visible sheets. Each index not yet in HiddenRows is added through
        /// MergeCellMarker and adds a payload step to num, while indices already present add
        /// nothing. As a result, duplicate indices or repeated calls do not grow num, and an empty
        /// list leaves num at its starting value.
        /// </summary>
        protected internal void RaiseHiddenRowsChanged(object sender, List<int> rows)
        {
            Worksheet ws = InstanceHolder1323.Invoke(sender as SpreadsheetControl);
            CellValueBinding f1src;
            if (!CellExtensions.IsSheetVisible(ws) || !CellExtensions.TryGetSheetInfo(ws, out f1src) || (f1src.Item == null))
            {
                return;
            }
            int num = EmbeddedPayload.ReadInt32(9756);
            List<int>.Enumerator enumerator = ListEnumerators.Invoke(rows);
            try
            {
                // The enumerator is passed by ref because List<int>.Enumerator is a struct, and a
                // copy passed by value would not carry its advanced position back.
                while (SingletonHolder005.Invoke(ref enumerator))
                {
                    int current = EnumeratorCurrent.Invoke(ref enumerator);
                    if (!RowSetChecker.Invoke(f1src.Item.HiddenRows, current))
                    {
                        MergeCellMarker.Invoke(f1src.Item.HiddenRows, current);
                        num += EmbeddedPayload.ReadInt32(9760);
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            if (num > EmbeddedPayload.ReadInt32(9764))
            {
                EventHandler<RecordItem> optimizeHandler = this.cellsChanged;
                // Returning here ends the method, since nothing follows the notification.
                if (optimizeHandler == null)
                {
                    return;
                }
                SingletonHolder0506.Invoke(optimizeHandler, this, CurrentSheetInfo);
            }
        }

        /// <summary>
        /// Does the reverse of RaiseHiddenRowsChanged: only indices already in HiddenRows are
        /// handed to InstanceHolder0786, and each one adds a payload step to num. Indices that are
        /// not in the set are ignored.
        /// </summary>
        protected internal void RaiseVisibleRowsChanged(object sender, List<int> rows)
        {
            Worksheet ws = InstanceHolder1323.Invoke(sender as SpreadsheetControl);
            CellValueBinding f1src;
            if (!CellExtensions.IsSheetVisible(ws) || (!CellExtensions.TryGetSheetInfo(ws, out f1src) || (f1src.Item == null)))
            {
                return;
            }
            int num = EmbeddedPayload.ReadInt32(9768);
            List<int>.Enumerator enumerator = ListEnumerators.Invoke(rows);
            try
            {
                while (SingletonHolder005.Invoke(ref enumerator))
                {
                    int index = EnumeratorCurrent.Invoke(ref enumerator);
                    if (RowSetChecker.Invoke(f1src.Item.HiddenRows, index))
                    {
                        bool flag = InstanceHolder0786.Invoke(f1src.Item.HiddenRows, index);
                        num += EmbeddedPayload.ReadInt32(9772);
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            if (num > EmbeddedPayload.ReadInt32(9776))
            {
                EventHandler<RecordItem> optimizeHandler = this.cellsChanged;
                if (optimizeHandler == null)
                {
                    return;
                }
                SingletonHolder0506.Invoke(optimizeHandler, this, CurrentSheetInfo);
            }
        }

        /// <summary>
        /// Follows the same pattern as RaiseHiddenRowsChanged but uses FilteredRows, which is a
        /// separate set, so one row index can be recorded in both.
        /// </summary>
        protected internal void RaiseFilteredRowsChanged(object sender, List<int> rows)
        {
            Worksheet ws = InstanceHolder1323.Invoke(sender as SpreadsheetControl);
            CellValueBinding f1src;
            if (!CellExtensions.IsSheetVisible(ws) || (!CellExtensions.TryGetSheetInfo(ws, out f1src) || (f1src.Item == null)))
            {
                return;
            }
            int num = EmbeddedPayload.ReadInt32(9780);
            List<int>.Enumerator enumerator = ListEnumerators.Invoke(rows);
            try
            {
                while (SingletonHolder005.Invoke(ref enumerator))
                {
                    int current = EnumeratorCurrent.Invoke(ref enumerator);
                    if (!RowSetChecker.Invoke(f1src.Item.FilteredRows, current))
                    {
                        MergeCellMarker.Invoke(f1src.Item.FilteredRows, current);
                        num += EmbeddedPayload.ReadInt32(9784);
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            if (num > EmbeddedPayload.ReadInt32(9788))
            {
                EventHandler<RecordItem> optimizeHandler = this.cellsChanged;
                if (optimizeHandler == null)
                {
                    return;
                }
                SingletonHolder0506.Invoke(optimizeHandler, this, CurrentSheetInfo);
            }
        }
    }
}
