/*
 * Reads and writes the criterion entries shown as root nodes of treeList, using file dialogs and
 * per-entry JSON. Imports pass parsed objects to AddItemNode, which stores each criterion in its
 * node's Tag. Move, rename, delete, edit and export then read that Tag back. Import and export
 * dialogs share one StringCache key: it supplies the initial directory and receives each chosen
 * path. Failures during import or export are reported in a message box rather than thrown.
 */
using DevExpress.XtraTreeList.Nodes;
using System;
using System.IO;
using System.Windows.Forms;

namespace App
{
    public sealed partial class TreeListForm3 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 从文件导入
        /// </summary>
        private void ImportFile()
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.RestoreDirectory = true;
                // One format string receives three localized labels, giving the dialog's file-type
                // filter a choice between the three formats handled below.
                dialog.Filter = string.Format(ResourceStrings.GetString(154342), Localize(ResourceStrings.GetString(101606)), Localize(ResourceStrings.GetString(154486)), Localize(ResourceStrings.GetString(154509)));
                dialog.InitialDirectory = StringCache.Get(ResourceStrings.GetString(154526));
                if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
                {
                    try
                    {
                        // The extension comparison is exact and case-sensitive. A file that
                        // matches none of the three branches adds no node, yet its path is still
                        // stored below.
                        if (Path.GetExtension(dialog.FileName).Equals(ResourceStrings.GetString(154543)))
                        {
                            var jsonStr = DocumentItem2.FromJson(File.ReadAllText(dialog.FileName));
                            AddItemNode(jsonStr);
                        }
                        else if (Path.GetExtension(dialog.FileName).Equals(ResourceStrings.GetString(154558)))
                        {
                            var jsonStr = ArchiveNode.FromJson(File.ReadAllText(dialog.FileName));
                            AddItemNode(jsonStr);
                        }
                        else if (Path.GetExtension(dialog.FileName).Equals(ResourceStrings.GetString(154573)))
                        {
                            var jsonStr = Filter.FromJson(File.ReadAllText(dialog.FileName));
                            AddItemNode(jsonStr);
                        }
                        // The chosen path goes under the same key that InitialDirectory reads, so
                        // the next dialog opens near this file.
                        StringCache.LoadFile(ResourceStrings.GetString(154526), dialog.FileName);
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Localize(ResourceStrings.GetString(154588)) + ex.Message, Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.None);
                        return;
                    }
                }
            }
        }

        private void ImportArchive()
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.RestoreDirectory = true;
                dialog.Filter = string.Format(ResourceStrings.GetString(154629), Localize(ResourceStrings.GetString(153258)));
                dialog.InitialDirectory = StringCache.Get(ResourceStrings.GetString(154526));
                if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
                {
                    try
                    {
                        // The file is parsed before ClearNodes runs, so a malformed file leaves
                        // the current tree untouched and only shows the error box.
                        var jsonStr = FolderItem.FromJson(File.ReadAllText(dialog.FileName));
                        // BeginUpdate holds redrawing while every root node is replaced. The
                        // finally block ensures EndUpdate still runs if AddItemNode throws
                        // partway, though nodes already cleared stay gone.
                        treeList.BeginUpdate();
                        try
                        {
                            treeList.ClearNodes();
                            foreach (var item in jsonStr.Items)
                            {
                                AddItemNode(item);
                            }
                        }
                        finally
                        {
                            treeList.EndUpdate();
                        }
                        StringCache.LoadFile(ResourceStrings.GetString(154526), dialog.FileName);
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Localize(ResourceStrings.GetString(154588)) + ex.Message, Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.None);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 添加属性到小结构树
        /// </summary>
        private void AddItemNode(Criterion property)
        {
            // The label is built with the same format and Key/Name order that BrowseItemPath uses
            // when renaming, so both produce the same cell text.
            var keyStr = string.Format(ResourceStrings.GetString(66880), property.Key, property.Name);
            var text = property.Key;
            // The two arguments become the new root node's cell values in column order.
            var colNode = treeList.Nodes.Add(keyStr, text);
            // The icon is picked by the integer value of PropertyType, so enum values and image
            // list positions must line up.
            colNode.ImageIndex = (int)property.PropertyType;
            colNode.SelectImageIndex = (int)property.PropertyType;
            // Every other method in this file finds the criterion again through this Tag.
            colNode.Tag = property;
        }
        /// <summary>
        /// 上移选中节点
        /// </summary>
        /// <param name="tn"></param>
        private void MoveNodeUp(TreeListNode tn)
        {
            // IndexOf gives -1 for a node outside the root collection. The check below therefore
            // skips both that case and the first node; for example, index 3 moves to 2.
            int tmpIndex = treeList.Nodes.IndexOf(tn);
            if (tmpIndex > 0)
                treeList.SetNodeIndex(tn, tmpIndex - 1);
        }
        /// <summary>
        /// 下移选中节点
        /// </summary>
        /// <param name="tn"></param>
        private void MoveNodeDown(TreeListNode tn)
        {
            int tmpIndex = treeList.Nodes.IndexOf(tn);
            // With 5 root nodes, index 4 is last and stays put, while index 2 moves to 3; -1 is
            // rejected as well.
            if (tmpIndex >= 0 && tmpIndex < treeList.Nodes.Count - 1)
                treeList.SetNodeIndex(tn, tmpIndex + 1);
        }
        /// <summary>
        /// 重命名选中节点
        /// </summary>
        /// <param name="tn"></param>
        private bool BrowseItemPath(TreeListNode tn)
        {
            // A node without a Criterion tag counts as handled and returns true with no dialog
            // shown. Cancelling the dialog is the only path to false.
            Criterion tmp_analysis = tn.Tag as Criterion;

            if (tmp_analysis == null)
                return true;
            using (TextInputForm dialog = new TextInputForm())
            {
                dialog.Text = string.Format(ResourceStrings.GetString(66880), Localize(ResourceStrings.GetString(77364)), tmp_analysis.Name);
                dialog.TextLabel= Localize(ResourceStrings.GetString(78398));
                dialog.TextValue = tmp_analysis.Name;
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    string tmpElementName = dialog.TextValue;
                    tmp_analysis.Name = tmpElementName;
                    // Only the cell in the column named by this resource is rewritten; the node's
                    // other cell values stay as they were.
                    tn.SetValue(ResourceStrings.GetString(154672), string.Format(ResourceStrings.GetString(66880), tmp_analysis.Key, tmp_analysis.Name));
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 删除选中节点
        /// </summary>
        /// <param name="tn"></param>
        private bool DeleteItem(TreeListNode tn)
        {
            // As with renaming, a node without a Criterion tag returns true without asking and
            // without removing anything.
            Criterion tmp_analysis = tn.Tag as Criterion;
            if (tmp_analysis == null)
            {
                return true;
            }
            if (System.Windows.Forms.MessageBox.Show(string.Format(ResourceStrings.GetString(154703), Localize(ResourceStrings.GetString(65032)), tmp_analysis.Key, tmp_analysis.Name), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TreeListNode parentNode = tn.ParentNode;
                tn.Remove();
                if (parentNode != null)
                {
                    // Only one level up is cleaned: a parent left with no children is removed too,
                    // but its own parent is not checked.
                    if (!parentNode.HasChildren)
                    {
                        parentNode.Remove();
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 打开修改Key，name，属性值Dialog
        /// </summary>
        /// <param name="tn"></param>
        private void EditItem(TreeListNode tn)
        {
            // A Criterion tag is required here, since its Value seeds the dialog's selection.
            Criterion tmp_analysis = tn.Tag as Criterion;
            using (ComboLookupForm dialog = new ComboLookupForm())
            {

                dialog.Text = Localize(ResourceStrings.GetString(154110));
                // With AllowCustomValue false, the user can only choose one of the names from
                // GetFilteredNodeNames.
                dialog.AllowCustomValue = false;
                dialog.Prompt = Localize(ResourceStrings.GetString(153258));
                dialog.SelectedValue = tmp_analysis.Value;
                dialog.DataSource = GetFilteredNodeNames();

                if (DialogResult.OK == dialog.ShowDialog(this))
                {
                    // The tagged criterion is not modified. A clone carrying the new Value is
                    // appended to the project's criteria, and the target tree is rebuilt from
                    // them.
                    Criterion item = tmp_analysis.Clone();
                    // A null or non-string selection becomes an empty string, and surrounding
                    // whitespace is trimmed.
                    item.Value = (dialog.SelectedValue as string ?? string.Empty).Trim();
                    Host.Project.Criteria.Add(item);
                    RebuildTargetTree();
                    Host.NotifyChanged(this);
                    // The check is only ever switched on here, never off.
                    if (!collapseCheck.Checked)
                    {
                        collapseCheck.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// 导出到文件
        /// </summary>
        /// <param name="tn">小结构</param>
        private void ExportItem(TreeListNode tn)
        {

            Criterion tmp_analysis = tn.Tag as Criterion;
            // The filter is chosen by runtime type: DocumentItem2 first, then Filter, and any
            // other criterion gets the third label and pattern.
            var fileExtension = tmp_analysis is DocumentItem2 ? Localize(ResourceStrings.GetString(101606)) + ResourceStrings.GetString(154814) : tmp_analysis is Filter ? Localize(ResourceStrings.GetString(154486)) + ResourceStrings.GetString(154775) : Localize(ResourceStrings.GetString(154509)) + ResourceStrings.GetString(154734);

            try
            {
                using (var saveFileDialog = new System.Windows.Forms.SaveFileDialog())
                {
                    saveFileDialog.RestoreDirectory = true;
                    // The criterion's Name is offered as the default file name.
                    saveFileDialog.FileName = tmp_analysis.Name;
                    saveFileDialog.Filter = fileExtension;
                    saveFileDialog.InitialDirectory = StringCache.Get(ResourceStrings.GetString(154526));
                    if (DialogResult.OK == saveFileDialog.ShowDialog())
                    {
                        // The whole criterion is written as JSON, the same text the matching
                        // FromJson in ImportFile reads back.
                        System.IO.File.WriteAllText(saveFileDialog.FileName, tmp_analysis.ToJson());
                        StringCache.LoadFile(ResourceStrings.GetString(154526), saveFileDialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from showing the dialog or writing the file is reported here with
                // an error icon, and the method then returns normally.
                System.Windows.Forms.MessageBox.Show(Localize(ResourceStrings.GetString(15565)) + ex.Message, Localize(ResourceStrings.GetString(11541)), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
