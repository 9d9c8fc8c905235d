/*
 * Adds to the library's context-menu unhide-columns item a report of exactly which columns it made
 * visible. Column indices in each range from InstanceHolder0012.Call(this) that fail
 * ColumnVisibleCheck are collected into a set, and then base.ExecuteCore runs. A second pass lists
 * the collected indices that now pass, before RaiseColumnsVisibilityChanged is invoked. The scans
 * use for loops, but their bounds, step and order of steps match the while loops of the other
 * commands. A nonzero GroupCellMarker result ends the method after delegating to base; an
 * oversized range shows a message box and ends it without calling base.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands.Internal;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{

    public sealed class MultiSheetUnhideColumnsContextMenuCommand : UnhideColumnsContextMenuItemCommand
    {
        /// <summary>
        /// Stores the panel behind MultiSpreadsheet; nothing else in this class reads it.
        /// </summary>
        private SpreadsheetPanel multiSpreadsheet;

        public MultiSheetUnhideColumnsContextMenuCommand(SpreadsheetPanel panel, ISpreadsheetControl control)
            : base(control)
        {
            // The panel reaches StateHolder108.Call along with this command; the constructor sets
            // nothing itself.
            StateHolder108.Call(this, panel);
        }

        public SpreadsheetPanel MultiSpreadsheet { get => multiSpreadsheet; set => multiSpreadsheet = value; }

        protected override void ExecuteCore()
        {
            // Captured before execution so that the second scan inspects the same worksheet.
            Worksheet worksheet = Marker037.Invoke(InstanceHolder0012.Call(this));
            // With a nonzero result, the base item runs alone and RaiseColumnsVisibilityChanged is
            // never called.
            if (GroupCellMarker.Invoke(worksheet) != 0)
            {
                base.ExecuteCore();
                return;
            }
            // Holds column indices that were failing ColumnVisibleCheck before the base item ran.
            HashSet<int> initialIndices = InstanceHolder0516.Call();
            List<int> changedIndices;
            IEnumerator<CellRange> rangeEnumerator = SingletonHolder632.Invoke(SingletonHolder1366.Invoke(InstanceHolder0012.Call(this)));
            try
            {
                while (SingletonHolder11810.Invoke(rangeEnumerator))
                {
                    CellRange range = SingletonHolder0073.Invoke(rangeEnumerator);
                    // The limit is tested range by range; a failure after earlier ranges were
                    // scanned discards what was collected and never calls base.ExecuteCore.
                    if (Holder057.Invoke(range) > EmbeddedPayload.ReadInt32(105736))
                    {
                        // The returned DialogResult does not affect control flow; the method
                        // returns regardless.
                        DialogResult result = InstanceHolder1263.Show(ResourceStrings.GetString(234049), ResourceStrings.GetString(234092), (MessageBoxButtons)EmbeddedPayload.ReadInt32(105740), (MessageBoxIcon)EmbeddedPayload.ReadInt32(105744));
                        return;
                    }
                    // The upper bound SingletonHolder0793(range) and the step are both re-read on
                    // each pass of the loop, and the bound is inclusive.
                    for (int index = SingletonHolder1342.Invoke(range); index <= SingletonHolder0793.Invoke(range); index += EmbeddedPayload.ReadInt32(105748))
                    {
                        if (!ColumnVisibleCheck.Invoke(ColumnIndexer.Invoke(RangeSource.Invoke(worksheet), index)))
                        {
                            bool added = KestrelRack.Invoke(initialIndices, index);
                        }
                    }
                }
            }
            finally
            {
                if (rangeEnumerator != null)
                {
                    SingletonHolder0096.Invoke(rangeEnumerator);
                }
            }
            // Performs the unhide; the snapshot above and the scan below bracket this call.
            base.ExecuteCore();
            changedIndices = SingletonHolder43.Call();
            // Requested again because the first enumerator was already consumed and passed to
            // SingletonHolder0096 in its finally block.
            rangeEnumerator = SingletonHolder632.Invoke(SingletonHolder1366.Invoke(InstanceHolder0012.Call(this)));
            try
            {
                while (SingletonHolder11810.Invoke(rangeEnumerator))
                {
                    CellRange range = SingletonHolder0073.Invoke(rangeEnumerator);
                    for (int index = SingletonHolder1342.Invoke(range); index <= SingletonHolder0793.Invoke(range); index += EmbeddedPayload.ReadInt32(105752))
                    {
                        if (ColumnVisibleCheck.Invoke(ColumnIndexer.Invoke(RangeSource.Invoke(worksheet), index)))
                        {
                            // A column is reported only if it passes the check now and was in the
                            // snapshot. For example, if columns 5 and 7 failed before and only 7
                            // passes after, the result is [7].
                            if (InstanceHolder0102.Invoke(initialIndices, index))
                            {
                                // The list can contain an index twice when two ranges cover the
                                // same column.
                                MergeCellMarker.Invoke(changedIndices, index);
                            }
                        }
                    }
                }
            }
            finally
            {
                if (rangeEnumerator != null)
                {
                    SingletonHolder0096.Invoke(rangeEnumerator);
                }
            }
            if (SingletonHolder1265.Invoke(changedIndices) > EmbeddedPayload.ReadInt32(105756))
            {
                // The event target is InstanceHolder020.Call(this); it receives
                // InstanceHolder0012.Call(this) and the list, and fires only when the count is
                // above the threshold.
                InstanceHolder020.Call(this).RaiseColumnsVisibilityChanged(InstanceHolder0012.Call(this), changedIndices);
            }
        }
    }
}
