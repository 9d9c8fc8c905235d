/*
 * Reacts to clipboard pastes and key presses in a spreadsheet control bound to cell items, and
 * rebuilds or copies those items when pasted text or copied ranges refer to them. A paste collects
 * the pasted cell texts as keys and looks them up through Logger by primary or secondary keys.
 * When enough bindings come back, it rebuilds bound cells at each pasted cell whose text matches a
 * key. Key handling compares the pressed key against stored codes and runs at most one action per
 * key. Two helpers walk the CellItem tree held in the current sheet info: one collects referenced
 * cells, and one tiles items from a source range across a target range.
 */
namespace App {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Spreadsheet;
    using DevExpress.XtraEditors;
    using DevExpress.XtraSpreadsheet;

    public sealed partial class SpreadsheetPanel : XtraUserControl {
        #region Methods
        private void OnClipboardDataPasted(object sender, ClipboardDataPastedEventArgs args) {
            BindingInfo match = null;
            SpreadsheetControl spreadsheet = sender as SpreadsheetControl;
            // The pasted range is resolved from the control and the event arguments. The checks
            // below all run on this range.
            var pastedRange = StateHolder045.Invoke(InstanceHolder1323.Invoke(spreadsheet), SingletonHolder524.Invoke(args));
            CellValueBinding binding;
            // The paste is ignored unless the range carries binding info and lies on a visible
            // sheet. Both helper values read from the range must also be exactly zero.
            if (!CellExtensions.TryGetRangeSheetInfo(pastedRange, out binding) || !CellExtensions.IsRangeOnVisibleSheet(pastedRange) || SingletonHolder1342.Invoke(pastedRange) != 0 || SingletonHolder0793.Invoke(pastedRange) != 0) {
                return;
            }
            FileDetails options = CurrentSheetInfo.Details;
            // When primary paste is disabled, a stored flag decides the result on its own.
            // Otherwise the binding's PrimaryValue is compared with stored codes: one code yields
            // another stored flag, and any other value must equal a third code.
            var matchesPrimary = !options.AllowPrimaryPaste
                ? EmbeddedPayload.ReadInt32(9560) != 0
                : (int)binding.PrimaryValue == EmbeddedPayload.ReadInt32(9548)
                    ? EmbeddedPayload.ReadInt32(9556) != 0
                    : (int)binding.PrimaryValue == EmbeddedPayload.ReadInt32(9552);
            // This uses binding.PrimaryValue just as the primary test does, but against a separate
            // set of stored codes, gated by AllowSecondaryPaste.
            var matchesSecondary = options.AllowSecondaryPaste
                ? ((int)binding.PrimaryValue == EmbeddedPayload.ReadInt32(9564) || (int)binding.PrimaryValue == EmbeddedPayload.ReadInt32(9568)
                    ? EmbeddedPayload.ReadInt32(9576) != 0
                    : (int)binding.PrimaryValue == EmbeddedPayload.ReadInt32(9572))
                : EmbeddedPayload.ReadInt32(9580) != 0;
            // If neither test holds, no lookup or rebuilding happens.
            if (!matchesPrimary && !matchesSecondary) {
                return;
            }
            // Cells whose text cannot be read add no key, so empty cells are skipped.
            List<string> keys = SingletonHolder050.Call();
            foreach (Cell cell in SingletonHolder563.Invoke(pastedRange)) {
                if (CellExtensions.TryGetCellText(cell, out string text)) {
                    StaticSelfHolder005.Invoke(keys, text);
                }
            }

            // The using block disposes the splash even if a lookup or a rebuild throws.
            using (var splash = new SplashScreenController()) {
                splash.TryInitializeSplash();
                splash.SendLogMessage(ResourceStrings.GetString(17325));
                List<BindingInfo> found = SingletonHolder0035.Call();
                Dictionary<string, BindingInfo> byKey = SingletonHolder0747.Call();
                // When both tests hold, only the primary-key lookup runs.
                if (matchesPrimary) {
                    BorderCellMarker.Invoke(found, Logger.FindByPrimaryKeys(keys));
                } else {
                    BorderCellMarker.Invoke(found, Logger.FindBySecondaryKeys(keys));
                }

                // Each result is indexed by the key at a stored position in its key list. On
                // duplicate keys the first BindingInfo is kept and later ones are dropped.
                foreach (BindingInfo info in found) {
                    string key = info.GetKeys().ElementAt(EmbeddedPayload.ReadInt32(9584));
                    if (!SingletonHolder1395.Invoke(byKey, key)) {
                        SingletonHolder1396.Invoke(byKey, key, info);
                    }
                }

                // Cells are rebuilt only when the number of results exceeds a stored threshold.
                // Otherwise the lookup result is discarded.
                if (SingletonHolder0103.Invoke(found) > EmbeddedPayload.ReadInt32(9588)) {
                    // This call on the control is paired with the one in the finally block, so the
                    // second runs even if building cells throws.
                    SingletonHolder1214.Invoke(spreadsheet);
                    try {
                        var boundCells = SingletonHolder0686.Call();
                        foreach (Cell cell in SingletonHolder563.Invoke(pastedRange)) {
                            string cellText;
                            // match is an instance field passed by ref. A cell is rebuilt only
                            // when its text is a key in byKey.
                            if (CellExtensions.TryGetCellText(cell, out cellText) && DictionaryTryGet.Invoke(byKey, cellText, ref match)) {
                                // The builder is chosen by the runtime type of the match. Bindings
                                // of any other type are skipped silently.
                                if (match is CellItem2 cellItem) {
                                    InstanceHolder0513.Invoke(boundCells, CellBinder.BuildCells(cellItem, spreadsheet, CurrentSheetInfo, cell, EmbeddedPayload.ReadInt32(9592) != 0));
                                } else if (match is GridRowItem rowItem) {
                                    InstanceHolder0513.Invoke(boundCells, CellDropTarget.BuildCells(rowItem, spreadsheet, CurrentSheetInfo, cell, EmbeddedPayload.ReadInt32(9596) != 0));
                                }
                            }
                        }
                    } finally {
                        Marker058.Invoke(spreadsheet);
                    }
                }
            }
        }

