// Stand-in for the DevExpress suite: DevExpress.XtraSpreadsheet.Commands and .Services, the commands the program replaces or calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Commands.Internal;

namespace DevExpress.XtraSpreadsheet.Commands
{
    public enum SpreadsheetCommandId
    {
        None, FileUndo, FileRedo, InsertSheetRows, RemoveSheetRows, SelectActiveRow,
        HideRows, HideRowsContextMenuItem, UnhideRows, UnhideRowsContextMenuItem,
        HideColumns, HideColumnsContextMenuItem, UnhideColumns, UnhideColumnsContextMenuItem,
        FunctionsInsertSum, FunctionsInsertAverage, FunctionsInsertCountNumbers, FunctionsInsertMin, FunctionsInsertMax,
        FormatClearContentsContextMenuItem, InsertHyperlinkContextMenuItem, InsertSheetColumnsContextMenuItem, RemoveSheetColumnsContextMenuItem
    }

    public abstract partial class SpreadsheetCommand
    {
        protected SpreadsheetCommand(ISpreadsheetControl control) { Control = control; }
        public ISpreadsheetControl Control { get; }
        internal SpreadsheetControl Owner { get { return Control as SpreadsheetControl; } }
        public void Execute()
        {
            ExecuteCore();
            Owner?.Invalidate();
        }
        protected abstract void ExecuteCore();
    }

    sealed class PlainCommand : SpreadsheetCommand
    {
        readonly Action<SpreadsheetControl> action;
        internal PlainCommand(ISpreadsheetControl control, Action<SpreadsheetControl> action) : base(control) { this.action = action; }
        protected override void ExecuteCore() { if (Owner != null) action(Owner); }
    }

    public partial class HideRowsCommand : SpreadsheetCommand
    {
        public HideRowsCommand(ISpreadsheetControl control) : base(control) { }
        protected override void ExecuteCore() { SelectionCommands.SetRowsVisible(Owner, false); }
    }

    public partial class UnhideRowsCommand : SpreadsheetCommand
    {
        public UnhideRowsCommand(ISpreadsheetControl control) : base(control) { }
        protected override void ExecuteCore() { SelectionCommands.SetRowsVisible(Owner, true); }
    }

    public partial class HideColumnsCommand : SpreadsheetCommand
    {
        public HideColumnsCommand(ISpreadsheetControl control) : base(control) { }
        protected override void ExecuteCore() { SelectionCommands.SetColumnsVisible(Owner, false); }
    }

    public partial class UnhideColumnsCommand : SpreadsheetCommand
    {
        public UnhideColumnsCommand(ISpreadsheetControl control) : base(control) { }
        protected override void ExecuteCore() { SelectionCommands.SetColumnsVisible(Owner, true); }
    }

    public partial class UndoCommand : SpreadsheetCommand
    {
        public UndoCommand(ISpreadsheetControl control) : base(control) { }
        protected override void ExecuteCore() { Owner?.Undo(); }
    }

    public partial class RedoCommand : SpreadsheetCommand
    {
        public RedoCommand(ISpreadsheetControl control) : base(control) { }
        protected override void ExecuteCore() { Owner?.Redo(); }
    }

