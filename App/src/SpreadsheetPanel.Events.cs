/*
 * Wires the panel's spreadsheet controls to the panel's handlers and sets their behavior options.
 * BindSpreadsheetEvents walks every control in Spreadsheets. For each one it subscribes draw,
 * edit, clipboard, drag-and-drop, row and column handlers, sets capability options and shortcut
 * keys from integers read out of EmbeddedPayload, and wraps the control's command factory. It then
 * binds the single spreadsheet field to a smaller, partly different set of handlers and three
 * capability options. C# events add a new subscription on every +=, so this must run once, after
 * both Spreadsheets and spreadsheet are filled.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;

namespace App
{
    public sealed partial class SpreadsheetPanel : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// This control is kept apart from the ones in Spreadsheets, and it must be non-null before
        /// BindSpreadsheetEvents runs, since its events are subscribed without a check.
        /// </summary>
        private SpreadsheetControl spreadsheet;
        /// <summary>
        /// Being get-only, the list reference can be set only during construction, but its contents
        /// can still change; only controls present when BindSpreadsheetEvents runs get handlers.
        /// </summary>
        public List<SpreadsheetControl> Spreadsheets { get; }
        private void BindSpreadsheetEvents()
        {
            // A null list throws here; an empty list skips straight to binding spreadsheet.
            foreach (var m in Spreadsheets)
            {
                m.ActiveSheetChanged += OnActiveSheetChanged;
                m.SelectionChanged += RaiseCellChanged;
                m.CustomDrawColumnHeader += DrawColumnHeader;
                m.CustomDrawCellBackground += DrawSheetCellBackground;
                m.CustomDrawCell += DrawSheetCell;
                m.PopupMenuShowing += ShowCellContextMenu;
                // Both handlers run on the same CellBeginEdit in subscription order, so
                // OnCellChanging runs before HandleCellEditing.
                m.CellBeginEdit += OnCellChanging;
                m.CellBeginEdit += HandleCellEditing;
                m.CellValueChanged += OnCellClick;
                m.DocumentLoaded += RefreshSelectedCells;
                m.KeyDown += HandleKeyDown;
                m.DragEnter += HandleDragOver;
                m.DragDrop += HandleDragDrop;
                m.ClipboardDataObtained += OnClipboardDataObtained;
                m.ClipboardDataPasted += OnClipboardDataPasted;
                m.RangeCopied += OnRangeCopied;
                m.BeforeFillRange += OnBeforeFillRange;
                m.BeforeDropRange += OnBeforeDropRange;
                m.CopiedRangePasting += OnCopiedRangePasting;
                m.RowsInserting += OnRowsChanging;
                m.RowsInserted += OnRowsChanged;
                m.RowsRemoving += OnRowsChangingConfirm;
                m.RowsRemoved += OnRowsInserted;
                m.ColumnWidthChanged += OnColumnWidthChanged;
                // Each option value is an integer read at a fixed offset, four apart from the
                // previous one, then cast to DocumentCapability; these offsets differ from those
                // used for spreadsheet below.
                m.Options.Behavior.Drag = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7536);
                m.Options.Behavior.Drop = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7540);
                m.Options.Behavior.Paste = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7544);
                m.Options.Behavior.Worksheet.Insert = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7548);
                m.Options.Behavior.Worksheet.Delete = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7552);
                m.Options.Behavior.Worksheet.Rename = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7556);
                m.Options.Behavior.Worksheet.Hide = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7560);
                m.Options.Behavior.Worksheet.Unhide = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7564);
                m.Options.Behavior.Worksheet.TabColor = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7568);
                m.Options.Behavior.Row.Insert = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7572);
                m.Options.Behavior.Row.Delete = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7576);

                // The key and its modifier come from two consecutive payload reads, and
                // AssignShortcutKeyToCommand ties that pair to the named row command on this
                // control.
                m.AssignShortcutKeyToCommand((Keys)EmbeddedPayload.ReadInt32(7580), (Keys)EmbeddedPayload.ReadInt32(7584), DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId.InsertSheetRows);
                m.AssignShortcutKeyToCommand((Keys)EmbeddedPayload.ReadInt32(7588), (Keys)EmbeddedPayload.ReadInt32(7592), DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId.RemoveSheetRows);
                m.AssignShortcutKeyToCommand((Keys)EmbeddedPayload.ReadInt32(7596), (Keys)EmbeddedPayload.ReadInt32(7600), DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId.SelectActiveRow);
                // GetService is evaluated as an argument before ReplaceService runs, so the new
                // factory wraps the control's current command factory and is given both the
                // control and this panel.
                DevExpress.XtraSpreadsheet.Services.ISpreadsheetCommandFactoryService oldCmdFactory = m.ReplaceService<DevExpress.XtraSpreadsheet.Services.ISpreadsheetCommandFactoryService>(new MultiSpreadsheetCommandFactory((DevExpress.XtraSpreadsheet.Services.ISpreadsheetCommandFactoryService)m.GetService(typeof(DevExpress.XtraSpreadsheet.Services.ISpreadsheetCommandFactoryService))) { Control = m, MControl = this });
            }

            // This control shares some handlers with the loop, such as OnActiveSheetChanged,
            // RaiseCellChanged and the drag, key and clipboard-obtained ones. It uses its own
            // edit, draw, context menu and load handlers, and binds no row, fill, paste or
            // column-width events.
            SpreadsheetControl control = spreadsheet;
            control.ActiveSheetChanged += OnActiveSheetChanged;
            control.SelectionChanged += RaiseCellChanged;
            control.CellBeginEdit += OnCellChanging2;
            control.CellValueChanged += OnCellChanged;
            control.CustomDrawCell += DrawCell;
            control.CustomDrawCellBackground += DrawCellBackground;
            control.PopupMenuShowing += AppendContextMenuItems;
            control.RangeCopied += OnRangeCopied;
            control.ClipboardDataObtained += OnClipboardDataObtained;
            control.KeyDown += HandleKeyDown;
            control.DragEnter += HandleDragOver;
            control.DragDrop += HandleDragDrop;
            control.DocumentLoaded += OnDocumentLoaded;
            control.Options.Behavior.Drag = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7604);
            control.Options.Behavior.Drop = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7608);
            control.Options.Behavior.Paste = (DevExpress.XtraSpreadsheet.DocumentCapability)EmbeddedPayload.ReadInt32(7612);
        }
    }
}
