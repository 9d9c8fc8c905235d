/*
 * Provides three editing actions for a tree-list editor of ExpressionItem groups: merging the
 * checked groups into one, adding a one-entry group from a selected region pair, and editing the
 * focused group's entries. Each action changes editor.BindingList and then calls RefreshTree so
 * the tree shows the change. Merging first matches each entry against the pages lookup and refuses
 * to go on when keys repeat or when the matched drawings' setting or scale values don't give the
 * expected number of distinct values.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace App
{
    public sealed partial class ReportForm : XtraForm
    {
        /// <summary>
        /// Rows that are not ExpressionItem are skipped. A group is added once for each of its
        /// entries that has a drawing in pages, so one group can appear in groups more than once,
        /// paired position by position with drawings.
        /// </summary>
        private void ImportEntries(TreeListEditorForm editor)
        {
            var groups = new List<ExpressionItem>();
            var drawings = new List<(string, Drawing2)>();
            string duplicate = default;

            foreach (object checkedItem in editor.CheckedItems)
            {
                var group = checkedItem as ExpressionItem;
                if (group == null)
                {
                    continue;
                }

                foreach (var entry in group.Entries)
                {
                    if (pages.TryGetValue(entry.Key, out var page)
                        && page.Drawings.TryGetValue(entry.Value.Code, out var drawing))
                    {
                        groups.Add(group);
                        drawings.Add((entry.Key, drawing));
                    }
                }
            }

            // Stops without a message when fewer entries matched than the count read from the
            // embedded data.
            if (groups.Count < EmbeddedPayload.ReadInt32(87384))
            {
                return;
            }

            // TryFindDuplicate runs over the TupleKey projection of each matched pair and fills
            // duplicate when a value repeats. In that case a message is shown and the editor list
            // is left unchanged.
            if (DictionaryBuilder.TryFindDuplicate<string>(drawings.Select(DelegateCache.Instance.TupleKey), ref duplicate))
            {
                InstanceHolder1263.Show(
                    GetLocalizedText(ResourceStrings.GetString(178581), EmbeddedPayload.ReadInt32(87388) != 0),
                    GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(87392) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(87396),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(87400));
                return;
            }

            // Distinct TupleSetting and TupleScale values are counted separately, and each count
            // must equal its own expected value read from the embedded data.
            if (drawings.Select(DelegateCache.Instance.TupleSetting).Distinct().Count() != EmbeddedPayload.ReadInt32(87404)
                || drawings.Select(DelegateCache.Instance.TupleScale).Distinct().Count() != EmbeddedPayload.ReadInt32(87408))
            {
                InstanceHolder1263.Show(
                    GetLocalizedText(ResourceStrings.GetString(178648), EmbeddedPayload.ReadInt32(87412) != 0),
                    GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(87416) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(87420),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(87424));
                return;
            }

            // Entries from all groups go into one dictionary. A later group's entry replaces an
            // earlier one with the same key.
            var entries = new Dictionary<string, EntryRecord>();
            foreach (var group in groups)
            {
                foreach (var entry in group.Entries)
                {
                    entries[entry.Key] = entry.Value;
                }
            }

            // The merged item takes the name of the group at the embedded-data index in groups.
            var merged = new ExpressionItem(entries, groups[EmbeddedPayload.ReadInt32(87428)].Name);

            // The source groups are removed before the merged item is added, so the list ends with
            // a single combined item in their place.
            foreach (var group in groups)
            {
                editor.BindingList.Remove(group);
            }
            editor.BindingList.Add(merged);

            editor.RefreshTree();
        }

        private void AddEntry(TreeListEditorForm editor)
        {
            // When SelectRegionEntry returns null, the method does nothing.
            SourcePair pair = SelectRegionEntry(editor);

            if (pair != null)
            {
                var checker = new EntryFilterChecker();
                checker.EntryKey = pair.SourceParent as Building;
                checker.Model = pair.SourceObject as NodeItem;

                // If any existing item already holds this building and node (tested by
                // ContainsEntry), a message is shown and nothing is added.
                if (editor.BindingList.Cast<ExpressionItem>().ToList().Exists(checker.ContainsEntry))
                {
                    InstanceHolder1263.Show(
                        GetLocalizedText(ResourceStrings.GetString(178741), EmbeddedPayload.ReadInt32(87432) != 0),
                        GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(87436) != 0),
                        (MessageBoxButtons)EmbeddedPayload.ReadInt32(87440),
                        (MessageBoxIcon)EmbeddedPayload.ReadInt32(87444));
                    return;
                }

                IList items = editor.BindingList;
                var entries = new Dictionary<string, EntryRecord>();
                var entry = new EntryRecord(checker.Model.Name, checker.Model.Value);
                entry.Source = checker.Model.Key;
                // The record is keyed by the building's Code, and the new item is named with that
                // same Code.
                entries[checker.EntryKey.Code] = entry;

                items.Add(new ExpressionItem(entries, checker.EntryKey.Code));

                editor.RefreshTree();
            }
        }

        private void UpdateSelection(TreeListEditorForm editor)
        {
            // Nothing happens when no ExpressionItem is focused or it has no entries.
            var item = editor.FocusedItem as ExpressionItem;

            if (item == null || item.Entries.Count == 0)
            {
                return;
            }

            KeyValuePair<string, EntryRecord> keyValue;

            // When the entry count equals the embedded value, that single record is edited
            // directly. The tree refreshes only if ShowExpressionDialog returns true.
            if (item.Entries.Count == EmbeddedPayload.ReadInt32(87448))
            {
                keyValue = item.Entries.ElementAt(EmbeddedPayload.ReadInt32(87452));
                EntryRecord record = keyValue.Value;

                if (ShowExpressionDialog(editor, record, GetLocalizedText(ResourceStrings.GetString(10499), EmbeddedPayload.ReadInt32(87456) != 0)))
                {
                    editor.RefreshTree();
                }
                return;
            }

            var actions = new EntryListActions();
            actions.Owner = this;

            string caption = GetLocalizedText(ResourceStrings.GetString(178770), EmbeddedPayload.ReadInt32(87460) != 0);
            keyValue = item.Entries.ElementAt(EmbeddedPayload.ReadInt32(87464));

            // The nested editor works on a new list built by ToList, so the focused item keeps its
            // entries until the dialog result is accepted.
            actions.ListBox = new TreeListEditorForm
            {
                Text = string.Concat(caption, keyValue.Value.Name),
                EnableMerging = EmbeddedPayload.ReadInt32(87468) != 0,
                HeaderText = GetLocalizedText(ResourceStrings.GetString(178025), EmbeddedPayload.ReadInt32(87472) != 0),
                BindingList = item.Entries.ToList()
            };

            using (actions.ListBox)
            {
                var form = actions.ListBox;
                // Height is multiplied before it is divided, in integer arithmetic, so precision
                // is lost only in the final division.
                form.Size = new Size(form.Width, form.Height * EmbeddedPayload.ReadInt32(87476) / EmbeddedPayload.ReadInt32(87480));
                form.ObjectToString = ExportWrappedValues;
                form.Adding += actions.OnAddClicked;
                form.Editing += actions.OnRemoveClicked;

                // Any other dialog result returns early and leaves the item unchanged.
                if ((int)form.ShowDialog(editor) != EmbeddedPayload.ReadInt32(87484))
                {
                    return;
                }

                // Entries are rebuilt from the edited rows. Rows that are not KeyValuePair<string,
                // EntryRecord> are dropped.
                item.Entries.Clear();
                foreach (object row in form.BindingList)
                {
                    if (row is KeyValuePair<string, EntryRecord> pair)
                    {
                        item.Entries[pair.Key] = pair.Value;
                    }
                }

                // A group left with no entries is removed. Otherwise it is renamed to the key of
                // the entry at the embedded-data index.
                if (item.Entries.Count == 0)
                {
                    editor.BindingList.Remove(item);
                }
                else
                {
                    keyValue = item.Entries.ElementAt(EmbeddedPayload.ReadInt32(87488));
                    item.Name = keyValue.Key;
                }

                editor.RefreshTree();
            }
        }
    }
}
