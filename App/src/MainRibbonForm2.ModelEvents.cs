/*
 * Keeps the form's tree lists and tab pages in step with the model by handling its events.
 * SubscribeModelEvents has to run first: it attaches every handler, then registers actions and
 * restores a saved ribbon layout. A layout change rebuilds both trees through LoadPageNodes and
 * LoadChildNodes. Each clears and refills its tree inside BeginUpdate/EndUpdate while a suppress
 * flag is set, and can restore focus and expansion. Page and selection events update single nodes
 * or tab pages matched by id. Flags, thresholds and enum values come from
 * EmbeddedPayload.ReadInt32 rather than literals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Always runs the text through InstanceHolder0735 with Localizer.Culture. Only when
        /// useTraditional is true is that result passed on to InstanceHolder1044 together with two
        /// resource strings.
        /// </summary>
        private static string Translate(string text, bool useTraditional = false)
        {
            if (!useTraditional)
            {
                return InstanceHolder0735.Invoke(Localizer.Culture, text);
            }

            return InstanceHolder1044.Invoke(
                InstanceHolder0735.Invoke(Localizer.Culture, text),
                ResourceStrings.GetString(6990),
                ResourceStrings.GetString(6999));
        }

        /// <summary>
        /// Handlers are attached with +=, so calling this twice attaches each one twice and every
        /// event then runs its handler twice. RegisterActions and LoadRibbonLayout run only after
        /// all handlers are in place.
        /// </summary>
        public void SubscribeModelEvents()
        {
            Model.LayoutChanged += OnLayoutChanged;
            Model.CacheCleared += OnCacheCleared;
            Model.ItemSelected += OnItemSelected;
            Model.PageSelected += OnPageSelected;
            Model.PageAdded += OnPageAdded;
            Model.PageInserted += OnPageInserted;
            Model.PageUpdated += OnPageUpdated;
            Model.PagesLoaded += OnPagesLoaded;
            Model.SelectionRemoved += OnSelectionRemoved;
            Model.SelectionAdded += OnSelectionAdded;
            Model.SelectionChanged += SyncSelectedNode;
            Model.NodeDropped += HandleNodeDrop;
            Model.NodeChanged += HandleNodeChanged;
            Model.NodeShown += HandleNodeShown;
            Model.PageLoadStarted += StartPageLoad;
            Model.ShowNodeRequested += ShowNode;
            Model.NodesRefreshed += RefreshNodes;
            Model.RefreshRequested += BeginRefreshAsync;
            Model.SaveRequested += BeginSaveAsync;
            Model.ImportRequested += BeginImportAsync;
            Model.ExportRequested += BeginExportAsync;
            Model.DeleteRequested += BeginDeleteAsync;
            Model.MoveRequested += BeginMoveAsync;
            RegisterActions();
            LoadRibbonLayout();
        }

        public void RefreshLayout()
        {
            RebuildTrees();
        }

        private void RebuildTrees()
        {
            ReloadAllPages();
            // The view in treeList is refreshed only when a page is current. treeList3 is rebuilt
            // only when its expanded list is longer than the payload threshold and a focused node
            // exists.
            if (CurrentPage != null)
            {
                RefreshView(treeList, EmbeddedPayload.ReadInt32(55596) != 0);
            }

            List<NodeItem> expandedNodes;
            NodeItem focusedNode;
            TreeListHelper.GetFirstGroupNode(treeList3, out expandedNodes, out focusedNode);
            if (expandedNodes != null && expandedNodes.Count > EmbeddedPayload.ReadInt32(55600) && focusedNode != null)
            {
                RebuildTree(treeList3);
            }
        }

        /// <summary>
        /// The current page is captured first so its node can be focused again after the tree is
        /// cleared. Without keepState, expandedKeys is emptied and no node is matched for focus.
        /// </summary>
        private void LoadPageNodes(bool keepState = false)
        {
            Drawing2 current = CurrentPage;
            if (!keepState)
            {
                expandedKeys.Clear();
            }

            // The flag is reset in the finally block, so it is restored even if building a node
            // throws.
            suppressRefresh = EmbeddedPayload.ReadInt32(55604) != 0;
            TreeListNode focusNode = null;
            treeList.BeginUpdate();
            try
            {
                treeList.ClearNodes();
                foreach (Drawing2 drawing in Model.Drawings)
                {
                    TreeListNode node = TreeListHelper.EnsureEntryNode(treeList, drawing);
                    if (keepState && current != null)
                    {
                        // If several drawings share the current id, the last matching node wins
                        // the focus.
                        if (string.Equals(drawing.Id, current.Id))
                        {
                            focusNode = node;
                        }
                    }
                }

                // Called even when focusNode is still null, for example when keepState is false or
                // no id matched.
                NodeSelector.Invoke(treeList, focusNode);
            }
            finally
            {
                treeList.EndUpdate();
                suppressRefresh = EmbeddedPayload.ReadInt32(55608) != 0;
            }
        }

        /// <summary>
        /// Expanded and focused items are read before ClearNodes, because clearing treeList3 would
        /// lose them.
        /// </summary>
        private void LoadChildNodes(bool keepState = false)
        {
            if (!keepState)
            {
                selectedKeys.Clear();
            }

            List<NodeItem> expandedNodes;
            NodeItem focusedNode;
            TreeListHelper.GetFirstGroupNode(treeList3, out expandedNodes, out focusedNode);
            suppressRebuild = EmbeddedPayload.ReadInt32(55612) != 0;
            treeList3.BeginUpdate();
            try
            {
                treeList3.ClearNodes();
                foreach (NodeItem item in Model.GetNodes())
                {
                    PageRow row = new PageRow();
                    row.Node = item;
                    TreeListNode node = TreeListHelper.GetOrCreateModuleNode(treeList3, row.Node);
                    if (keepState)
                    {
                        // A node is re-expanded only if some previously expanded item satisfies
                        // row.Matches for this row.
                        if (expandedNodes.Exists(new Predicate<NodeItem>(row.Matches)))
                        {
                            node.Expanded = EmbeddedPayload.ReadInt32(55616) != 0;
                        }
                    }

                    if (keepState && focusedNode != null)
                    {
                        if (string.Equals(focusedNode.Id, row.Node.Id))
                        {
                            NodeSelector.Invoke(treeList3, node);
                        }
                    }
                }

                // Without keepState the rebuilt tree ends fully collapsed.
                if (!keepState)
                {
                    treeList3.CollapseAll();
                }
            }
            finally
            {
                treeList3.EndUpdate();
                suppressRebuild = EmbeddedPayload.ReadInt32(55620) != 0;
            }

            // Runs after EndUpdate. If the selected node is not the same object that was focused
            // before the rebuild, treeList3 is rebuilt again.
            if (keepState)
            {
                if (SelectedNode != focusedNode)
                {
                    RebuildTree(treeList3);
                }
            }
        }

        /// <summary>
        /// Each call replaces History with a new CommandQueue and subscribes to its count events.
        /// Both navigation buttons get the same enabled value.
        /// </summary>
        private void SyncButtonStates()
        {
            History = new CommandQueue<Localizer>(Model);
            History.BackCountChanged += UpdateBackState;
            History.ForwardCountChanged += UpdateForwardState;
            bool enabled = EmbeddedPayload.ReadInt32(55624) != 0;
            forwardItem.Enabled = enabled;
            backItem.Enabled = enabled;
        }

        /// <summary>
        /// The layout is applied only if the file at the built path exists. Any exception is shown
        /// in a message box and not rethrown.
        /// </summary>
        private void LoadRibbonLayout()
        {
            try
            {
                string layoutPath = InstanceHolder1312.Invoke(ResourceStrings.GetString(113894), JasperRelay.Invoke());
                if (new FileInfo(layoutPath).Exists)
                {
                    StaticSelfHolder092.Invoke(SingletonHolder1144.Invoke(Ribbon), layoutPath);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(
                    ExceptionFormatter.Invoke(exception),
                    ResourceStrings.GetString(113943),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(55628),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(55632));
            }

            // Attached after the try block, so the handler is registered even when loading the
            // layout failed.
            HarborBeacon.Invoke(SingletonHolder1144.Invoke(Ribbon), new LinksChangedEventHandler(RefreshCaption));
        }

        private void ShowPagesPanel()
        {
            (RibbonHostHelper.Invoke(this) as MainRibbonForm).SelectHomePage();
        }

        private void ShowSettingsPanel()
        {
            (RibbonHostHelper.Invoke(this) as MainRibbonForm).SelectPinnedPage();
        }

        private void ShowPagesTab()
        {
            tabControl2.SelectedTabPage = pagesTab;
        }

        private void ShowSettingsTab()
        {
            tabControl2.SelectedTabPage = settingsTab;
        }

        /// <summary>
        /// The changed flag is not read. Page nodes are rebuilt before child nodes, then History is
        /// replaced and the pages tab is selected.
        /// </summary>
        private void OnLayoutChanged(object sender, bool changed)
        {
            LoadPageNodes(EmbeddedPayload.ReadInt32(55636) != 0);
            LoadChildNodes(EmbeddedPayload.ReadInt32(55640) != 0);
            SyncButtonStates();
            ShowPagesTab();
        }

        /// <summary>
        /// Each pending file that still exists is passed through SingletonHolder384 and then
        /// SingletonHolder008.
        /// </summary>
        private void OnCacheCleared(object sender, bool cleared)
        {
            ReloadAllPages();
            foreach (KeyValuePair<string, string> entry in pendingFiles)
            {
                // An error on one file is swallowed so the remaining files are still processed.
                try
                {
                    FileInfo file = new FileInfo(entry.Value);
                    if (file.Exists)
                    {
                        SingletonHolder008.Invoke(SingletonHolder384.Invoke(file), EmbeddedPayload.ReadInt32(55644) != 0);
                    }
                }
                catch
                {
                }
            }

            // The list is emptied even for files that were missing or failed.
            pendingFiles.Clear();
        }

        private void OnItemSelected(object sender, NodeEventArgs e)
        {
            // The node is ensured for the event's item in every case. InstanceHolder1096 runs only
            // when SingletonHolder0335 returns true for the event.
            TreeListNode node = TreeListHelper.EnsureEntryNode(treeList, Holder1062.Invoke(e));
            if (SingletonHolder0335.Invoke(e))
            {
                InstanceHolder1096.Invoke(treeList, node);
            }
        }

        private void OnPageSelected(object sender, Drawing2 drawing)
        {
            XtraTabPage page;
            ChangeHandler handler;
            // A page is reloaded only if a tab page is open for this drawing id. The handler it
            // returns is not used here.
            if (TryFindPage(drawing.Id, out page, out handler))
            {
                ReloadPage(page, EmbeddedPayload.ReadInt32(55648) != 0);
            }

            TreeListHelper.HasEntryNode(treeList, drawing);
        }

        private void OnPageAdded(object sender, Drawing2 drawing)
        {
            TreeListHelper.SyncEntryNode(treeList, drawing);
            XtraTabPage page;
            ChangeHandler handler;
            // Only an open tab page is updated. The value is built from a resource format string,
            // the translated text and the drawing's name.
            if (TryFindPage(drawing.Id, out page, out handler))
            {
                StateHolder046.Invoke(page, SingletonHolder1404.Invoke(
                    ResourceStrings.GetString(66880),
                    Translate(ResourceStrings.GetString(114024), EmbeddedPayload.ReadInt32(55652) != 0),
                    drawing.Name));
            }
        }

        /// <summary>
        /// Inserted and updated pages take the same path through ActivatePageSafely.
        /// </summary>
        private void OnPageInserted(object sender, Drawing2 drawing)
        {
            ActivatePageSafely(sender, drawing);
        }

        private void OnPageUpdated(object sender, Drawing2 drawing)
        {
            ActivatePageSafely(sender, drawing);
        }

        private void OnPagesLoaded(object sender, List<Drawing2> drawings)
        {
            // The using block disposes the splash controller even if LoadPageNodes throws. The
            // drawings argument is not read, since LoadPageNodes walks Model.Drawings itself.
            using (SplashScreenController splash = new SplashScreenController())
            {
                splash.TryInitializeSplash();
                splash.SendLogMessage(Translate(ResourceStrings.GetString(76684), EmbeddedPayload.ReadInt32(55656) != 0));
                LoadPageNodes(EmbeddedPayload.ReadInt32(55660) != 0);
            }
        }

        private void OnSelectionAdded(object sender, SelectionInfo e)
        {
            // Acts only when a node is current and its id equals the id of the drawing carried by
            // the event.
            Drawing2 current = CurrentNode;
            if (current != null)
            {
                if (string.Equals(current.Id, SingletonHolder0442.Invoke(e).Id))
                {
                    TreeListHelper.ItemNodeExists(outlineTree, SelectionItemReader.Invoke(e));
                }
            }
        }

        private void OnSelectionRemoved(object sender, SelectionInfo e)
        {
            // Same id guard as OnSelectionAdded, but the item is passed to AddIndexedItems on
            // outlineTree.
            Drawing2 current = CurrentNode;
            if (current != null)
            {
                if (string.Equals(current.Id, SingletonHolder0442.Invoke(e).Id))
                {
                    TreeListHelper.AddIndexedItems(outlineTree, SelectionItemReader.Invoke(e));
                }
            }
        }
    }
}