    // The function commands write NAME(column) below a selection of several rows, NAME(row) right of a one-row selection
    // (the selection then takes in the results), or NAME over the numbers above the active cell.
    public abstract partial class FunctionsInsertFunctionCommand : SpreadsheetCommand
    {
        readonly string function;
        protected FunctionsInsertFunctionCommand(ISpreadsheetControl control, string function) : base(control) { this.function = function; }
        protected override void ExecuteCore()
        {
            var owner = Owner;
            if (owner == null)
                return;
            var sheet = owner.ActiveWorksheet;
            var range = owner.Selection;
            if (range.RowCount > 1)
            {
                for (int c = range.LeftColumnIndex; c <= range.RightColumnIndex; c++)
                    Write(owner, sheet[range.BottomRowIndex + 1, c], sheet.Range.FromLTRB(c, range.TopRowIndex, c, range.BottomRowIndex));
                owner.Selection = sheet.Range.FromLTRB(range.LeftColumnIndex, range.TopRowIndex, range.RightColumnIndex, range.BottomRowIndex + 1);
            }
            else if (range.ColumnCount > 1)
            {
                Write(owner, sheet[range.TopRowIndex, range.RightColumnIndex + 1], range);
                owner.Selection = sheet.Range.FromLTRB(range.LeftColumnIndex, range.TopRowIndex, range.RightColumnIndex + 1, range.TopRowIndex);
            }
            else
            {
                var target = owner.ActiveCell;
                int top = target.RowIndex;
                while (top > 0 && sheet[top - 1, target.ColumnIndex].Value.IsNumeric)
                    top--;
                if (top < target.RowIndex)
                    Write(owner, target, sheet.Range.FromLTRB(target.ColumnIndex, top, target.ColumnIndex, target.RowIndex - 1));
            }
        }

        void Write(SpreadsheetControl owner, Cell target, CellRange source)
        {
            owner.SetCellText(target, "=" + function + "(" + source.GetReferenceA1() + ")", true);
        }
    }

    public partial class FunctionsInsertSumCommand : FunctionsInsertFunctionCommand
    {
        public FunctionsInsertSumCommand(ISpreadsheetControl control) : base(control, "SUM") { }
    }

    public partial class FunctionsInsertAverageCommand : FunctionsInsertFunctionCommand
    {
        public FunctionsInsertAverageCommand(ISpreadsheetControl control) : base(control, "AVERAGE") { }
    }

    public partial class FunctionsInsertCountNumbersCommand : FunctionsInsertFunctionCommand
    {
        public FunctionsInsertCountNumbersCommand(ISpreadsheetControl control) : base(control, "COUNT") { }
    }

    public partial class FunctionsInsertMinCommand : FunctionsInsertFunctionCommand
    {
        public FunctionsInsertMinCommand(ISpreadsheetControl control) : base(control, "MIN") { }
    }

    public partial class FunctionsInsertMaxCommand : FunctionsInsertFunctionCommand
    {
        public FunctionsInsertMaxCommand(ISpreadsheetControl control) : base(control, "MAX") { }
    }

    static class SelectionCommands
    {
        internal static void SetRowsVisible(SpreadsheetControl owner, bool visible)
        {
            if (owner == null)
                return;
            foreach (var range in owner.GetSelectedRanges())
                for (int r = range.TopRowIndex; r <= Math.Min(range.BottomRowIndex, range.TopRowIndex + 100000); r++)
                    owner.ActiveWorksheet.Rows[r].Visible = visible;
        }

        internal static void SetColumnsVisible(SpreadsheetControl owner, bool visible)
        {
            if (owner == null)
                return;
            foreach (var range in owner.GetSelectedRanges())
                for (int c = range.LeftColumnIndex; c <= range.RightColumnIndex; c++)
                    owner.ActiveWorksheet.Columns[c].Visible = visible;
        }

        // Row insertion and removal raise the control's cancelable -ing event, shift the cells, then raise the -ed event.
        internal static void ChangeRows(SpreadsheetControl owner, bool insert)
        {
            var sheet = owner.ActiveWorksheet;
            var range = owner.Selection;
            var args = new RowsChangingEventArgs(sheet.Name, range.TopRowIndex, range.RowCount);
            if (!owner.RaiseRowsChanging(insert, args))
                return;
            sheet.ShiftRows(insert ? range.TopRowIndex : range.BottomRowIndex + 1, insert ? range.RowCount : -range.RowCount);
            owner.RaiseRowsChanged(insert, new RowsChangedEventArgs(sheet.Name, range.TopRowIndex, range.RowCount));
        }
    }
}

namespace DevExpress.XtraSpreadsheet.Commands.Internal
{
    public partial class HideRowsContextMenuItemCommand : HideRowsCommand
    {
        public HideRowsContextMenuItemCommand(ISpreadsheetControl control) : base(control) { }
    }

