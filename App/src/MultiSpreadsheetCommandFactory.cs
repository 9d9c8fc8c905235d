/*
 * Routes a fixed set of spreadsheet command IDs to custom commands that also hold a shared
 * SpreadsheetPanel, so changes made on one control can be reported to that panel. The factory
 * wraps the platform command factory service; any ID it does not list falls through to the wrapped
 * service. The two column-hide commands note which selected columns are visible, run the standard
 * hide, and then pass the columns that became hidden to the panel. Undo and redo raise the panel's
 * IsRefreshing flag around the standard operation and then ask the panel to refresh cell
 * highlights. MControl and Control should be assigned before CreateCommand runs, because each
 * command receives whatever they hold when it is created.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Commands.Internal;
using DevExpress.XtraSpreadsheet.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App
{
public sealed class MultiSpreadsheetCommandFactory : SpreadsheetCommandFactoryServiceWrapper
{
/// <summary>
/// Panel handed to every custom command this factory builds.
/// </summary>
public SpreadsheetPanel MControl { get; set; }
 /// <summary>
 /// Control the commands act on; the hide and undo/redo commands cast it to SpreadsheetControl, so
 /// any other ISpreadsheetControl becomes null there.
 /// </summary>
 public ISpreadsheetControl Control { get; set; }
 public MultiSpreadsheetCommandFactory(ISpreadsheetCommandFactoryService mainService) : base(mainService)
{
}

/// <summary>
/// Each listed ID yields a new command instance on every call, built with the current MControl and
/// Control values.
/// </summary>
public override SpreadsheetCommand CreateCommand(SpreadsheetCommandId id)
{
if (id == SpreadsheetCommandId.HideColumns)
{
return new HideColumnsMultiSpreadsheetCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.HideColumnsContextMenuItem)
{
return new HideColumnsContextMenuItemMultiSpreadsheetCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.UnhideColumns)
{
return new MultiSheetUnhideColumnsCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.UnhideColumnsContextMenuItem)
{
return new MultiSheetUnhideColumnsContextMenuCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.HideRows)
{
return new MultiSheetHideRowsCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.HideRowsContextMenuItem)
{
return new MultiSheetHideRowsContextMenuCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.UnhideRows)
{
return new UnhideSelectedRowsCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.UnhideRowsContextMenuItem)
{
return new UnhideRowsContextMenuCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.FunctionsInsertSum)
{
return new InsertSumCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.FunctionsInsertAverage)
{
return new InsertAverageCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.FunctionsInsertCountNumbers)
{
return new CountNumbersCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.FunctionsInsertMin)
{
return new MinValueCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.FunctionsInsertMax)
{
return new MaxValueCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.FileUndo)
{
return new MultiSpreadsheetUndoCommand(MControl, Control);
}
if (id == SpreadsheetCommandId.FileRedo)
{
return new MultiSpreadsheetRedoCommand(MControl, Control);
}
return base.CreateCommand(id); // Возвращаем стандартную команду для других ID
}

}

    /// <summary>
    /// Standard column hide that also tells the panel which columns it actually hid.
    /// </summary>
    public sealed class HideColumnsMultiSpreadsheetCommand : HideColumnsCommand
    {
        public SpreadsheetPanel MultiSpreadsheet { get; set; }
        public HideColumnsMultiSpreadsheetCommand(SpreadsheetPanel multiSpreadsheet, ISpreadsheetControl control) : base(control)
        {
            MultiSpreadsheet = multiSpreadsheet;
        }
        protected override void ExecuteCore()
        {
            DevExpress.Spreadsheet.Worksheet activeSheet = (Control as DevExpress.XtraSpreadsheet.SpreadsheetControl).ActiveWorksheet;
            // With no selected ranges there is nothing to compare, so only the standard hide runs
            // and the panel is not notified.
            if (activeSheet.GetSelectedRanges().Count()==0)
            {
                base.ExecuteCore();
                return;
            }
            // Indices of selected columns that were visible before hiding; the second scan uses
            // them to tell new hides from columns already hidden.
            HashSet<int> hasSH = new HashSet<int>();
            List<int> columnsToHide;
            foreach (var cellR in (Control as DevExpress.XtraSpreadsheet.SpreadsheetControl).GetSelectedRanges())
            {
                // A range wider than 1000 columns cancels the whole command before anything is
                // hidden. For example, A1:ALM1 is 1001 columns wide and is rejected, while A1:ALL1
                // is 1000 wide and passes.
                if(cellR.Width > 1000)
                {
                    DialogResult result = XtraMessageBox.Show("Выбран длинный диапозон.\nВыделите боллее короткий.", Msgs.g1, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
                }
                // Both ends are inclusive, so a range over columns C:E checks indices 2, 3 and 4.
                for (int col = cellR.LeftColumnIndex; col <= cellR.RightColumnIndex; col += 1)
                {
                    if (!activeSheet.Columns[col].Hidden)
                    {
                        hasSH.Add(col);
                        
                    }
                }
                
            }
            
            // Runs between the two scans so the second scan sees the hidden state this call
            // produced.
            base.ExecuteCore();

            columnsToHide = new List<int>();

            // A column is reported only if it is hidden now and was visible before. For example,
            // with B:D selected and C already hidden, hasSH is {1, 3} and the list becomes [1, 3].
            foreach (var cellR in (Control as DevExpress.XtraSpreadsheet.SpreadsheetControl).GetSelectedRanges())
            {
                for (int col = cellR.LeftColumnIndex; col <= cellR.RightColumnIndex; col += 1)
                {
                    if (activeSheet.Columns[col].Hidden)
 {
                        if (hasSH.Contains(col))
 {
                            columnsToHide.Add(col);
                        }
                    }
                }
            }

            // The panel is notified only when at least one column changed state.
            if (columnsToHide.Count > 0)
 {
                MultiSpreadsheet.RaiseColumnsVisibilityChanged(Control, columnsToHide);
            }
        }
    }

/// <summary>
/// Context menu variant of the column hide, with the same size limit, before/after scan and panel
/// notification.
/// </summary>
public sealed class HideColumnsContextMenuItemMultiSpreadsheetCommand : HideColumnsContextMenuItemCommand
    {
        public SpreadsheetPanel MultiSpreadsheet { get; set; }
        public HideColumnsContextMenuItemMultiSpreadsheetCommand(SpreadsheetPanel multiSpreadsheet, ISpreadsheetControl control) : base(control)
        {
            MultiSpreadsheet = multiSpreadsheet;
        }
        protected override void ExecuteCore()
        {
            DevExpress.Spreadsheet.Worksheet activeSheet = ((DevExpress.XtraSpreadsheet.SpreadsheetControl)Control).ActiveWorksheet;
            if (activeSheet.GetSelectedRanges().Count() == 0)
            {
                base.ExecuteCore();
                return;
            }
            HashSet<int> hasSH = new HashSet<int>();
            List<int> columnsToHide;
            foreach (var cellR in (Control as DevExpress.XtraSpreadsheet.SpreadsheetControl).GetSelectedRanges())
            {
                if(cellR.Width > 1000)
                {
                    DialogResult result = XtraMessageBox.Show("Выбран длинный диапозон.\nВыделите боллее короткий.", Msgs.g1, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
                }
                for (int col = cellR.LeftColumnIndex; col <= cellR.RightColumnIndex; col += 1)
                {
                    if (!activeSheet.Columns[col].Hidden)
 {
                        hasSH.Add(col);
                    }
                }
            }
            
            base.ExecuteCore();

            columnsToHide = new List<int>();

            foreach (var cellR in (Control as DevExpress.XtraSpreadsheet.SpreadsheetControl).GetSelectedRanges())
            {
                for (int col = cellR.LeftColumnIndex; col <= cellR.RightColumnIndex; col += 1)
                {
                    if (activeSheet.Columns[col].Hidden)
 {
                        if (hasSH.Contains(col))
 {
                            columnsToHide.Add(col);
                        }
                    }
                }
            }

            if (columnsToHide.Count > 0)
 {
                MultiSpreadsheet.RaiseColumnsVisibilityChanged(Control, columnsToHide);
            }
        }
    }

/// <summary>
/// Undo that marks the panel as refreshing while the standard undo runs.
/// </summary>
public sealed class MultiSpreadsheetUndoCommand : UndoCommand
{
public SpreadsheetPanel MultiSpreadsheet { get; set; }
public MultiSpreadsheetUndoCommand(SpreadsheetPanel multiSpreadsheet, DevExpress.XtraSpreadsheet.ISpreadsheetControl control) : base(control)
{
MultiSpreadsheet = multiSpreadsheet;
}
protected override void ExecuteCore()
{
// The flag is cleared in finally, so it is reset even if the undo throws. In that case the
// exception propagates and the highlight refresh below is skipped.
MultiSpreadsheet.IsRefreshing = true;
try
{
base.ExecuteCore();
}
finally
{
MultiSpreadsheet.IsRefreshing = false;
}
// Runs only after the flag is cleared, so the panel redraws highlights from the restored cell
// state.
MultiSpreadsheet.RefreshCellHighlights(Control as SpreadsheetControl);
}
}

/// <summary>
/// Redo counterpart of the undo command, with the same flag handling and highlight refresh.
/// </summary>
public sealed class MultiSpreadsheetRedoCommand : RedoCommand
{
public SpreadsheetPanel MultiSpreadsheet { get; set; }
public MultiSpreadsheetRedoCommand(SpreadsheetPanel multiSpreadsheet, DevExpress.XtraSpreadsheet.ISpreadsheetControl control) : base(control)
{
MultiSpreadsheet = multiSpreadsheet;
}
protected override void ExecuteCore()
{
MultiSpreadsheet.IsRefreshing = true;
try
{
base.ExecuteCore();
}
finally
{
MultiSpreadsheet.IsRefreshing = false;
}
MultiSpreadsheet.RefreshCellHighlights(Control as SpreadsheetControl);
}
}
}
