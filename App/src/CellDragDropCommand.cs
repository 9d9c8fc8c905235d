/*
 * Adjusts a spreadsheet expand tool for drag-drop and file-name requests. Each request first sets
 * a drop-effect flag on ExportOptions, then overrides it when the masked modifier keys match and
 * the active cell is within bounds, and finally runs the base behaviour.
 */
using DevExpress.Spreadsheet;
using System.Windows.Forms;

namespace App
{
    public sealed class CellDragDropCommand : SpreadsheetExpandTool
    {
        protected override bool ShouldAskForDownline => EmbeddedPayload.ReadInt32(4212) != 0;
        public override DragDropEffects GetDefaultDragEffect()
        {
            // The flag is set unconditionally on every call, so an override from an earlier call
            // does not carry over to this one.
            DropEffectState.Invoke(ExportOptions, EmbeddedPayload.ReadInt32(4216) != 0);
            if (((int)ModifierKeysReader.Call() & EmbeddedPayload.ReadInt32(4220)) == EmbeddedPayload.ReadInt32(4224) && CellExtensions.IsCellWithinBounds(ActiveCellResolver.Invoke(ExportOptions), EmbeddedPayload.ReadInt32(4228), EmbeddedPayload.ReadInt32(4232)))
            {
                DropEffectState.Invoke(ExportOptions, EmbeddedPayload.ReadInt32(4236) != 0);
            }
            return base.GetDefaultDragEffect();
        }
        public override bool TryGetFileName(out string errorMessage)
        {
            DropEffectState.Invoke(ExportOptions, EmbeddedPayload.ReadInt32(4240) != 0);
            if (((int)ModifierKeysReader.Call() & EmbeddedPayload.ReadInt32(4244)) == EmbeddedPayload.ReadInt32(4248) && CellExtensions.IsCellWithinBounds(ActiveCellResolver.Invoke(ExportOptions), EmbeddedPayload.ReadInt32(4252), EmbeddedPayload.ReadInt32(4256)))
            {
                DropEffectState.Invoke(ExportOptions, EmbeddedPayload.ReadInt32(4260) != 0);
            }
            return base.TryGetFileName(out errorMessage);
        }
    }
}
