/*
 * Nested helper objects hold the state behind the add and edit buttons of a tree-list editor whose
 * rows are pairs of a string key and an EntryRecord. There are three parallel sets: page entries
 * built from Drawing2, region entries built from NodeItem, and group entries built from
 * RecordItem. Each add handler asks the owning ReportForm for a selection, rejects it when a row
 * already uses the selected Building's name as its key, and otherwise appends a new pair and
 * refreshes the tree. The labelers keep a running Counter between calls, so the labels they return
 * depend on how often and in what order they are called. The checker classes create their match
 * predicate once and cache it in a field.
 */
namespace App
{
    public sealed partial class ReportForm : DevExpress.XtraEditors.XtraForm
    {
        private sealed partial class EntryMatcher
        {
            /// <summary>
            /// A key match alone is not enough: the record's name, read through
            /// SingletonHolder1349, must also equal EntryData.Name. When the keys differ, an
            /// embedded payload flag sets the result.
            /// </summary>
            internal bool IsMatchingEntry(System.Collections.Generic.KeyValuePair<string, EntryRecord> entry)
            {
                if (StringEquality.AreEqual(Holder66.GetKey(ref entry), EntryKey.Name))
                {
                    return StringEquality.AreEqual(SingletonHolder1349.GetName(FontCellMarker.GetValue(ref entry)), EntryData.Name);
                }
                return EmbeddedPayload.ReadInt32(108720) != 0;
            }
        }

        /// <summary>
        /// Handler state for page entries; the creator must set Owner and ListBox before either
        /// handler runs.
        /// </summary>
        private sealed class EditorContext2
        {
            public EditorContext2()
            {
            }

            internal void OnAddClicked(object sender, System.EventArgs args)
            {
                // A null selection ends the handler with no change to the list.
                SourcePair selection = Owner.SelectPageEntry(ListBox);
                if (selection != null)
                {
                    ReportForm.KeyNameMatcher matcher = new ReportForm.KeyNameMatcher();
                    // The selection's first element must be a Building, because the duplicate
                    // check and the key below both read EntryKey.Name.
                    matcher.EntryKey = SingletonHolder653.GetFirst(selection) as Building;
                    Drawing2 item = InstanceHolder098.GetSecond(selection) as Drawing2;
                    // The bound items are cast and copied to a list before the search, and Cast
                    // throws if any row is not a string/EntryRecord pair. For example, if a row
                    // keyed "A" exists and the selected Building is named "A", the message is
                    // shown and nothing is added.
                    if (ListQuery.Exists(System.Linq.Enumerable.ToList<System.Collections.Generic.KeyValuePair<string, EntryRecord>>(System.Linq.Enumerable.Cast<System.Collections.Generic.KeyValuePair<string, EntryRecord>>(EditorBindingListGetter.GetItems(ListBox))), matcher.MatchesEntryKey))
                    {
                        // The text and caption are localized resource strings, and the buttons and
                        // icon come from the embedded payload.
                        System.Windows.Forms.DialogResult result = InstanceHolder1263.Show(ReportForm.GetLocalizedText(ResourceStrings.GetString(178581), EmbeddedPayload.ReadInt32(108724) != 0), ReportForm.GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(108728) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(108732), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(108736));
                        return;
                    }

                    System.Collections.IList items = EditorBindingListGetter.GetItems(ListBox);
                    string key = matcher.EntryKey.Name;
                    // The new record takes its name and value from the selected Drawing2, and then
                    // its Options are applied to it.
                    EntryRecord record = new EntryRecord(item.Name, item.Value);
                    SingletonHolder0816.Apply(record, item.Options);
                    // The key is the Building name, so rows added here stay unique by key.
                    int index = ListAdder.Add(items, new System.Collections.Generic.KeyValuePair<string, EntryRecord>(key, record));
                    ListBox.RefreshTree();
                }
            }

