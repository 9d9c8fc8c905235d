/*
 * Handles the source-tree part of the form. Apply rebuilds the two table combo boxes from the data
 * names of every page item of every report viewer. Opening the settings tab fills parentCombo with
 * the group nodes of treeList3. A NodeItem chosen there rebuilds treeList2 and rewrites the counts
 * shown in modeRadio. Right-clicking a page node's icon adds menu items built for one or more
 * PageItem objects. RowValue and CurrentNode are read here as form state shared with the
 * tree-filling helper.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        private void HandleApply(object sender, EventArgs e)
        {
            SavePages();
        }

        /// <summary>
        /// Clears both combo boxes, leaves ModeCombo disabled and unchecks FilterCheck.
        /// </summary>
        void UpdateControlStates()
        {
            comboBox.Reset();
            ModeCombo.Reset();
            ModeCombo.Enabled = false;
            FilterCheck.Checked = false;
        }

        /// <summary>
        /// 重新读取Table
        /// </summary>
        void SavePages()
        {
            // The current selections are read before the refill so each can be passed to
            // FillComboBoxItems with the new names.
            var 子项表格 = ModeCombo.EditValue as string;
            var 表格 = comboBox.EditValue as string;
            // The using declaration disposes the splash screen when the method ends, after both
            // combo boxes are filled.
            using var splash = new SplashScreenController();
            splash.TryInitializeSplash();
            splash.SendLogMessage(Translate(ResourceStrings.GetString(119703), false));
            // The set keeps each data name once, so two pages both listing "A" and "B" give just
            // two entries.
            var 并集 = new HashSet<string>();
            foreach (NodeItem viewer in Model.ReportViewers)
            {
                foreach (PageItem item in viewer.ReportLinkRow)
                {
                    foreach (var item2 in item.DataNames)
                    {
                        if (!并集.Contains(item2))
                        {
                            _ = 并集.Add(item2);
                        }
                    }
                }
            }
            // Each combo box gets its own list from a separate ToList call.
            FillComboBoxItems(comboBox, 并集.ToList(), 表格);
            FillComboBoxItems(ModeCombo, 并集.ToList(), 子项表格);
        }

        /// <summary>
        /// 当tab切换的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnTabPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Only a change to settingsTab refreshes the controls, and other tabs do nothing.
            if (e.Page == settingsTab)
            {
                List<NodeItem> nodes = TreeListHelper.CollectGroupNodes(treeList3);
                // With no group nodes, both panels are disabled and parentCombo is left empty with
                // no selection.
                var hasNode = nodes.Count > 0;
                detailPanel.Enabled = hasNode;
                optionsPanel.Enabled = hasNode;
                parentCombo.Properties.Items.Clear();
                parentCombo.SelectedItem = null;
                foreach (var item in nodes)
                {
                    _ = parentCombo.Properties.Items.Add(item);
                }
                // modeRadio is set to RowValue before the first group node is selected.
                modeRadio.EditValue = RowValue;
                if (hasNode)
                {
                    var node = nodes[0];
                    parentCombo.SelectedItem = node;
                }
            }
        }

        private void OnSelectedItemChanged(object sender, EventArgs e)
        {
            // treeList2 is emptied first, so a null or non-NodeItem selection leaves it empty.
            treeList2.ClearNodes();
            if (parentCombo.SelectedItem != null)
            {
                if (parentCombo.SelectedItem is NodeItem)
                {
                    var Data = parentCombo.SelectedItem as NodeItem;
                    // The tree is built from the chosen node using RowValue and CurrentNode, and
                    // then the radio descriptions are refreshed.
                    var 应该添加的子节点 = TreeListHelper.FillTree(treeList2, Data, RowValue, CurrentNode);
                    UpdateNodeCounts();
                }
            }
        }

        void UpdateNodeCounts()
        {
            // Sums child counts over every node in treeList2. For example, nodes with 3 and 2
            // children give 5, which goes into item 0's description. Item 1 gets the
            // ShowChildNodesCount total.
            var nodeCount = treeList2.GetNodeList().Sum(c => c.ChildNodesCount);

            var totalNodeCount = treeList2.GetNodeList().Sum(x => x.ShowChildNodesCount());
            modeRadio.Properties.Items[0].Description = string.Format(Translate(ResourceStrings.GetString(119738), false), nodeCount);
            modeRadio.Properties.Items[1].Description = string.Format(Translate(ResourceStrings.GetString(81395), false), totalNodeCount);
        }

        private void OnBeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            // For NodeItem nodes, every direct child is made visible and focus is allowed, while
            // other nodes keep the default.
            if (e.Node != null && e.Node.Tag is NodeItem)
            {
                foreach (TreeListNode node in e.Node.Nodes)
                {
                    node.Visible = true;
                }
                e.CanFocus = true;
            }
        }

        private void OnSourceChanged(object sender, EventArgs e)
        {
            LoadSecondaryTree(sender);
        }

        /// <summary>
        /// 按下右键后提示菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPopupMenuShowing4(object sender, PopupMenuShowingEventArgs e)
        {
            // Only node menus are extended, and only for a click on a node icon whose node carries
            // a PageItem.
            if (e.Menu is not TreeListNodeMenu)
            {
                return;
            }
            var list = sender as TreeList;
            TreeListHitInfo hitInfo = list.CalcHitInfo(e.Point); //获取鼠标右键选择的节点信息
            if (!TreeListHelper.IsHitOnNodeIcon(hitInfo))
            {
                return;
            }
            if (hitInfo.Node == null)
            {
                return;
            }
            var tag = hitInfo.Node.Tag;
            if (tag is not PageItem tag3)
            {
                return;
            }
            var Nodes = TreeListHelper.CollectNodesOfType<PageItem>(list);
            // Items are matched by hash code. If the clicked item is among the collected
            // PageItems, the menu acts on all of them, and otherwise on the clicked item alone.
            if (Nodes.FindIndex(s => s.GetHashCode() == tag3.GetHashCode()) < 0)
            {
                var NodesNew = new List<PageItem>() { tag3 }; //按下的是当前节点 按当前节点走
                Nodes = NodesNew;
            }
            foreach (DXMenuItem item in BuildMenuItems(Nodes))
            {
                e.Menu.Items.Add(item);
            }
            e.Handled = true;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // The sender is cast with as, so a sender that is not a TreeList reaches HandleKeyDown
            // as null.
            TreeList treeList = sender as TreeList;
            HandleKeyDown(treeList, e);
        }
    }
}
