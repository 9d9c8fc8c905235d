// The drawing window names the action kind of its view-state handler BarItemStyle.
global using BarItemStyle = App.ActionKind;

using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
    // Members the main windows (MainRibbonForm, MainRibbonForm2, MainForm2) use on the program's
    // own types.

    public sealed partial class TreeListHelper
    {
        /// <summary>
        /// Shows one group with its items below it: every item, or with allItems false only the
        /// items on the given drawing (every drawing when null).
        /// </summary>
        public static TreeListNode FillTree(TreeList treeList, NodeItem group, bool allItems, Drawing2 drawing)
        {
            GetOrCreateModuleNode(treeList, group);
            return FindNode(treeList, group, allItems, drawing);
        }

        /// <summary>
        /// Rebuilds the item nodes of a group already shown; null when the group is not in the
        /// tree.
        /// </summary>
        public static TreeListNode FindNode(TreeList treeList, NodeItem group, bool allItems, Drawing2 drawing)
        {
            TreeListNode groupNode = FindNodeByRecord(treeList, group);
            if (groupNode == null)
                return null;
            groupNode.Nodes.Clear();
            foreach (PageItem page in group.Items)
            {
                if (allItems || drawing == null || page.Drawing == drawing)
                    AddPageNode(page, groupNode);
            }
            groupNode.Expanded = true;
            return groupNode;
        }
    }

    public partial class CellItem
    {
        public static string FormatValue(double count)
        {
            return count.ToString("N0", System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The report parameter values kept with the workbook, by parameter name.
        /// </summary>
        public Dictionary<string, object> Parameters { get; set; } = new Dictionary<string, object>();
    }

    public static class MainWindowExtensions
    {
        /// <summary>
        /// Shows a caption on a button of the ribbon.
        /// </summary>
        public static void SetToRibbonButton(this RibbonControl ribbon, BarButtonItem item, string caption)
        {
            item.Caption = caption;
        }

        /// <summary>
        /// The number of items of the group a node shows, whether or not they are in the tree.
        /// </summary>
        public static int ShowChildNodesCount(this TreeListNode node)
        {
            NodeItem group = node.Tag as NodeItem;
            return group != null ? group.Items.Count : node.Nodes.Count;
        }
    }

    public partial class Drawing2
    {
        /// <summary>
        /// The drawing's type name, as chosen in its properties dialog.
        /// </summary>
        public string Type { get; set; } = string.Empty;
    }

    public partial class Localizer
    {
        /// <summary>
        /// The signed-in user, or the system user before sign-in.
        /// </summary>
        public static string CurrentUser
        {
            get { return string.IsNullOrEmpty(AppConstants.UserId) ? System.Environment.UserName : AppConstants.UserId; }
        }

        /// <summary>
        /// Adds a group to the open project; the drawing window shows it.
        /// </summary>
        public void AddNode(object tree, NodeItem group)
        {
            NodeTable[group.Key] = group;
            IsModified = true;
            NodeDropped?.Invoke(tree, group);
        }
    }
}

