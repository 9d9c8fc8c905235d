/*
 * Handles font styling, search highlighting and command dispatch for a panel that holds a list of
 * spreadsheet controls. UpdateHighlights sends a search text to HighlightMatches when a sheet info
 * is current, or to ClearHighlights when only a range info is. HighlightMatches scans the controls
 * from CurrentIndex downward and collects matching formula cells. It then groups them by control
 * index and navigates to each group inside one BeginUpdate/EndUpdate pair. QueryCommand maps a
 * LoadPhase to a single action and returns its result. Thresholds, indexes and flags are read from
 * EmbeddedPayload at fixed offsets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;

namespace App
{
    public sealed partial class SpreadsheetPanel : XtraUserControl
    {
        /// <summary>
        /// 将自定义的样式保存入各个控件中
        /// </summary>
        public void ApplyStyles(SpreadsheetControl control = null)
        {
            // A null argument falls back to the panel's Spreadsheet control.
            if (null == control)
                control = Spreadsheet;
            // Nothing changes unless a font name is set and the size exceeds a threshold read from
            // the payload.
            if (!string.IsNullOrEmpty(CurrentSheetInfo.FontName))
            {
                if (CurrentSheetInfo.FontSize > EmbeddedPayload.ReadDouble(7916))
                {
                    // The finally block makes EndUpdate run after the early return and after an
                    // exception, so the control is never left suspended.
                    control.BeginUpdate();
                    try
                    {
                        // If the first built-in style's font name equals the current name, the
                        // payload value at 7936 is used; otherwise the value is 1 when the second
                        // built-in style's size matches, or 0 when it does not. The styles are
                        // rewritten only when that value equals the payload value at 7932; in
                        // every other case the method returns.
                        if (((control.Document.Styles[(BuiltInStyleId)EmbeddedPayload.ReadInt32(7924)].Font.Name == CurrentSheetInfo.FontName
                                ? EmbeddedPayload.ReadInt32(7936)
                                : (control.Document.Styles[(BuiltInStyleId)EmbeddedPayload.ReadInt32(7928)].Font.Size == CurrentSheetInfo.FontSize ? 1 : 0))
                              == EmbeddedPayload.ReadInt32(7932) ? 1 : 0) == 0)
                        {
                            return;
                        }

                        // Every style gets the same name and size, so any per-style font
                        // differences are overwritten.
                        foreach (Style style in control.Document.Styles)
                        {
                            style.Font.Name = CurrentSheetInfo.FontName;
                            style.Font.Size = CurrentSheetInfo.FontSize;
                        }
                    }
                    finally
                    {
                        control.EndUpdate();
                    }
                }
            }
        }

        public void SetSelectedIndex(int index)
        {
            // The cell is taken from sourceControl, not Spreadsheet, at a worksheet, row and
            // column read from the payload.
            Cell cell = sourceControl.Document.Worksheets[EmbeddedPayload.ReadInt32(7940)][EmbeddedPayload.ReadInt32(7944), EmbeddedPayload.ReadInt32(7948)];

            // The same formatted text goes to both the worksheet cell and the data item so they
            // stay in step, while RowNumberBase keeps the raw integer.
            string text = CellEvaluatorFunction.FormatValue(index);
            CurrentSheetInfo.RowNumberBase = index;
            CellItem item = CurrentSheetInfo.Data;
            cell.Value = text;
            item.Value = text;

            NavigateTo(cell, EmbeddedPayload.ReadInt32(7952) != 0, EmbeddedPayload.ReadInt32(7956) != 0);

            // Listeners receive CurrentSheetInfo only after the cell, the item and the navigation
            // are updated.
            EventHandler<RecordItem> handler = cellsChanged;
            handler?.Invoke(this, CurrentSheetInfo);
        }

        public void UpdateHighlights(string text)
        {
            // When both a sheet info and a range info are set, only HighlightMatches runs; when
            // neither is set, nothing happens.
            if (CurrentSheetInfo != null)
            {
                HighlightMatches(text);
                return;
            }

            if (CurrentRangeInfo != null)
            {
                ClearHighlights(text);
            }
        }

        public void HighlightMatches(string text)
        {
            // The search text is inserted into a resource format string to build the pattern that
            // each item's Matches tests.
            string pattern = string.Format(ResourceStrings.GetString(15671), text);
            List<SpreadsheetControl> controls = Spreadsheets;
            // Each entry pairs a control index with a cell so that navigation can later be batched
            // per control.
            var matches = new List<(int, Cell)>();
            bool showLast = EmbeddedPayload.ReadInt32(7960) != 0;
            // lastHeader carries a header cell from an earlier, higher-index control, so a later
            // item at the same row and column is skipped instead of tested.
            Cell lastHeader = null;
            // The start bound and the step both come from the payload, and controls is indexed
            // directly, so CurrentIndex must be a valid index.
            for (int i = CurrentIndex;
                 i >= EmbeddedPayload.ReadInt32(7996);
                 i -= EmbeddedPayload.ReadInt32(7992))
            {
                Worksheet sheet = controls[i].Document.Worksheets[EmbeddedPayload.ReadInt32(7964)];

                Worksheet groupSheet = controls[i].Document.Worksheets[EmbeddedPayload.ReadInt32(7968)];

                // A control whose worksheet has no binding, or whose binding has a null item, adds
                // nothing.
                if (CellExtensions.TryGetSheetInfo(sheet, out CellValueBinding info) && info.Item != null)
                {
                    bool addHeader = EmbeddedPayload.ReadInt32(7972) != 0;

                    foreach (KeyValuePair<int, PathLayer> layer in info.Item.OriginLayers)
                    {
                        foreach (KeyValuePair<int, CellItem> entry in layer.Value.Items)
                        {
                            CellItem item = entry.Value;
                            if (lastHeader != null)
                            {
                                if (item.Row == lastHeader.RowIndex
                                    && item.Column == lastHeader.ColumnIndex)
                                {
                                    // An item at the previous header's position sets addHeader
                                    // from a payload flag and is never tested against the pattern.
                                    addHeader = EmbeddedPayload.ReadInt32(7976) != 0;
                                    continue;
                                }
                            }

                            if (item.Matches(pattern))
                            {
                                // A matching item counts only if its cell holds a formula; a plain
                                // value is ignored even when the item text matches.
                                if (sheet[item.Row, item.Column].HasFormula)
                                {
                                    matches.Add((i, sheet[item.Row, item.Column]));
                                    addHeader = EmbeddedPayload.ReadInt32(7980) != 0;
                                    showLast = EmbeddedPayload.ReadInt32(7984) != 0;
                                }
                            }
                        }
                    }

                    // Group layers read from the second worksheet and leave addHeader, showLast
                    // and lastHeader untouched.
                    foreach (KeyValuePair<int, PathLayer> layer in info.Item.GroupLayers)
                    {
                        foreach (KeyValuePair<int, CellItem> entry in layer.Value.Items)
                        {
                            CellItem item = entry.Value;
                            if (item.Matches(pattern))
                            {
                                if (groupSheet[item.Row, item.Column].HasFormula)
                                {
                                    matches.Add((i, groupSheet.Cells[item.Row, item.Column]));
                                }
                            }
                        }
                    }

                    if (addHeader)
                    {
                        lastHeader = info.Cell;
                        // The header is filed under i minus a payload offset, so it can join
                        // another control's group or, below the bound, fall to DefaultControl.
                        matches.Add((i - EmbeddedPayload.ReadInt32(7988), lastHeader));
                    }
                }
            }
            // Navigation happens only when the match count exceeds a payload threshold.
            if (matches.Count > EmbeddedPayload.ReadInt32(8000))
            {
                // Groups run from the highest index down, the same order as the scan.
                foreach (IGrouping<int, (int, Cell)> group in
                    matches.GroupBy(match => match.Item1).OrderByDescending(g => g.Key))
                {
                    int index = group.Key;

                    // An index below the payload bound, such as one produced by the header offset,
                    // uses DefaultControl instead of indexing Spreadsheets.
                    SpreadsheetControl control =
                        index >= EmbeddedPayload.ReadInt32(8004)
                            ? Spreadsheets[index]
                            : DefaultControl;

                    control.BeginUpdate();
                    try
                    {
                        foreach ((int, Cell) match in group)
                        {
                            NavigateTo(match.Item2, EmbeddedPayload.ReadInt32(8008) != 0, EmbeddedPayload.ReadInt32(8012) != 0);
                        }
                    }
                    finally
                    {
                        control.EndUpdate();
                    }
                }
            }

            // showLast ends true only if its starting flag or a later origin-layer formula match
            // made it so.
            if (showLast)
            {
                Worksheet sheet = controls[CurrentIndex].Document.Worksheets[EmbeddedPayload.ReadInt32(8016)];
                ShowWorksheet(sheet);
            }
        }

        public void ClearHighlights(string text)
        {
            // The lookup and the walk over the cached list both happen under a lock on cellCache.
            lock (cellCache)
            {
                if (cellCache.TryGetValue(text, out List<Cell> cells))
                {
                    foreach (Cell cell in cells)
                    {
                        // Only cells whose text splits into parts and whose name part equals the
                        // text are invalidated; other cached cells are left as they are.
                        if (CellExtensions.TryGetCellTextParts(cell, out string value, out string name))
                        {
                            if (name == text)
                            {
                                InvalidateCellDependents(cell, EmbeddedPayload.ReadInt32(8024) != 0);
                            }
                        }
                    }

                    return;
                }
            }
        }

        public object QueryCommand(LoadPhase phase, object parameter = null)
        {
            switch (phase)
            {
                case LoadPhase.Idle:
                    if (CurrentSheetInfo != null)
                    {
                        Cell cell = parameter as Cell ?? Spreadsheet.ActiveCell;

                        // A passed Cell overrides the active cell.
                        bool canPush = CellExtensions.TryGetCellTextParts(
                            cell,
                            out string text, out string name);

                        // A failed split stays false, because the result is and-ed with whether
                        // the text's emptiness (1 or 0) equals a payload integer.
                        canPush &= (string.IsNullOrEmpty(text) ? 1 : 0) == EmbeddedPayload.ReadInt32(8028);
                        return TryPushRange(cell, canPush);
                    }

                    return EmbeddedPayload.ReadInt32(8032) != 0;
                case LoadPhase.Loading:
                    var control = Spreadsheet;
                    // The tab steps back only with a current sheet info, an index above the
                    // payload bound and no active cell editor.
                    if (CurrentSheetInfo != null)
                        if (CurrentIndex > EmbeddedPayload.ReadInt32(8036))
                            if (!control.IsCellEditorActive)
                            {
                                SetActiveTabIndex(CurrentIndex - EmbeddedPayload.ReadInt32(8040));
                                NavigateUp();
                                return EmbeddedPayload.ReadInt32(8044) != 0;
                            }

                    return EmbeddedPayload.ReadInt32(8048) != 0;

                case LoadPhase.Ready:
                    return ConfirmReplace();
                case LoadPhase.Running:
                    return TryEditCell();
                case LoadPhase.Paused:
                    return TryActivateLink();
                case LoadPhase.Stopped:
                    var activeCell = Spreadsheet?.ActiveCell;

                    if (activeCell != null)
                    {
                        // When both a sheet info and a range info are set, both copies run on the
                        // same cell.
                        if (CurrentSheetInfo != null)
                        {
                            CopyCellRange(activeCell);
                        }

                        if (CurrentRangeInfo != null)
                        {
                            CopyCellText(activeCell);
                        }

                        return EmbeddedPayload.ReadInt32(8052) != 0;
                    }

                    return EmbeddedPayload.ReadInt32(8056) != 0;
                // An unlisted phase returns null, so callers must accept null as well as a bool.
                default: return null;
            }
        }
    }
}
