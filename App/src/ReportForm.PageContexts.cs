/*
 * Nested classes of ReportForm that carry state into event handlers and search predicates for
 * three page-list editors. Each handler class holds a TreeListEditorForm and the owning form. Its
 * add handler asks the form for a (page, source) pair and shows a localized message if the
 * control's item list already has an entry keyed by that page name; otherwise it appends a new
 * entry and refreshes the tree. Its second handler opens the form's expression dialog for the
 * focused entry. The filter classes test an ExpressionItem's entries for a page-name and
 * column-name match, building their predicate once, and the sequence classes turn a stepped
 * counter into successive names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class ReportForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Tests whether an ExpressionItem group already holds an entry for a given page and
        /// tree-node column; page and store must be set before FindExisting runs, since MatchesName
        /// reads both.
        /// </summary>
        private sealed class ExistingPageFilter
        {
            public Building page;
            public TreeNodeData store;
            /// <summary>
            /// Built on the first FindExisting call and reused for every later call on the same
            /// instance.
            /// </summary>
            public Predicate<KeyValuePair<string, EntryRecord>> matchPredicate;

            internal bool FindExisting(ExpressionItem group)
            {
                // Copies the group's entries into a list so EntryListSearch.Exists can scan them.
                List<KeyValuePair<string, EntryRecord>> entries = ((IEnumerable<KeyValuePair<string, EntryRecord>>)InstanceHolder0743.GetEntries(group)).ToList();
                if (matchPredicate == null)
                {
                    matchPredicate = new Predicate<KeyValuePair<string, EntryRecord>>(MatchesName);
                }
                return EntryListSearch.Exists(entries, matchPredicate);
            }

            /// <summary>
            /// An entry counts as a match when its key equals the page name and its value's column
            /// name equals the store's column name; when the key differs, the result comes from a
            /// flag read from EmbeddedPayload.
            /// </summary>
            internal bool MatchesName(KeyValuePair<string, EntryRecord> entry)
            {
                if (StringEquality.AreEqual(Holder66.GetKey(ref entry), page.Name))
                {
                    return StringEquality.AreEqual(SingletonHolder1349.GetColumnName(FontCellMarker.GetValue(ref entry)), store.ColumnName);
                }
                return EmbeddedPayload.ReadInt32(108804) != 0;
            }
        }

        /// <summary>
        /// Holds the editor control and owning form that both handlers below need.
        /// </summary>
        private sealed class AddPageContext
        {
            public TreeListEditorForm sourceControl;
            public ReportForm form;

            internal void OnAddPage(object sender, EventArgs e)
            {
                // A null pair means nothing was picked, and the handler then does nothing.
                SourcePair pair = form.PickColumn(sourceControl);
                if (pair != null)
                {
                    DuplicateNameMatcher matcher = new DuplicateNameMatcher();
                    // The pair's first element is cast to Building and its second to TreeNodeData;
                    // both are dereferenced when the entry is added, so the pair must hold these
                    // types.
                    matcher.page = SingletonHolder653.GetFirst(pair) as Building;
                    TreeNodeData node = InstanceHolder098.GetSecond(pair) as TreeNodeData;
                    List<KeyValuePair<string, EntryRecord>> entries = ((System.Collections.IEnumerable)EditorBindingListGetter.GetItems(sourceControl)).Cast<KeyValuePair<string, EntryRecord>>().ToList();
                    // The duplicate check compares page names only, unlike ExistingPageFilter,
                    // which also compares column names, so a page name can appear at most once in
                    // this list whatever its column.
                    if (EntryListSearch.Exists(entries, new Predicate<KeyValuePair<string, EntryRecord>>(matcher.MatchesPageName)))
                    {
                        // On a duplicate, a localized message is shown through InstanceHolder1263
                        // with button and icon values read from EmbeddedPayload, and the list is
                        // left unchanged.
                        InstanceHolder1263.Show(
                            GetLocalizedText(ResourceStrings.GetString(236035), EmbeddedPayload.ReadInt32(108808) != 0),
                            GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(108812) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(108816),
                            (MessageBoxIcon)EmbeddedPayload.ReadInt32(108820));
                        return;
                    }
                    // The new entry is keyed by the page name and holds an EntryRecord built from
                    // the node's column and display names; RefreshTree then makes the control show
                    // it.
                    ItemListAdder.Add(EditorBindingListGetter.GetItems(sourceControl), new KeyValuePair<string, EntryRecord>(matcher.page.Name, new EntryRecord(node.ColumnName, node.DisplayName)));
                    sourceControl.RefreshTree();
                }
            }

            /// <summary>
            /// Acts only when the focused item is an entry pair; a null focus or any other item
            /// type fails the type test and is ignored.
            /// </summary>
            internal void OnRemovePage(object sender, EventArgs e)
            {
                object focused = sourceControl.FocusedItem;
                if (focused is KeyValuePair<string, EntryRecord>)
                {
                    KeyValuePair<string, EntryRecord> entry = (KeyValuePair<string, EntryRecord>)focused;
                    // Passes the entry's EntryRecord and a localized caption to the form's
                    // expression dialog; the tree is refreshed only when the dialog call returns
                    // true.
                    if (form.ShowExpressionDialog(sourceControl, FontCellMarker.GetValue(ref entry), GetLocalizedText(ResourceStrings.GetString(9910), EmbeddedPayload.ReadInt32(108824) != 0)))
                    {
                        sourceControl.RefreshTree();
                    }
                }
            }
        }

        /// <summary>
        /// Name generator driven by a counter that starts at zero unless the caller sets it.
        /// </summary>
        private sealed class PageNameSequence
        {
            public int sequence;

            internal string NextName(KeyValuePair<string, Building> item)
            {
                // Adds a step read from EmbeddedPayload to the counter, stores the sum and returns
                // it as text; with a step s, a fresh instance yields s, 2s, 3s on successive
                // calls.
                int next = sequence + EmbeddedPayload.ReadInt32(108828);
                sequence = next;
                return IntegerText.ToText(ref next);
            }
        }

        /// <summary>
        /// Predicate state for the add handler's duplicate check; page must be non-null when
        /// MatchesPageName runs.
        /// </summary>
        private sealed class DuplicateNameMatcher
        {
            public Building page;

            internal bool MatchesPageName(KeyValuePair<string, EntryRecord> entry)
            {
                return StringEquality.AreEqual(Holder66.GetKey(ref entry), page.Name);
            }
        }

        /// <summary>
        /// Same group test as ExistingPageFilter, but against an EntryRoot's column name; page and
        /// renameStore must be set before HasName runs.
        /// </summary>
        private sealed class DuplicateContext
        {
            public Building page;
            public EntryRoot renameStore;
            public Predicate<KeyValuePair<string, EntryRecord>> matchPredicate;

            internal bool HasName(ExpressionItem group)
            {
                List<KeyValuePair<string, EntryRecord>> entries = ((IEnumerable<KeyValuePair<string, EntryRecord>>)InstanceHolder0743.GetEntries(group)).ToList();
                // The ?? assignment creates the predicate on the first call and keeps it in
                // matchPredicate for later calls.
                return EntryListSearch.Exists(entries, matchPredicate ?? (matchPredicate = new Predicate<KeyValuePair<string, EntryRecord>>(MatchesStoreName)));
            }

            /// <summary>
            /// Both the key and the column name must match; when the key differs, the result is a
            /// flag read from EmbeddedPayload.
            /// </summary>
            internal bool MatchesStoreName(KeyValuePair<string, EntryRecord> entry)
            {
                if (StringEquality.AreEqual(Holder66.GetKey(ref entry), page.Name))
                {
                    return StringEquality.AreEqual(SingletonHolder1349.GetColumnName(FontCellMarker.GetValue(ref entry)), renameStore.ColumnName);
                }
                return EmbeddedPayload.ReadInt32(108832) != 0;
            }
        }

        /// <summary>
        /// Same flow as AddPageContext, except that the pair comes from form.SelectGroupEntry and
        /// its second element is an EntryRoot.
        /// </summary>
        private sealed class EditPageContext
        {
            public TreeListEditorForm sourceControl;
            public ReportForm form;

            internal void OnEditPage(object sender, EventArgs e)
            {
                SourcePair pair = form.SelectGroupEntry(sourceControl);
                if (pair != null)
                {
                    MatchesPageNameContext matcher = new MatchesPageNameContext();
                    matcher.page = SingletonHolder653.GetFirst(pair) as Building;
                    EntryRoot root = InstanceHolder098.GetSecond(pair) as EntryRoot;
                    List<KeyValuePair<string, EntryRecord>> entries = ((System.Collections.IEnumerable)EditorBindingListGetter.GetItems(sourceControl)).Cast<KeyValuePair<string, EntryRecord>>().ToList();
                    // As in the add handler, rejection depends on the page name alone.
                    if (EntryListSearch.Exists(entries, new Predicate<KeyValuePair<string, EntryRecord>>(matcher.MatchesEditedName)))
                    {
                        InstanceHolder1263.Show(
                            GetLocalizedText(ResourceStrings.GetString(236104), EmbeddedPayload.ReadInt32(108836) != 0),
                            GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(108840) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(108844),
                            (MessageBoxIcon)EmbeddedPayload.ReadInt32(108848));
                        return;
                    }
                    // The EntryRecord takes the EntryRoot's column and display names.
                    ItemListAdder.Add(EditorBindingListGetter.GetItems(sourceControl), new KeyValuePair<string, EntryRecord>(matcher.page.Name, new EntryRecord(root.ColumnName, root.DisplayName)));
                    sourceControl.RefreshTree();
                }
            }

            internal void OnEditPageRemoved(object sender, EventArgs e)
            {
                object focused = sourceControl.FocusedItem;
                if (focused is KeyValuePair<string, EntryRecord>)
                {
                    KeyValuePair<string, EntryRecord> entry = (KeyValuePair<string, EntryRecord>)focused;
                    // Same dialog call as in the first list, with a different localized caption.
                    if (form.ShowExpressionDialog(sourceControl, FontCellMarker.GetValue(ref entry), GetLocalizedText(ResourceStrings.GetString(14597), EmbeddedPayload.ReadInt32(108852) != 0)))
                    {
                        sourceControl.RefreshTree();
                    }
                }
            }
        }

        /// <summary>
        /// Separate counter that steps the same way as PageNameSequence, with its step read from
        /// its own EmbeddedPayload offset.
        /// </summary>
        private sealed class PageNameSequence2
        {
            public int sequence;

            internal string NextEditName(KeyValuePair<string, Building> item)
            {
                int next = sequence + EmbeddedPayload.ReadInt32(108856);
                sequence = next;
                return IntegerText.ToText(ref next);
            }
        }

        /// <summary>
        /// Name-only predicate state for the edit handler's duplicate check.
        /// </summary>
        private sealed class MatchesPageNameContext
        {
            public Building page;

            internal bool MatchesEditedName(KeyValuePair<string, EntryRecord> entry)
            {
                return StringEquality.AreEqual(Holder66.GetKey(ref entry), page.Name);
            }
        }

        /// <summary>
        /// Group test against a CalculatedFields column name; page and copyStore must be set before
        /// FindCopy runs.
        /// </summary>
        private sealed class CopyPageFilter
        {
            public Building page;
            public CalculatedFields copyStore;
            public Predicate<KeyValuePair<string, EntryRecord>> matchPredicate;

            internal bool FindCopy(ExpressionItem group)
            {
                List<KeyValuePair<string, EntryRecord>> entries = ((IEnumerable<KeyValuePair<string, EntryRecord>>)InstanceHolder0743.GetEntries(group)).ToList();
                return EntryListSearch.Exists(entries, matchPredicate ?? (matchPredicate = new Predicate<KeyValuePair<string, EntryRecord>>(MatchesCopyName)));
            }

            /// <summary>
            /// A match needs equal keys and equal column names; when the key differs, a flag read
            /// from EmbeddedPayload decides.
            /// </summary>
            internal bool MatchesCopyName(KeyValuePair<string, EntryRecord> entry)
            {
                if (StringEquality.AreEqual(Holder66.GetKey(ref entry), page.Name))
                {
                    return StringEquality.AreEqual(SingletonHolder1349.GetColumnName(FontCellMarker.GetValue(ref entry)), copyStore.ColumnName);
                }
                return EmbeddedPayload.ReadInt32(108860) != 0;
            }
        }

        /// <summary>
        /// Third page list: the pair comes from SelectGroupEntry, its second element is
        /// CalculatedFields, and EntryFilter decides duplicates.
        /// </summary>
        private sealed class FormCapture
        {
            public TreeListEditorForm sourceControl;
            public ReportForm form;

            internal void OnRenamePage(object sender, EventArgs e)
            {
                SourcePair pair = form.SelectGroupEntry(sourceControl);
                if (pair != null)
                {
                    EntryFilter filter = new EntryFilter();
                    filter.options = SingletonHolder653.GetFirst(pair) as Building;
                    CalculatedFields fields = InstanceHolder098.GetSecond(pair) as CalculatedFields;
                    List<KeyValuePair<string, EntryRecord>> entries = ((System.Collections.IEnumerable)EditorBindingListGetter.GetItems(sourceControl)).Cast<KeyValuePair<string, EntryRecord>>().ToList();
                    // EntryFilter.Matches judges each existing entry against the page held in
                    // filter.options; any match stops the add.
                    if (EntryListSearch.Exists(entries, new Predicate<KeyValuePair<string, EntryRecord>>(filter.Matches)))
                    {
                        InstanceHolder1263.Show(
                            GetLocalizedText(ResourceStrings.GetString(236173), EmbeddedPayload.ReadInt32(108864) != 0),
                            GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(108868) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(108872),
                            (MessageBoxIcon)EmbeddedPayload.ReadInt32(108876));
                        return;
                    }
                    // The key comes from filter.options and the EntryRecord from the
                    // CalculatedFields column and display names.
                    ItemListAdder.Add(EditorBindingListGetter.GetItems(sourceControl), new KeyValuePair<string, EntryRecord>(filter.options.Name, new EntryRecord(fields.ColumnName, fields.DisplayName)));
                    sourceControl.RefreshTree();
                }
            }

            internal void OnRenamePageRemoved(object sender, EventArgs e)
            {
                object focused = sourceControl.FocusedItem;
                if (focused is KeyValuePair<string, EntryRecord>)
                {
                    KeyValuePair<string, EntryRecord> entry = (KeyValuePair<string, EntryRecord>)focused;
                    // Same dialog call as the other lists, with its own localized caption.
                    if (form.ShowExpressionDialog(sourceControl, FontCellMarker.GetValue(ref entry), GetLocalizedText(ResourceStrings.GetString(104995), EmbeddedPayload.ReadInt32(108880) != 0)))
                    {
                        sourceControl.RefreshTree();
                    }
                }
            }
        }

        /// <summary>
        /// Counter for copy names, stepped by a value read from EmbeddedPayload.
        /// </summary>
        private sealed class CopyNameSequence
        {
            public int sequence;

            internal string NextCopyName(KeyValuePair<string, Building> item)
            {
                int next = sequence + EmbeddedPayload.ReadInt32(108884);
                sequence = next;
                return IntegerText.ToText(ref next);
            }
        }

        private sealed partial class EntryFilter
        {
            /// <summary>
            /// The page whose name keys the new entry in the rename handler.
            /// </summary>
            public Building options;
        }
    }
}
