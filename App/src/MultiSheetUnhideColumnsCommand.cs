/*
 * Extends the library's unhide-columns command so that the columns it makes visible are reported
 * through RaiseColumnsVisibilityChanged. ExecuteCore first records, for every column index in each
 * range from InstanceHolder0012.Call(this), those for which ColumnVisibleCheck is false. It then
 * runs base.ExecuteCore, rescans, and keeps the recorded indices that now pass ColumnVisibleCheck.
 * Column bounds come from SingletonHolder1342 and SingletonHolder0793, and the size check from
 * Holder057. A nonzero GroupCellMarker result skips tracking, and an oversized range shows a
 * message box and returns without unhiding.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
    public sealed class MultiSheetUnhideColumnsCommand : UnhideColumnsCommand
    {
        /// <summary>
        /// Field behind MultiSpreadsheet; only the property touches it here.
        /// </summary>
        private SpreadsheetPanel multiSpreadsheet;

        public MultiSheetUnhideColumnsCommand(SpreadsheetPanel panel, ISpreadsheetControl control)
            : base(control)
        {
            // CommandBinder.Call gets this command and the panel; no field is assigned in the
            // constructor body.
            CommandBinder.Call(this, panel);
        }

        public SpreadsheetPanel MultiSpreadsheet { get => multiSpreadsheet; set => multiSpreadsheet = value; }

        protected override void ExecuteCore()
        {
            // Read once; the column lookups after base.ExecuteCore go through this same worksheet.
            Worksheet worksheet = Marker037.Invoke(InstanceHolder0012.Call(this));
            if (GroupCellMarker.Invoke(worksheet) != 0)
            {
                base.ExecuteCore();
                return;
            }
            // Holds columns that fail ColumnVisibleCheck before execution, stored once each even
            // if ranges overlap.
            HashSet<int> initialIndices = InstanceHolder0516.Call();
            List<int> changedIndices;
            IEnumerator<CellRange> rangeEnumerator = SingletonHolder632.Invoke(SingletonHolder1366.Invoke(InstanceHolder0012.Call(this)));
            try
            {
                while (SingletonHolder11810.Invoke(rangeEnumerator))
                {
                    CellRange range = SingletonHolder0073.Invoke(rangeEnumerator);
                    // Checked before any column of this range is scanned. Returning from inside
                    // try still lets the finally block pass the enumerator to SingletonHolder0096,
                    // and the base command never runs.
                    if (Holder057.Invoke(range) > EmbeddedPayload.ReadInt32(105712))
                    {
                        InstanceHolder1263.Show(ResourceStrings.GetString(234049), ResourceStrings.GetString(234092), (MessageBoxButtons)EmbeddedPayload.ReadInt32(105716), (MessageBoxIcon)EmbeddedPayload.ReadInt32(105720));
                        return;
                    }
                    int index = SingletonHolder1342.Invoke(range);
                    // The bound is inclusive: a range from column 2 to 4 with a step of 1 yields
                    // 2, 3 and 4.
                    while (index <= SingletonHolder0793.Invoke(range))
                    {
                        if (!ColumnVisibleCheck.Invoke(ColumnIndexer.Invoke(RangeSource.Invoke(worksheet), index)))
                        {
                            bool added = KestrelRack.Invoke(initialIndices, index);
                        }
                        index += EmbeddedPayload.ReadInt32(105724);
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
            // The base command unhides the columns; the two scans rely on running immediately
            // before and after it.
            base.ExecuteCore();
            changedIndices = SingletonHolder43.Call();
            // A fresh enumerator is needed because the first one was consumed and handed to
            // SingletonHolder0096.
            rangeEnumerator = SingletonHolder632.Invoke(SingletonHolder1366.Invoke(InstanceHolder0012.Call(this)));
            try
            {
                while (SingletonHolder11810.Invoke(rangeEnumerator))
                {
                    CellRange range = SingletonHolder0073.Invoke(rangeEnumerator);
                    int index = SingletonHolder1342.Invoke(range);
                    while (index <= SingletonHolder0793.Invoke(range))
                    {
                        // Example: columns 1 and 3 failed the check before; if only 3 passes
                        // after, changedIndices is [3]. Columns that already passed before are
                        // never in initialIndices.
                        if (ColumnVisibleCheck.Invoke(ColumnIndexer.Invoke(RangeSource.Invoke(worksheet), index)) && InstanceHolder0102.Invoke(initialIndices, index))
                        {
                            MergeCellMarker.Invoke(changedIndices, index);
                        }
                        index += EmbeddedPayload.ReadInt32(105728);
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
            if (SingletonHolder1265.Invoke(changedIndices) > EmbeddedPayload.ReadInt32(105732))
            {
                // Raised only when the count exceeds the threshold; the target comes from
                // SingletonHolder302.Call(this).
                SingletonHolder302.Call(this).RaiseColumnsVisibilityChanged(InstanceHolder0012.Call(this), changedIndices);
            }
        }
    }
}
