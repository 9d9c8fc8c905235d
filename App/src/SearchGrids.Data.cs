using System;
using System.Collections.Generic;
using System.Data;

namespace App
{
    public sealed partial class ItemPickerControl
    {
        /// <summary>
        /// Shows the found rows, unchecked, under the column names the picker reads back.
        /// </summary>
        private void BindItems(List<GridRowItem> items)
        {
            DataTable table = new DataTable();
            table.Columns.Add(ResourceStrings.GetString(14594), typeof(bool));
            table.Columns.Add(Localize(ResourceStrings.GetString(9369)), typeof(string));
            table.Columns.Add(Localize(ResourceStrings.GetString(9378)), typeof(string));
            table.Columns.Add(Localize(ResourceStrings.GetString(18475)), typeof(string));
            table.Columns.Add(ResourceStrings.GetString(14636), typeof(string));
            table.Columns.Add(ResourceStrings.GetString(14655), typeof(string));
            foreach (GridRowItem item in items)
            {
                table.Rows.Add(false, item.Code ?? string.Empty, item.Name ?? string.Empty, item.Category ?? string.Empty, item.Id ?? string.Empty, item.Tag ?? string.Empty);
            }
            gridControl.DataSource = table;
            gridControl.Visible = true;
        }
    }

    public sealed partial class PageListControl
    {
        /// <summary>
        /// Shows the found pages, unchecked, under the column names the list reads back.
        /// </summary>
        private void ShowPages(List<CellItem2> pages)
        {
            DataTable table = new DataTable();
            table.Columns.Add(ResourceStrings.GetString(14594), typeof(bool));
            table.Columns.Add(Localize(ResourceStrings.GetString(9369)), typeof(string));
            table.Columns.Add(Localize(ResourceStrings.GetString(9378)), typeof(string));
            table.Columns.Add(Localize(ResourceStrings.GetString(18475)), typeof(string));
            table.Columns.Add(ResourceStrings.GetString(14636), typeof(string));
            table.Columns.Add(ResourceStrings.GetString(14655), typeof(string));
            foreach (CellItem2 page in pages)
            {
                table.Rows.Add(false, page.Code ?? string.Empty, page.Name ?? string.Empty, page.Kind ?? string.Empty, page.SheetKey ?? string.Empty, page.PageKey ?? string.Empty);
            }
            pageGridControl.DataSource = table;
            pageGridControl.Visible = true;
        }

        /// <summary>
        /// Shows the rules of the selected page; a rule without a caption or a name leaves that
        /// cell empty (DBNull), which the row style marks.
        /// </summary>
        private void ShowCellRules(IList<CellRule> rules)
        {
            DataTable table = new DataTable();
            table.Columns.Add(Localize(ResourceStrings.GetString(9369)), typeof(string));
            table.Columns.Add(Localize(ResourceStrings.GetString(9378)), typeof(string));
            table.Columns.Add("Category", typeof(string));
            table.Columns.Add("Expression", typeof(string));
            foreach (CellRule rule in rules)
            {
                table.Rows.Add((object)rule.Caption ?? DBNull.Value, (object)rule.Name ?? DBNull.Value, rule.Category, rule.Expression);
            }
            ruleGridControl.DataSource = table;
        }
    }

    public sealed partial class SearchGridPanel
    {
        /// <summary>
        /// Shows the found rows, unchecked, under the column names the panel reads back.
        /// </summary>
        private void LoadItems(List<ListItemSource> items)
        {
            DataTable table = new DataTable();
            table.Columns.Add(CheckBoxFieldName, typeof(bool));
            table.Columns.Add(LGNUMfiledName, typeof(string));
            table.Columns.Add(LGTYPfieldName, typeof(string));
            table.Columns.Add(MATNRfiledName, typeof(string));
            table.Columns.Add(VBELNfieldName, typeof(string));
            foreach (ListItemSource item in items)
            {
                table.Rows.Add(false, item.LGNUM ?? string.Empty, item.LGTYP ?? string.Empty, item.MATNR ?? string.Empty, item.VBELN ?? string.Empty);
            }
            gridControl1.DataSource = table;
            gridControl1.Visible = true;
        }
    }
}
