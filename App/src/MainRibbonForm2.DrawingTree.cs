/*
 * Keeps the form's tree lists in step with the drawing data and handles mouse interaction on them.
 * MoveNode finds a page item's record node in treeList3 and its profile node in treeList2, then
 * sorts, selects and focuses each one in turn under the isReordering guard. It then rebuilds both
 * trees. The event handlers build tooltips from IDescribable tags, take supported dropped files
 * into ProcessPaths with a target folder from the node under the cursor, draw an SVG marker on
 * flagged Drawing2 cells, and add context-menu items chosen by the tag type of the node that was
 * hit.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        /// <summary>
        /// Returns the treeList2 profile node for the item, or null if the page, the record node or
        /// the profile node cannot be found. Any of these early returns skips the rebuild of both
        /// trees at the end.
        /// </summary>
        public TreeListNode MoveNode(PageItem item)
        {
            // While a call is already in progress, a nested call returns null without touching
            // either tree.
            if (isReordering)
            {
                return null;
            }
            TreeListNode treeListNode = null;
            TreeListNode treeListNode2 = null;
            isReordering = true;
            try
            {
                if (item.Page == null || FindPageNode(item.Page) == null)
                {
                    return null;
                }
                if (item.Record == null || (treeListNode = TreeListHelper.FindNodeByRecord<NodeItem>(treeList3, item.Record)) == null)
                {
                    return null;
                }
                // Each tab is shown before its own tree is sorted and focused: first the pages tab
                // for treeList3, then the settings tab for treeList2.
                ShowPagesTab();
                TreeListHelper.SortNodeChildren(treeListNode);
                // Leaves exactly one node selected, the matched one, and clears the selection on
                // all the others.
                foreach (TreeListNode node in treeList3.GetNodeList())
                {
                    node.Selected = node == treeListNode;
                }
                treeList3.SetFocusedNode(treeListNode);
                ShowSettingsTab();
                if ((treeListNode2 = TreeListHelper.FindProfileNode(treeList2, item)) == null)
                {
                    return null;
                }
                TreeListHelper.SortNodeChildren(treeListNode2);
                foreach (TreeListNode node2 in treeList2.GetNodeList())
                {
                    node2.Selected = node2 == treeListNode2;
                }
                treeList2.SetFocusedNode(treeListNode2);
                // With no active view, the trees are still synchronised, but no page is shown.
                ChangeHandler view = ActiveView;
                if (view != null)
                {
                    view.ShowPage(item);
                }
            }
            finally
            {
                // Runs on every exit, including the early null returns, so the guard never stays
                // set.
                isReordering = false;
            }
            // Only reached after all three lookups succeed, and after the guard is cleared.
            RebuildTree(treeList3);
            LoadSecondaryTree(treeList2);
            return treeListNode2;
        }

        /// <summary>
        /// A tooltip appears only when the node's tag gives a non-empty display text, children
        /// summary and path. Otherwise e.Info stays unset.
        /// </summary>
        private void ShowNodeToolTip(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (!(e.SelectedControl is TreeList))
            {
                return;
            }
            TreeListHitInfo hitInfo = ((TreeList)e.SelectedControl).CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.Node == null)
            {
                return;
            }
            string text = "";
            string text2 = "";
            string text3 = "";
            if (hitInfo.Node.Tag is IDescribable)
            {
                text = (hitInfo.Node.Tag as IDescribable).GetDisplayText();
                text2 = (hitInfo.Node.Tag as IDescribable).GetChildrenSummary();
                text3 = (hitInfo.Node.Tag as IDescribable).GetPath();
            }
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(text2) || string.IsNullOrEmpty(text3))
            {
                return;
            }
            ToolTipControlInfo info = new ToolTipControlInfo();
            SuperToolTip superToolTip = new SuperToolTip();
            ToolTipItem toolTipItem = new ToolTipItem();
            toolTipItem.Text = text2;
            ToolTipItem contentItem = toolTipItem;
            // The tip is laid out as the display text for a title, then a separator, then the
            // children summary as the body.
            ToolTipTitleItem titleItem = superToolTip.Items.AddTitle(text);
            ToolTipSeparatorItem separatorItem = superToolTip.Items.AddSeparator();
            superToolTip.Items.Add(contentItem);
            info.SuperTip = superToolTip;
            // The path is used as the tooltip's object key, so nodes with different paths count as
            // different tip targets.
            info.Object = text3;
            e.Info = info;
        }

        /// <summary>
        /// Forwards the record to the active view only if the parent drawing has a page node and a
        /// view exists. In every other case it does nothing.
        /// </summary>
        public void UpdateNodeData(Drawing2 parent, ItemRecord target)
        {
            if (FindPageNode(parent) == null)
            {
                return;
            }
            ChangeHandler view = ActiveView;
            if (view == null)
            {
                return;
            }
            view.UpdateItem(target);
        }

        /// <summary>
        /// Sets one of four payload-read effects: no file-drop data, a null file array, no
        /// supported file, or at least one supported file.
        /// </summary>
        private void OnFileDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (files == null)
                {
                    e.Effect = (DragDropEffects)EmbeddedPayload.ReadInt32(55736);
                    return;
                }
                // A single supported file among many is enough for the accepting branch.
                if (!files.ToList().Exists(DelegateCache.Instance.IsSupported))
                {
                    e.Effect = (DragDropEffects)EmbeddedPayload.ReadInt32(55740);
                    return;
                }
                e.Effect = (DragDropEffects)EmbeddedPayload.ReadInt32(55744);
                return;
            }
            e.Effect = (DragDropEffects)EmbeddedPayload.ReadInt32(55748);
        }

        private void OnFileDragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && e.Data.GetData(DataFormats.FileDrop) is string[] files)
            {
                // Unsupported files are dropped here, and nothing happens if none remain.
                string[] accepted = files.Where(DelegateCache.Instance.IsSupported).ToArray();
                if (accepted.Length != 0)
                {
                    // The drop position arrives in screen coordinates and is converted to client
                    // coordinates before the hit test.
                    TreeListHitInfo hitInfo = (sender as TreeList).CalcHitInfo(treeList.PointToClient(new Point(e.X, e.Y)));
                    // The target folder stays empty when the drop lands off any node, or on a node
                    // whose tag is neither a Drawing2 nor a DirectoryEntry.
                    string text = string.Empty;
                    if (hitInfo.Node != null && hitInfo.Node.Tag is Drawing2 drawing)
                    {
                        text = drawing.FolderPath;
                    }
                    else if (hitInfo.Node != null && hitInfo.Node.Tag is DirectoryEntry)
                    {
                        text = TreeListHelper.GetNodePath(hitInfo.Node);
                    }
                    // The form is brought to the front before the files are processed.
                    ShellHelper.BringToFront(FindForm());
                    ProcessPaths(accepted.ToArray(), text);
                }
            }
        }

        private void OnCalcDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            // Every dragged node gets the same image index, whatever the node.
            e.ImageIndex = EmbeddedPayload.ReadInt32(55752);
        }

        /// <summary>
        /// Draws only in the column whose field name matches the resource string, and only for a
        /// flagged Drawing2. All other cells keep the default drawing.
        /// </summary>
        private void OnCustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (!string.Equals(e.Column.FieldName, ResourceStrings.GetString(13195)) || !(e.Node.Tag is Drawing2 drawing) || !drawing.IsFlagged)
            {
                return;
            }
            ISvgPaletteProvider palette = SvgPaletteHelper.GetSvgPalette(LookAndFeel, (ObjectState)EmbeddedPayload.ReadInt32(55776));
            Rectangle r = e.Bounds;
            // The cell is shrunk vertically by a fraction of its height, and its width is then set
            // to equal that height, which gives a square icon area.
            r.Inflate(EmbeddedPayload.ReadInt32(55780), -(r.Height / EmbeddedPayload.ReadInt32(55784)));
            r.Width = r.Height;
            int x = r.X;
            Rectangle bounds = e.Bounds;
            // Moves the square toward the right edge of the cell, leaving a gap worth a fraction
            // of the square's width.
            r.X = x + (bounds.Width - r.Width - r.Width / EmbeddedPayload.ReadInt32(55788));
            e.Cache.DrawSvgImage(ItemGroupFactory.GetImage(), r, palette);
            e.Handled = EmbeddedPayload.ReadInt32(55792) != 0;
        }

        private void OnBeforeFocusNode2(object sender, BeforeFocusNodeEventArgs e)
        {
            // Only DirectoryEntry nodes have CanFocus overridden. All other nodes keep the grid's
            // default.
            if (e.Node != null && e.Node.Tag is DirectoryEntry)
            {
                e.CanFocus = EmbeddedPayload.ReadInt32(55796) != 0;
            }
        }

        private void OnFocusedNodeChanged2(object sender, FocusedNodeChangedEventArgs e)
        {
            // Refreshes treeList's view each time focus moves, with a flag read from the payload.
            RefreshView(treeList, EmbeddedPayload.ReadInt32(55800) != 0);
        }

        private void OnPopupMenuShowing2(object sender, PopupMenuShowingEventArgs e)
        {
            TreeListHitInfo hitInfo = (sender as TreeList).CalcHitInfo(e.Point);
            // A hit on a node icon in a node menu gives a menu chosen by the node's tag. Any other
            // hit gets items only when the hit type matches the payload value, and those are
            // header items.
            if (TreeListHelper.IsHitOnNodeIcon(hitInfo) && e.Menu is TreeListNodeMenu)
            {
                if (hitInfo.Node != null && hitInfo.Node.Tag is Drawing2 drawing)
                {
                    // Items are added to the menu's existing items, not put in their place.
                    foreach (DXMenuItem current in BuildNodeMenuItems(drawing))
                    {
                        e.Menu.Items.Add(current);
                    }
                    e.Allow = EmbeddedPayload.ReadInt32(55804) != 0;
                    return;
                }
                // A node whose tag is neither type adds nothing and leaves e.Allow unchanged.
                if (hitInfo.Node != null && hitInfo.Node.Tag is DirectoryEntry)
                {
                    foreach (DXMenuItem current2 in BuildNodeMenu(hitInfo.Node))
                    {
                        e.Menu.Items.Add(current2);
                    }
                    e.Allow = EmbeddedPayload.ReadInt32(55808) != 0;
                }
            }
            else
            {
                if ((int)hitInfo.HitInfoType != EmbeddedPayload.ReadInt32(55812))
                {
                    return;
                }
                foreach (DXMenuItem current3 in BuildHeaderMenu())
                {
                    e.Menu.Items.Add(current3);
                }
                e.Allow = EmbeddedPayload.ReadInt32(55816) != 0;
            }
        }
    }
}
