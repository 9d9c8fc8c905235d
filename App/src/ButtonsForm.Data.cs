using System;
using System.Collections.Generic;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.UI.ExpressionEditor;

namespace App
{
    public sealed partial class ButtonsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs on the loader thread started in OnShown: the group's stored expressions are turned
        /// back into the captions the user edits (the reverse of OnConfirmClicked) and written to
        /// the fields on the UI thread.
        /// </summary>
        private void LoadItemData()
        {
            NodeItem item = TheDxGroup;
            if (item == null)
            {
                return;
            }
            DisplayNameMapper mapper = new DisplayNameMapper(typeof(DimensionX.Entity.Report.RptDxItemContext));
            RunInBackground(delegate
            {
                pageNumberEdit.Text = mapper.ToPropertyCriteria(item.PageNumber);
                titleEdit.Text = mapper.ToPropertyCriteria(item.Title);
                keywordsEdit.Text = mapper.ToPropertyCriteria(item.Keywords);
                portEdit.Text = mapper.ToPropertyCriteria(item.Port);
                authorEdit.Text = mapper.ToPropertyCriteria(item.Author);
                dateEdit.Text = mapper.ToPropertyCriteria(item.Date);
                headerEdit.Text = mapper.ToPropertyCriteria(item.Header);
                footerEdit.Text = mapper.ToPropertyCriteria(item.Footer);
                fileTypeEdit.Text = mapper.ToPropertyCriteria(item.FileType);
                dbPathEdit.Text = mapper.ToPropertyCriteria(item.DbPath);
                folderEdit.Text = mapper.ToPropertyCriteria(item.Folder);
                exportNameEdit.Text = mapper.ToPropertyCriteria(item.ExportName);
                exportDirEdit.Text = mapper.ToPropertyCriteria(item.ExportDir);
                backupPathEdit.Text = mapper.ToPropertyCriteria(item.BackupPath);
                lastPathEdit.Text = mapper.ToPropertyCriteria(item.LastPath);
                autoStartCheck.Checked = item.AutoStart;
                compressCheck.Checked = item.Compress;
                backupCheck.Checked = item.Backup;
                logCheck.Checked = item.Log;
                sortCheck.Checked = item.Sort;
            });
        }

        private static bool RunExpressionEditor(ref string expression, ExpressionEditorView view, ExpressionEditorContext context)
        {
            return view.ShowEditor(ref expression, context);
        }

        /// <summary>
        /// Formats one reference chain found by ValidateForm for the warning: the captions along
        /// the chain, then the expression that closes it, as the user typed it.
        /// </summary>
        private sealed class ItemHolder
        {
            public DisplayNameMapper localizer;

            internal string FormatReference(ValueTuple<string, string, List<string>> chain)
            {
                return string.Join(" -> ", chain.Item3) + ": " + localizer.ToPropertyCriteria(chain.Item2);
            }
        }
    }
}
