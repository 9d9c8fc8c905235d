/*
 * Nested helper classes of MainForm2 that each hold a few public fields and expose one method
 * meant to be passed as a callback. Two caption builders combine a localized format with a source
 * name, an item's document and the item's integer. Several predicates compare a record's ItemId or
 * a name with a stored descriptor key. One helper shows a message box when a name is missing from
 * a collection, and one print handler binds parameter values to a report. The methods read their
 * fields without null checks, so the fields must be set before the callback runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraReports.UI;

namespace App
{
    public sealed partial class MainForm2 : RibbonForm
    {
        private sealed partial class FirstCaptionContext
        {
            /// <summary>
            /// Passes a localized format, Source.Name, the document of the item's first element and
            /// the item's integer to Marker068.Invoke, in that order, and returns its text.
            /// </summary>
            internal string BuildFirstCaption((LibraryItem, int) item)
            {
                return Marker068.Invoke(SingletonHolder0885.Create(ResourceStrings.GetString(235243), MainForm2.Localize(ResourceStrings.GetString(84907), EmbeddedPayload.ReadInt32(107692) != 0)), Source.Name, SingletonHolder813.Get(ItemDocumentGetter.Get(item.Item1)), item.Item2);
            }
        }
        private sealed class RowContext
        {
            public EntryRoot Source;
            public RowContext()
            {
            }
            /// <summary>
            /// Built the same way as BuildFirstCaption; the two calls differ only in the payload
            /// offset that sets the localization flag.
            /// </summary>
            internal string BuildSecondCaption((LibraryItem, int) item)
            {
                return Marker068.Invoke(SingletonHolder0885.Create(ResourceStrings.GetString(235243), MainForm2.Localize(ResourceStrings.GetString(84907), EmbeddedPayload.ReadInt32(107696) != 0)), Source.Name, SingletonHolder813.Get(ItemDocumentGetter.Get(item.Item1)), item.Item2);
            }
        }
        private sealed class ConfirmDialogContext
        {
            public ItemCollection Items;
            public InputDialog2 Owner;
            public ConfirmDialogContext()
            {
            }
            /// <summary>
            /// Shows the message box only when the name is not in Items, using a comparison flag
            /// from the payload. The dialog result is discarded, and each branch returns a flag
            /// read from the payload, so the user's answer never changes the return value.
            /// </summary>
            internal bool ConfirmMissingItem(string name)
            {
                if (!(Collections2.Get(Items).Contains(name, EmbeddedPayload.ReadInt32(107700) != 0)))
                {
                    DialogResult result = SingletonHolder0754.Invoke(Owner, MainForm2.Localize(ResourceStrings.GetString(235212), EmbeddedPayload.ReadInt32(107704) != 0), MainForm2.Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(107708) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(107712), (MessageBoxIcon)EmbeddedPayload.ReadInt32(107716));
                    return EmbeddedPayload.ReadInt32(107720) != 0;
                }
                return EmbeddedPayload.ReadInt32(107724) != 0;
            }
        }
        /// <summary>
        /// Predicate that keeps records whose ItemId equals the captured descriptor's Key.
        /// </summary>
        private sealed class FolderFilter
        {
            public RecordItem Descriptor;
            public FolderFilter()
            {
            }
            internal bool MatchesDescriptor(ReportRecord record)
            {
                return record.ItemId == Descriptor.Key;
            }
        }
        private sealed class NodeFilterContext
        {
            public MainForm2 Form;
            public ReportRecord Record;
            public NodeFilterContext()
            {
            }
            /// <summary>
            /// Reads Form.ActiveSheet each time it is called, so switching sheets between calls
            /// changes the result. A record from another sheet gets the payload value, and so does
            /// any record when no sheet is active.
            /// </summary>
            internal bool MatchesSelection(ReportRecord record)
            {
                if (Form.ActiveSheet != null)
                {
                    if (record.ItemId == Form.ActiveSheet.Key)
                    {
                        // A record is selected only when it belongs to the active sheet and its
                        // text differs from that of the captured record.
                        return TextInequality.Invoke(record.Text, Record.Text);
                    }
                }
                return EmbeddedPayload.ReadInt32(107728) != 0;
            }
        }
        private sealed class DropTargetContext
        {
            public RecordItem Descriptor;
            public DropTargetContext()
            {
            }
            /// <summary>
            /// Delegates the test to ReportRecord.IsMatch with the descriptor key; DropPathContext
            /// performs the identical check.
            /// </summary>
            internal bool MatchesName(string name)
            {
                return ReportRecord.IsMatch(name, Descriptor.Key);
            }
        }
        private sealed class DropPathContext
        {
            public RecordItem Descriptor;
            public DropPathContext()
            {
            }
            internal bool MatchesNameFilter(string name)
            {
                return ReportRecord.IsMatch(name, Descriptor.Key);
            }
        }
        private sealed class PrintJob
        {
            public XtraReport Report;
            public ParamEditorForm ParameterSource;
            public PrintJob()
            {
            }
            /// <summary>
            /// Handles the printing event. It gets the parameter items from ParameterSource, builds
            /// a dictionary keyed by each item's setting label with its setting object as the
            /// value, and binds that dictionary to Report. The cancel argument is never set. If two
            /// items share a label, ToDictionary throws and the binding does not happen.
            /// </summary>
            internal void OnReportPrinting(object sender, CancelEventArgs e)
            {
                XtraReport report = Report;
                List<ParamItem> parameters = InstanceHolder1123.Get(ParameterSource);
                // Both selector delegates are created on first use and stored in static fields of
                // FilterCache, so later print jobs reuse them.
                Func<ParamItem, string> keySelector = MainForm2.FilterCache.GetSettingText;
                if (keySelector == null)
                {
                    keySelector = new Func<ParamItem, string>(MainForm2.FilterCache.Default.GetSettingLabel);
                    MainForm2.FilterCache.GetSettingText = keySelector;
                }
                ReportBinder.Bind(report, parameters.ToDictionary(keySelector, MainForm2.FilterCache.GetSettingValue ?? (MainForm2.FilterCache.GetSettingValue = new Func<ParamItem, object>(MainForm2.FilterCache.Default.GetSettingObject))));
            }
        }
        private sealed class SelectionContext
        {
            public RecordItem Descriptor;
            public SelectionContext()
            {
            }
            /// <summary>
            /// Same ItemId-to-Key test as FolderFilter.MatchesDescriptor.
            /// </summary>
            internal bool MatchesValue(ReportRecord record)
            {
                return record.ItemId == Descriptor.Key;
            }
        }
    }
}
