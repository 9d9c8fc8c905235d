/*
 * Generates report files from the selected templates and edits the entries shown in tree-list
 * editor dialogs. GenerateReport checks that there are templates, a storage path and a file name.
 * It then exports behind a splash screen. If the success box is confirmed, it stores the output
 * path in Tag and closes the form with OK. CommitChanges and AddPage append a picked path or a new
 * expression item to a TreeListEditorForm's binding list, skipping duplicates, then refresh the
 * tree. UpdateSelection2 edits the focused expression item: a single column goes through an
 * expression dialog, and several columns go through a nested list editor whose result replaces the
 * item's columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class ReportForm : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Runs its checks in order: templates, path, file name, then invalid characters. Each
        /// failure shows a message and returns before Export is reached.
        /// </summary>
        private void GenerateReport(object sender, System.EventArgs e)
        {

            if (pages.Count < 1)
            {

                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("请选择一个或多个模板！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string path = this.dataPathEdit.Text.Trim();
            string fileName = this.filterEdit.Text.Trim();
            if (string.IsNullOrEmpty(path))
            {
                System.Windows.Forms.MessageBox.Show("请选择存储文档路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (string.IsNullOrEmpty(fileName))
            {
                System.Windows.Forms.MessageBox.Show(ResourceStrings.GetString(151940), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Only characters invalid in a file name are rejected, so a name like "a|b" stops here
            // because '|' is in GetInvalidFileNameChars.
            if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                DialogResult result3 = System.Windows.Forms.MessageBox.Show(string.Format(ResourceStrings.GetString(62794), fileName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {

                // The check above guarantees pages has at least one entry here. The first entry in
                // enumeration order supplies the key that Export receives as the path type.
                KeyValuePair<string, Building> template = pages.ElementAt(0);
                string pathtype = template.Key;
                // Export runs inside the using block, so the splash is disposed even when Export
                // throws. Any exception then reaches the catch, which only shows its message and
                // leaves the form open.
                using (SplashScreenController splash = new SplashScreenController())
                {

                    splash.TryInitializeSplash();
                    splash.SendLogMessage(string.Format(ResourceStrings.GetString(178303), fileName));
                    Localizer.Export(path, fileName, pages, labels, pathtype, loadedPages, activeRecords, addedPages, matchedItems, aggregateItems, archivedPages, System.Windows.Forms.Application.StartupPath);
                }
                DialogResult result1 = System.Windows.Forms.MessageBox.Show(string.Format("模板成功生成文件{0}到{1}中", fileName, path), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Tag and DialogResult are set only after the success box returns OK. Assigning
                // DialogResult on a modal form closes it.
                if (result1 == System.Windows.Forms.DialogResult.OK)
                {
                    // The result path nests a folder named after the file: path, then fileName,
                    // then fileName followed by a resource suffix and the build channel.
                    Tag = Path.Combine(path, fileName, fileName + ResourceStrings.GetString(178469) + Startup.BuildChannel);
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (Exception ex)
            {

                DialogResult result1 = System.Windows.Forms.MessageBox.Show(ex.Message, ResourceStrings.GetString(178472), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

        }

        /// <summary>
        /// Shows a search dialog owned by the editor. A cancelled dialog, or a path already in the
        /// list, leaves the list and tree untouched.
        /// </summary>
        private void CommitChanges(TreeListEditorForm item)
        {
            FileSearchForm searchForm = new FileSearchForm();
            searchForm.ShowInTaskbar = false;
            // The using block disposes the dialog even though it was created before the block.
            using (searchForm)
            {
                if (searchForm.ShowDialog(item) == System.Windows.Forms.DialogResult.OK)
                {
                    if (!item.BindingList.Contains(searchForm.SelectedPath))
                    {
                        item.BindingList.Add(searchForm.SelectedPath);
                        item.RefreshTree();
                    }
                }
            }
        }

        private void AddPage(TreeListEditorForm item)
        {
            SourcePair selected = SelectPageEntry(item);
            if (selected != null)
            {
                EntryMatcher matcher = new EntryMatcher();
                matcher.EntryKey = selected.SourceParent as Building;
                matcher.EntryData = selected.SourceObject as Drawing2;
                // Duplicate check: each existing item is tested with matcher.HasMatchingEntry
                // against the selected parent and object. Cast throws if the list holds anything
                // other than ExpressionItem.
                if (item.BindingList.Cast<ExpressionItem>().ToList().Exists(new Predicate<ExpressionItem>(matcher.HasMatchingEntry)))
                {
                    System.Windows.Forms.MessageBox.Show(ResourceStrings.GetString(178513), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                IList list = item.BindingList;
                // The new item holds exactly one column, keyed by the parent's name, with code,
                // name and expression copied from the selected drawing entry.
                Dictionary<string, EntryRecord> columns = new Dictionary<string, EntryRecord>();
                string key = matcher.EntryKey.Name;
                EntryRecord column = new EntryRecord(matcher.EntryData.Code, matcher.EntryData.Name);
                column.Expression = matcher.EntryData.Expression;
                columns.Add(key, column);
                list.Add(new ExpressionItem(columns, matcher.EntryKey.Name));
                item.RefreshTree();
            }
        }

        private void UpdateSelection2(TreeListEditorForm item)
        {
            ExpressionItem current = item.FocusedItem as ExpressionItem;
            if (current == null || current.Columns.Count == 0)
            {
                return;
            }
            KeyValuePair<string, EntryRecord> pair;
            // With one column, the expression dialog edits it directly. The tree is refreshed only
            // when that dialog returns true.
            if (current.Columns.Count == 1)
            {
                pair = current.Columns.ElementAt(0);
                EntryRecord column = pair.Value;
                if (ShowExpressionDialog(item, column, ResourceStrings.GetString(114024)))
                {
                    item.RefreshTree();
                    return;
                }
            }
            else
            {
                EditorContext2 context = new EditorContext2();
                context.Owner = this;
                TreeListEditorForm editor = new TreeListEditorForm();
                string format = ResourceStrings.GetString(178542);
                pair = current.Columns.ElementAt(0);
                editor.Text = string.Format(format, pair.Value.Name);
                editor.ShowInTaskbar = false;
                editor.HeaderText = ResourceStrings.GetString(64449);
                editor.BindingList = current.Columns.ToList();
                context.ListBox = editor;
                try
                {
                    // Makes the nested editor half again as tall, e.g. a height of 200 becomes
                    // 300.
                    context.ListBox.Size = new Size(context.ListBox.Width, context.ListBox.Height * 3 / 2);
                    context.ListBox.ObjectToString = new Func<object, string>(ExportWrappedValues);
                    context.ListBox.Adding += new EventHandler<EventArgs>(context.OnAddClicked);
                    context.ListBox.Editing += new EventHandler<EventArgs>(context.OnRemoveClicked);
                    if (context.ListBox.ShowDialog(item) == System.Windows.Forms.DialogResult.OK)
                    {
                        // After OK, the item's columns are rebuilt from the edited list in list
                        // order, keeping only KeyValuePair<string, EntryRecord> entries.
                        current.Columns.Clear();
                        foreach (object entry in context.ListBox.BindingList)
                        {
                            if (entry is KeyValuePair<string, EntryRecord>)
                            {
                                KeyValuePair<string, EntryRecord> column = (KeyValuePair<string, EntryRecord>)entry;
                                current.Columns.Add(column.Key, column.Value);
                            }
                        }
                        // An item left with no columns is removed from the outer list. Otherwise
                        // its name is reset to the first remaining key.
                        if (current.Columns.Count == 0)
                        {
                            item.BindingList.Remove(current);
                        }
                        else
                        {
                            pair = current.Columns.ElementAt(0);
                            current.Name = pair.Key;
                        }
                        item.RefreshTree();
                    }
                }
                finally
                {
                    // The finally block disposes the nested editor whether or not ShowDialog
                    // threw.
                    if (context.ListBox != null)
                    {
                        context.ListBox.Dispose();
                    }
                }
            }
        }
    }
}
