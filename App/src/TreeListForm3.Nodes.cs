/*
 * Handles the tree list's node actions: exporting the top-level nodes as JSON, opening a node's
 * editor dialog, deleting nodes, building the node context menu, and collecting the nodes back
 * into Transformers when the selection is applied. Each top-level node carries a ColumnInfo2 model
 * in its Tag, and the handlers check or cast that Tag before acting. Mouse clicks and one key both
 * go through TryOpenNode, whose boolean result decides whether Host.UpdateView refreshes the view.
 * Deletion edits Host.Document.Items before that same refresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace App {

    public sealed partial class TreeListForm3 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Saves every top-level node whose Tag is a ColumnInfo2 into one FolderItem and writes its
        /// JSON to the file the user picks. Child nodes are not visited, because only
        /// treeList.Nodes is enumerated.
        /// </summary>
        void ExportNodes()
        {
            // Any exception from the dialog, the JSON conversion or the file write lands in the
            // catch below, so a failed export shows a message instead of leaving the handler.
            try
            {
                // The using block disposes the dialog. Its default FileName comes from StringCache
                // under the same key that LoadFile receives after a successful write.
                using (SaveFileDialog saveFileDialog1 = new SaveFileDialog
                {
                    RestoreDirectory = EmbeddedPayload.ReadInt32(73668) != 0,
                    Filter = Localize(ResourceStrings.GetString(153258)) + ResourceStrings.GetString(154855),
                    FileName = StringCache.Get(ResourceStrings.GetString(154526))
                })
                {
                    // Nothing is written unless ShowDialog returns the DialogResult read from
                    // EmbeddedPayload, so any other result leaves the file system untouched.
                    if (saveFileDialog1.ShowDialog() == (DialogResult)EmbeddedPayload.ReadInt32(73672))
                    {
                        FolderItem xddetailwin = new FolderItem();
                        foreach (TreeListNode item in treeList.Nodes)
                        {
                            // Nodes with a null or non-ColumnInfo2 Tag are skipped. When no node
                            // matches, the JSON of a FolderItem with an empty Items list is still
                            // written.
                            var node = item.Tag as ColumnInfo2;
                            if (node != null)
                            {
                                xddetailwin.Items.Add(node);
                            }
                        }
                        // WriteAllText replaces any existing file at the chosen path.
                        File.WriteAllText(saveFileDialog1.FileName, xddetailwin.ToJson());
                        // This line runs only after the write succeeds. If WriteAllText throws,
                        // the path never reaches StringCache.
                        StringCache.LoadFile(ResourceStrings.GetString(154526), saveFileDialog1.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // The localized prefix is joined directly to ex.Message to form the message text.
                DialogResult result = MessageBox.Show(Localize(ResourceStrings.GetString(15565)) + ex.Message,
                    Localize(ResourceStrings.GetString(11541)),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(73676),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(73680)
                  );
            }
        }

        /// <summary>
        /// Returns whether the caller should refresh the view. The Tag is cast with as and used
        /// without a null check, so callers must pass a node whose Tag is a ColumnInfo2; both
        /// callers check this first.
        /// </summary>
        private bool TryOpenNode(TreeListNode pNode)
        {
            ColumnInfo2 detailModel = pNode.Tag as ColumnInfo2;
            // Models flagged IsExtend return here without any editor being opened.
            if (detailModel.IsExtend)
            {
                return EmbeddedPayload.ReadInt32(73684) != 0;
            }

            // The type checks run in order and the first match wins. A model that is none of the
            // three types falls through to the final return, and no dialog is shown.
            if (detailModel is FilterDefinition)
            {
                using (FilterEditForm inputObj = new FilterEditForm { TheFilter = detailModel as FilterDefinition })
                {
                    if (inputObj.ShowDialog() == (DialogResult)EmbeddedPayload.ReadInt32(73688))
                    {
                        // The edited object replaces the node's Tag, so later casts of Tag read
                        // the edited object. The display column is rebuilt from that same object
                        // so the text matches the Tag.
                        pNode.Tag = inputObj.TheFilter;
                        pNode.SetValue(ResourceStrings.GetString(154672), string.Format(ResourceStrings.GetString(66880), inputObj.TheFilter.Key, inputObj.TheFilter.Name));
                        return EmbeddedPayload.ReadInt32(73692) != 0;
                    }
                }
            }
            else if (detailModel is ArchiveNode)
            {
                // This follows the same pattern as the filter branch. The editor receives the
                // model, and only the dialog result read from EmbeddedPayload commits TheReplacer
                // back into Tag and the display column.
                using (ExpressionEditorForm cc = new ExpressionEditorForm { TheReplacer = detailModel as ArchiveNode })
                {
                    if (cc.ShowDialog() == (DialogResult)EmbeddedPayload.ReadInt32(73696))
                    {
                        pNode.Tag = cc.TheReplacer;
                        pNode.SetValue(ResourceStrings.GetString(154672), string.Format(ResourceStrings.GetString(66880), cc.TheReplacer.Key, cc.TheReplacer.Name));
                        return EmbeddedPayload.ReadInt32(73700) != 0;
                    }
                }
            }
            else if (detailModel is ReportCategorizer)
            {
                // If this editor closes with any other result, Tag and the display text stay
                // unchanged and control reaches the final return.
                using (RowDetailsForm pc = new RowDetailsForm { TheCategorizer = detailModel as ReportCategorizer })
                {
                    if (pc.ShowDialog() == (DialogResult)EmbeddedPayload.ReadInt32(73704))
                    {
                        pNode.Tag = pc.TheCategorizer;
                        pNode.SetValue(ResourceStrings.GetString(154672), string.Format(ResourceStrings.GetString(66880), pc.TheCategorizer.Key, pc.TheCategorizer.Name));
                        return EmbeddedPayload.ReadInt32(73708) != 0;
                    }
                }
            }
            // Reached on a non-matching dialog result or an unhandled model type. Callers refresh
            // only when the method returns true.
            return EmbeddedPayload.ReadInt32(73712) != 0;
        }
        /// <summary>
        /// Chooses one of two SplitPanelVisibility values read from EmbeddedPayload, based on the
        /// checkbox state each time the handler runs.
        /// </summary>
        void ToggleSplitPanel(object sender, EventArgs e)
        {
            splitContainer.PanelVisibility = collapseCheck.Checked ? (SplitPanelVisibility)EmbeddedPayload.ReadInt32(73720) : (SplitPanelVisibility)EmbeddedPayload.ReadInt32(73716);
        }

        /// <summary>
        /// Rebuilds Transformers from scratch in top-level node order, so repeated calls do not
        /// pile up entries and nodes removed from the tree are dropped.
        /// </summary>
        void ApplySelection(object sender, EventArgs e)
        {
            Transformers.Clear();
            foreach (TreeListNode item in treeList.Nodes)
            {
                if (item.Tag is ColumnInfo2)
                {
                    Transformers.Add(item.Tag as ColumnInfo2);
                }
            }
            // DialogResult is set only after Transformers is filled, so code reading Transformers
            // after the dialog ends sees the rebuilt list.
            DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(73724);
        }

        void HandleNodeClick(object sender, EventArgs e)
        {
            // The event carries no coordinates, so the current mouse position is converted to
            // tree-list client coordinates for the hit test. A click on empty space gives a null
            // Node and does nothing.
            TreeListHitInfo hit = (sender as TreeList).CalcHitInfo((sender as TreeList).PointToClient(Control.MousePosition));
            if (hit.Node != null)
            {
                if (hit.Node.Tag is ColumnInfo2)
                {
                    // As in the key path below, Host.UpdateView runs only when TryOpenNode returns
                    // true.
                    bool isKeepRun = TryOpenNode(hit.Node);
                    if (isKeepRun)
                    {
                        Host.UpdateView(this);
                    }
                }
            }
        }

        void ShowNodeMenu(object sender, PopupMenuShowingEventArgs e)
        {
            // Only node menus get items; other menu kinds pass through unchanged.
            if (e.Menu is TreeListNodeMenu)
            {
                TreeListHitInfo hit = (sender as TreeList).CalcHitInfo(e.Point);
                List<DXMenuItem> menu = null;
                if (hit.Node != null)
                {
                    if (hit.Node.Tag is ColumnInfo2)
                    {
                        menu = BuildNodeMenuItems(hit.Node);
                    }
                }
                // e.Allow is set only when items were added. A hit on empty space, or on a node
                // without a ColumnInfo2 Tag, adds nothing.
                if (menu != null)
                {
                    foreach (var item in menu)
                        e.Menu.Items.Add(item);
                    e.Allow = EmbeddedPayload.ReadInt32(73728) != 0;
                }
            }
        }

        /// <summary>
        /// Dispatches on three key codes read from EmbeddedPayload. Each branch acts on the focused
        /// node and ignores nodes whose Tag is not a ColumnInfo2.
        /// </summary>
        void HandleKeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key == (Keys)EmbeddedPayload.ReadInt32(73732))
            {
                // The state carries the focused model so that IsSameNode can serve as the
                // predicate for RemoveAll below.
                NodeSearchState state = new NodeSearchState();
                if (treeList.FocusedNode != null)
                {
                    state.Node = treeList.FocusedNode.Tag as ColumnInfo2;
                    if (state.Node != null)
                    {
                        // Host.Document.Items is edited only when DeleteItem returns true. The
                        // refresh comes after the removal, so the view reflects the shorter list.
                        if (DeleteItem(treeList.FocusedNode))
                        {
                            Host.Document.Items.RemoveAll(state.IsSameNode);
                            Host.UpdateView(this);
                        }
                    }
                }
            }
            else if (key == (Keys)EmbeddedPayload.ReadInt32(73736))
            {
                if (treeList.FocusedNode != null)
                {
                    if (treeList.FocusedNode.Tag is ColumnInfo2)
                    {
                        bool isBrowsed = BrowseItemPath(treeList.FocusedNode);
                    }
                }
            }
            else if (key == (Keys)EmbeddedPayload.ReadInt32(73740))
            {
                if (treeList.FocusedNode != null)
                {
                    if (treeList.FocusedNode.Tag is ColumnInfo2)
                    {
                        // This is the same path as a mouse click: TryOpenNode decides whether the
                        // view is refreshed.
                        bool isKeepRun = TryOpenNode(treeList.FocusedNode);
                        if (isKeepRun)
                        {
                            Host.UpdateView(this);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 菜单
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private List<DXMenuItem> BuildNodeMenuItems(TreeListNode node)
        {
            // Builds four items, and the order of the list is the order in which ShowNodeMenu adds
            // them to the context menu.
            List<DXMenuItem> list = new List<DXMenuItem>();
            // The Tag is cast without a null check, which is safe only because ShowNodeMenu checks
            // for ColumnInfo2 first. IsExtend becomes 0 or 1 and is compared with a value from
            // EmbeddedPayload, and the result enables or disables the last three items together.
            bool isEx = ((node.Tag as ColumnInfo2).IsExtend ? 1 : 0) == EmbeddedPayload.ReadInt32(73744);
            // This item's Enabled comes from a fixed value read from EmbeddedPayload rather than
            // from isEx, so it does not follow the node's IsExtend flag.
            DXMenuItem menuItem = new DXMenuItem(Localize(ResourceStrings.GetString(154892)), new EventHandler(OnShowPropertiesClick), global::App.Properties.Resources.add, (DXMenuItemPriority)EmbeddedPayload.ReadInt32(73748)) { Enabled = EmbeddedPayload.ReadInt32(73752) != 0 };
            // Each item's Tag holds the tree node, so its click handler can tell which node the
            // menu was opened on.
            menuItem.Tag = node;

            DXMenuItem viewMenuItem = new DXMenuItem(Localize(ResourceStrings.GetString(77364)), new EventHandler(OnConfirmClick), global::App.Properties.Resources.input, (DXMenuItemPriority)EmbeddedPayload.ReadInt32(73756)) { BeginGroup = EmbeddedPayload.ReadInt32(73760) != 0 };
            viewMenuItem.Enabled = isEx;
            viewMenuItem.Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(73764);
            viewMenuItem.Tag = node;

            DXMenuItem editMenuItem = new DXMenuItem(Localize(ResourceStrings.GetString(65032)), new EventHandler(OnSelectNodeClick), global::App.Properties.Resources.Edit, (DXMenuItemPriority)EmbeddedPayload.ReadInt32(73768));
            editMenuItem.Enabled = isEx;
            editMenuItem.Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(73772);
            editMenuItem.Tag = node;

            DXMenuItem copyMenuItem = new DXMenuItem(Localize(ResourceStrings.GetString(65045)), new EventHandler(OnConfirmExpandClick), global::App.Properties.Resources.copy, (DXMenuItemPriority)EmbeddedPayload.ReadInt32(73776));
            copyMenuItem.BeginGroup = EmbeddedPayload.ReadInt32(73780) != 0;
            copyMenuItem.Enabled = isEx;
            copyMenuItem.Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(73784);
            copyMenuItem.Tag = node;

            list.Add(menuItem);
            list.Add(viewMenuItem);
            list.Add(editMenuItem);
            list.Add(copyMenuItem);
            return list;
        }
    }
}
