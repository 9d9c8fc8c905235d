using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainForm2 : RibbonForm
    {
        /// <summary>
        /// Removes the workbook from the project; the caller has already asked.
        /// </summary>
        private void DeleteAddress(RecordItem record)
        {
            Presenter.RemoveNode(pageTree, record);
        }

        /// <summary>
        /// Removes the spreadsheet file from the project; the caller has already asked.
        /// </summary>
        private void DeleteAddress(TreeNodeData node)
        {
            Presenter.RemoveNode(pageTree, node);
        }

        /// <summary>
        /// Puts the text format of the workbook back to plain and redraws it.
        /// </summary>
        private void ResetItem(RecordItem record)
        {
            record.Format = new TextFormat();
            Presenter.ApplyFormat(this, record, false, false, false, false);
        }

        /// <summary>
        /// Puts the text format of the spreadsheet file back to plain and redraws it.
        /// </summary>
        private void ResetItem(TreeNodeData node)
        {
            node.Format = new TextFormat();
            Presenter.RefreshView(this);
        }

        /// <summary>
        /// A spreadsheet file is written from the editor; a workbook is kept in the project file,
        /// which is saved with it.
        /// </summary>
        private void SaveDocument(DocumentSession session)
        {
            CompleteEditing();
            if (session is TreeNodeData node)
            {
                RefreshNode(node);
                return;
            }
            Presenter.Save(this);
        }

        /// <summary>
        /// Names a new workbook made from the cell of a workbook and adds it to the project. The
        /// operations run in turn on the cell; without operations the rows of the cell from the
        /// given level on are taken.
        /// </summary>
        private void ShowReport(RecordItem record, CellItem cell, int level, string title, string prompt, List<ColumnInfo2> operations, string suffix)
        {
            Func<RecordItem, CellItem, int, RecordItem> compute;
            if (operations.Count == 0)
            {
                compute = FilterCache.AccumulateRow ?? (FilterCache.AccumulateRow = new Func<RecordItem, CellItem, int, RecordItem>(FilterCache.Default.AppendRow));
            }
            else
            {
                CellRangeFilter filter = new CellRangeFilter();
                filter.Ranges = operations;
                compute = filter.FilterRanges;
            }
            using (TextInputDialog3 dialog = new TextInputDialog3())
            {
                dialog.Text = title;
                dialog.TextLabel = prompt;
                dialog.TextValue = string.Concat(record.Title, suffix);
                dialog.IdLabel = Localize(ResourceStrings.GetString(52334), true);
                dialog.textValidator = new Func<string, bool>(IsKindC);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                RecordItem report = compute(record, cell, level);
                if (report == null)
                {
                    return;
                }
                report.Title = dialog.TextValue;
                report.Name = dialog.TextId;
                Presenter.AddRecord(this, report);
            }
        }

        // The record menu's report entries: each makes a new workbook from the whole workbook.

        private void ExportRows(RecordItem record)
        {
            ShowReport(record, record.Cell, 0, Localize(ResourceStrings.GetString(77377), true), Localize(ResourceStrings.GetString(78104), true), new List<ColumnInfo2>(), ResourceStrings.GetString(78135));
        }

        private void ConfirmExport(RecordItem record)
        {
            ShowReport(record, record.Cell, 0, Localize(ResourceStrings.GetString(77355), true), Localize(ResourceStrings.GetString(78104), true), new List<ColumnInfo2>(), ResourceStrings.GetString(78135));
        }

        private void PasteNode(RecordItem record)
        {
            ShowReport(record, record.Cell, 0, Localize(ResourceStrings.GetString(77447), true), Localize(ResourceStrings.GetString(78104), true), new List<ColumnInfo2>(), ResourceStrings.GetString(78135));
        }

        private void ExportHeaders(RecordItem record)
        {
            ShowReport(record, record.Cell, 0, Localize(ResourceStrings.GetString(77488), true), Localize(ResourceStrings.GetString(78104), true), new List<ColumnInfo2> { ReportCategorizer.Default.Clone() }, ResourceStrings.GetString(78135));
        }

        private void ExportFilteredRecords(RecordItem record)
        {
            ShowReport(record, record.Cell, 0, Localize(ResourceStrings.GetString(77541), true), Localize(ResourceStrings.GetString(78104), true), new List<ColumnInfo2>(), ResourceStrings.GetString(78135));
        }

        private void OpenReport(RecordItem record)
        {
            ShowReport(record, record.Cell, 0, Localize(ResourceStrings.GetString(77574), true), Localize(ResourceStrings.GetString(78104), true), new List<ColumnInfo2>(), ResourceStrings.GetString(78135));
        }

        private void ExportNode(RecordItem record)
        {
            ShowReport(record, record.Cell, 0, Localize(ResourceStrings.GetString(77599), true), Localize(ResourceStrings.GetString(78104), true), new List<ColumnInfo2>(), ResourceStrings.GetString(78135));
        }
    }
}
