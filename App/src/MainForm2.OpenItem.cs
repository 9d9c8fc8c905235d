/*
 * Opens documents in MainForm2 and keeps the form in step with outside events. Dropped files are
 * filtered and sent to LoadFile or LoadFile2. Items open through OpenItem, which picks the record
 * or folder overload by runtime type; each overload clears the selection in clipboardState, shows
 * a splash screen while loading, then sets ribbon items from the item's Details. Module-reference
 * events update nodes in treeList, option events update treeList2, and a change to a linked module
 * can ask the user to reopen the active sheet.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraSpreadsheet;
namespace App {
    /// <summary>
    /// Главная форма.
    /// </summary>
    public sealed partial class MainForm2 : RibbonForm {
        /// <summary>
        /// Завершает процесс взаимодействия переда сохранением. Вызывать перед соранением или открытием файла.
        /// </summary>
        public void CompleteEditing() {
            // With no active sheet there is nothing to finish, so clipboardState is left
            // untouched.
            if (this.ActiveSheet == null)
                return;
            // Marker001 runs on clipboardState first; the editor mode is then set only when
            // SingletonHolder61 returns true for the spreadsheet.
            Marker001.Invoke(this.clipboardState);
            if (SingletonHolder61.Invoke(this.clipboardState.Spreadsheet))
                EditorModeSetter.Invoke(this.clipboardState.Spreadsheet, (CellEditorEnterValueMode)EmbeddedPayload.ReadInt32(41568));
        }
        /// <summary>
        /// The action runs through one of two paths, chosen by Holder101.Show(this): Marker003.Show
        /// with the form, or Holder1092.Invoke without it.
        /// </summary>
        private void RunOnUiThread(ThreadStart action) {
            // Exceptions thrown on either path are caught and dropped, so callers never see a
            // failure from the action.
            if (Holder101.Show(this))
                try {
                    Marker003.Show(this, action);
                }
                catch { }
            else
                try {
                    Holder1092.Invoke(action);
                }
                catch { }
        }

        #region DragDrop
        /// <summary>
        /// При перетаскивании объекта на форму - определяет можно ли совестить данный объект
        /// </summary>
        private void OnFormDragEnter(object sender, DragEventArgs e) {
            // Drops that are not files get the effect from the last branch. File drops get one of
            // three effects: the data is not a string array, no entry passes IsLoadableText, or at
            // least one does.
            if (DataFormatChecker.Invoke(Holder1072.Invoke(e), DataFormats.FileDrop)) {
                if (!(ClipboardDataReader.Invoke(Holder1072.Invoke(e), DataFormats.FileDrop) is string[] files))
                    SingletonHolder1169.Invoke(e, (DragDropEffects)EmbeddedPayload.ReadInt32(41572));
                else if (!ListExists.Invoke(Marker036.Show(files), FilterCache.Default.IsLoadableText))
                    SingletonHolder1169.Invoke(e, (DragDropEffects)EmbeddedPayload.ReadInt32(41576));
                else
                    SingletonHolder1169.Invoke(e, (DragDropEffects)EmbeddedPayload.ReadInt32(41580));
            }
            else
                SingletonHolder1169.Invoke(e, (DragDropEffects)EmbeddedPayload.ReadInt32(41584));
        }
        /// <summary>
        /// При отпускании объекта на форму - определяет, в каком наборе что-то открывать
        /// </summary>
        private void OnFormDragDrop(object sender, DragEventArgs e) {
            if (DataFormatChecker.Invoke(Holder1072.Invoke(e), DataFormats.FileDrop)) {
                // A file drop whose data is not a string array is ignored without bringing the
                // form forward.
                if (!(ClipboardDataReader.Invoke(Holder1072.Invoke(e), DataFormats.FileDrop) is string[] files)) return;
                // Only paths accepted by IsSavableText go on; if none are left the method returns
                // before the form is brought to the front.
                var openable = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(files, FilterCache.Default.IsSavableText));
                if (openable.Length == 0) return;
                ShellHelper.BringToFront(RibbonHostHelper.Show(this));
                // TreeNodeData.CanOpen is checked first, so a path both types accept goes only to
                // LoadFile. A path neither accepts is skipped. Example: three paths, one
                // folder-openable, one record-openable, one neither, give one LoadFile call and
                // one LoadFile2 call.
                foreach (var path in openable) {
                    if (TreeNodeData.CanOpen(path))
                        LoadFile(path);
                    else if (RecordItem.CanOpen(path))
                        LoadFile2(path);
                }
            }
        }
        #endregion

        private void OnModelLoadRequested(object sender, (string Executable, string Object) e) {
            // The using declaration keeps the splash alive until the method returns; the message
            // is sent whether or not TryInitializeSplash succeeded.
            using var splash = new SplashScreenController();
            var initialized = splash.TryInitializeSplash();
            splash.SendLogMessage(SingletonHolder1404.Show(Localize(ResourceStrings.GetString(46706), EmbeddedPayload.ReadInt32(41488) != 0),
                e.Executable, e.Object));
        }

        private void OnModuleRefRemoved(object sender, LibraryItem e) {
            // Removal is handled by updating the module-reference node in treeList, not by
            // deleting it here.
            var node = TreeListHelper.UpdateModuleRefNode(this.treeList, e);
        }
        private void OnModuleRefChanged(object sender, LibraryItem e) {
            var hasNode = TreeListHelper.HasModuleRefNode(this.treeList, e);
            // The prompt is considered only when the item's document differs from the default.
            if (SingletonHolder8.Invoke(ItemDocumentGetter.Invoke(e)) != default) {
                var current = this.ActiveSheet;
                // The user is asked only if a sheet is active and the item's owner is linked;
                // otherwise nothing more happens.
                if (current == null
                    || !ItemOwnerGetter.Invoke(e).IsLinked) return;
                // The message names the owner, the item's document and the active sheet. The sheet
                // is reopened only when the dialog result equals the stored value.
                if ((int)InstanceHolder1263.Show(TextFormatter.Show(SingletonHolder1404.Show(Localize(ResourceStrings.GetString(77036), EmbeddedPayload.ReadInt32(41492) != 0),
                    ItemOwnerGetter.Invoke(e).Name, SingletonHolder813.Invoke(ItemDocumentGetter.Invoke(e))),
                    ResourceStrings.GetString(6999),
                    InstanceHolder1312.Show(Localize(ResourceStrings.GetString(76786), EmbeddedPayload.ReadInt32(41496) != 0), current.Name)),
                    Localize(ResourceStrings.GetString(76869), EmbeddedPayload.ReadInt32(41500) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(41504),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(41508)) == EmbeddedPayload.ReadInt32(41512))
                    this.OpenItem(current);
            }
        }
        private void OnModuleRefAdded(object sender, LibraryItem e) {
            // Either branch adds a node for the item to treeList; the document check only decides
            // whether the method returns early.
            if (SingletonHolder8.Invoke(ItemDocumentGetter.Invoke(e)) != default) {
                TreeListHelper.AddModuleRefNode(this.treeList, e);
                return;
            }
            var node = TreeListHelper.AddModuleRefNode(this.treeList, e);
        }
        private void OnOptionRenamed(object sender, CalculatedFields e) {
        }
        /// <summary>
        /// Option nodes live in treeList2, while module references use treeList.
        /// </summary>
        private void OnOptionRemoved(object sender, CalculatedFields e) {
            var node = TreeListHelper.UpdateOptionNode(this.treeList2, e);
        }
        private void OnOptionChanged(object sender, CalculatedFields e) {
            var hasNode = TreeListHelper.HasOptionNode(this.treeList2, e);
        }
        private void OnOptionAdded(object sender, CalculatedFields e) {
            var node = TreeListHelper.AddOptionNode(this.treeList2, e);
        }

        /// <summary>
        /// Anything that is neither a RecordItem nor a TreeNodeData, null included, resets the
        /// selection.
        /// </summary>
        private void OpenItem(DocumentSession item) {
            if (item is RecordItem record) OpenItem(record);
            else if (item is TreeNodeData folder) OpenItem(folder);
            else ResetSelection(EmbeddedPayload.ReadInt32(41516) != 0);
        }
        private void OpenItem(RecordItem record) {
            if (record == null) return;
            // The selection is cleared before the splash appears, so a failure while loading does
            // not leave the old item selected.
            clipboardState.SelectPath(null);
            using (var splash = new SplashScreenController()) {
                splash.TryInitializeSplash();
                splash.SendLogMessage(InstanceHolder1312.Show(Localize(ResourceStrings.GetString(7965), EmbeddedPayload.ReadInt32(41520) != 0), record.Name));
                // The record is selected inside the splash block, and the ribbon is updated after
                // it; the splash is disposed even if either call throws.
                clipboardState.SelectPath(record);
                this.ApplyFileState(this.pageTree, record);
            }
        }
        /// <summary>
        /// Unlike the record overload, a failure here is caught and shown to the user in a message
        /// box with the formatted exception.
        /// </summary>
        private void OpenItem(TreeNodeData folder) {
            if (folder == null) return;
            clipboardState.SelectPath(null);
            try {
                using (var splash = new SplashScreenController()) {
                    var initialized = splash.TryInitializeSplash();
                    splash.SendLogMessage(InstanceHolder1312.Show(Localize(ResourceStrings.GetString(7965), EmbeddedPayload.ReadInt32(41524) != 0), folder.Name));
                    // The folder opens through clipboardState.OpenDocument, while records use
                    // SelectPath.
                    clipboardState.OpenDocument(folder);
                    this.ApplyFolderState(this.pageTree, folder);
                }
            }
            catch (Exception ex) {
                var result = InstanceHolder1263.Show(InstanceHolder1312.Show(Localize(ResourceStrings.GetString(77113), EmbeddedPayload.ReadInt32(41528) != 0),
                    ExceptionFormatter.Invoke(ex)), Localize(ResourceStrings.GetString(11541), EmbeddedPayload.ReadInt32(41532) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(41536),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(41540));
            }
        }
        /// <summary>
        /// Each Allow flag from the record's Details goes to its ribbon item through
        /// SingletonHolder0711. Each Mark flag sets the image from StaticSelfHolder087.Show(), or
        /// null when the flag is false.
        /// </summary>
        private void ApplyFileState(object sender, RecordItem record) {
            var details = record.Details;
            SingletonHolder0711.Invoke(this.insertColumnButton, details.AllowInsertColumn);
            SingletonHolder0711.Invoke(this.deleteColumnButton, details.AllowDeleteColumn);
            SingletonHolder0711.Invoke(this.boldItem, details.AllowBold);
            SingletonHolder0711.Invoke(this.backstageCloseButton, details.AllowBackstageClose);
            ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.autoSumButton), details.MarkAutoSum ? StaticSelfHolder087.Show() : null);
            ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.functionButton), details.MarkFunction ? StaticSelfHolder087.Show() : null);
            ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.aboutButton), details.MarkAbout ? StaticSelfHolder087.Show() : null);
            SingletonHolder0711.Invoke(this.alignRightItem, details.AllowAlignRight);
            // The visibility of both groups comes from stored values, not from the record.
            GroupVisibilitySetter.Invoke(this.reviewGroup, EmbeddedPayload.ReadInt32(41544) != 0);
            GroupVisibilitySetter.Invoke(this.fileGroup, EmbeddedPayload.ReadInt32(41548) != 0);

            // One stored flag drives both the help and print buttons, so they always match.
            var isLocal = EmbeddedPayload.ReadInt32(41552) != 0;
            SingletonHolder10810.Invoke(this.helpButton, isLocal);
            SingletonHolder10810.Invoke(this.printButton, isLocal);
        }
        /// <summary>
        /// Only the delete-column and layout items, the two groups and the help and print buttons
        /// are set here. The insert-column, bold, backstage-close and align-right items keep the
        /// state the last ApplyFileState call gave them.
        /// </summary>
        private void ApplyFolderState(object sender, TreeNodeData folder) {
            var details = folder.Details;
            SingletonHolder0711.Invoke(this.deleteColumnButton, details.AllowDeleteColumn);
            SingletonHolder0711.Invoke(this.layoutButton, details.AllowLayout);
            GroupVisibilitySetter.Invoke(this.fileGroup, EmbeddedPayload.ReadInt32(41556) != 0);
            GroupVisibilitySetter.Invoke(this.reviewGroup, EmbeddedPayload.ReadInt32(41560) != 0);

            // As in ApplyFileState, one stored flag is shared by the help and print buttons.
            var isLocal = EmbeddedPayload.ReadInt32(41564) != 0;

            SingletonHolder10810.Invoke(this.helpButton, isLocal);
            SingletonHolder10810.Invoke(this.printButton, isLocal);
        }
    }
}
