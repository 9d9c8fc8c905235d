/*
 * Event handlers on the main ribbon form that keep its tree lists (bookmark, preview, page and the
 * main tree list) in step with presenter events, and that ask the user before deleting the active
 * sheet or editor. Grouping and page-load events are not handled inline: each builds a small
 * context object holding Owner and the event argument and passes one of its methods to
 * RunOnUiThread. Several handlers touch the preview tree or reselect the default tab only when
 * IsDefaultTabSelected holds, and several compare the event item with ActiveSheet or ActiveEditor
 * before acting on clipboardState. Boolean flags and message-box settings given to helpers are
 * read from EmbeddedPayload at fixed offsets rather than written inline.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region - TreeList Event -
        /// <summary>
        /// Rebuilds the link, page and bookmark trees and reselects the default tab before touching
        /// the watcher, so the trees are refreshed whether or not watching is set up. The watch
        /// path is built from Presenter.DataFolder and a resource string, and fileWatcher is given
        /// that path and a payload-read flag only when InstanceHolder0534 accepts the path. The
        /// sender and refresh parameters are not read.
        /// </summary>
        private void ApplyWatchPath(object sender, bool refresh)
        {
            RebuildLinkTree();
            RefreshPageTree();
            RefreshBookmarkTree();
            SelectDefaultTab();
            string watchPath = InstanceHolder0363.Invoke(Presenter.DataFolder, ResourceStrings.GetString(76665));
            if (InstanceHolder0534.Invoke(watchPath))
            {
                SingletonHolder1304.Invoke(fileWatcher, watchPath);
                Marker140.Invoke(fileWatcher, EmbeddedPayload.ReadInt32(41352) != 0);
            }
        }

        /// <summary>
        /// Only the bookmark tree is updated on expand; the preview tree is not touched.
        /// </summary>
        private void OnFileNodeExpanded(object sender, NodeItem args)
        {
            TreeListHelper.GetOrCreateModuleNode(bookmarkTree, args);
        }

        private void OnFileNodeCollapsed(object sender, NodeItem args)
        {
            TreeListHelper.HasGroupNode(bookmarkTree, args);
            // The preview tree is checked only while the default tab is shown, and the default tab
            // is reselected only if that tree holds a group node for these args.
            if (IsDefaultTabSelected)
            {
                if (TreeListHelper.HasGroupNode(previewTree, args))
                    SelectDefaultTab();
            }
            // Highlights for the node's file path are refreshed on every collapse, whichever
            // branch above ran.
            clipboardState.UpdateHighlights(args.FilePath);
        }
        #endregion

        #region - TreePropertyList Event -
        private void OnFileNodeLoading(object sender, NodeItem args)
        {
            // The bookmark tree is always updated, and the preview tree only while the default tab
            // is shown; each call gets its own pair of payload-read flags, and the returned nodes
            // are not used further.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = TreeListHelper.UpdateGroupNode(bookmarkTree, args,
                EmbeddedPayload.ReadInt32(41356) != 0, EmbeddedPayload.ReadInt32(41360) != 0);
            if (IsDefaultTabSelected)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode previewNode =
                    TreeListHelper.UpdateGroupNode(previewTree, args,
                        EmbeddedPayload.ReadInt32(41364) != 0, EmbeddedPayload.ReadInt32(41368) != 0);
            }
            // Highlights are refreshed after both trees, whether or not the preview tree was
            // updated.
            clipboardState.UpdateHighlights(args.FilePath);
        }

        private void OnPageLoadRequested(object sender, NodeItem args)
        {
            // The context object carries Owner and Args so the action passed to RunOnUiThread can
            // reach this form and the event data when it runs.
            MainForm2.FileLoadContext fileLoadContext = new MainForm2.FileLoadContext();
            fileLoadContext.Owner = this;
            fileLoadContext.Node = args;
            // The refresh itself is handed to RunOnUiThread; this handler does no tree work of its
            // own.
            RunOnUiThread(fileLoadContext.RefreshNodes);
        }

        private void OnFileTreeRefreshing(object sender, List<NodeItem> nodes)
        {
            // Refreshes raised by the bookmark tree are ignored, so a refresh started there does
            // not rebuild the bookmark tree again. The nodes list is not read.
            if (sender == bookmarkTree)
                return;

            SplashScreenController splash = new SplashScreenController();
            // The splash shows a localized progress message while the bookmark tree is rebuilt,
            // and the finally block passes it to SingletonHolder0096 even if initialization or the
            // rebuild throws.
            try
            {
                splash.TryInitializeSplash();
                splash.SendLogMessage(Localize(ResourceStrings.GetString(76684), EmbeddedPayload.ReadInt32(41372) != 0));
                RefreshBookmarkTree();
            }
            finally
            {
                if (splash != null)
                    SingletonHolder0096.Invoke(splash);
            }
            // The default tab is reselected after the splash has been handed off, and only if it
            // was already selected.
            if (IsDefaultTabSelected)
                SelectDefaultTab();
        }
        #endregion

        #region - Grouping Event -
        /// <summary>
        /// Each grouping handler follows the same pattern: a context object owned by this form
        /// captures the args, and one of its methods is passed to RunOnUiThread. The handler itself
        /// reads nothing from args.
        /// </summary>
        private void OnSyncRequested(object sender, ItemInfo args)
        {
            MainForm2.ColumnCountCheck columnCountCheck = new MainForm2.ColumnCountCheck();
            columnCountCheck.Owner = this;
            columnCountCheck.Args = args;
            RunOnUiThread(columnCountCheck.CheckColumnCount);
        }

        private void OnExportRequested(object sender, ItemInfo args)
        {
            MainForm2.ExportContext exportContext = new MainForm2.ExportContext();
            exportContext.Owner = this;
            exportContext.Args = args;
            RunOnUiThread(exportContext.CheckRowCount);
        }

        private void OnPrintRequested(object sender, ItemInfo args)
        {
            MainForm2.ColumnIndexLookup columnIndexLookup = new MainForm2.ColumnIndexLookup();
            columnIndexLookup.Owner = this;
            columnIndexLookup.Args = args;
            RunOnUiThread(columnIndexLookup.FindColumnIndex);
        }

        /// <summary>
        /// Unlike the other grouping handlers this one receives an ItemRef, so RefreshContext.Args
        /// holds that type rather than ItemInfo.
        /// </summary>
        private void OnRefreshRequested(object sender, ItemRef args)
        {
            MainForm2.RefreshContext refreshContext = new MainForm2.RefreshContext();
            refreshContext.Owner = this;
            refreshContext.Args = args;
            RunOnUiThread(refreshContext.FindRowIndex);
        }

        private void OnSaveRequested(object sender, ItemInfo args)
        {
            MainForm2.SaveContext saveContext = new MainForm2.SaveContext();
            saveContext.Owner = this;
            saveContext.Args = args;
            RunOnUiThread(saveContext.SelectNode);
        }
        #endregion

        #region - Account Event -
        private void OnPageNodeAdded(object sender, RecordItem item)
        {
            // isMissing is true when the result of SingletonHolder1107 over Presenter.Entries with
            // FilterCache.Default.IsMissingItem, turned into 1 or 0, equals the payload value at
            // 41376.
            bool isMissing =
                (SingletonHolder1107.Invoke(Presenter.Entries, FilterCache.Default.IsMissingItem) ? 1 : 0) == EmbeddedPayload.ReadInt32(41376);

            DevExpress.XtraTreeList.Nodes.TreeListNode node = TreeListHelper.AddValueNode(pageTree, item, isMissing);
            // The new node is passed with the page tree to InstanceHolder1096 straight after it is
            // added.
            InstanceHolder1096.Invoke(pageTree, node);
        }

        private void OnPageNodeRemoved(object sender, RecordItem item)
        {
            TreeListHelper.RemoveValueNode(pageTree, item);
        }

        private void OnPageNodeCreated(object sender, RecordItem item)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = TreeListHelper.UpdateValueNode(pageTree, item);
        }

        private void OnSelectedNodeFocused(object sender, RecordItem item)
        {
            // clipboardState is reset only when the event item is the active sheet; events for
            // other items are ignored.
            if (ActiveSheet == item)
                clipboardState.ResetDocument();
        }

        private void OnSelectedNodeDeselected(object sender, RecordItem item)
        {
            // Styles are cleared by passing null, again only for the active sheet.
            if (ActiveSheet == item)
                clipboardState.ApplyStyles(null);
        }
        #endregion

        #region - Profile Event -
        private void OnFocusedNodeAdded(object sender, TreeNodeData item)
        {
            // Same shape as OnPageNodeAdded but for reference nodes, with no missing-item flag.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = TreeListHelper.AddReferenceNode(pageTree, item);
            InstanceHolder1096.Invoke(pageTree, node);
        }

        private void OnFocusedNodeChecked(object sender, TreeNodeData item)
        {
            bool hasNode = TreeListHelper.HasReferenceNode(pageTree, item);
        }

        private void OnFocusedNodeLoaded(object sender, TreeNodeData item)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = TreeListHelper.UpdateReferenceNode(pageTree, item);
        }

        private void OnFocusedNodeChanged(object sender, TreeNodeData item)
        {
            // Matched against ActiveEditor, where the account handlers match ActiveSheet.
            if (ActiveEditor == item)
                clipboardState.ResetDocument();
        }
        #endregion

        #region - TreePropertyList -
        private void OnMessageDeleting(object sender, EntryRoot entry)
        {
            // Returns early for a null sender, for no active sheet, or for an entry whose
            // IsRemovable is false.
            if (sender == null)
                return;

            RecordItem selectedAddressBook = ActiveSheet;
            if (selectedAddressBook == null || entry.IsRemovable == false)
                return;

            // The message text joins a localized line formatted with the entry name, resource
            // string 6999, and a localized line formatted with the sheet name; caption, buttons,
            // icon and the expected result come from resources and the payload. Only when the
            // returned result equals that payload value is the active sheet, not the entry, passed
            // to DeleteAddress.
            if ((int)InstanceHolder1263.Show(
                TextFormatter.Invoke(
                    InstanceHolder1312.Invoke(
                        Localize(ResourceStrings.GetString(76725), EmbeddedPayload.ReadInt32(41380) != 0),
                        entry.Name),
                    ResourceStrings.GetString(6999),
                    InstanceHolder1312.Invoke(
                        Localize(ResourceStrings.GetString(76786), EmbeddedPayload.ReadInt32(41384) != 0),
                        selectedAddressBook.Name)),
                Localize(ResourceStrings.GetString(76869), EmbeddedPayload.ReadInt32(41388) != 0),
                (MessageBoxButtons)EmbeddedPayload.ReadInt32(41392),
                (MessageBoxIcon)EmbeddedPayload.ReadInt32(41396)) == EmbeddedPayload.ReadInt32(41400))
            {
                DeleteAddress(selectedAddressBook);
            }
        }

        private void OnMessageAdded(object sender, EntryRoot entry)
        {
            // The entry gets a module record node in treeList only when TrySaveWorkbook returns
            // true; otherwise the tree is left unchanged.
            if (TrySaveWorkbook(sender, entry))
                TreeListHelper.EnsureModuleRecordNode(treeList, entry);
        }

        private void OnMessageNodeCreated(object sender, EntryRoot entry)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = TreeListHelper.UpdateModuleNode(treeList, entry);
        }

        private void OnMessageNodeChanged(object sender, EntryRoot entry)
        {
            TreeListHelper.HasModuleNode(treeList, entry);

            // The confirmation is reached only when Kind is not RecordState.None. It mirrors
            // OnMessageDeleting with a different first message string and its own payload offsets,
            // but has no null-sender check.
            if (entry.Kind != RecordState.None)
            {
                RecordItem selectedAddressBook = ActiveSheet;
                if (selectedAddressBook == null || entry.IsRemovable == false)
                    return;

                if ((int)InstanceHolder1263.Show(
                    TextFormatter.Invoke(
                        InstanceHolder1312.Invoke(
                            Localize(ResourceStrings.GetString(76898), EmbeddedPayload.ReadInt32(41404) != 0),
                            entry.Name),
                        ResourceStrings.GetString(6999),
                        InstanceHolder1312.Invoke(
                            Localize(ResourceStrings.GetString(76786), EmbeddedPayload.ReadInt32(41408) != 0),
                            selectedAddressBook.Name)),
                    Localize(ResourceStrings.GetString(76869), EmbeddedPayload.ReadInt32(41412) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(41416),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(41420)) == EmbeddedPayload.ReadInt32(41424))
                {
                    DeleteAddress(selectedAddressBook);
                }
            }
        }

        private void OnMessageNodeStateChanged(object sender, EntryRoot entry)
        {
            // When Kind equals the payload value at 41428, the entry is first passed to
            // TrySaveWorkbook and then added with one flag; the save result does not decide
            // whether the add happens.
            if ((int)entry.Kind == EmbeddedPayload.ReadInt32(41428))
            {
                bool saved = TrySaveWorkbook(sender, entry);
                DevExpress.XtraTreeList.Nodes.TreeListNode node = TreeListHelper.AddModuleNode(treeList, entry,
                    EmbeddedPayload.ReadInt32(41432) != 0);
                return;
            }
            // Every other Kind is added with a different payload flag and no save attempt.
            TreeListHelper.AddModuleNode(treeList, entry, EmbeddedPayload.ReadInt32(41436) != 0);
        }
        #endregion

        #region - PropertyGrid Event -
        private void OnStatusChanged(object sender, LibraryItem state)
        {
            if (sender == null)
                return;

            // Clears the two text values of the pane that matches the owner's Mode: filter texts
            // for PageList, edit values for ItemPicker, range for SearchGrid. Any other mode
            // clears nothing. ItemOwnerGetter is called again at each later use rather than
            // stored.
            switch (ItemOwnerGetter.Invoke(state).Mode)
            {
                case PageMode.PageList:
                    formattingState.SetFilterTexts(String.Empty, String.Empty);
                    break;
                case PageMode.ItemPicker:
                    centerStatusPane.SetEditValues(String.Empty, String.Empty);
                    break;
                case PageMode.SearchGrid:
                    referenceState.SetRange(String.Empty, String.Empty);
                    break;
            }

            // A non-removable owner stops here, after the clearing above has already been done.
            if (ItemOwnerGetter.Invoke(state).IsRemovable == false)
                return;

            RecordItem selectedAddressBook = ActiveSheet;
            TreeNodeData selectedProfile = this.ActiveEditor;
            // The sheet and the editor are checked independently, so when both are set the user
            // can be asked twice and each one confirmed is passed to DeleteAddress. The prompt is
            // formatted with the owner's name and a value SingletonHolder813 derives from the
            // item's document.
            if (selectedAddressBook != null)
            {
                if ((int)InstanceHolder1263.Show(
                    TextFormatter.Invoke(
                        SingletonHolder1404.Invoke(
                            Localize(ResourceStrings.GetString(76961), EmbeddedPayload.ReadInt32(41440) != 0),
                            ItemOwnerGetter.Invoke(state).Name,
                            SingletonHolder813.Invoke(ItemDocumentGetter.Invoke(state))),
                        ResourceStrings.GetString(6999),
                        InstanceHolder1312.Invoke(
                            Localize(ResourceStrings.GetString(76786), EmbeddedPayload.ReadInt32(41444) != 0),
                            selectedAddressBook.Name)),
                    Localize(ResourceStrings.GetString(76869), EmbeddedPayload.ReadInt32(41448) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(41452),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(41456)) == EmbeddedPayload.ReadInt32(41460))
                {
                    DeleteAddress(selectedAddressBook);
                }
            }
            // Same prompt as above, except that its last line names the active editor instead of
            // the sheet.
            if (selectedProfile != null)
            {
                if ((int)InstanceHolder1263.Show(
                    TextFormatter.Invoke(
                        SingletonHolder1404.Invoke(
                            Localize(ResourceStrings.GetString(76961), EmbeddedPayload.ReadInt32(41464) != 0),
                            ItemOwnerGetter.Invoke(state).Name,
                            SingletonHolder813.Invoke(ItemDocumentGetter.Invoke(state))),
                        ResourceStrings.GetString(6999),
                        InstanceHolder1312.Invoke(
                            Localize(ResourceStrings.GetString(76786), EmbeddedPayload.ReadInt32(41468) != 0),
                            selectedProfile.Name)),
                    Localize(ResourceStrings.GetString(76869), EmbeddedPayload.ReadInt32(41472) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(41476),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(41480)) == EmbeddedPayload.ReadInt32(41484))
                {
                    DeleteAddress(selectedProfile);
                }
            }
        }
        #endregion
    }
}