            /// <summary>
            /// Any other focused object, including null, falls through and nothing happens.
            /// </summary>
            internal void OnRemoveClicked(object sender, System.EventArgs args)
            {
                object focused = ListBox.FocusedItem;
                if (focused is System.Collections.Generic.KeyValuePair<string, EntryRecord>)
                {
                    System.Collections.Generic.KeyValuePair<string, EntryRecord> entry = (System.Collections.Generic.KeyValuePair<string, EntryRecord>)focused;
                    // The focused pair's record goes to the owner's expression dialog with a
                    // localized title, and the tree is redrawn only when the dialog reports true.
                    if (Owner.ShowExpressionDialog(ListBox, FontCellMarker.GetValue(ref entry), ReportForm.GetLocalizedText(ResourceStrings.GetString(114024), EmbeddedPayload.ReadInt32(108740) != 0)))
                    {
                        ListBox.RefreshTree();
                    }
                }
            }

            public ReportForm Owner;
            public TreeListEditorForm ListBox;
        }

        /// <summary>
        /// Each call adds a payload-defined step to Counter and returns the new value as text. With
        /// Counter 0 and step s, the first call yields s and the second 2s.
        /// </summary>
        private sealed class RowNumberer
        {
            public RowNumberer()
            {
            }

            internal string NextRowLabel(System.Collections.Generic.KeyValuePair<string, Building> pair)
            {
                int next = Counter + EmbeddedPayload.ReadInt32(108744);
                Counter = next;
                return IntegerText.Format(ref next);
            }

            /// <summary>
            /// Defaults to zero and persists across calls; resetting it restarts the sequence.
            /// </summary>
            public int Counter;
        }

        /// <summary>
        /// Compares only the row key with the Building name and ignores the record, which is what
        /// rejects duplicate keys when adding.
        /// </summary>
        private sealed class KeyNameMatcher
        {
            public KeyNameMatcher()
            {
            }

            internal bool MatchesEntryKey(System.Collections.Generic.KeyValuePair<string, EntryRecord> entry)
            {
                return StringEquality.AreEqual(Holder66.GetKey(ref entry), EntryKey.Name);
            }

            public Building EntryKey;
        }

        /// <summary>
        /// Reports whether any row of an ExpressionItem has the key EntryKey.Name and a record
        /// named like Model.
        /// </summary>
        private sealed class EntryFilterChecker
        {
            public EntryFilterChecker()
            {
            }

            internal bool ContainsEntry(ExpressionItem group)
            {
                // The group's entries are copied into a list so that ListQuery.Exists can search
                // them.
                System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, EntryRecord>> entries = System.Linq.Enumerable.ToList<System.Collections.Generic.KeyValuePair<string, EntryRecord>>((System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, EntryRecord>>)InstanceHolder0743.GetEntries(group));
                System.Predicate<System.Collections.Generic.KeyValuePair<string, EntryRecord>> filter = NameFilter;
                // The predicate is created on first use and reused by later calls through
                // NameFilter.
                if (filter == null)
                {
                    filter = NameFilter = new System.Predicate<System.Collections.Generic.KeyValuePair<string, EntryRecord>>(MatchesEntry);
                }

                // An empty group yields false.
                return ListQuery.Exists(entries, filter);
            }

            /// <summary>
            /// The keys must match first. If they differ, a payload flag decides the result instead
            /// of the record name.
            /// </summary>
            internal bool MatchesEntry(System.Collections.Generic.KeyValuePair<string, EntryRecord> entry)
            {
                if (StringEquality.AreEqual(Holder66.GetKey(ref entry), EntryKey.Name))
                {
                    return StringEquality.AreEqual(SingletonHolder1349.GetName(FontCellMarker.GetValue(ref entry)), Model.Name);
                }
                return EmbeddedPayload.ReadInt32(108748) != 0;
            }

            public Building EntryKey;
            public NodeItem Model;
            public System.Predicate<System.Collections.Generic.KeyValuePair<string, EntryRecord>> NameFilter;
        }

        /// <summary>
        /// Region-entry counterpart of the page handlers, which builds records from a NodeItem.
        /// </summary>
        private sealed class EntryListActions
        {
            public EntryListActions()
            {
            }

