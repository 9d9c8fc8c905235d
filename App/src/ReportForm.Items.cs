/*
 * Adds and edits expression items in a tree-list editor, and offers three lookup dialogs that pick
 * a drawing, node or record from the pages collection. AddItem takes a picked SourcePair, refuses
 * it when CopyPageFilter.FindCopy matches an item already in the editor's list, and otherwise
 * appends a new ExpressionItem keyed by the page name. EditItem either opens an expression dialog
 * on one entry or opens a nested TreeListEditorForm over all entries, then rebuilds the item's
 * dictionary from what that dialog returns. The three Select methods share one pattern: flatten
 * pages into SourcePair rows, bind them to a ComboLookupForm, and return the chosen pair or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
    public sealed partial class ReportForm : XtraForm
    {
        /// <summary>
        /// Appends one ExpressionItem built from a picked calculated field, unless a matching copy
        /// is already listed; the editor is refreshed only when the list actually changed.
        /// </summary>
        private void AddItem(TreeListEditorForm editor)
        {
            // A null result ends the method with no change to the editor.
            SourcePair selection = PickCalculatedField(editor);
            if (selection != null)
            {
                CopyPageFilter filter = new CopyPageFilter();
                // Both as-casts assume the pair holds a Building parent and a CalculatedFields
                // object, since their Name and Expression are read below without a null check.
                filter.page = selection.SourceParent as Building;
                filter.copyStore = selection.SourceObject as CalculatedFields;
                // Cast throws InvalidCastException if any list element is not an ExpressionItem;
                // Exists calls FindCopy on each element of the copied list until one returns true.
                if (editor.BindingList.Cast<ExpressionItem>().ToList().Exists(new Predicate<ExpressionItem>(filter.FindCopy)))
                {
                    XtraMessageBox.Show(
                        GetLocalizedText(ResourceStrings.GetString(179111), EmbeddedPayload.ReadInt32(87720) != 0),
                        GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(87724) != 0),
                        (MessageBoxButtons)EmbeddedPayload.ReadInt32(87728),
                        (MessageBoxIcon)EmbeddedPayload.ReadInt32(87732));
                    // Leaves the list untouched after the message box, so a duplicate is never
                    // added.
                    return;
                }
                IList items = editor.BindingList;
                Dictionary<string, EntryRecord> entries = new Dictionary<string, EntryRecord>();
                string pageName = filter.page.Name;
                // The new item's dictionary starts with exactly one entry, keyed by the page name
                // and holding the field's name and expression.
                entries.Add(pageName, new EntryRecord(filter.copyStore.Name, filter.copyStore.Expression));
                items.Add(new ExpressionItem(entries, filter.page.Name));
                editor.RefreshTree();
            }
        }

        /// <summary>
        /// Edits the focused ExpressionItem; does nothing when no ExpressionItem is focused or it
        /// has no entries.
        /// </summary>
        private void EditItem(TreeListEditorForm editor)
        {
            ExpressionItem item = editor.FocusedItem as ExpressionItem;
            if (item == null || item.Entries.Count == 0)
            {
                return;
            }
            KeyValuePair<string, EntryRecord> entry;
            if (item.Entries.Count == EmbeddedPayload.ReadInt32(87736))
            {
                entry = item.Entries.ElementAt(EmbeddedPayload.ReadInt32(87740));
                EntryRecord record = entry.Value;
                // The tree is refreshed only when the expression dialog reports a change.
                if (ShowExpressionDialog(editor, record, GetLocalizedText(ResourceStrings.GetString(104995), EmbeddedPayload.ReadInt32(87744) != 0)))
                {
                    editor.RefreshTree();
                }
                return;
            }

            // FormCapture carries this form and the nested dialog to the rename handlers wired
            // below.
            FormCapture capture = new FormCapture();
            capture.form = this;
            TreeListEditorForm dialog = new TreeListEditorForm();
            string caption = GetLocalizedText(ResourceStrings.GetString(179154), EmbeddedPayload.ReadInt32(87748) != 0);
            entry = item.Entries.ElementAt(EmbeddedPayload.ReadInt32(87752));
            dialog.Text = string.Format(caption, entry.Value.Name);
            dialog.EnableAdding = EmbeddedPayload.ReadInt32(87756) != 0;
            dialog.HeaderText = GetLocalizedText(ResourceStrings.GetString(76298), EmbeddedPayload.ReadInt32(87760) != 0);
            // ToList copies the pairs into a new list, so the dialog's edits reach item.Entries
            // only through the rebuild after it is accepted.
            dialog.BindingList = item.Entries.ToList();
            capture.sourceControl = dialog;
            try
            {
                // Multiplying before dividing keeps the fractional part of the scaled height from
                // being lost to integer truncation.
                capture.sourceControl.Size = new Size(capture.sourceControl.Width, capture.sourceControl.Height * EmbeddedPayload.ReadInt32(87764) / EmbeddedPayload.ReadInt32(87768));
                capture.sourceControl.ObjectToString = new Func<object, string>(BuildPageKey);
                capture.sourceControl.Adding += new EventHandler<EventArgs>(capture.OnRenamePage);
                capture.sourceControl.Editing += new EventHandler<EventArgs>(capture.OnRenamePageRemoved);
                if ((int)capture.sourceControl.ShowDialog(editor) == EmbeddedPayload.ReadInt32(87772))
                {
                    // Clears and refills the dictionary from the dialog's list; only KeyValuePair
                    // elements are copied back, and a repeated key would make Dictionary.Add throw
                    // ArgumentException.
                    item.Entries.Clear();
                    foreach (object value in capture.sourceControl.BindingList)
                    {
                        if (value is KeyValuePair<string, EntryRecord>)
                        {
                            KeyValuePair<string, EntryRecord> pair = (KeyValuePair<string, EntryRecord>)value;
                            item.Entries.Add(pair.Key, pair.Value);
                        }
                    }
                    // An item left with no entries is removed from the outer editor instead of
                    // being kept empty.
                    if (item.Entries.Count == 0)
                    {
                        editor.BindingList.Remove(item);
                    }
                    else
                    {
                        entry = item.Entries.ElementAt(EmbeddedPayload.ReadInt32(87776));
                        // The item's name follows the key of the chosen remaining entry, so
                        // renames or removals inside the dialog carry over.
                        item.Name = entry.Key;
                    }
                    editor.RefreshTree();
                }
            }
            finally
            {
                // Runs even if the dialog or a handler throws, so the nested form is always
                // disposed.
                if (capture.sourceControl != null)
                {
                    capture.sourceControl.Dispose();
                }
            }
        }

        /// <summary>
        /// Lets the user pick one drawing across all pages; pages without drawings contribute no
        /// rows.
        /// </summary>
        private SourcePair SelectPageEntry(Form owner)
        {
            List<SourcePair> entries = new List<SourcePair>();
            foreach (KeyValuePair<string, Building> page in pages)
            {
                foreach (KeyValuePair<string, Drawing2> drawing in page.Value.Drawings)
                {
                    entries.Add(new SourcePair(page.Value, drawing.Value));
                }
            }
            ComboLookupForm dialog = new ComboLookupForm();
            dialog.Text = GetLocalizedText(ResourceStrings.GetString(115782), EmbeddedPayload.ReadInt32(87780) != 0);
            dialog.AllowEmpty = EmbeddedPayload.ReadInt32(87784) != 0;
            dialog.Prompt = GetLocalizedText(ResourceStrings.GetString(64449), EmbeddedPayload.ReadInt32(87788) != 0);
            dialog.DataSource = entries;
            // Preselects an entry only when the list is longer than the threshold read from
            // EmbeddedPayload; otherwise nothing starts selected.
            dialog.SelectedValue = entries.Count > EmbeddedPayload.ReadInt32(87792) ? entries[EmbeddedPayload.ReadInt32(87796)] : null;
            // The using block disposes the dialog after ShowDialog on every path, including both
            // returns.
            using (dialog)
            {
                if ((int)dialog.ShowDialog(owner) == EmbeddedPayload.ReadInt32(87800))
                {
                    // The as-cast yields null if the selected value is not a SourcePair, which
                    // callers treat like a cancel.
                    return dialog.SelectedValue as SourcePair;
                }
                return null;
            }
        }

        /// <summary>
        /// Same flow as SelectPageEntry, but lists each page's Nodes instead of its drawings.
        /// </summary>
        private SourcePair SelectRegionEntry(Form owner)
        {
            List<SourcePair> entries = new List<SourcePair>();
            foreach (KeyValuePair<string, Building> page in pages)
            {
                foreach (KeyValuePair<string, NodeItem> node in page.Value.Nodes)
                {
                    entries.Add(new SourcePair(page.Value, node.Value));
                }
            }
            ComboLookupForm dialog = new ComboLookupForm();
            dialog.Text = GetLocalizedText(ResourceStrings.GetString(120315), EmbeddedPayload.ReadInt32(87804) != 0);
            dialog.AllowEmpty = EmbeddedPayload.ReadInt32(87808) != 0;
            dialog.Prompt = GetLocalizedText(ResourceStrings.GetString(178025), EmbeddedPayload.ReadInt32(87812) != 0);
            dialog.DataSource = entries;
            dialog.SelectedValue = entries.Count > EmbeddedPayload.ReadInt32(87816) ? entries[EmbeddedPayload.ReadInt32(87820)] : null;
            using (dialog)
            {
                if ((int)dialog.ShowDialog(owner) == EmbeddedPayload.ReadInt32(87824))
                {
                    return dialog.SelectedValue as SourcePair;
                }
                return null;
            }
        }

        /// <summary>
        /// Same flow as SelectPageEntry, but lists each page's Records; an empty result still shows
        /// the dialog.
        /// </summary>
        private SourcePair SelectGroupEntry(Form owner)
        {
            List<SourcePair> entries = new List<SourcePair>();
            foreach (KeyValuePair<string, Building> page in pages)
            {
                foreach (KeyValuePair<string, RecordItem> record in page.Value.Records)
                {
                    entries.Add(new SourcePair(page.Value, record.Value));
                }
            }
            ComboLookupForm dialog = new ComboLookupForm();
            dialog.Text = GetLocalizedText(ResourceStrings.GetString(179191), EmbeddedPayload.ReadInt32(87828) != 0);
            dialog.AllowEmpty = EmbeddedPayload.ReadInt32(87832) != 0;
            dialog.Prompt = GetLocalizedText(ResourceStrings.GetString(76665), EmbeddedPayload.ReadInt32(87836) != 0);
            dialog.DataSource = entries;
            dialog.SelectedValue = entries.Count > EmbeddedPayload.ReadInt32(87840) ? entries[EmbeddedPayload.ReadInt32(87844)] : null;
            using (dialog)
            {
                if ((int)dialog.ShowDialog(owner) == EmbeddedPayload.ReadInt32(87848))
                {
                    return dialog.SelectedValue as SourcePair;
                }
                return null;
            }
        }
    }
}
