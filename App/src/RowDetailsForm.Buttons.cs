using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DimensionX.Entity.Report;

namespace App
{
    public sealed partial class RowDetailsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The detail group's buttons carry a Tag; the column group's carry none.
        /// </summary>
        private TreeList TreeOf(object sender)
        {
            return (sender as Control)?.Tag == null ? treeColumns : treeDetails;
        }

        /// <summary>
        /// Adds a row after the last one in the tree, with an expression entered in the expression
        /// editor; an empty expression adds nothing.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            TreeList tree = TreeOf(sender);
            string expression = string.Empty;
            if (!TreeListForm3.EditExpression(ref expression))
            {
                return;
            }
            if (string.IsNullOrEmpty(expression))
            {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(65126)),
                    Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int index = 0;
            foreach (TreeListNode node in tree.Nodes)
            {
                index = Math.Max(index, (node.Tag as ReportColumn).ColsIndex + 1);
            }
            ReportColumn column = new ReportColumn(index, ConditionEvaluator.Convert(Localizer.Expressions, expression, typeof(RptRowDetails), true));
            tree.Nodes.Add(new object[] { column.GetDisplayName(), expression }).Tag = column;
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            TreeList tree = TreeOf(sender);
            if (tree.FocusedNode != null)
            {
                tree.DeleteNode(tree.FocusedNode);
            }
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            TreeList tree = TreeOf(sender);
            if (tree.FocusedNode != null && tree.FocusedNode.Tag is ReportColumn)
            {
                EditNode(tree, tree.FocusedNode);
            }
        }
    }
}
