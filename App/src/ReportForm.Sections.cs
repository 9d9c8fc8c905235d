/*
 * Offers three editing actions for the sections shown in a TreeListEditorForm, where each section
 * is an ExpressionItem that maps page names to EntryRecord values. ImportPages merges the checked
 * sections into one, AddSectionFromItem creates a one-entry section from a user pick, and
 * EditSelectedSection edits the focused section's entries. Each action changes editor.BindingList
 * and then calls editor.RefreshTree so the tree shows the change; any rule violation shows a
 * warning and leaves the list untouched.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class ReportForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Merges every checked section whose entries resolve to a known page node into a single
        /// section that takes the first such section's name, after checking that no page name
        /// repeats and that all resolved nodes share one Kind and one Mode.
        /// </summary>
        private void ImportPages(TreeListEditorForm editor)
        {
            List<ExpressionItem> selectedGroups = new List<ExpressionItem>();
            var namesAndItems = new List<(string Name, NodeItem Item)>();

            string duplicateName = "";
            Dictionary<string, EntryRecord> mergedEntries;
            ExpressionItem merged;
            ExpressionItem cur;
            Building page;
            NodeItem item;

            foreach (object row in editor.CheckedItems)
            {
                cur = row as ExpressionItem;
                if (cur != null)
                {
                    foreach (var prop in cur.Entries)
                    {
                        // An entry counts only if its key names a page in pages and its Code names
                        // a node on that page; unresolved entries are skipped, and a section with
                        // none is left out of the merge.
                        if (pages.TryGetValue(prop.Key, out page) &&
                            page.Nodes.TryGetValue(prop.Value.Code, out item))
                        {
                            // A section is added once per resolved entry, so a section with two
                            // resolved entries appears twice here.
                            selectedGroups.Add(cur);
                            namesAndItems.Add((prop.Key, item));
                        }
                    }
                }
            }

            // With nothing resolved there is nothing to merge, and the method returns quietly.
            if (selectedGroups.Count < 1)
                return;

            // Two checked sections holding entries for the same page would collide in the merged
            // dictionary, so the merge stops with a warning.
            if (DictionaryBuilder.HasDuplicate(namesAndItems.Select(x => x.Name), ref duplicateName))
            {
                MessageBox.Show(GetLocalizedText(ResourceStrings.GetString(178805), EmbeddedPayload.ReadInt32(87496) != 0),
                    GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(87500) != 0),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Mixed node kinds or modes cannot share one section, so the merge is refused.
            if (namesAndItems.Select(x => x.Item.Kind).Distinct().Count() != 1 ||
                namesAndItems.Select(x => x.Item.Mode).Distinct().Count() != 1)
            {
                DialogResult res = MessageBox.Show(
                    GetLocalizedText(ResourceStrings.GetString(178872), EmbeddedPayload.ReadInt32(87520) != 0),
                    GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(87524) != 0),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            mergedEntries = new Dictionary<string, EntryRecord>();
            foreach (ExpressionItem group in selectedGroups)
            {
                // The dictionary indexer overwrites on a repeated key, but the duplicate check
                // above means no key repeats by this point.
                foreach (var prop in group.Entries)
                    mergedEntries[prop.Key] = prop.Value;
            }

            merged = new ExpressionItem(mergedEntries, selectedGroups[0].Name);
            // The originals are removed before the merged section is added, so the list ends up
            // holding the merged section in their place.
            foreach (ExpressionItem group in selectedGroups)
                editor.BindingList.Remove(group);

            editor.BindingList.Add(merged);
            editor.RefreshTree();
        }

        /// <summary>
        /// Creates a section with a single entry, keyed and named by the chosen building and built
        /// from the chosen record's Code and Caption, unless some existing section already contains
        /// that entry.
        /// </summary>
        private void AddSectionFromItem(TreeListEditorForm editor)
        {
            // A null result means the pick was cancelled, and nothing changes.
            SourcePair selected = SelectGroupEntry(editor);
            if (selected == null)
                return;

            EntryContainsChecker checker = new EntryContainsChecker();
            checker.EntryKey = selected.SourceParent as Building;
            checker.Model = selected.SourceObject as RecordItem;
            if (editor.BindingList.Cast<ExpressionItem>().ToList().Exists(checker.ContainsEntry))
            {
                MessageBox.Show(GetLocalizedText(ResourceStrings.GetString(178975), EmbeddedPayload.ReadInt32(87540) != 0),
                    GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(87544) != 0),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            IList items = editor.BindingList;
            Dictionary<string, EntryRecord> entries = new Dictionary<string, EntryRecord>();
            string name = checker.EntryKey.Name;
            entries[name] = new EntryRecord(checker.Model.Code, checker.Model.Caption);
            items.Add(new ExpressionItem(entries, checker.EntryKey.Name));
            editor.RefreshTree();
        }

        /// <summary>
        /// Edits the focused section: a section with one entry opens the expression dialog
        /// directly, while a larger section opens a nested list editor over its entries.
        /// </summary>
        private void EditSelectedSection(TreeListEditorForm editor)
        {
            ExpressionItem section = editor.FocusedItem as ExpressionItem;
            if (section == null || section.Entries.Count == 0)
                return;

            KeyValuePair<string, EntryRecord> first;
            if (section.Entries.Count == 1)
            {
                first = section.Entries.ElementAt(0);
                EntryRecord entry = first.Value;
                // The tree is refreshed only when the dialog reports a change.
                if (ShowExpressionDialog(editor, entry, GetLocalizedText(ResourceStrings.GetString(9910), EmbeddedPayload.ReadInt32(87564) != 0)))
                    editor.RefreshTree();
                return;
            }

            EditorContext context = new EditorContext();
            context.Owner = this;
            TreeListEditorForm listEditor = new TreeListEditorForm();
            string title = GetLocalizedText(ResourceStrings.GetString(179006), EmbeddedPayload.ReadInt32(87568) != 0);
            first = section.Entries.ElementAt(0);
            listEditor.Text = string.Format(title, first.Value.Caption);
            listEditor.EnableAdding = EmbeddedPayload.ReadInt32(87576) != 0;
            listEditor.HeaderText = GetLocalizedText(ResourceStrings.GetString(76665), EmbeddedPayload.ReadInt32(87580) != 0);
            // ToList copies the entries into a separate list, so cancelling the nested editor
            // leaves the section's dictionary as it was.
            listEditor.BindingList = section.Entries.ToList();
            context.ListBox = listEditor;
            try
            {
                context.ListBox.Size = new Size(context.ListBox.Width,
                    context.ListBox.Height * EmbeddedPayload.ReadInt32(87584) / EmbeddedPayload.ReadInt32(87588));
                context.ListBox.ObjectToString = new Func<object, string>(ExportWrappedValues);
                context.ListBox.Adding += context.OnAddClicked;
                context.ListBox.Editing += context.OnRemoveClicked;
                if (context.ListBox.ShowDialog(editor) == DialogResult.OK)
                {
                    // On OK the dictionary is rebuilt from the edited list, and rows that are not
                    // entry pairs are ignored.
                    section.Entries.Clear();
                    foreach (object row in context.ListBox.BindingList)
                    {
                        if (row is KeyValuePair<string, EntryRecord> pair)
                            section.Entries[pair.Key] = pair.Value;
                    }

                    // A section emptied in the editor is dropped from the list; otherwise it is
                    // renamed after its first remaining key.
                    if (section.Entries.Count == 0)
                        editor.BindingList.Remove(section);
                    else
                        section.Name = section.Entries.ElementAt(0).Key;

                    editor.RefreshTree();
                }
            }
            finally
            {
                // The nested editor is disposed even if setup or the dialog throws.
                if (context.ListBox != null)
                    context.ListBox.Dispose();
            }
        }
    }
}