    public partial class UnhideRowsContextMenuItemCommand : UnhideRowsCommand
    {
        public UnhideRowsContextMenuItemCommand(ISpreadsheetControl control) : base(control) { }
    }

    public partial class HideColumnsContextMenuItemCommand : HideColumnsCommand
    {
        public HideColumnsContextMenuItemCommand(ISpreadsheetControl control) : base(control) { }
    }

    public partial class UnhideColumnsContextMenuItemCommand : UnhideColumnsCommand
    {
        public UnhideColumnsContextMenuItemCommand(ISpreadsheetControl control) : base(control) { }
    }
}

namespace DevExpress.XtraSpreadsheet.Services
{
    public partial interface ISpreadsheetCommandFactoryService
    {
        SpreadsheetCommand CreateCommand(SpreadsheetCommandId id);
    }

    public partial class SpreadsheetCommandFactoryServiceWrapper : ISpreadsheetCommandFactoryService
    {
        readonly ISpreadsheetCommandFactoryService service;
        public SpreadsheetCommandFactoryServiceWrapper(ISpreadsheetCommandFactoryService service) { this.service = service; }
        public virtual SpreadsheetCommand CreateCommand(SpreadsheetCommandId id) { return service?.CreateCommand(id); }
    }

    sealed class SpreadsheetCommandFactoryService : ISpreadsheetCommandFactoryService
    {
        readonly SpreadsheetControl control;
        internal SpreadsheetCommandFactoryService(SpreadsheetControl control) { this.control = control; }

        public SpreadsheetCommand CreateCommand(SpreadsheetCommandId id)
        {
            switch (id)
            {
                case SpreadsheetCommandId.FileUndo: return new UndoCommand(control);
                case SpreadsheetCommandId.FileRedo: return new RedoCommand(control);
                case SpreadsheetCommandId.HideRows: return new HideRowsCommand(control);
                case SpreadsheetCommandId.HideRowsContextMenuItem: return new HideRowsContextMenuItemCommand(control);
                case SpreadsheetCommandId.UnhideRows: return new UnhideRowsCommand(control);
                case SpreadsheetCommandId.UnhideRowsContextMenuItem: return new UnhideRowsContextMenuItemCommand(control);
                case SpreadsheetCommandId.HideColumns: return new HideColumnsCommand(control);
                case SpreadsheetCommandId.HideColumnsContextMenuItem: return new HideColumnsContextMenuItemCommand(control);
                case SpreadsheetCommandId.UnhideColumns: return new UnhideColumnsCommand(control);
                case SpreadsheetCommandId.UnhideColumnsContextMenuItem: return new UnhideColumnsContextMenuItemCommand(control);
                case SpreadsheetCommandId.FunctionsInsertSum: return new FunctionsInsertSumCommand(control);
                case SpreadsheetCommandId.FunctionsInsertAverage: return new FunctionsInsertAverageCommand(control);
                case SpreadsheetCommandId.FunctionsInsertCountNumbers: return new FunctionsInsertCountNumbersCommand(control);
                case SpreadsheetCommandId.FunctionsInsertMin: return new FunctionsInsertMinCommand(control);
                case SpreadsheetCommandId.FunctionsInsertMax: return new FunctionsInsertMaxCommand(control);
                case SpreadsheetCommandId.InsertSheetRows: return new PlainCommand(control, c => SelectionCommands.ChangeRows(c, true));
                case SpreadsheetCommandId.RemoveSheetRows: return new PlainCommand(control, c => SelectionCommands.ChangeRows(c, false));
                case SpreadsheetCommandId.SelectActiveRow: return new PlainCommand(control, c => c.SelectedCell = c.ActiveWorksheet.Rows[c.ActiveCell.RowIndex]);
                case SpreadsheetCommandId.FormatClearContentsContextMenuItem: return new PlainCommand(control, c => { foreach (var cell in c.Selection) c.SetCellText(cell, string.Empty, true); });
                default: return null;
            }
        }
    }
}