        private void HandleKeyDown(object sender, KeyEventArgs args) {
            SpreadsheetControl spreadsheet = sender as SpreadsheetControl;
            Cell activeCell;
            Keys key = SingletonHolder0854.Invoke(args);
            // This branch collects cells referenced by items in every range the helper returns for
            // the active sheet. A sheet without sheet info ends handling here.
            if ((int)key == EmbeddedPayload.ReadInt32(9612)) {
                var sheet = InstanceHolder1323.Invoke(spreadsheet);
                if (!CellExtensions.TryGetSheetInfo(sheet, out var sheetInfo)) {
                    return;
                }

                var referencedCells = SingletonHolder0686.Call();
                foreach (CellRange range in Holder015.Invoke(sheet)) {
                    var rangeCells = CollectReferencedCells(sheetInfo.Item, SingletonHolder563.Invoke(range));
                    InstanceHolder0513.Invoke(referencedCells, rangeCells);
                }

                // Above a stored count, a message box lists the text of each referenced cell. The
                // chosen button decides which stored flag is written to the handled state.
                if (InstanceHolder0894.Invoke(referencedCells) > EmbeddedPayload.ReadInt32(9636)) {
                    if ((int)InstanceHolder1263.Show(InstanceHolder1312.Call(FormatCaption(ResourceStrings.GetString(17184)), MessageFormatter.Call(ResourceStrings.GetString(17320), referencedCells.Select(SelectorCache.Instance.GetCellText))), FormatCaption(ResourceStrings.GetString(15727)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(9640), (MessageBoxIcon)EmbeddedPayload.ReadInt32(9644)) == EmbeddedPayload.ReadInt32(9648)) {
                        KeyHandledSetter.Invoke(args, EmbeddedPayload.ReadInt32(9652) != 0);
                        return;
                    }

                    KeyHandledSetter.Invoke(args, EmbeddedPayload.ReadInt32(9656) != 0);
                }
                return;
            }
            if ((int)key == EmbeddedPayload.ReadInt32(9608)) {
                // The active cell is assigned inside the condition, so the branch needs the helper
                // check to be false and a non-null active cell.
                if (!SingletonHolder61.Invoke(spreadsheet) && (activeCell = ActiveCellAccess.Invoke(spreadsheet)) != null) {
                    // When the active cell passes Marker134 and its text parts can be read,
                    // hasText compares a helper's result on the text with a stored flag. Otherwise
                    // a different stored flag is used.
                    bool hasText = Marker134.Invoke(activeCell) && CellExtensions.TryGetCellTextParts(activeCell, out string text, out string detail)
                        ? SingletonHolder059.Call(text) == (EmbeddedPayload.ReadInt32(9660) != 0)
                        : EmbeddedPayload.ReadInt32(9664) != 0;
                    KeyHandledSetter.Invoke(args, TryPushRange(activeCell, hasText));
                }
                return;
            }
            if ((int)key == EmbeddedPayload.ReadInt32(9604)) {
                // The tab index only moves while CurrentIndex is above a stored lower bound, which
                // keeps it from stepping below that bound.
                if (CurrentIndex > EmbeddedPayload.ReadInt32(9668) && !SingletonHolder61.Invoke(spreadsheet)) {
                    SetActiveTabIndex(CurrentIndex - EmbeddedPayload.ReadInt32(9672));
                    NavigateUp();
                    KeyHandledSetter.Invoke(args, EmbeddedPayload.ReadInt32(9676) != 0);
                }
                return;
            }
            if ((int)key == EmbeddedPayload.ReadInt32(9624)) {
                KeyHandledSetter.Invoke(args, TryShowCellPopup());
                return;
            }
            if ((int)key == EmbeddedPayload.ReadInt32(9620)) {
                // Every listed condition must hold, including non-null link metadata and at least
                // one cellActivated subscriber, before the event is raised.
                if (!SingletonHolder61.Invoke(spreadsheet) && (activeCell = ActiveCellAccess.Invoke(spreadsheet)) != null && Marker134.Invoke(activeCell) && CellExtensions.TryGetCellTextAndLink(activeCell, out string linkText, out DrawingMetadata metadata) && metadata != null && cellActivated != null) {
                    // Copying the delegate into a local before the null check means a concurrent
                    // unsubscribe cannot null it between the check and the call.
                    EventHandler<DrawingMetadata> handler = cellActivated;
                    if (handler != null) {
                        SingletonHolder0083.Invoke(handler, sender, metadata);
                    }
                    KeyHandledSetter.Invoke(args, EmbeddedPayload.ReadInt32(9680) != 0);
                }
                return;
            }
            if ((int)key == EmbeddedPayload.ReadInt32(9628)) {
                // This key refreshes without marking the event handled, so the control still sees
                // the key afterwards.
                Refresh(EmbeddedPayload.ReadInt32(9684) != 0);
                return;
            }
            if ((int)key == EmbeddedPayload.ReadInt32(9632)) {
                QueryCommand((LoadPhase)EmbeddedPayload.ReadInt32(9688), null);
            }
        }

        /// <summary>
        /// With a null root the list is returned empty. Cells failing the first helper check are
        /// skipped. A cell is added only when the item found at its position has nonzero content by
        /// SingletonHolder37.
        /// </summary>
        private List<Cell> CollectReferencedCells(CellItem root, IEnumerable<Cell> cells) {
            var result = SingletonHolder0686.Call();
            foreach (Cell cell in cells) {
                if (!SingletonHolder0727.Invoke(cell)) {
                    continue;
                }

                if (root != null) {
                    CellItem item;
                    if ((item = root.FindAt(InstanceHolder118.Invoke(cell), SingletonHolder048.Invoke(cell), EmbeddedPayload.ReadInt32(9692) != 0)) != null) {
                        if (SingletonHolder37.Invoke(item.Content) != 0) {
                            SingletonHolder12610.Invoke(result, cell);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// With a null root a new empty list is returned. Otherwise each item found in the source
        /// range is cloned into the target range. The clones are only returned, not attached to the
        /// tree.
        /// </summary>
        private List<CellItem> CreateShiftedRanges(CellItem root, CellRange sourceRange, CellRange targetRange, bool includeNested = true) {
            if (root == null) {
                return StaticSelfHolder071.Call();
            }

            var sourceItems = root.FindInRange(SingletonHolder099.Invoke(sourceRange), InstanceHolder0286.Invoke(sourceRange), SingletonHolder1342.Invoke(sourceRange), SingletonHolder0793.Invoke(sourceRange), includeNested, null);
            var result = StaticSelfHolder071.Call();
            // The steps are the span between two source-range values plus a stored constant. The
            // target is therefore tiled in blocks one source extent apart.
            int rowStep = InstanceHolder0286.Invoke(sourceRange) - SingletonHolder099.Invoke(sourceRange) + EmbeddedPayload.ReadInt32(9696);
            int columnStep = SingletonHolder0793.Invoke(sourceRange) - SingletonHolder1342.Invoke(sourceRange) + EmbeddedPayload.ReadInt32(9700);
            foreach (CellItem source in sourceItems) {
                // An item's offset from the source origin is kept in every tile. For example, an
                // item at offset (1, 0) lands at target start row + 1, then every rowStep rows
                // further, up to the target end.
                int rowOffset = source.Row - SingletonHolder099.Invoke(sourceRange);
                int columnOffset = source.Column - SingletonHolder1342.Invoke(sourceRange);
                // An offset that already passes the target end produces no copies. A tile is never
                // cut off partway, because each position is checked against the end.
                for (int row = SingletonHolder099.Invoke(targetRange) + rowOffset; row <= InstanceHolder0286.Invoke(targetRange); row += rowStep) {
                    for (int column = SingletonHolder1342.Invoke(targetRange) + columnOffset; column <= SingletonHolder0793.Invoke(targetRange); column += columnStep) {
                        // Row and Column are overwritten on each clone, and IsCopy is set from a
                        // stored flag. This lets copies be told apart from the items they came
                        // from.
                        CellItem copy = source.Clone(EmbeddedPayload.ReadInt32(9704) != 0);
                        copy.Row = row;
                        copy.Column = column;
                        copy.IsCopy = EmbeddedPayload.ReadInt32(9708) != 0;
                        SingletonHolder0012.Invoke(result, copy);
                    }
                }
            }

            return result;
        }
            #endregion
    }
}
