/*
 * Helper objects for ReportForm. Handler classes pair a ReportForm with a TreeListEditorForm so
 * that event callbacks, which carry only sender and e, can call a form method on that item.
 * Counter classes hand out successive numbered page names, each with its own running total and its
 * own step read from EmbeddedPayload. DelegateCache keeps static selector delegates that are
 * created on first use and then reused. BuildPageKey, DescFilter and EntryMatcher combine these
 * selectors and predicates with lookups over entries.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace App
{
    public sealed partial class ReportForm : XtraForm
    {
        /// <summary>
        /// The item must be a boxed KeyValuePair&lt;string, EntryRecord&gt;. Any other type makes
        /// the unboxing on the line that sets entry throw InvalidCastException, and null throws
        /// NullReferenceException.
        /// </summary>
        private string BuildPageKey(object item)
        {
            var copyNames = new CopyNameSequence();
            var entry = ((KeyValuePair<string, EntryRecord>)item);
            // The sequence is seeded before ToDictionary runs, because ToDictionary calls
            // NextCopyName once per page in enumeration order, so each page's value depends on
            // this seed and on the page's position.
            copyNames.sequence = EmbeddedPayload.ReadInt32(88944);
            // The key selector is created on the first call and reused after that; it binds to
            // DelegateCache.Instance.KeyNote. ToDictionary throws ArgumentException if two pages
            // produce the same key and ArgumentNullException if a key is null.
            Dictionary<string, string> pageNames = this.pages.ToDictionary(
                DelegateCache.PageKeySelector ?? (DelegateCache.PageKeySelector = DelegateCache.Instance.KeyNote),
                copyNames.NextCopyName);
            // entry is a local copy of the unboxed pair, so passing it by ref to Holder66 and
            // FontCellMarker cannot change the caller's item. The page dictionary and the Holder66
            // value go to DictionaryLookup2.Apply, and that result is combined with the resource
            // string.
            return SingletonHolder1404.Invoke(ResourceStrings.GetString(180780), DictionaryLookup2.Apply(pageNames, Holder66.Invoke(ref entry)), InstanceHolder1045.Apply(FontCellMarker.Invoke(ref entry)));
        }

        /// <summary>
        /// Tests a column by converting it with SingletonHolder374 and passing the result to the
        /// Filter delegate. Filter must be assigned before Matches is used.
        /// </summary>
        private sealed class DescFilter
        {
            public Func<DimensionX.Entity.Report.RptDxObjectDescContext, bool> Filter;

            internal bool Matches(EntryRecord column)
            {
                return FuncInvoker.Apply(Filter, SingletonHolder374.Invoke(column));
            }
        }

        /// <summary>
        /// Holds the form and the editor item, so that OnItemClick can be attached as an event
        /// handler and still reach CommitChanges for that item.
        /// </summary>
        private sealed class ImportContext
        {
            /// <summary>
            /// Owner and Item must both be set before the handler is attached, because the handler
            /// reads them only when the event fires.
            /// </summary>
            public ReportForm Owner;
            public TreeListEditorForm Item;

            /// <summary>
            /// sender and e are ignored; the click only forwards Item to the owner.
            /// </summary>
            internal void OnItemClick(object sender, EventArgs e)
            {
                Owner.CommitChanges(Item);
            }
        }

        /// <summary>
        /// Issues page names from a running counter that starts at the int default of zero. With a
        /// step s read from EmbeddedPayload, successive calls return the text of s, 2s, 3s and so
        /// on.
        /// </summary>
        private sealed class LineFormatter
        {
            public int counter;

            /// <summary>
            /// The page argument is not used, so the name depends only on how many calls came
            /// before it. In the default unchecked context a large counter wraps around to negative
            /// values.
            /// </summary>
            internal string NextPageName(KeyValuePair<string, Building> page)
            {
                int next = counter + EmbeddedPayload.ReadInt32(108692);
                // Stored before the name is issued, so a later call continues from here even if
                // IntegerText throws.
                counter = next;
                return IntegerText.Invoke(ref next);
            }
        }

        /// <summary>
        /// Static delegate fields start out null and are filled by callers the first time they are
        /// needed. Every method taking KeyValuePair&lt;string, Building&gt; returns
        /// SingletonHolder1412.Invoke for the entry, so any of these selectors gives the same key
        /// for the same entry.
        /// </summary>
        [Serializable]
        internal sealed class DelegateCache
        {
            public static Func<KeyValuePair<string, Building>, string> PageKeySelector1;
            public static Func<KeyValuePair<string, Building>, string> PageKeySelector2;
            public static Func<KeyValuePair<string, Building>, string> PageKeySelector3;
            public static Func<KeyValuePair<string, Building>, string> PageKeySelector4;
            public static Func<KeyValuePair<string, Building>, string> PageKeySelector5;
            public static Func<KeyValuePair<string, Building>, string> PageKeySelector6;
            public static Func<KeyValuePair<string, Building>, string> PageKeySelector7;
            public static Func<KeyValuePair<string, Building>, string> PageKeySelector8;
            public static Func<ValueTuple<string, Drawing2>, string> TupleName;
            public static Func<ValueTuple<string, Drawing2>, RuleKind> TupleStyle;
            public static Func<ValueTuple<string, Drawing2>, double> TupleWeight;
            public static Func<KeyValuePair<string, Building>, string> EntryKeySelector;
            public static Func<ValueTuple<string, NodeItem>, string> TupleLabel;
            public static Func<ValueTuple<string, NodeItem>, ChoiceCode> TupleOptions;
            public static Func<ValueTuple<string, NodeItem>, EntryCode> TupleExtent;
            public static Func<KeyValuePair<string, Building>, string> EntryNameSelector;
            public static Func<KeyValuePair<string, Building>, string> EntryTitleSelector;
            public static Func<KeyValuePair<string, Building>, string> EntryCodeSelector;
            public static Func<KeyValuePair<string, Building>, string> PageKeySelector;
            /// <summary>
            /// Created once during type initialization, and it is the target that the cached
            /// delegates bind to, so they all share this one object.
            /// </summary>
            public static readonly DelegateCache Instance = DelegateCacheActivator.Invoke();

            internal string KeyName(KeyValuePair<string, Building> entry)
            {
                // The entry parameter is already a copy of the caller's pair, so passing it by ref
                // leaves the caller's value unchanged.
                return SingletonHolder1412.Invoke(ref entry);
            }

            internal string KeyTitle(KeyValuePair<string, Building> entry)
            {
                return SingletonHolder1412.Invoke(ref entry);
            }

            internal string KeyCode(KeyValuePair<string, Building> entry)
            {
                return SingletonHolder1412.Invoke(ref entry);
            }

            internal string KeyLabel(KeyValuePair<string, Building> entry)
            {
                return SingletonHolder1412.Invoke(ref entry);
            }

            internal string KeyOwner(KeyValuePair<string, Building> entry)
            {
                return SingletonHolder1412.Invoke(ref entry);
            }

            internal string KeyGroup(KeyValuePair<string, Building> entry)
            {
                return SingletonHolder1412.Invoke(ref entry);
            }

            internal string KeyRegion(KeyValuePair<string, Building> entry)
            {
                return SingletonHolder1412.Invoke(ref entry);
            }

            internal string KeyCategory(KeyValuePair<string, Building> entry)
            {
                return SingletonHolder1412.Invoke(ref entry);
            }

            internal string TupleKey(ValueTuple<string, Drawing2> entry)
            {
                // Returns the tuple's string part as it is, including null.
                return entry.Item1;
            }

            internal RuleKind TupleSetting(ValueTuple<string, Drawing2> entry)
            {
                // Reads Format from the tuple's Drawing2 part; TupleScale reads Weight from the
                // same part.
                return entry.Item2.Format;
            }

            internal double TupleScale(ValueTuple<string, Drawing2> entry)
            {
                return entry.Item2.Weight;
            }

            internal string EntryDisplayName(KeyValuePair<string, Building> entry)
            {
                return SingletonHolder1412.Invoke(ref entry);
            }

            internal string TupleHeading(ValueTuple<string, NodeItem> entry)
            {
                // Returns the tuple's string part unchanged; TupleFormat and TupleMargin read
                // Choice and Mode from the NodeItem part.
                return entry.Item1;
            }

            internal ChoiceCode TupleFormat(ValueTuple<string, NodeItem> entry)
            {
                return entry.Item2.Choice;
            }

            internal EntryCode TupleMargin(ValueTuple<string, NodeItem> entry)
            {
                return entry.Item2.Mode;
            }

            internal string KeyHeader(KeyValuePair<string, Building> entry)
            {
                return SingletonHolder1412.Invoke(ref entry);
            }

            internal string KeyFooter(KeyValuePair<string, Building> entry)
            {
                return SingletonHolder1412.Invoke(ref entry);
            }

            internal string KeySummary(KeyValuePair<string, Building> entry)
            {
                return SingletonHolder1412.Invoke(ref entry);
            }

            internal string KeyNote(KeyValuePair<string, Building> entry)
            {
                return SingletonHolder1412.Invoke(ref entry);
            }
        }

        /// <summary>
        /// Binds one editor item to the form for three handlers, which forward it to AddPage,
        /// UpdateSelection2 and ImportEntries.
        /// </summary>
        private sealed class PreloadContext
        {
            public TreeListEditorForm Item;
            public ReportForm Owner;

            internal void OnSaveClick(object sender, EventArgs e)
            {
                Owner.AddPage(Item);
            }

            internal void OnPrintClick(object sender, EventArgs e)
            {
                Owner.UpdateSelection2(Item);
            }

            internal void OnCloseClick(object sender, EventArgs e)
            {
                Owner.ImportEntries(Item);
            }
        }

        /// <summary>
        /// Uses the same scheme as LineFormatter, but reads its step from a different offset in
        /// EmbeddedPayload. Its counter is separate, so names from different counter objects do not
        /// continue each other's sequences.
        /// </summary>
        private sealed class PageNameCounterB
        {
            public int counter;

            internal string NextPageName(KeyValuePair<string, Building> page)
            {
                int next = counter + EmbeddedPayload.ReadInt32(108696);
                counter = next;
                return IntegerText.Invoke(ref next);
            }
        }

        /// <summary>
        /// Forwards one editor item to AddEntry, UpdateSelection or ImportPages, depending on which
        /// handler fires.
        /// </summary>
        private sealed class ActiveRecordsRequest
        {
            public TreeListEditorForm Item;
            public ReportForm Owner;

            internal void OnExportClick(object sender, EventArgs e)
            {
                Owner.AddEntry(Item);
            }

            internal void OnMailClick(object sender, EventArgs e)
            {
                Owner.UpdateSelection(Item);
            }

            internal void OnPreviewClick(object sender, EventArgs e)
            {
                Owner.ImportPages(Item);
            }
        }

        /// <summary>
        /// Issues numbered names like the other counters, with its own step from EmbeddedPayload
        /// and its own counter.
        /// </summary>
        private sealed class PageNameCounterC
        {
            public int counter;

            internal string NextPageName(KeyValuePair<string, Building> page)
            {
                int next = counter + EmbeddedPayload.ReadInt32(108700);
                counter = next;
                return IntegerText.Invoke(ref next);
            }
        }

        /// <summary>
        /// Its two handlers send the stored item to AddSectionFromItem and EditSelectedSection.
        /// </summary>
        private sealed class ArchivedRecordsRequest
        {
            public TreeListEditorForm Item;
            public ReportForm Owner;

            internal void OnRefreshClick(object sender, EventArgs e)
            {
                Owner.AddSectionFromItem(Item);
            }

            internal void OnResetClick(object sender, EventArgs e)
            {
                Owner.EditSelectedSection(Item);
            }
        }

        /// <summary>
        /// Adds its own EmbeddedPayload step to its counter on each call and returns the new total
        /// as text.
        /// </summary>
        private sealed class PageNameCounterD
        {
            public int counter;

            internal string NextPageName(KeyValuePair<string, Building> page)
            {
                int next = counter + EmbeddedPayload.ReadInt32(108704);
                counter = next;
                return IntegerText.Invoke(ref next);
            }
        }

        /// <summary>
        /// OnAddClick calls AddEntry2 and OnDeleteClick calls MoveEntry, both with the stored item.
        /// </summary>
        private sealed class AddDeleteHandlers
        {
            public TreeListEditorForm Item;
            public ReportForm Owner;

            internal void OnAddClick(object sender, EventArgs e)
            {
                Owner.AddEntry2(Item);
            }

            internal void OnDeleteClick(object sender, EventArgs e)
            {
                Owner.MoveEntry(Item);
            }
        }

        /// <summary>
        /// Despite the name, it is a page name counter: each call advances counter by a step read
        /// from EmbeddedPayload and returns the new value as text.
        /// </summary>
        private sealed class DefaultValueMapper
        {
            public int counter;

            internal string NextPageName(KeyValuePair<string, Building> page)
            {
                int next = counter + EmbeddedPayload.ReadInt32(108708);
                counter = next;
                return IntegerText.Invoke(ref next);
            }
        }

        /// <summary>
        /// OnMoveUpClick calls AddEntryFromCopy and OnMoveDownClick calls MoveEntryFromCopy with
        /// the stored item.
        /// </summary>
        private sealed class ClosedRecordsRequest
        {
            public TreeListEditorForm Item;
            public ReportForm Owner;

            internal void OnMoveUpClick(object sender, EventArgs e)
            {
                Owner.AddEntryFromCopy(Item);
            }

            internal void OnMoveDownClick(object sender, EventArgs e)
            {
                Owner.MoveEntryFromCopy(Item);
            }
        }

        /// <summary>
        /// Page name counter with its own step and running total; the page argument is ignored.
        /// </summary>
        private sealed class AlternateValueMapper
        {
            public int counter;

            internal string NextPageName(KeyValuePair<string, Building> page)
            {
                int next = counter + EmbeddedPayload.ReadInt32(108712);
                counter = next;
                return IntegerText.Invoke(ref next);
            }
        }

        /// <summary>
        /// OnEditClick calls AddItem and OnCopyClick calls EditItem with the stored item.
        /// </summary>
        private sealed class DraftRecordsRequest
        {
            public TreeListEditorForm Item;
            public ReportForm Owner;

            internal void OnEditClick(object sender, EventArgs e)
            {
                Owner.AddItem(Item);
            }

            internal void OnCopyClick(object sender, EventArgs e)
            {
                Owner.EditItem(Item);
            }
        }

        /// <summary>
        /// Page name counter like the others, reading its step from its own EmbeddedPayload offset.
        /// </summary>
        private sealed class FallbackValueMapper
        {
            public int counter;

            internal string NextPageName(KeyValuePair<string, Building> page)
            {
                int next = counter + EmbeddedPayload.ReadInt32(108716);
                counter = next;
                return IntegerText.Invoke(ref next);
            }
        }

        private sealed partial class EntryMatcher
        {
            public Building EntryKey;
            public Drawing2 EntryData;
            /// <summary>
            /// Starts as null and is filled on the first call to HasMatchingEntry, so the predicate
            /// delegate is created at most once per EntryMatcher.
            /// </summary>
            public Predicate<KeyValuePair<string, EntryRecord>> matchPredicate;

            /// <summary>
            /// The entries from InstanceHolder0743 are copied into a list, so ListSearch works on a
            /// fixed snapshot. The search then uses the cached IsMatchingEntry predicate.
            /// </summary>
            internal bool HasMatchingEntry(ExpressionItem group)
            {
                List<KeyValuePair<string, EntryRecord>> entries = InstanceHolder0743.Apply(group).ToList();
                // The field is read into a local first, so a null check and the later use refer to
                // the same delegate.
                Predicate<KeyValuePair<string, EntryRecord>> predicate = matchPredicate;
                if (predicate == null)
                {
                    predicate = matchPredicate = new Predicate<KeyValuePair<string, EntryRecord>>(IsMatchingEntry);
                }
                return ListSearch.Apply(entries, predicate);
            }
        }
    }
}
