using System.Collections.Generic;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Newtonsoft.Json;

namespace App
{
    public partial class SheetExportModel
    {
        /// <summary>
        /// Turns dragged or pasted text (the JSON BuildExport writes) into the handler for its
        /// items: library fields go to a binder, catalogue rows to a drop target, template
        /// attributes to the template model, drawing items and folders to an expand tool. The
        /// binding kind of the target cell picks the handler of a family. Text that is not such
        /// JSON, or holds no items, gives null.
        /// </summary>
        public static SheetExportModel CreateItemLink(string text, CellEditorView view)
        {
            SheetExportModel data;
            try
            {
                data = JsonConvert.DeserializeObject<SheetExportModel>(text);
            }
            catch (JsonException)
            {
                return null;
            }
            if (data == null || data.ItemList == null || data.ItemList.Count == 0)
            {
                return null;
            }
            string nodeType = data.ItemList[0].NodeType;
            SheetExportModel model;
            if (nodeType == ResourceStrings.GetString(10757))
            {
                model = CellBinder.Create(view.SpControl, view.CurrentCell, null);
            }
            else if (nodeType == ResourceStrings.GetString(11077))
            {
                model = CellDropTarget.CreateDropTarget(view.SpControl, view.CurrentCell, null);
            }
            else if (nodeType == ResourceStrings.GetString(11125))
            {
                model = new DxfSheetExportModel();
            }
            else if (nodeType == ResourceStrings.GetString(10499) || nodeType == ResourceStrings.GetString(10514) || nodeType == ResourceStrings.GetString(10527))
            {
                switch (view.MainDisplayType)
                {
                    case BindingKind.Link: model = new SpreadsheetCellDropHandler(); break;
                    case BindingKind.Copy: model = new CellDragDropCommand(); break;
                    case BindingKind.Move: model = new ShiftCellDropHandler(); break;
                    case BindingKind.Fill: model = new FillSeriesCommand(); break;
                    case BindingKind.Text: model = new BlankCellDropHandler(); break;
                    default: model = new SpreadsheetExpandTool(); break;
                }
            }
            else
            {
                return null;
            }
            if (model == null)
            {
                return null;
            }
            model.Source = data.Source;
            model.ItemList = data.ItemList;
            if (model.ExportOptions == null)
            {
                view.Droppable = CellExtensions.IsCellWithinBounds(view.CurrentCell, 0, 0);
                view.FullTitle = CellExtensions.IsCellWithinBounds(view.CurrentCell, 0, 0);
                model.ExportOptions = view;
            }
            return model;
        }
    }

    public partial class CellDropTarget
    {
        /// <summary>
        /// The drop target for catalogue rows dropped on a cell; the binding kind of the cell
        /// picks it, as for the binders. Null when no target fits.
        /// </summary>
        internal static CellDropTarget CreateDropTarget(SpreadsheetControl control, Cell cell, List<BindingInfo> items)
        {
            CellEditorView view = new CellEditorView(cell, control, (TreeNodeData)null);
            view.Droppable = CellExtensions.IsCellWithinBounds(view.CurrentCell, 0, 0);
            view.FullTitle = CellExtensions.IsCellWithinBounds(view.CurrentCell, 0, 0);
            CellDropTarget target = null;
            switch (view.MainDisplayType)
            {
                case BindingKind.Link:
                    target = new CellRangeDropHandler { ExportOptions = view, CachedItems = items };
                    break;
                case BindingKind.Copy:
                    target = new CellCopyDropHandler { ExportOptions = view, CachedItems = items };
                    break;
                case BindingKind.Move:
                    target = new CellMoveDropHandler { ExportOptions = view, CachedItems = items };
                    break;
                case BindingKind.Fill:
                    target = new CellRangeDropWithOffsetHandler { ExportOptions = view, CachedItems = items };
                    break;
            }
            return target;
        }
    }
}

namespace App
{
    public partial class CellDropTarget
    {
        /// <summary>
        /// Selects the ranges the dropped rows will fill, so the user sees where they land.
        /// </summary>
        protected static bool MoveCellRanges(SpreadsheetControl control, List<CellRange> ranges)
        {
            if (ranges.Count == 0)
            {
                return false;
            }
            control.SetSelectedRanges(ranges);
            return true;
        }
    }

    public sealed partial class CopyDragDropHandler
    {
        /// <summary>
        /// Writes the field's text, formula and code into the three drop cells of its row; gives
        /// the cells written.
        /// </summary>
        private static List<Cell> CollectCells(Cell textCell, Cell formulaCell, Cell codeCell, CellItem2 item)
        {
            List<Cell> cells = new List<Cell>();
            Cell written;
            if ((written = SetCellValue(textCell, item.GetText(), true)) != null)
            {
                cells.Add(written);
            }
            if ((written = SetCellValue(formulaCell, item.GetFormula(), true)) != null)
            {
                cells.Add(written);
            }
            if ((written = SetCellValue(codeCell, item.Code, true)) != null)
            {
                cells.Add(written);
            }
            return cells;
        }
    }
}