            internal void OnAddClicked(object sender, System.EventArgs args)
            {
                // Same flow as the page add: a null selection exits, a duplicate key shows a
                // message, and otherwise a row is appended.
                SourcePair selection = Owner.SelectRegionEntry(ListBox);
                if (selection != null)
                {
                    ReportForm.KeyNameFilter matcher = new ReportForm.KeyNameFilter();
                    matcher.EntryKey = SingletonHolder653.GetFirst(selection) as Building;
                    NodeItem item = InstanceHolder098.GetSecond(selection) as NodeItem;
                    if (ListQuery.Exists(System.Linq.Enumerable.ToList<System.Collections.Generic.KeyValuePair<string, EntryRecord>>(System.Linq.Enumerable.Cast<System.Collections.Generic.KeyValuePair<string, EntryRecord>>(EditorBindingListGetter.GetItems(ListBox))), matcher.MatchesEntryKey))
                    {
                        InstanceHolder1263.Show(ReportForm.GetLocalizedText(ResourceStrings.GetString(178805), EmbeddedPayload.ReadInt32(108752) != 0), ReportForm.GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(108756) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(108760), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(108764));
                        return;
                    }

                    System.Collections.IList items = EditorBindingListGetter.GetItems(ListBox);
                    string key = matcher.EntryKey.Name;
                    // The NodeItem's name and value seed the record, and its Options are then
                    // applied, as in the page flow.
                    EntryRecord record = new EntryRecord(item.Name, item.Value);
                    SingletonHolder0816.Apply(record, item.Options);
                    int index = ListAdder.Add(items, new System.Collections.Generic.KeyValuePair<string, EntryRecord>(key, record));
                    ListBox.RefreshTree();
                }
            }

            internal void OnRemoveClicked(object sender, System.EventArgs args)
            {
                object focused = ListBox.FocusedItem;
                if (focused is System.Collections.Generic.KeyValuePair<string, EntryRecord>)
                {
                    System.Collections.Generic.KeyValuePair<string, EntryRecord> entry = (System.Collections.Generic.KeyValuePair<string, EntryRecord>)focused;
                    // Only the localized dialog title differs from the page version.
                    if (Owner.ShowExpressionDialog(ListBox, FontCellMarker.GetValue(ref entry), ReportForm.GetLocalizedText(ResourceStrings.GetString(10499), EmbeddedPayload.ReadInt32(108768) != 0)))
                    {
                        ListBox.RefreshTree();
                    }
                }
            }

            public ReportForm Owner;
            public TreeListEditorForm ListBox;
        }

        /// <summary>
        /// Same counter behaviour as RowNumberer, with its own Counter and its own payload step.
        /// </summary>
        private sealed class IndexLabeler
        {
            public IndexLabeler()
            {
            }

            internal string NextRowLabel(System.Collections.Generic.KeyValuePair<string, Building> pair)
            {
                int next = Counter + EmbeddedPayload.ReadInt32(108772);
                Counter = next;
                return IntegerText.Format(ref next);
            }

            public int Counter;
        }

        /// <summary>
        /// Key-only duplicate test used by the region add handler.
        /// </summary>
        private sealed class KeyNameFilter
        {
            public KeyNameFilter()
            {
            }

            internal bool MatchesEntryKey(System.Collections.Generic.KeyValuePair<string, EntryRecord> entry)
            {
                return StringEquality.AreEqual(Holder66.GetKey(ref entry), EntryKey.Name);
            }

            public Building EntryKey;
        }

        /// <summary>
        /// Same search as EntryFilterChecker, but Model is a RecordItem; the ?? expression creates
        /// and caches the predicate on first call.
        /// </summary>
        private sealed class EntryContainsChecker
        {
            public EntryContainsChecker()
            {
            }

            internal bool ContainsEntry(ExpressionItem group)
            {
                return ListQuery.Exists(System.Linq.Enumerable.ToList<System.Collections.Generic.KeyValuePair<string, EntryRecord>>((System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, EntryRecord>>)InstanceHolder0743.GetEntries(group)), NameFilter ?? (NameFilter = new System.Predicate<System.Collections.Generic.KeyValuePair<string, EntryRecord>>(MatchesEntry)));
            }

