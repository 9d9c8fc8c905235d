/*
 * Handles tree nodes and workbook files for the main form, and refreshes the ribbon as the
 * spreadsheet's active cell moves. Each command builds a dialog and configures it through setter
 * delegates, using flags read from EmbeddedPayload. It runs the dialog through
 * SingletonHolder1114.Invoke with this form as owner. Only when the integer result equals a
 * payload value does it hand the resulting TreeNodeData to Presenter for pageTree, and
 * SingletonHolder0096.Invoke on the dialog always follows in a finally block. UpdateButtons and
 * OnActiveCellChanged share the cached activeWorksheet and currentCellText fields: the first seeds
 * them and the second compares against them.
 */
using System;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraSpreadsheet;

namespace App {
    public sealed partial class MainForm2 : RibbonForm {
        /// <summary>
        /// Does nothing unless node is the ActiveEditor. It refreshes clipboardState, sets the node
        /// flag and then reloads the node in pageTree. Any exception is logged through Presenter
        /// and shown as a message box with the formatted exception appended, so a failure never
        /// reaches the caller.
        /// </summary>
        private void RefreshNode(TreeNodeData node) {
            if (ActiveEditor == node) {
                try {
                    clipboardState.Refresh();
                    NodeFlagSetter.Invoke(node, EmbeddedPayload.ReadInt32(42860) != 0);
                    Presenter.ReloadNode(pageTree, node, EmbeddedPayload.ReadInt32(42864) != 0, EmbeddedPayload.ReadInt32(42868) != 0, EmbeddedPayload.ReadInt32(42872) != 0);
                } catch (Exception ex) {
                    Presenter.LogError(ex, ResourceStrings.GetString(15530));
                    InstanceHolder1263.Show(
                        SingletonHolder0885.Create(Localize(ResourceStrings.GetString(15565), EmbeddedPayload.ReadInt32(42876) != 0), ExceptionFormatter.Invoke(ex)),
                        Localize(ResourceStrings.GetString(11541), EmbeddedPayload.ReadInt32(42880) != 0),
                        (MessageBoxButtons)EmbeddedPayload.ReadInt32(42884),
                        (MessageBoxIcon)EmbeddedPayload.ReadInt32(42888));
                }
            }
        }
        /// <summary>
        /// Returns early when ValidateLicense fails. It opens a WorkbookEditForm on a new empty
        /// TreeNodeData, and the item read back through FormItemGetter after the dialog closes is
        /// added to pageTree only on a matching result.
        /// </summary>
        private void PrintDocument() {
            if (!ValidateLicense()) {
                return;
            }
            var editForm = new WorkbookEditForm();
            FormFlagSetter.Invoke(editForm, EmbeddedPayload.ReadInt32(42892) != 0);
            WorkbookSetter.Invoke(editForm, new TreeNodeData());
            try {
                if ((int)SingletonHolder1114.Invoke(editForm, this) == EmbeddedPayload.ReadInt32(42896)) {
                    Presenter.AddNode(pageTree, FormItemGetter.Invoke(editForm));
                }
            } finally {
                if (editForm != null) {
                    SingletonHolder0096.Invoke(editForm);
                }
            }
        }
        /// <summary>
        /// Follows the same flow as PrintDocument, but on acceptance it first writes data to a file
        /// before adding the node.
        /// </summary>
        private void ImportSpreadsheet(byte[] data) {
            if (!ValidateLicense()) {
                return;
            }
            var editForm = new WorkbookEditForm();
            FormFlagSetter.Invoke(editForm, EmbeddedPayload.ReadInt32(42900) != 0);
            WorkbookSetter.Invoke(editForm, new TreeNodeData());
            try {
                if ((int)SingletonHolder1114.Invoke(editForm, this) == EmbeddedPayload.ReadInt32(42904)) {
                    string destFile;
                    // The path joins Presenter.DataFolder, a resource string, and the node's Key
                    // combined with another resource string. Key is read after the dialog closes,
                    // so it reflects what was entered there.
                    destFile = SingletonHolder282.Invoke(Presenter.DataFolder, ResourceStrings.GetString(76665), SingletonHolder0885.Create(FormItemGetter.Invoke(editForm).Key, ResourceStrings.GetString(15519)));
                    SingletonHolder0875.Invoke(destFile, data);
                    // FilePath is set before AddNode, so the presenter receives a node that
                    // already points at the written file.
                    FormItemGetter.Invoke(editForm).FilePath = destFile;
                    Presenter.AddNode(pageTree, FormItemGetter.Invoke(editForm));
                }
            } finally {
                if (editForm != null) {
                    SingletonHolder0096.Invoke(editForm);
                }
            }
        }
        /// <summary>
        /// Prompts for text with a TextInputDialog3 preset from node.Name and validated by IsKindE.
        /// On acceptance it passes a clone to Presenter.AddNode and leaves node itself untouched.
        /// </summary>
        private void EditNode(TreeNodeData node) {
            if (!ValidateLicense()) {
                return;
            }
            var inputDialog = new TextInputDialog3();
            StateHolder046.Invoke(inputDialog, Localize(ResourceStrings.GetString(75333), EmbeddedPayload.ReadInt32(42908) != 0));
            SingletonHolder0814.Invoke(inputDialog, Localize(ResourceStrings.GetString(78104), EmbeddedPayload.ReadInt32(42912) != 0));
            TextIdSetter.Invoke(inputDialog, SingletonHolder0885.Create(node.Name, ResourceStrings.GetString(78135)));
            ModalSetter.Invoke(inputDialog, Localize(ResourceStrings.GetString(52334), EmbeddedPayload.ReadInt32(42916) != 0));
            StaticSelfHolder062.Invoke(inputDialog, EmbeddedPayload.ReadInt32(42920) != 0);
            inputDialog.textValidator = IsKindE;
            try {
                if ((int)SingletonHolder1114.Invoke(inputDialog, this) == EmbeddedPayload.ReadInt32(42924)) {
                    var updatedEntity = node.Clone();
                    // GetFilePath is used rather than the cloned FilePath field, so the clone
                    // carries the path that node resolves to.
                    updatedEntity.FilePath = node.GetFilePath();
                    updatedEntity.Name = SingletonHolder1264.Invoke(inputDialog);
                    updatedEntity.Key = InstanceHolder0515.Invoke(inputDialog);
                    Presenter.AddNode(pageTree, updatedEntity);
                }
            } finally {
                if (inputDialog != null) {
                    SingletonHolder0096.Invoke(inputDialog);
                }
            }
        }
        /// <summary>
        /// After a license check, it shows a file picker whose setting comes from StringCache under
        /// a resource key. On a matching result, the chosen path goes to StringCache.LoadFile under
        /// that same key and then to LoadFile.
        /// </summary>
        private void OpenFile() {
            if (!ValidateLicense()) {
                return;
            }

            OpenFileDialog openFileDialog = Holder09.Invoke();
            SingletonHolder0895.Invoke(openFileDialog, EmbeddedPayload.ReadInt32(42928) != 0);
            SingletonHolder0165.Invoke(openFileDialog, ResourceStrings.GetString(60573));
            StateHolder134.Invoke(openFileDialog, StringCache.Get(ResourceStrings.GetString(78270)));
            try {
                if ((int)Marker049.Invoke(openFileDialog, this) == EmbeddedPayload.ReadInt32(42932)) {
                    StringCache.LoadFile(ResourceStrings.GetString(78270), InstanceHolder0794.Invoke(openFileDialog));
                    LoadFile(InstanceHolder0794.Invoke(openFileDialog));
                }
            } finally {
                if (openFileDialog != null) {
                    SingletonHolder0096.Invoke(openFileDialog);
                }
            }
        }
        /// <summary>
        /// When Presenter.FindSimilarFile reports a similar existing file, the user is shown a
        /// message naming it, and any answer other than the payload value aborts. Otherwise a
        /// WorkbookEditForm is prefilled with the path, the name from InstanceHolder0702 and a key
        /// built from that name, and the result is added on acceptance.
        /// </summary>
        private void LoadFile(string filePath) {
            try {
                string existingFile;
                if (Presenter.FindSimilarFile(ResourceStrings.GetString(76665), filePath, out existingFile)) {
                    if ((int)InstanceHolder1263.Show(
                            SingletonHolder1404.Invoke(Localize(ResourceStrings.GetString(80491), EmbeddedPayload.ReadInt32(42936) != 0), existingFile, ResourceStrings.GetString(76665)),
                            Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(42940) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(42944),
                            (MessageBoxIcon)EmbeddedPayload.ReadInt32(42948)) != EmbeddedPayload.ReadInt32(42952)) {
                        return;
                    }
                }
                string fileName = InstanceHolder0702.Invoke(filePath);
                var editForm = new WorkbookEditForm();
                FormFlagSetter.Invoke(editForm, EmbeddedPayload.ReadInt32(42956) != 0);
                WorkbookSetter.Invoke(
                    editForm,
                    new TreeNodeData {
                        FilePath = filePath,
                        Name = fileName,
                        Key = Localizer.BuildKey(fileName, EmbeddedPayload.ReadInt32(42960) != 0)
                    });
                try {
                    if ((int)SingletonHolder1114.Invoke(editForm, this) == EmbeddedPayload.ReadInt32(42964)) {
                        Presenter.AddNode(pageTree, FormItemGetter.Invoke(editForm));
                    }
                } finally {
                    if (editForm != null) {
                        SingletonHolder0096.Invoke(editForm);
                    }
                }
            } catch (Exception ex) {
                // Exceptions from the similarity check, the dialog or AddNode end up here. They
                // are shown to the user but, unlike in RefreshNode, not logged through Presenter.
                InstanceHolder1263.Show(
                    SingletonHolder0885.Create(Localize(ResourceStrings.GetString(20250), EmbeddedPayload.ReadInt32(42968) != 0), ExceptionFormatter.Invoke(ex)),
                    Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(42972) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(42976),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(42980));
            }
        }
        /// <summary>
        /// Has no ValidateLicense check, unlike the other editors, and changes node in place
        /// instead of adding a copy.
        /// </summary>
        private void RenameNode(TreeNodeData node) {
            var renameForm = new TextInputForm();
            StateHolder046.Invoke(renameForm, InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(78359), EmbeddedPayload.ReadInt32(42984) != 0), node.Name));
            DialogFlagSetter.Invoke(renameForm, Localize(ResourceStrings.GetString(78398), EmbeddedPayload.ReadInt32(42988) != 0));
            StaticSelfHolder029.Invoke(renameForm, node.Name);
            try {
                string oldName;
                // oldName is captured before the dialog runs. node.Name is always overwritten on
                // acceptance, but pageTree is refreshed only when TextInequality reports a
                // difference, so accepting the same name skips the refresh.
                oldName = node.Name;
                if ((int)SingletonHolder1114.Invoke(renameForm, this) == EmbeddedPayload.ReadInt32(42992)) {
                    node.Name = InstanceHolder0242.Invoke(renameForm);
                    if (TextInequality.Invoke(oldName, node.Name)) {
                        Presenter.RefreshTree(pageTree);
                    }
                }
            } finally {
                if (renameForm != null) {
                    SingletonHolder0096.Invoke(renameForm);
                }
            }
        }
        /// <summary>
        /// Removes node only when the confirmation box returns the payload value. Any other answer
        /// returns and leaves pageTree as it was.
        /// </summary>
        private void ConfirmNodeRemoval(TreeNodeData node) {
            if ((int)InstanceHolder1263.Show(
                    InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(78413), EmbeddedPayload.ReadInt32(42996) != 0), node.Name),
                    Localize(ResourceStrings.GetString(78450), EmbeddedPayload.ReadInt32(43000) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(43004),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(43008)) != EmbeddedPayload.ReadInt32(43012)) {
                return;
            }
            Presenter.RemoveNode(pageTree, node);
        }
        /// <summary>
        /// Opens a WorkbookEditForm directly on node rather than on a copy, so edits land on the
        /// live node even before the result is checked.
        /// </summary>
        private void DeleteNode(TreeNodeData node) {
            var editForm = new WorkbookEditForm();
            FormFlagSetter.Invoke(editForm, EmbeddedPayload.ReadInt32(43016) != 0);
            WorkbookSetter.Invoke(editForm, node);
            TreeNodeData snapshot;
            bool changed = false;
            try {
                // The clone is taken before the dialog runs, so HasChanges compares the edited
                // node with its earlier state, and pageTree is refreshed only when that reports a
                // difference.
                snapshot = node.Clone();
                if ((int)SingletonHolder1114.Invoke(editForm, this) == EmbeddedPayload.ReadInt32(43020)) {
                    if (node.HasChanges(snapshot, ref changed)) {
                        Presenter.RefreshTree(pageTree);
                    }
                }
            } finally {
                if (editForm != null) {
                    SingletonHolder0096.Invoke(editForm);
                }
            }
        }
        /// <summary>
        /// Receives the current spreadsheet control or null. With a control, it refreshes the
        /// ribbon for the active cell and seeds the worksheet and text cache used by
        /// OnActiveCellChanged. With null, it refreshes against no cell and leaves the cache as it
        /// was.
        /// </summary>
        private void UpdateButtons(object sender, SpreadsheetControl spreadsheet) {
            SingletonHolder1262.Invoke(barController, spreadsheet);
            if (spreadsheet != null) {
                Cell cell;
                cell = ActiveCellAccess.Invoke(spreadsheet);
                UpdateRibbonState(sender, cell);
                // Set after UpdateRibbonState, so the ribbon update still sees the previous cached
                // values.
                activeWorksheet = SingletonHolder1402.Invoke(cell);
                currentCellText = SingletonHolder0457.Invoke(cell);
            } else {
                UpdateRibbonState(sender, null);
            }
            bool showRowButtons;
            // The export button, edit submenu and main button all follow one flag, which is true
            // exactly when a spreadsheet is present.
            SingletonHolder10810.Invoke(exportButton, showRowButtons = spreadsheet != null);
            SingletonHolder10810.Invoke(editSubMenu, showRowButtons);
            SingletonHolder10810.Invoke(mainButton, showRowButtons);
        }
        private void OnActiveCellChanged(object sender, Cell cell) {
            // The ribbon is refreshed when the cell sits on a different worksheet than the cached
            // one, or when the cached and current cell text differ.
            // UpdateRibbonState runs before the cache is overwritten, so it still sees the
            // previous values.
            if (activeWorksheet != SingletonHolder1402.Invoke(cell) || TextInequality.Invoke(currentCellText, SingletonHolder0457.Invoke(cell))) {
                UpdateRibbonState(sender, cell);
                // The cache is updated only inside the branch, so moving to another cell on the
                // same worksheet with equal text does no work at all.
                activeWorksheet = SingletonHolder1402.Invoke(cell);
                currentCellText = SingletonHolder0457.Invoke(cell);
            }
        }
    }
}
