/*
 * Wraps the library's hide-rows command so that the rows whose state actually flipped are reported
 * to the owning panel. ExecuteCore scans every row index of every range from
 * InstanceHolder0012.Call(this) twice. The first scan runs before base.ExecuteCore and records
 * indices where Holder080 is true; the second runs after it and keeps those indices that are now
 * false. When GroupCellMarker gives a nonzero value for the worksheet, the base command runs alone
 * and nothing is recorded or raised. A range over a stored size limit stops the command with a
 * message box before the base command runs.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
    public sealed class MultiSheetHideRowsCommand : HideRowsCommand
    {
        /// <summary>
        /// Backing field for MultiSpreadsheet; within this class only that property reads or writes
        /// it.
        /// </summary>
        private SpreadsheetPanel multiSpreadsheet;

        public MultiSheetHideRowsCommand(SpreadsheetPanel panel, ISpreadsheetControl control)
            : base(control)
        {
            // The panel is passed only to HideRowsBinder.Call together with this instance; the
            // constructor itself does not assign multiSpreadsheet.
            HideRowsBinder.Call(this, panel);
        }

        public SpreadsheetPanel MultiSpreadsheet { get => multiSpreadsheet; set => multiSpreadsheet = value; }

        protected override void ExecuteCore()
        {
            // The worksheet is captured once here and reused after base.ExecuteCore, so both scans
            // read rows from the same sheet object.
            Worksheet worksheet = Marker037.Invoke(InstanceHolder0012.Call(this));
            // Nonzero means the base behaviour runs untouched and no change event is raised.
            if (GroupCellMarker.Invoke(worksheet) != 0)
            {
                base.ExecuteCore();
                return;
            }
            // Holds indices whose Holder080 check is true before hiding; because it is a set, a
            // row covered by several ranges is stored once.
            HashSet<int> initialIndices = InstanceHolder0516.Call();
            List<int> changedIndices;
            IEnumerator<CellRange> rangeEnumerator = SingletonHolder632.Invoke(SingletonHolder1366.Invoke(InstanceHolder0012.Call(this)));
            try
            {
                while (SingletonHolder11810.Invoke(rangeEnumerator))
                {
                    CellRange range = SingletonHolder0073.Invoke(rangeEnumerator);
                    // The size check runs per range inside the first scan. Returning here skips
                    // base.ExecuteCore entirely, and the finally block still passes the enumerator
                    // to SingletonHolder0096.
                    if (InstanceHolder0335.Invoke(range) > EmbeddedPayload.ReadInt32(105760))
                    {
                        InstanceHolder1263.Show(ResourceStrings.GetString(234049), ResourceStrings.GetString(234092), (MessageBoxButtons)EmbeddedPayload.ReadInt32(105764), (MessageBoxIcon)EmbeddedPayload.ReadInt32(105768));
                        return;
                    }
                    int index = SingletonHolder099.Invoke(range);
                    // The upper bound is inclusive: a range from index 4 to 6 with a step of 1
                    // visits 4, 5 and 6.
                    while (index <= InstanceHolder0286.Invoke(range))
                    {
                        if (Holder080.Invoke(SingletonHolder13.Invoke(SingletonHolder0146.Invoke(worksheet), index)))
                        {
                            bool added = KestrelRack.Invoke(initialIndices, index);
                        }
                        index += EmbeddedPayload.ReadInt32(105772);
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
            // The base command does the actual hiding; everything after it compares against the
            // snapshot taken above.
            base.ExecuteCore();
            changedIndices = SingletonHolder43.Call();
            // The ranges are fetched again rather than reused, because the first enumerator has
            // already been consumed and passed to SingletonHolder0096.
            rangeEnumerator = SingletonHolder632.Invoke(SingletonHolder1366.Invoke(InstanceHolder0012.Call(this)));
            try
            {
                while (SingletonHolder11810.Invoke(rangeEnumerator))
                {
                    CellRange range = SingletonHolder0073.Invoke(rangeEnumerator);
                    int index = SingletonHolder099.Invoke(range);
                    while (index <= InstanceHolder0286.Invoke(range))
                    {
                        // A row counts as changed only if the check was true before and is false
                        // now. For example, if rows 3 and 5 were both true before and only 5 is
                        // false after, changedIndices is [5].
                        if (!Holder080.Invoke(SingletonHolder13.Invoke(SingletonHolder0146.Invoke(worksheet), index)))
                        {
                            if (InstanceHolder0102.Invoke(initialIndices, index))
                            {
                                // changedIndices is a list, so an index lying in two overlapping
                                // ranges is appended once for each range.
                                MergeCellMarker.Invoke(changedIndices, index);
                            }
                        }
                        index += EmbeddedPayload.ReadInt32(105776);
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
            // The event fires only when the count exceeds the stored threshold; its target comes
            // from SingletonHolder98.Call(this).
            if (SingletonHolder1265.Invoke(changedIndices) > EmbeddedPayload.ReadInt32(105780))
            {
                SingletonHolder98.Call(this).RaiseFilteredRowsChanged(InstanceHolder0012.Call(this), changedIndices);
            }
        }
    }
}
