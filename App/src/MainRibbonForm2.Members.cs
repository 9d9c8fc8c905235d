using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    /// <summary>
    /// The drawing window's commands that its menus and ribbon reach but its parts do not hold.
    /// </summary>
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        private sealed partial class NodeUpdateContext
        {
            public MainRibbonForm2 Owner;

            public ItemInfo Item;

            public object Sender;
        }

        private sealed partial class ExpandNodesWorker
        {
            public MainRibbonForm2 Form;

            public DocumentSet Document;
        }

        private sealed partial class ReloadContext
        {
            /// <summary>
            /// The rows the view synced are redrawn in the trees.
            /// </summary>
            internal void Reload()
            {
                Form.UpdateMatchingItems(Files.Cast<PageItem>().ToList());
            }
        }

        private sealed partial class DocumentHolder
        {
            /// <summary>
            /// A view finished loading its document: the window shows it.
            /// </summary>
            internal void OpenDocument()
            {
                Form.RefreshView();
            }
        }

        internal sealed partial class DelegateCache
        {
            internal double GetCellValue(Cell2 cell)
            {
                DataPoint point = cell as DataPoint;
                return point != null ? point.Value : 0;
            }

            internal double GetCellSecondValue(Cell2 cell)
            {
                return SelectWidth(cell);
            }

            internal double SelectWidth(Cell2 cell)
            {
                DataPoint point = cell as DataPoint;
                return point != null ? point.Width : 0;
            }
        }

        /// <summary>
        /// The settings tab shows every item of the chosen group, or only those on the open
        /// drawing, as modeRadio says.
        /// </summary>
        private bool RowValue
        {
            get { return modeRadio.EditValue is bool allItems && allItems; }
        }

        /// <summary>
        /// Adds a drawing file (or an image) as one drawing after its properties are entered.
        /// </summary>
        private void OpenPage(string sourceName, bool markLast, ref string group)
        {
            Drawing2 item = new Drawing2();
            item.Key = Guid.NewGuid().ToString();
            item.Source = sourceName;
            item.Caption = System.IO.Path.GetFileNameWithoutExtension(sourceName);
            using (AccessCheckForm form = new AccessCheckForm())
            {
                form.IsAddNew = true;
                form.TheDrawing = item;
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            Model.AddNode(treeList, item, group, markLast);
            group = item.ParentName;
        }

        private void ExecutePrimaryAction()
        {
            ActiveView?.Execute(this);
        }

        private void ExecuteSecondaryAction()
        {
            ActiveView?.EndEdit(this);
        }

        /// <summary>
        /// Adds a group in a folder of the group tree, after its properties are entered.
        /// </summary>
        private void AddPage(string folder)
        {
            NodeItem group = new NodeItem();
            group.Key = Guid.NewGuid().ToString();
            group.Path = folder;
            using (EditorLayoutForm form = new EditorLayoutForm())
            {
                form.IsAddNew = true;
                form.TheDxGroup = group;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    Model.AddNode(treeList3, group);
                }
            }
        }

        private void EditSelectedPages(List<NodeItem> groups)
        {
            foreach (NodeItem group in groups)
            {
                ShowContextMenu(group);
            }
        }

        /// <summary>
        /// Marks or unmarks the groups and redraws their nodes.
        /// </summary>
        private void SetPagesChecked(List<NodeItem> groups, bool marked)
        {
            foreach (NodeItem group in groups)
            {
                group.IsMarked = marked;
                TreeListHelper.UpdateGroupNode(treeList3, group);
            }
        }

        /// <summary>
        /// Puts the names of the chosen groups, or of all groups, on the clipboard.
        /// </summary>
        private void ExportNodes(bool allGroups)
        {
            List<NodeItem> groups = allGroups ? Model.Nodes : TreeListHelper.CollectNodesOfType<NodeItem>(treeList3);
            CopyToClipboard(groups, DelegateCache.TextSelector ?? (DelegateCache.TextSelector = DelegateCache.Instance.GetText));
        }

        /// <summary>
        /// Sends the counts of every group's items to the Excel add-in.
        /// </summary>
        private void ExportPages()
        {
            CopyPages(Model.Nodes, CommandKind.Count);
        }

        /// <summary>
        /// Sends the items of the groups to the Excel add-in with the chosen quantity.
        /// </summary>
        private void CopyPages(List<NodeItem> groups, CommandKind kind)
        {
            if (groups == null)
            {
                return;
            }
            ExportRows(groups.SelectMany(group => group.Items).ToList(), kind);
        }

        private void CopyToClipboard(List<NodeItem> groups, Func<NodeItem, string> text)
        {
            if (groups == null || groups.Count == 0)
            {
                return;
            }
            Clipboard.SetText(string.Join(Environment.NewLine, groups.Select(text)));
        }

        /// <summary>
        /// Locks or unlocks a drawing; the open view follows it.
        /// </summary>
        private void SetItemFlag(Drawing2 drawing, bool locked)
        {
            drawing.IsLocked = locked;
            if (ActiveView != null && ActiveView.CurrentDrawing == drawing)
            {
                ActiveView.SetLocked(locked);
            }
            Model.RefreshTree(this, drawing, true, false, false, true, true);
        }

        // The item menu's further quantities sent to the Excel add-in.

        private void HandleCommand34(object sender, EventArgs e)
        {
            List<PageItem> items = (sender as DXMenuItem).Tag as List<PageItem>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68168));
        }

        private void HandleCommand35(object sender, EventArgs e)
        {
            List<PageItem> items = (sender as DXMenuItem).Tag as List<PageItem>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68172));
        }

        private void HandleCommand36(object sender, EventArgs e)
        {
            List<PageItem> items = (sender as DXMenuItem).Tag as List<PageItem>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68176));
        }

        // The drawing view's context menu.

        private void OnMenuItem1Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void OnMenuItem2Click(object sender, EventArgs e)
        {
            ShowItemMenu((Point)(sender as DXMenuItem).Tag);
        }

        private void OnMenuItem3Click(object sender, EventArgs e)
        {
            ActiveView?.Execute(sender);
        }

        private void OnMenuItem4Click(object sender, EventArgs e)
        {
            ActiveView?.EndEdit(sender);
        }

        private void OnMenuItem5Click(object sender, EventArgs e)
        {
            ActiveView?.ResetPageStates();
        }

        private void OnMenuItem6Click(object sender, EventArgs e)
        {
            OnViewModeChanged(sender, (SessionState)0);
        }

        private void OnMenuItem7Click(object sender, EventArgs e)
        {
            OnViewModeChanged(sender, (SessionState)1);
        }

        private void OnMenuItem8Click(object sender, EventArgs e)
        {
            OnViewModeChanged(sender, (SessionState)2);
        }

        private void OnMenuItem9Click(object sender, EventArgs e)
        {
            ShowNotSupported(CurrentNode);
        }

        private void OnMenuItem10Click(object sender, EventArgs e)
        {
            ActiveView?.Delete(sender);
        }

        // The item node menu: each entry carries the item and the point the menu opened at.

        private void OnNodeApplyClick(object sender, EventArgs e)
        {
            (PageItem item, Point point) = ((PageItem, Point))(sender as DXMenuItem).Tag;
            HandleDrop(item, point);
        }

        private void OnNodeOptionsClick(object sender, EventArgs e)
        {
            (PageItem item, Point point) = ((PageItem, Point))(sender as DXMenuItem).Tag;
            HandleDropBeside(item, point);
        }

        private void OnParentOptionsClick(object sender, EventArgs e)
        {
            (PageItem item, Point point) = ((PageItem, Point))(sender as DXMenuItem).Tag;
            HandleDropBeside(item, point);
        }

        private void OnNodeReviewClick(object sender, EventArgs e)
        {
            (PageItem item, Point point) = ((PageItem, Point))(sender as DXMenuItem).Tag;
            UpdateDropHint(item, point);
        }

        private void OnNodeReviewExtraClick(object sender, EventArgs e)
        {
            (PageItem item, Point point) = ((PageItem, Point))(sender as DXMenuItem).Tag;
            PerformDrop(item, point);
        }

        private void OnNodeReviewOptionsClick(object sender, EventArgs e)
        {
            (PageItem item, Point point) = ((PageItem, Point))(sender as DXMenuItem).Tag;
            HandleDropInside(item, point);
        }

        private void OnNodeGroupClick(object sender, EventArgs e)
        {
            (PageItem item, Point point) = ((PageItem, Point))(sender as DXMenuItem).Tag;
            ShowContextMenu2(item, point);
        }

        // The label menu of the view's background.

        private void OnOpenItemClick(object sender, EventArgs e)
        {
            ConfirmDelete((sender as DXMenuItem).Tag as ItemRecord);
        }

        private void OnItemPropertiesClick(object sender, EventArgs e)
        {
            AddChildItem((sender as DXMenuItem).Tag as ItemRecord);
        }

        private void OnLayoutActionClick(object sender, EventArgs e)
        {
            ShowItemMenu((Point)(sender as DXMenuItem).Tag);
        }

        // The selection menu's bulk changes.

        private void SetForChamferSeg(object sender, EventArgs e)
        {
            ShowNodeMenu((sender as DXMenuItem).Tag as List<PageItem>, BulkOptionKind.Sheet);
        }

        private void SetDoorOpeningWidth(object sender, EventArgs e)
        {
            ShowNodeMenu((sender as DXMenuItem).Tag as List<PageItem>, BulkOptionKind.Drawing);
        }

        // The action button's command text names groups and items; each name is looked up.

        private ColumnDef SegmentFactory(string name)
        {
            NodeItem group;
            return Model.TryFindNode(name.Trim(), out group) ? group : null;
        }

        private DataRow LabelFactory(string name)
        {
            string key = name.Trim();
            return Model.Nodes.SelectMany(group => group.Items).FirstOrDefault(item => item.Name == key);
        }
    }
}