            /// <summary>
            /// A row must match on both the key and the record name; if the keys differ, a payload
            /// flag decides the result.
            /// </summary>
            internal bool MatchesEntry(System.Collections.Generic.KeyValuePair<string, EntryRecord> entry)
            {
                if (StringEquality.AreEqual(Holder66.GetKey(ref entry), EntryKey.Name))
                {
                    return StringEquality.AreEqual(SingletonHolder1349.GetName(FontCellMarker.GetValue(ref entry)), Model.Name);
                }
                return EmbeddedPayload.ReadInt32(108776) != 0;
            }

            public Building EntryKey;
            public RecordItem Model;
            public System.Predicate<System.Collections.Generic.KeyValuePair<string, EntryRecord>> NameFilter;
        }

        /// <summary>
        /// Group-entry handlers, built from a RecordItem selection.
        /// </summary>
        private sealed class EditorContext
        {
            public EditorContext()
            {
            }

            internal void OnAddClicked(object sender, System.EventArgs args)
            {
                SourcePair selection = Owner.SelectGroupEntry(ListBox);
                if (selection != null)
                {
                    ReportForm.NameEqualityFilter matcher = new ReportForm.NameEqualityFilter();
                    matcher.EntryKey = SingletonHolder653.GetFirst(selection) as Building;
                    RecordItem item = InstanceHolder098.GetSecond(selection) as RecordItem;
                    // Duplicate keys are rejected with a group-specific message, just as in the
                    // other two handler sets.
                    if (ListQuery.Exists(System.Linq.Enumerable.ToList<System.Collections.Generic.KeyValuePair<string, EntryRecord>>(System.Linq.Enumerable.Cast<System.Collections.Generic.KeyValuePair<string, EntryRecord>>(EditorBindingListGetter.GetItems(ListBox))), matcher.MatchesEntryKey))
                    {
                        System.Windows.Forms.DialogResult result = InstanceHolder1263.Show(ReportForm.GetLocalizedText(ResourceStrings.GetString(236035), EmbeddedPayload.ReadInt32(108780) != 0), ReportForm.GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(108784) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(108788), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(108792));
                        return;
                    }
                    // Unlike the page and region handlers, no Options are applied; the record
                    // holds only the item's name and value.
                    int index = ListAdder.Add(EditorBindingListGetter.GetItems(ListBox), new System.Collections.Generic.KeyValuePair<string, EntryRecord>(matcher.EntryKey.Name, new EntryRecord(item.Name, item.Value)));
                    ListBox.RefreshTree();
                }
            }

            internal void OnRemoveClicked(object sender, System.EventArgs args)
            {
                object focused = ListBox.FocusedItem;
                if (focused is System.Collections.Generic.KeyValuePair<string, EntryRecord>)
                {
                    System.Collections.Generic.KeyValuePair<string, EntryRecord> entry = (System.Collections.Generic.KeyValuePair<string, EntryRecord>)focused;
                    // Sends the focused record to the expression dialog with a group-specific
                    // title and refreshes only when that returns true.
                    if (Owner.ShowExpressionDialog(ListBox, FontCellMarker.GetValue(ref entry), ReportForm.GetLocalizedText(ResourceStrings.GetString(9910), EmbeddedPayload.ReadInt32(108796) != 0)))
                    {
                        ListBox.RefreshTree();
                    }
                }
            }

            public ReportForm Owner;
            public TreeListEditorForm ListBox;
        }

        /// <summary>
        /// A third independent counter, with its own step read from the payload.
        /// </summary>
        private sealed class SequenceLabeler
        {
            public SequenceLabeler()
            {
            }

            internal string NextRowLabel(System.Collections.Generic.KeyValuePair<string, Building> pair)
            {
                int next = Counter + EmbeddedPayload.ReadInt32(108800);
                Counter = next;
                return IntegerText.Format(ref next);
            }

            public int Counter;
        }

        /// <summary>
        /// Key-only match used by the group add handler to find an existing row with the same
        /// Building name.
        /// </summary>
        private sealed class NameEqualityFilter
        {
            public NameEqualityFilter()
            {
            }

            internal bool MatchesEntryKey(System.Collections.Generic.KeyValuePair<string, EntryRecord> entry)
            {
                return StringEquality.AreEqual(Holder66.GetKey(ref entry), EntryKey.Name);
            }

            public Building EntryKey;
        }
    }
}
