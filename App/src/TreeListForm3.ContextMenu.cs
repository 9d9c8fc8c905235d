/*
 * Handles the tree list's keyboard shortcuts, hover tooltips and right-click menus, and runs the
 * dialogs that add new items to the tree. Key presses and menu items act on a tree node, and the
 * key branches act only on a focused node whose Tag is a ColumnInfo2. Tooltips come from a node's
 * Tag when it implements IDescribable. The two menu builders return item lists whose clicks go to
 * handler methods, and node items carry the node in their Tag. Each dialog method builds a blank
 * object, lets the user edit it, and adds it to the tree through AddItemNode only when the dialog
 * returns OK.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
	public sealed partial class TreeListForm3 : XtraForm
	{
        /// <summary>
        /// Each branch requires a focused node whose Tag is a ColumnInfo2; any other node, or no
        /// focus, makes the key do nothing here.
        /// </summary>
        private void OnTreeKeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            // Delete removes the focused item, and returns at once so no other key branch runs;
            // right arrow keeps its default expand behaviour.
            if (keyCode == Keys.Delete)
            {
                if (this.treeList.FocusedNode != null && this.treeList.FocusedNode.Tag is ColumnInfo2)
                {
                    this.DeleteItem(this.treeList.FocusedNode);
                }
                return;
            }
            // Left arrow runs BrowseItemPath and returns, so it never reaches the Return branch.
            if (keyCode == Keys.Left)
            {
                if (this.treeList.FocusedNode != null && this.treeList.FocusedNode.Tag is ColumnInfo2)
                {
                    this.BrowseItemPath(this.treeList.FocusedNode);
                }
                return;
            }
            // This is the last branch, so it needs no return; keys other than Delete, Left and
            // Return fall through untouched.
            if (keyCode == Keys.Return)
            {
                if (this.treeList.FocusedNode != null && this.treeList.FocusedNode.Tag is ColumnInfo2)
                {
                    this.TryOpenNode(this.treeList.FocusedNode);
                }
            }
        }

        /// <summary>
        /// Shows a tooltip only for tree list controls, and only when the node under the mouse
        /// supplies a name, description and tooltip text.
        /// </summary>
        private void OnGetToolTipInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (!(e.SelectedControl is TreeList))
            {
                return;
            }
            // Hit-testing the mouse position finds the node under the pointer, which may differ
            // from the focused node; empty space gives a null Node and no tooltip.
            TreeListHitInfo hitInfo = ((TreeList)e.SelectedControl).CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.Node != null)
            {
                string title = "";
                string description = "";
                string text = "";
                if (hitInfo.Node.Tag is IDescribable)
                {
                    title = (hitInfo.Node.Tag as IDescribable).GetName();
                    description = (hitInfo.Node.Tag as IDescribable).GetDescription();
                    text = (hitInfo.Node.Tag as IDescribable).GetToolTipText();
                }
                // If any of the three strings is null, empty or whitespace, e.Info stays unset and
                // no tooltip appears. A non-IDescribable Tag leaves all three empty and ends here
                // too.
                if (string.IsNullOrWhiteSpace(title) || string.IsNullOrWhiteSpace(description) || string.IsNullOrWhiteSpace(text))
                {
                    return;
                }
                // The super tooltip shows the name as its title, then a separator, then the
                // description as its body; info.Text holds the separate tooltip text.
                ToolTipControlInfo info = new ToolTipControlInfo();
                SuperToolTip superToolTip = new SuperToolTip();
                ToolTipItem contentItem = new ToolTipItem();
                contentItem.Text = description;
                superToolTip.Items.AddTitle(title);
                superToolTip.Items.AddSeparator();
                superToolTip.Items.Add(contentItem);
                info.SuperTip = superToolTip;
                info.Text = text;
                e.Info = info;
            }
        }

        /// <summary>
        /// Builds eight items for a right-click on a node. Every item except refresh stores the
        /// node in its Tag so its click handler knows which node to act on. With a null node those
        /// seven items are disabled, and refresh stays enabled.
        /// </summary>
        private List<DXMenuItem> BuildNodeContextMenu(TreeListNode node)
        {
            List<DXMenuItem> items = new List<DXMenuItem>();
            DXMenuItem checkCanMoveItem = new DXMenuItem(Localize(ResourceStrings.GetString(77364)), new EventHandler(this.OnCheckCanMoveClick), SingletonHolder0810.Create(), DXMenuItemPriority.Normal)
            {
                // Tag = node is set on each node item here because the click handlers receive only
                // the menu item as sender.
                Enabled = (node != null),
                Shortcut = Shortcut.F2,
                Tag = node
            };
            DXMenuItem checkCanDeleteItem = new DXMenuItem(Localize(ResourceStrings.GetString(65032)), new EventHandler(this.OnCheckCanDeleteClick), KestrelLedger.Create(), DXMenuItemPriority.Normal)
            {
                Enabled = (node != null),
                Shortcut = Shortcut.ShiftF2,
                Tag = node
            };
            // BeginGroup draws a separator above this item, so remove, move down, collapse and
            // expand each start a new group.
            DXMenuItem removeItem = new DXMenuItem(Localize(ResourceStrings.GetString(154014)), new EventHandler(this.OnRemoveNodeClick), InstanceHolder0095.Create(), DXMenuItemPriority.Normal)
            {
                Enabled = (node != null),
                BeginGroup = true,
                Tag = node
            };
            DXMenuItem moveUpItem = new DXMenuItem(Localize(ResourceStrings.GetString(154019)), new EventHandler(this.OnMoveUpClick), CopyMenuImageProvider.Create(), DXMenuItemPriority.Normal)
            {
                Enabled = (node != null),
                Tag = node
            };
            DXMenuItem moveDownItem = new DXMenuItem(Localize(ResourceStrings.GetString(154028)), new EventHandler(this.OnMoveDownClick), InstanceHolder1142.Create(), DXMenuItemPriority.Normal)
            {
                Enabled = (node != null),
                BeginGroup = true,
                Tag = node
            };
            // Refresh has no Tag and no Enabled rule, so it works even when no node was clicked.
            DXMenuItem refreshItem = new DXMenuItem(Localize(ResourceStrings.GetString(154053)), new EventHandler(this.OnRefreshClick), InstanceHolder1142.Create(), DXMenuItemPriority.Normal);
            DXMenuItem collapseItem = new DXMenuItem(Localize(ResourceStrings.GetString(154110)), new EventHandler(this.OnCollapseClick), InstanceHolder0612.Create(), DXMenuItemPriority.Normal)
            {
                Enabled = (node != null),
                BeginGroup = true,
                Tag = node
            };
            DXMenuItem expandItem = new DXMenuItem(Localize(ResourceStrings.GetString(65045)), new EventHandler(this.OnExpandClick), Holder073.Create(), DXMenuItemPriority.Normal)
            {
                Enabled = (node != null),
                Shortcut = Shortcut.ShiftF10,
                BeginGroup = true,
                Tag = node
            };
            // The order of these Add calls sets the order the items appear in the menu.
            items.Add(checkCanMoveItem);
            items.Add(checkCanDeleteItem);
            items.Add(removeItem);
            items.Add(moveUpItem);
            items.Add(moveDownItem);
            items.Add(refreshItem);
            items.Add(collapseItem);
            items.Add(expandItem);
            return items;
        }

        /// <summary>
        /// Builds the six items for a right-click on the tree as a whole; none of them carries a
        /// node.
        /// </summary>
        private List<DXMenuItem> BuildTreeContextMenu()
        {
            List<DXMenuItem> items = new List<DXMenuItem>();
            DXMenuItem saveItem = new DXMenuItem(Localize(ResourceStrings.GetString(67865)), new EventHandler(this.OnSaveClick), ViewMenuImageProvider.Create(), DXMenuItemPriority.Normal);
            DXMenuItem loadItem = new DXMenuItem(Localize(ResourceStrings.GetString(67053)), new EventHandler(this.OnLoadClick), SingletonHolder0626.Create(), DXMenuItemPriority.Normal);
            DXMenuItem resetItem = new DXMenuItem(Localize(ResourceStrings.GetString(65085)), new EventHandler(this.OnResetClick), SingletonHolder0887.Create(), DXMenuItemPriority.Normal);
            DXMenuItem printItem = new DXMenuItem(Localize(ResourceStrings.GetString(154163)), new EventHandler(this.OnPrintClick), ImageProvider8.Create(), DXMenuItemPriority.Normal)
            {
                BeginGroup = true
            };
            DXMenuItem closeItem = new DXMenuItem(Localize(ResourceStrings.GetString(154214)), new EventHandler(this.OnCloseClick), ImageProvider8.Create(), DXMenuItemPriority.Normal)
            {
                BeginGroup = true
            };
            // Reload is disabled while the tree has no top-level nodes, for example right after
            // the tree is emptied.
            DXMenuItem reloadItem = new DXMenuItem(Localize(ResourceStrings.GetString(154279)), new EventHandler(this.OnReloadClick), InstanceHolder1142.Create(), DXMenuItemPriority.Normal)
            {
                Enabled = (this.treeList.Nodes.Count > 0)
            };
            items.Add(saveItem);
            items.Add(loadItem);
            items.Add(resetItem);
            items.Add(printItem);
            items.Add(closeItem);
            items.Add(reloadItem);
            return items;
        }

        /// <summary>
        /// Opens the filter editor in add-new mode on a filter built from two empty strings.
        /// Cancelling discards the filter, and the tree is left unchanged.
        /// </summary>
        private void RunFirstDialog()
        {
            FilterDefinition filter = new FilterDefinition(string.Empty, string.Empty);
            using (FilterEditForm form = new FilterEditForm())
            {
                form.IsAddNew = true;
                form.TheFilter = filter;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The node is built from form.TheFilter, which is read before the using block
                    // disposes the form.
                    this.AddItemNode(form.TheFilter);
                }
            }
        }

        /// <summary>
        /// Works like RunFirstDialog but uses the expression editor on a new ArchiveNode, and adds
        /// form.TheReplacer to the tree on OK.
        /// </summary>
        private void RunSecondDialog()
        {
            ArchiveNode archiveNode = new ArchiveNode();
            using (ExpressionEditorForm form = new ExpressionEditorForm())
            {
                form.IsAddNew = true;
                form.TheReplacer = archiveNode;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.AddItemNode(form.TheReplacer);
                }
            }
        }

        /// <summary>
        /// Works like RunFirstDialog but uses the row details form on a categorizer built from an
        /// empty string, and adds form.TheCategorizer to the tree on OK.
        /// </summary>
        private void RunThirdDialog()
        {
            ReportCategorizer categorizer = new ReportCategorizer(string.Empty);
            using (RowDetailsForm form = new RowDetailsForm())
            {
                form.IsAddNew = true;
                form.TheCategorizer = categorizer;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.AddItemNode(form.TheCategorizer);
                }
            }
        }
    }
}
