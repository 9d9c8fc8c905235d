/*
 * Lets the user pick report sources and edit expressions through modal dialogs on the report form.
 * Three picker methods flatten every page in pages into SourcePair items (columns, relations or
 * calculated fields), show them in a ComboLookupForm and return the chosen pair, or null on
 * cancel. ShowExpressionDialog edits an entry's expression and name in place. EditExpression opens
 * the DevExpress expression editor over columns built by reflection, and RefreshExpressionText
 * rewrites the description memo from the current data path and filter.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.Data.Browsing;
using DimensionX;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.Data.Controls.ExpressionEditor;
using System.Linq;
using System.ComponentModel;
using DimensionX.Entity.Report;
using System.Reflection;

namespace App
{
    public sealed partial class ReportForm : XtraForm
    {
        /// <summary>
        /// Walks every page and every tree node under it, pairing each node with its owning page so
        /// the caller also knows which page the chosen column belongs to; list order follows the
        /// dictionaries' enumeration order.
        /// </summary>
        private SourcePair PickColumn(Form owner)
        {
            List<SourcePair> items = new List<SourcePair>();
            foreach (KeyValuePair<string, Building> page in pages)
            {
                foreach (KeyValuePair<string, TreeNodeData> column in page.Value.TreeNodes)
                {
                    items.Add(new SourcePair(page.Value, column.Value));
                }
            }

            using (ComboLookupForm lookup = new ComboLookupForm())
            {
                lookup.Text = GetLocalizedText(ResourceStrings.GetString(179191), false);
                lookup.ShowIcon = false;
                lookup.Prompt = GetLocalizedText(ResourceStrings.GetString(76665), false);
                lookup.DataSource = items;
                // Preselects the first item so that pressing OK without touching the combo returns
                // it; with no items, nothing is selected.
                lookup.SelectedValue = items.Count > 0 ? items[0] : null;

                if (lookup.ShowDialog(owner) != DialogResult.OK)
                {
                    return null;
                }
                // Null comes back both on cancel and when the selected value is not a SourcePair.
                return lookup.SelectedValue as SourcePair;
            }
        }

        /// <summary>
        /// Same flow as PickColumn, but over each page's Entries, so each item pairs a page with
        /// one of its relation roots.
        /// </summary>
        private SourcePair PickRelation(Form owner)
        {
            List<SourcePair> items = new List<SourcePair>();
            foreach (KeyValuePair<string, Building> page in pages)
            {
                foreach (KeyValuePair<string, EntryRoot> relation in page.Value.Entries)
                {
                    items.Add(new SourcePair(page.Value, relation.Value));
                }
            }

            using (ComboLookupForm lookup = new ComboLookupForm())
            {
                lookup.Text = GetLocalizedText(ResourceStrings.GetString(179220), false);
                lookup.ShowIcon = false;
                lookup.Prompt = GetLocalizedText(ResourceStrings.GetString(54808), false);
                lookup.DataSource = items;
                lookup.SelectedValue = items.Count > 0 ? items[0] : null;

                if (lookup.ShowDialog(owner) != DialogResult.OK)
                {
                    return null;
                }
                return lookup.SelectedValue as SourcePair;
            }
        }

        /// <summary>
        /// Same flow again, this time over each page's Calculations.
        /// </summary>
        private SourcePair PickCalculatedField(Form owner)
        {
            List<SourcePair> items = new List<SourcePair>();
            foreach (KeyValuePair<string, Building> page in pages)
            {
                foreach (KeyValuePair<string, CalculatedFields> calculated in page.Value.Calculations)
                {
                    items.Add(new SourcePair(page.Value, calculated.Value));
                }
            }

            using (ComboLookupForm lookup = new ComboLookupForm())
            {
                lookup.Text = GetLocalizedText(ResourceStrings.GetString(179247), false);
                lookup.ShowIcon = false;
                lookup.Prompt = GetLocalizedText(ResourceStrings.GetString(76298), false);
                lookup.DataSource = items;
                lookup.SelectedValue = items.Count > 0 ? items[0] : null;

                if (lookup.ShowDialog(owner) != DialogResult.OK)
                {
                    return null;
                }
                return lookup.SelectedValue as SourcePair;
            }
        }

        /// <summary>
        /// Shows both fields prefilled from entry. The entry is changed only when the dialog is
        /// confirmed and both texts are non-empty, so a false return always leaves entry untouched.
        /// </summary>
        private bool ShowExpressionDialog(Form owner, EntryRecord entry, string title)
        {
            using (TextInputDialog2 dialog = new TextInputDialog2())
            {
                // The format string receives four arguments in this order: title, entry name, a
                // localized string and the entry description.
                dialog.Text = string.Format(ResourceStrings.GetString(179276), new object[]
                {
                    title,
                    entry.Name,
                    GetLocalizedText(ResourceStrings.GetString(11312), false),
                    entry.Description
                });
                dialog.TextLabel = GetLocalizedText(ResourceStrings.GetString(179321), false);
                dialog.TextValue = entry.Expression;
                dialog.TextLabel2 = GetLocalizedText(ResourceStrings.GetString(179380), false);
                dialog.TextValue2 = entry.Name;

                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }

                string expression = dialog.TextValue;
                string name = dialog.TextValue2;
                // An empty expression or name is rejected with a warning instead of being written
                // back.
                if (string.IsNullOrEmpty(expression) || string.IsNullOrEmpty(name))
                {
                    XtraMessageBox.Show(
                        GetLocalizedText(ResourceStrings.GetString(179431), false),
                        GetLocalizedText(ResourceStrings.GetString(11312), false),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return false;
                }

                entry.Expression = expression;
                entry.Name = name;
                return true;
            }
        }

        private void RefreshExpressionText()
        {
            // Guards the ElementAt(0) below, which would throw on an empty dictionary.
            if (pages.Count == 0) return;
            string dataPath = dataPathEdit.Text;
            string filter = filterEdit.Text;
            KeyValuePair<string, Building> firstPair = pages.ElementAt(0);
            // The first page's Records are passed alongside the full pages collection and the
            // form's other collections; the result replaces the memo text outright.
            string expression = Localizer.DefaultFormat(dataPath, filter, pages, labels, firstPair.Value.Records, loadedPages, activeRecords, addedPages, matchedItems, aggregateItems, archivedPages);
            descriptionMemo.Text = expression;
        }

        #region Field

        /// <summary>
        /// Returns the editor's result. The expression is passed by ref so the editor can write the
        /// edited text back into the caller's variable.
        /// </summary>
        private static bool EditExpression(ref string expression)
        {
            ExpressionEditorContext dxCxt = new ExpressionEditorContext();
            // Every public property of RptDxObjectDescContext becomes one editor column, so each
            // must carry DisplayName, Category and Description attributes, or ElementAt(0) throws.
            PropertyInfo[] propArray = typeof(RptDxObjectDescContext).GetProperties();
            PropertyInfo prop;
            for (int i = 0; i < propArray.Length; i++)
            {
                prop = propArray[i];
                ColumnInfo col = new ColumnInfo();
                col.Name = prop.Name;
                col.DisplayName = (prop.GetCustomAttributes(typeof(DisplayNameAttribute), true).ElementAt(0) as DisplayNameAttribute).DisplayName;
                col.Category = (prop.GetCustomAttributes(typeof(CategoryAttribute), true).ElementAt(0) as CategoryAttribute).Category;
                col.Description = (prop.GetCustomAttributes(typeof(DescriptionAttribute), true).ElementAt(0) as DescriptionAttribute).Description;
                dxCxt.Columns.Add(col);
            }
            using (var dlg = new ExpressionEditorView())
            {
                return dlg.ShowEditor(ref expression, dxCxt);
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container when called from Dispose(), then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
