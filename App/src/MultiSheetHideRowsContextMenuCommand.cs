/*
 * Extends the library's context-menu hide-rows item so that a change made from the menu is
 * reported through RaiseFilteredRowsChanged with just the rows it altered. Before
 * base.ExecuteCore, it records into a set every row index where Holder080 is true across the
 * ranges from InstanceHolder0012.Call(this). Afterwards it rescans the same ranges and lists those
 * indices where Holder080 has turned false. A nonzero GroupCellMarker result on the worksheet
 * bypasses the tracking, and an oversized range stops the command with a message box before
 * anything changes.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands.Internal;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{

    public sealed class MultiSheetHideRowsContextMenuCommand : HideRowsContextMenuItemCommand
    {
        /// <summary>
        /// Holds the panel exposed by MultiSpreadsheet; no other member here uses it.
        /// </summary>
        private SpreadsheetPanel multiSpreadsheet;

        public MultiSheetHideRowsContextMenuCommand(SpreadsheetPanel panel, ISpreadsheetControl control)
            : base(control)
        {
            // StateHolder112.Call receives this command and the panel; no field is set directly in
            // the constructor.
            StateHolder112.Call(this, panel);
        }

        public SpreadsheetPanel MultiSpreadsheet { get => multiSpreadsheet; set => multiSpreadsheet = value; }

        protected override void ExecuteCore()
        {
            // The worksheet is taken before the base command runs and kept for the post-execution
            // scan.
            Worksheet worksheet = Marker037.Invoke(InstanceHolder0012.Call(this));
            // Any nonzero value delegates fully to the base item, with no before/after comparison.
            if (GroupCellMarker.Invoke(worksheet) != 0)
            {
                base.ExecuteCore();
                return;
            }
            // Snapshot of row indices that pass Holder080 before execution; membership is tested
            // in the second scan.
            HashSet<int> initialIndices = InstanceHolder0516.Call();
            List<int> changedIndices;
            IEnumerator<CellRange> rangeEnumerator = SingletonHolder632.Invoke(SingletonHolder1366.Invoke(InstanceHolder0012.Call(this)));
            try
            {
                while (SingletonHolder11810.Invoke(rangeEnumerator))
                {
                    CellRange range = SingletonHolder0073.Invoke(rangeEnumerator);
                    // One range over the limit cancels the whole command, even if earlier ranges
                    // were already scanned; the partial snapshot is simply dropped.
                    if (InstanceHolder0335.Invoke(range) > EmbeddedPayload.ReadInt32(105784))
                    {
                        // The dialog result is not examined; the method returns whichever button
                        // is pressed.
                        DialogResult result = InstanceHolder1263.Show(ResourceStrings.GetString(234049), ResourceStrings.GetString(234092), (MessageBoxButtons)EmbeddedPayload.ReadInt32(105788), (MessageBoxIcon)EmbeddedPayload.ReadInt32(105792));
                        return;
                    }
                    int index = SingletonHolder099.Invoke(range);
                    while (index <= InstanceHolder0286.Invoke(range))
                    {
                        if (Holder080.Invoke(SingletonHolder13.Invoke(SingletonHolder0146.Invoke(worksheet), index)))
                        {
                            bool added = KestrelRack.Invoke(initialIndices, index);
                        }
                        // The step is read from EmbeddedPayload on every iteration; the loop ends
                        // once index passes InstanceHolder0286(range).
                        index += EmbeddedPayload.ReadInt32(105796);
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
            // The base item hides the rows here; the scans before and after bracket this single
            // call.
            base.ExecuteCore();
            changedIndices = SingletonHolder43.Call();
            rangeEnumerator = SingletonHolder632.Invoke(SingletonHolder1366.Invoke(InstanceHolder0012.Call(this)));
            try
            {
                while (SingletonHolder11810.Invoke(rangeEnumerator))
                {
                    CellRange range = SingletonHolder0073.Invoke(rangeEnumerator);
                    int index = SingletonHolder099.Invoke(range);
                    while (index <= InstanceHolder0286.Invoke(range))
                    {
                        // Both conditions must hold: the row fails Holder080 after execution and
                        // passed it before, which means it is in initialIndices.
                        if (!Holder080.Invoke(SingletonHolder13.Invoke(SingletonHolder0146.Invoke(worksheet), index)))
                        {
                            if (InstanceHolder0102.Invoke(initialIndices, index))
                            {
                                // Rows that already failed Holder080 before the command never
                                // enter initialIndices, so they are not reported.
                                MergeCellMarker.Invoke(changedIndices, index);
                            }
                        }
                        index += EmbeddedPayload.ReadInt32(105800);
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
            // The event is raised through SingletonHolder1027.Call(this), with
            // InstanceHolder0012.Call(this) and the list, only when the count is above the
            // threshold.
            if (SingletonHolder1265.Invoke(changedIndices) > EmbeddedPayload.ReadInt32(105804))
            {
                SingletonHolder1027.Call(this).RaiseFilteredRowsChanged(InstanceHolder0012.Call(this), changedIndices);
            }
        }
    }
}
