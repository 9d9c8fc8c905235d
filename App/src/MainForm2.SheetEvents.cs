/*
 * Event handlers for this ribbon form react to sheet, tree and panel events. They enable ribbon
 * groups and buttons from the current cell and push status text to the host form. They rebind or
 * update the page tree and add drawing nodes, showing an error box when that fails. They gather
 * references from every record in Presenter.Records for a named page or entry and pass the grouped
 * result to MainRibbonForm.RestorePage. They also build a new RecordItem from the current sheet,
 * with its rows shifted by a level, once a text dialog is confirmed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

using System.Collections.Generic;

namespace App {
    public sealed partial class MainForm2 : DevExpress.XtraBars.Ribbon.RibbonForm {
        /// <summary>
        /// The selection, file and review groups are enabled only while a cell is present. The
        /// close button's state starts from a stored flag and is recomputed only when a cell
        /// exists. Status text is refreshed only when the host has an active item and
        /// clipboardState has a current sheet.
        /// </summary>
        private void UpdateRibbonState(object sender, Cell cell) {
            var group = fileGroup;
            var hasCell = cell != null;
            selectionGroup.Enabled = hasCell;
            group.Enabled = hasCell;
            reviewGroup.Enabled = cell != null;
            var closeEnabled = EmbeddedPayload.ReadInt32(43024) != 0;
            if (cell != null) {
                string text;
                string detail;
                CellExtensions.TryGetCellTextParts(cell, out text, out detail);
                // The bool verdict on the cell's detail text becomes 0 or 1 before the comparison,
                // so the button enables only when the stored value equals that digit.
                closeEnabled = (SingletonHolder059.Invoke(detail) ? 1 : 0) == EmbeddedPayload.ReadInt32(43028);
            }
            deleteRowButton.Enabled = EmbeddedPayload.ReadInt32(43032) != 0;
            closeButton.Enabled = closeEnabled;
            var host = RibbonHostHelper.Invoke(this) as MainRibbonForm;
            var current = clipboardState.CurrentSheetInfo;
            if (host.HasActiveItem) {
                if (current != null) {
                    CellValueBinding binding;
                    CellItem cellItem;
                    // Because of short-circuiting, TryGetCellInfo runs only after
                    // TryGetRangeSheetInfo succeeds. On any failure, both results are cleared, so
                    // UpdateStatusText gets both values or neither, never a partial pair.
                    if (cell == null || !CellExtensions.TryGetRangeSheetInfo(cell, out binding) || !CellExtensions.TryGetCellInfo(cell, out cellItem)) {
                        cellItem = null;
                        binding = null;
                    }
                    // With no binding, the row count falls back to a stored value instead of a
                    // count from the sheet.
                    int count = binding != null ? binding.Count : EmbeddedPayload.ReadInt32(43036);
                    host.UpdateStatusText(cellItem, current, count);
                }
            }
        }
        /// <summary>
        /// Passes the record through to BindFolderNodes, while ResetTreeSelection ignores its
        /// clipboard item and rebinds with null.
        /// </summary>
        private void RefreshTree(object sender, RecordItem item) => BindFolderNodes(item);
        private void ResetTreeSelection(object sender, ClipboardItem item) => BindFolderNodes(null);
        /// <summary>
        /// InstanceHolder0886 runs on Marker034's result before AddNode is called with three values
        /// read from the metadata. A null return from AddNode counts as failure, and the error box
        /// is then shown with that same result as its owner.
        /// </summary>
        private void ConfirmDelete(object sender, DrawingMetadata metadata) {
            InstanceHolder0886.Invoke(Marker034.Invoke());
            if (Marker034.Invoke().AddNode(
                    MetadataPathReader.Invoke(metadata),
                    SingletonHolder70.Invoke(metadata),
                    SingletonHolder66.Invoke(metadata)
                ) == null) {
                XtraMessageBox.Show(
                    Marker034.Invoke(),
                    Localize(ResourceStrings.GetString(80584), EmbeddedPayload.ReadInt32(43040) != 0),
                    Localize(ResourceStrings.GetString(16339), EmbeddedPayload.ReadInt32(43044) != 0),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An unknown page name shows an error and returns before any splash screen is created.
        /// Every record's references are grouped under the single key node.Name, so the map holds
        /// at most one list. For example, three records yielding 2, 0 and 1 references give one key
        /// with 3 items, in record order.
        /// </summary>
        private void ExportPage(object sender, string pageName) {
            List<ChildItem> children = null;
            NodeItem node;
            if (!Presenter.TryFindNode(pageName, out node)) {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(80631), EmbeddedPayload.ReadInt32(43056) != 0),
                                Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(43060) != 0),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            Dictionary<string, List<ChildItem>> groups = GroupMapFactory.Create();
            SplashScreenController splash = new SplashScreenController();
            try {
                splash.TryInitializeSplash();
                string message = InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(80666), EmbeddedPayload.ReadInt32(43072) != 0), node.Title);
                splash.SendLogMessage(message);
                foreach (var record in Presenter.Records) {
                    // The page kind is cast from a stored integer, and the same kind of read is
                    // used again for RestorePage.
                    List<ChildItem> references = PathFinder.CollectReferences(record, (PageKind)EmbeddedPayload.ReadInt32(43076),
                        node.Name,
                        null);
                    if (references.Count == 0)
                        continue;
                    // The list is created on the first record that has references, and later
                    // records append to it.
                    if (!groups.TryGetValue(node.Name, out children)) {
                        groups[node.Name] = children = new List<ChildItem>();
                    }
                    children.AddRange(references);
                }
            } finally {
                if (splash != null)
                    splash.Dispose();
            }

            // The map stays empty when no record finds a reference, because only a record with
            // references creates the entry.
            if (groups.Count == 0) {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(80197), EmbeddedPayload.ReadInt32(43080) != 0),
                                Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(43084) != 0),
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                return;
            }

            // The window title is built by InstanceHolder1312 from a localized template and the
            // node's display title, not its lookup name.
            string title = InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(80719), EmbeddedPayload.ReadInt32(43096) != 0), node.Title);
            MainRibbonForm frm = SingletonHolder13310.Invoke(this) as MainRibbonForm;
            frm.RestorePage(groups, (PageKind)EmbeddedPayload.ReadInt32(43100), title);
        }
        /// <summary>
        /// Follows the same path as ExportPage, but looks up an EntryRoot through TryFindEntry and
        /// uses its own messages and stored page kinds. Results are likewise grouped under one key,
        /// entry.Name.
        /// </summary>
        private void ImportPage(object sender, string entryName) {
            List<ChildItem> children = null;
            EntryRoot entry;
            if (!Presenter.TryFindEntry(entryName, out entry)) {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(80776), EmbeddedPayload.ReadInt32(43104) != 0),
                                Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(43108) != 0),
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                return;
            }
            Dictionary<string, List<ChildItem>> groups = GroupMapFactory.Create();
            SplashScreenController splash = new SplashScreenController();
            try {
                splash.TryInitializeSplash();
                string message = InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(80811), EmbeddedPayload.ReadInt32(43120) != 0), entry.Title);
                splash.SendLogMessage(message);
                foreach (var record in Presenter.Records) {
                    List<ChildItem> references = PathFinder.CollectReferences(record, (PageKind)EmbeddedPayload.ReadInt32(43124),
                        entry.Name,
                        null);
                    if (references.Count == 0)
                        continue;
                    if (!groups.TryGetValue(entry.Name, out children)) {
                        groups[entry.Name] = children = new List<ChildItem>();
                    }
                    children.AddRange(references);
                }
            } finally {
                if (splash != null)
                    splash.Dispose();
            }
            // The map is empty only when no record returned a reference, since entries are created
            // only for records with references.
            if (groups.Count == 0) {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(80197), EmbeddedPayload.ReadInt32(43128) != 0),
                                Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(43132) != 0),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            string title = InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(80874), EmbeddedPayload.ReadInt32(43144) != 0), entry.Title);
            MainRibbonForm frm = SingletonHolder13310.Invoke(this) as MainRibbonForm;
            frm.RestorePage(groups, (PageKind)EmbeddedPayload.ReadInt32(43148), title);
        }

        /// <summary>
        /// Names that Presenter does not know are ignored silently. The sender is forwarded along
        /// with four stored flags.
        /// </summary>
        private void ApplyNodeFormat(object sender, RecordItem item) {
            if (Presenter.IsKnown(item.Name)) {
                Presenter.ApplyFormat(sender, item,
                    EmbeddedPayload.ReadInt32(43152) != 0,
                    EmbeddedPayload.ReadInt32(43156) != 0,
                    EmbeddedPayload.ReadInt32(43160) != 0,
                    EmbeddedPayload.ReadInt32(43164) != 0);
            }
        }
        /// <summary>
        /// The node is matched by its text against item.Name. A missing node ends the method
        /// without an error.
        /// </summary>
        private void UpdateNodeValue(object sender, RecordItem item) {
            TreeListNode node = TreeListHelper.FindNodeByText<RecordItem>(pageTree, item.Name);
            if (node == null) {
                return;
            }
            string column = ResourceStrings.GetString(9387);
            double? value = item.CellInfo.Number;
            // The nullable number is passed by ref to SingletonHolder0177, and its result is
            // written to the column named by the resource string.
            node.SetValue(column, SingletonHolder0177.Invoke(ref value));
        }
        private void InsertRows(object sender, ParentLevelEventArgs args) {
            var current = (sender as SpreadsheetPanel).CurrentSheetInfo;
            var cellItem = CellItemReader.Invoke(args);
            int level = AlignCellMarker.Invoke(args);
            // When the level is above a stored threshold, the default name is formatted from the
            // sheet title and the level plus a stored offset. Otherwise SingletonHolder0885 builds
            // it from the title and a fixed resource text.
            string defaultName = level > EmbeddedPayload.ReadInt32(43168)
                ? String.Format(ResourceStrings.GetString(80923), current.Title, level + EmbeddedPayload.ReadInt32(43172))
                : SingletonHolder0885.Create(current.Title, ResourceStrings.GetString(78135));
            TextInputDialog3 dialog = new TextInputDialog3();
            StateHolder046.Invoke(dialog, Localize(ResourceStrings.GetString(16133), EmbeddedPayload.ReadInt32(43176) != 0));
            SingletonHolder0814.Invoke(dialog, Localize(ResourceStrings.GetString(78104), EmbeddedPayload.ReadInt32(43180) != 0));
            TextIdSetter.Invoke(dialog, defaultName);
            ModalSetter.Invoke(dialog, Localize(ResourceStrings.GetString(52334), EmbeddedPayload.ReadInt32(43184) != 0));
            StaticSelfHolder062.Invoke(dialog, EmbeddedPayload.ReadInt32(43188) != 0);
            // IsKindF checks the text typed into the dialog.
            dialog.textValidator = new Func<string, bool>(IsKindF);
            using (dialog) {
                // The copy is built only when the dialog result equals a stored value. The using
                // block disposes the dialog after its title and name have been read.
                if ((int)SingletonHolder1114.Invoke(dialog, this) == EmbeddedPayload.ReadInt32(43192)) {
                    RecordItem copy = current.Clone(EmbeddedPayload.ReadInt32(43196) != 0);
                    copy.CellInfo = cellItem.Clone(EmbeddedPayload.ReadInt32(43200) != 0);
                    // The index and every row key are reduced by the same level, which keeps the
                    // copy aligned with its parent.
                    copy.Index = current.Index - level;
                    // A snapshot is taken before Clear, because the loop refills the same Rows
                    // collection it reads from.
                    var rows = copy.Rows.ToList();
                    copy.Rows.Clear();
                    foreach (var row in rows) {
                        // Rows whose shifted key falls below the stored lower bound are dropped.
                        // With level 2, a row at key 5 moves to key 3. Distinct keys stay distinct
                        // after the shift, so no row overwrites another.
                        if (row.Key - level >= EmbeddedPayload.ReadInt32(43204)) {
                            copy.Rows[row.Key - level] = row.Value;
                        }
                    }
                    copy.Title = SingletonHolder1264.Invoke(dialog);
                    copy.Name = InstanceHolder0515.Invoke(dialog);
                    Presenter.AddRecord(sender, copy);
                }
            }
        }
        /// <summary>
        /// Extracts the same cell item and level as InsertRows, then passes the level plus a stored
        /// offset to ShowReport. It also passes two localized texts, a fresh list from Lists.Create
        /// and a raw resource string.
        /// </summary>
        private void AppendRows(object sender, ParentLevelEventArgs args) {
            var current = (sender as SpreadsheetPanel).CurrentSheetInfo;
            var cellItem = CellItemReader.Invoke(args);
            int level = AlignCellMarker.Invoke(args);
            ShowReport(current, cellItem, level + EmbeddedPayload.ReadInt32(43208),
                Localize(ResourceStrings.GetString(79779), EmbeddedPayload.ReadInt32(43212) != 0),
                Localize(ResourceStrings.GetString(77599), EmbeddedPayload.ReadInt32(43216) != 0),
                Lists.Create(),
                ResourceStrings.GetString(79822));
        }
    }
}
