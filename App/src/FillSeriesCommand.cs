/*
 * Builds spreadsheet cells that list a node's pages as rows of measurements when downline
 * expansion applies, and otherwise falls back to the base expand tool. BuildCellsForShape chooses
 * between the two paths. BuildFillCells assembles one CellItem holding, for each listed page, a
 * label cell, one cell per configured measurement kind and a trailing formatted cell. It then
 * writes that item, with a title and description, into cells of the source row. Thresholds, column
 * positions and flags are read from EmbeddedPayload at fixed offsets.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    public sealed class FillSeriesCommand : SpreadsheetExpandTool
    {
        protected override bool ShouldAskForDownline
        {
            get
            {
                // Asks for the downline only when there are more NodeItem entries than the
                // threshold and the active cell lies on a visible sheet, and then only if that
                // cell is within the bounds; otherwise a stored flag decides.
                Cell activeCell = ActiveCellResolver.Invoke(ExportOptions);
                if (GetItems().Where(item => item is NodeItem).Count() > EmbeddedPayload.ReadInt32(4072) && CellExtensions.IsRangeOnVisibleSheet(activeCell))
                {
                    return CellExtensions.IsCellWithinBounds(activeCell, EmbeddedPayload.ReadInt32(4076), EmbeddedPayload.ReadInt32(4080));
                }
                return EmbeddedPayload.ReadInt32(4084) != 0;
            }
        }
        protected override List<Cell> BuildCellsForShape(NodeItem node, Cell cell)
        {
            // The fill path needs three things: downline expansion on, more pages than the
            // threshold, and enough configuration entries whose kind passes the comparison inside
            // the Count predicate.
            if (IsExpandDownline && SingletonHolder0512.Invoke(node.Pages) > EmbeddedPayload.ReadInt32(4088) && ExpansionConfig.Entries.Count(entry => ((int)InstanceHolder0216.Call(ref entry) == EmbeddedPayload.ReadInt32(107384) ? 1 : 0) == EmbeddedPayload.ReadInt32(107388)) > EmbeddedPayload.ReadInt32(4092))
            {
                return BuildFillCells(cell, node, ExpansionConfig.Entries);
            }
            return base.BuildCellsForShape(node, cell);
        }
        protected List<Cell> BuildFillCells(Cell cell, NodeItem node, Dictionary<int, CommandKind> entries)
        {
            // Returns an empty list, so nothing is written, when the cell has no range sheet info,
            // its primary value is neither of the two accepted values, or its column is past the
            // limit.
            if (!CellExtensions.TryGetRangeSheetInfo(cell, out var binding) || ((int)binding.PrimaryValue != EmbeddedPayload.ReadInt32(4096) && (int)binding.PrimaryValue != EmbeddedPayload.ReadInt32(4100)) || SingletonHolder048.Invoke(cell) > EmbeddedPayload.ReadInt32(4104))
            {
                return new List<Cell>();
            }
            // The root item sits at the source cell's row and column, and page rows are appended
            // to it below.
            CellItem @object = new CellItem
            {
                Row = InstanceHolder118.Invoke(cell),
                Column = SingletonHolder048.Invoke(cell),
                Kind = (BindingKind)EmbeddedPayload.ReadInt32(4108)
            };
            @object.Value = (object)CellEvaluatorFunction.FormatValue(SingletonHolder1089.Invoke(ExportPalette.ColumnWidths, @object.Kind));

            // num is the row counter for appended page rows; it starts at a stored value and
            // advances only for pages that are listed.
            int num = EmbeddedPayload.ReadInt32(4112);
            for (int i = EmbeddedPayload.ReadInt32(4116); i < SingletonHolder0512.Invoke(node.Pages); i += EmbeddedPayload.ReadInt32(4164))
            {
                PageItem page = ItemAccessor.Invoke(node.Pages, i);
                // With a drawing selected, only the page of that name is listed.
                if (SelectedDrawing != null && TextInequality.Call(page.Name, SelectedDrawing.Name))
                {
                    continue;
                }
                // The tag check runs only when HashTags is non-null and its count exceeds the
                // threshold; the page is then skipped if any tag meets the predicate comparing its
                // presence in the page's column names with a stored value.
                if (HashTags != null && DuneRack.Invoke(HashTags) > EmbeddedPayload.ReadInt32(4120) && ListExists.Invoke(HashTags, new Predicate<string>(name => (DictionaryBuilder.Contains((IEnumerable<string>)page.ColumnNames, name) ? 1 : 0) == EmbeddedPayload.ReadInt32(107392))))
                {
                    continue;
                }
                @object.Append(new CellItem
                {
                    Row = num,
                    Column = EmbeddedPayload.ReadInt32(4124),
                    Value = (object)page.Label
                }, EmbeddedPayload.ReadInt32(4128) != 0);
                // Each configured entry yields one cell in the page row, holding that page's
                // measure for the entry's kind.
                foreach (KeyValuePair<int, CommandKind> current in InstanceHolder1135.Invoke(entries))
                {
                    KeyValuePair<int, CommandKind> item = current;
                    double num2 = EmbeddedPayload.ReadDouble(4132);
                    switch (InstanceHolder0216.Call(ref item))
                    {
                        // Kinds without their own case are measured only if they equal a stored
                        // kind; any other such kind, like None below, continues to the next entry
                        // without adding a cell.
                        default:
                            if ((int)InstanceHolder0216.Call(ref item) != EmbeddedPayload.ReadInt32(4140))
                            {
                                continue;
                            }
                            num2 = page.GetMeasure(EmbeddedPayload.ReadInt32(4144) != 0);
                            break;
                        case CommandKind.Count:
                            num2 = page.GetCount();
                            break;
                        case CommandKind.Length:
                            num2 = page.GetLength();
                            break;
                        case CommandKind.Area:
                            num2 = page.GetArea();
                            break;
                        case CommandKind.Volume:
                            num2 = page.GetVolume();
                            break;
                        case CommandKind.Perimeter:
                            num2 = page.GetPerimeter();
                            break;
                        case CommandKind.Width:
                            num2 = page.GetWidth();
                            break;
                        case CommandKind.Height:
                            num2 = page.GetHeight();
                            break;
                        case CommandKind.Depth:
                            num2 = page.GetDepth();
                            break;
                        case CommandKind.Weight:
                            num2 = page.GetWeight();
                            break;
                        case CommandKind.None:
                            continue;
                        case CommandKind.Extra1:
                            num2 = page.Extra1;
                            break;
                        case CommandKind.Extra2:
                            num2 = page.Extra2;
                            break;
                        case CommandKind.Extra3:
                            num2 = page.Extra3;
                            break;
                        case CommandKind.Extra4:
                            num2 = page.Extra4;
                            break;
                        case CommandKind.Extra5:
                            num2 = page.Extra5;
                            break;
                    }

                    @object.Append(SheetExportModel.CreateCellInfo(@object, num, SingletonHolder703.Call(ref item), num2), EmbeddedPayload.ReadInt32(4148) != 0);
                }
                // Closes the row with a cell holding resource string 10715, formatted with the row
                // counter plus a stored offset.
                @object.Append(SheetExportModel.CreateCellInfo(@object, num, SingletonHolder1089.Invoke(ExportPalette.ColumnWidths, @object.Kind), InstanceHolder1312.Call(ResourceStrings.GetString(10715), (object)(num + EmbeddedPayload.ReadInt32(4152)))), EmbeddedPayload.ReadInt32(4156) != 0);
                // Skipped pages continue before this line, so rows stay contiguous: with three
                // pages where the second is filtered out, the first and third get consecutive row
                // numbers.
                num += EmbeddedPayload.ReadInt32(4160);
            }
            Worksheet worksheet2 = SingletonHolder1402.Invoke(cell);
            List<Cell> list2 = new List<Cell>();
            // Nothing is written when this export option is off, even though the item has already
            // been built.
            if (!StaticSelfHolder022.Invoke(ExportOptions))
            {
                return list2;
            }
            if (Marker100.Invoke(ExportOptions))
            {
                // The four cells share the source cell's row and differ only by stored column
                // offsets.
                Cell markerCell = SingletonHolder1273.Invoke(worksheet2, InstanceHolder118.Invoke(cell), EmbeddedPayload.ReadInt32(4168));
                Cell titleCell = SingletonHolder1273.Invoke(worksheet2, InstanceHolder118.Invoke(cell), EmbeddedPayload.ReadInt32(4172));
                Cell dataCell = SingletonHolder1273.Invoke(worksheet2, InstanceHolder118.Invoke(cell), EmbeddedPayload.ReadInt32(4176));
                Cell detailCell = SingletonHolder1273.Invoke(worksheet2, InstanceHolder118.Invoke(cell), EmbeddedPayload.ReadInt32(4180));
                // If the data cell already reports an item count, the method returns without
                // writing anything.
                if (CellExtensions.HasItemCount(dataCell))
                {
                    return list2;
                }
                Cell addedCell;
                // Only the non-null cells returned by each write go into the result list.
                if ((addedCell = SheetExportModel.SetCellValue(titleCell, node.GetTitle(), EmbeddedPayload.ReadInt32(4184) != 0, EmbeddedPayload.ReadInt32(4188))) != null)
                {
                    SingletonHolder12610.Invoke(list2, addedCell);
                }
                // The column is reassigned just before writing, so it no longer matches the source
                // column set when the item was created.
                @object.Column = EmbeddedPayload.ReadInt32(4192);
                if ((addedCell = SheetExportModel.ApplyCellInfo(dataCell, @object)) != null)
                {
                    SingletonHolder12610.Invoke(list2, addedCell);
                }
                string description = node.GetDescription(ParamFactor);
                if ((addedCell = SheetExportModel.SetCellValue(detailCell, description, EmbeddedPayload.ReadInt32(4196) != 0, EmbeddedPayload.ReadInt32(4200))) != null)
                {
                    SingletonHolder12610.Invoke(list2, addedCell);
                }
                // Cells from BuildCellsForRange for the same cell and node are added after the
                // title, data and description cells.
                InstanceHolder0513.Invoke(list2, BuildCellsForRange(cell, node));
            }
            else
            {
                // Without the marker option, only the data cell is written, after the same
                // item-count check applied to the source cell itself.
                if (CellExtensions.HasItemCount(cell))
                {
                    return list2;
                }
                Cell dataCell = SingletonHolder1273.Invoke(worksheet2, InstanceHolder118.Invoke(cell), EmbeddedPayload.ReadInt32(4204));
                @object.Column = EmbeddedPayload.ReadInt32(4208);
                Cell addedCell;
                if ((addedCell = SheetExportModel.ApplyCellInfo(dataCell, @object)) != null)
                {
                    SingletonHolder12610.Invoke(list2, addedCell);
                }
            }
            return list2;
        }
    }
}
