/*
 * Lets the report form add entries to, and edit entries of, the ExpressionItem list bound to a
 * TreeListEditorForm. AddEntry2 and AddEntryFromCopy take a source from PickColumn or
 * PickRelation. If an existing item matches that source they show a message box; otherwise they
 * append a new ExpressionItem named after the page. MoveEntry and MoveEntryFromCopy act on the
 * focused item and branch on its entry count: one branch edits a single record through
 * ShowExpressionDialog, the other lists every entry in a second TreeListEditorForm and rebuilds
 * the item from it when the dialog's result matches. Changes are followed by editor.RefreshTree so
 * the tree reflects the list.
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
        /// Appends one ExpressionItem for the column picked from the editor. The editor's list is
        /// left as it was when nothing is picked or the pick duplicates an existing item.
        /// </summary>
        private void AddEntry2(TreeListEditorForm editor)
        {
            SourcePair source = PickColumn(editor);
            if (source != null)
            {
                ExistingPageFilter filter = new ExistingPageFilter();
                // The as casts leave page or store null when SingletonHolder653 or
                // InstanceHolder098 return an object of another type.
                filter.page = SingletonHolder653.Invoke(source) as Building;
                filter.store = InstanceHolder098.Invoke(source) as TreeNodeData;
                // The editor's items are copied into a List so SingletonHolder0542 can test them
                // with filter.FindExisting, which reads the page and store set just above. A true
                // result counts as a duplicate.
                if (SingletonHolder0542.Invoke(EditorBindingListGetter.Invoke(editor).Cast<ExpressionItem>().ToList(), new Predicate<ExpressionItem>(filter.FindExisting)))
                {
                    InstanceHolder1263.Show(
                        GetLocalizedText(ResourceStrings.GetString(178975), EmbeddedPayload.ReadInt32(87600) != 0),
                        GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(87604) != 0),
                        (MessageBoxButtons)EmbeddedPayload.ReadInt32(87608),
                        (MessageBoxIcon)EmbeddedPayload.ReadInt32(87612));
                    // Returning here keeps the editor's list unchanged and skips RefreshTree.
                    return;
                }
                IList items = EditorBindingListGetter.Invoke(editor);
                Dictionary<string, EntryRecord> entries = new();
                // The page name is passed with the new EntryRecord into the dictionary and again
                // as the ExpressionItem's second constructor argument.
                string name = filter.page.Name;
                StaticSelfHolder132.Invoke(entries, name, new EntryRecord(filter.store.Code, filter.store.Caption));
                ListAdder.Invoke(items, new ExpressionItem(entries, filter.page.Name));
                // The tree does not show the appended item until this refresh.
                editor.RefreshTree();
            }
        }

        /// <summary>
        /// Edits the entries of the focused ExpressionItem. Depending on the entry count, it either
        /// edits one record in place or lets the user add and remove entries in a child list
        /// dialog.
        /// </summary>
        private void MoveEntry(TreeListEditorForm editor)
        {
            ExpressionItem item = editor.FocusedItem as ExpressionItem;
            // Returning on a missing item or an empty collection means ElementAt below never runs
            // on an empty sequence.
            if (item == null || CountReader.Invoke(InstanceHolder0743.Invoke(item)) == 0)
            {
                return;
            }
            EntryRecord record;
            KeyValuePair<string, EntryRecord> pair;
            // The count is compared with a stored value. On a match, only the record of one pair
            // is edited; every other count goes to the list dialog.
            if (CountReader.Invoke(InstanceHolder0743.Invoke(item)) == EmbeddedPayload.ReadInt32(87616))
            {
                pair = InstanceHolder0743.Invoke(item).ElementAt(EmbeddedPayload.ReadInt32(87620));
                record = FontCellMarker.Call(ref pair);
                // When ShowExpressionDialog returns false, control falls through to the end of the
                // method without refreshing the tree.
                if (ShowExpressionDialog(editor, record, GetLocalizedText(ResourceStrings.GetString(9910), EmbeddedPayload.ReadInt32(87624) != 0)))
                {
                    editor.RefreshTree();
                    return;
                }
            }
            else
            {
                // The context carries the form and the dialog to OnAddPage and OnRemovePage, which
                // are hooked to the dialog's Adding and Editing events below.
                AddPageContext context = new AddPageContext();
                context.form = this;
                TreeListEditorForm dialog = new TreeListEditorForm();
                string format = GetLocalizedText(ResourceStrings.GetString(179006), EmbeddedPayload.ReadInt32(87628) != 0);
                pair = InstanceHolder0743.Invoke(item).ElementAt(EmbeddedPayload.ReadInt32(87632));
                // The dialog receives text built by InstanceHolder1312 from the localized format
                // and a value taken from the record of one pair.
                StateHolder046.Invoke(dialog, InstanceHolder1312.Call(format, InstanceHolder0314.Invoke(FontCellMarker.Call(ref pair))));
                SingletonHolder0502.Invoke(dialog, EmbeddedPayload.ReadInt32(87636) != 0);
                SingletonHolder0196.Invoke(dialog, GetLocalizedText(ResourceStrings.GetString(76665), EmbeddedPayload.ReadInt32(87640) != 0));
                // ToList hands the dialog a separate list of the pairs. Edits made in the dialog
                // reach the item only through the rebuild after it closes.
                InstanceHolder1014.Invoke(dialog, InstanceHolder0743.Invoke(item).ToList());
                context.sourceControl = dialog;
                // The finally block disposes the dialog whether it closes normally or an exception
                // is thrown.
                try
                {
                    // The width is kept and the height is scaled by multiplying before dividing,
                    // so the integer division truncates only once. For illustration, a height of
                    // 301 scaled by 3 and 2 gives 903 / 2 = 451.
                    ControlSizeSetter.Invoke(context.sourceControl, new Size(InstanceHolder051.Invoke(context.sourceControl), HeightReader.Invoke(context.sourceControl) * EmbeddedPayload.ReadInt32(87644) / EmbeddedPayload.ReadInt32(87648)));
                    // The text of each item in the dialog comes from ExportWrappedValues.
                    StateHolder098.Invoke(context.sourceControl, new Func<object, string>(ExportWrappedValues));
                    // The handlers are attached before SingletonHolder1114 runs with the editor,
                    // so they are active for the whole time the dialog is in use.
                    context.sourceControl.Adding += context.OnAddPage;
                    context.sourceControl.Editing += context.OnRemovePage;
                    // Any other result leaves the item's entries untouched, even if the handlers
                    // changed the dialog's list.
                    if ((int)SingletonHolder1114.Invoke(context.sourceControl, editor) == EmbeddedPayload.ReadInt32(87652))
                    {
                        // Clearing first makes the dialog's list the only source, so pairs removed
                        // in the dialog do not survive the rebuild.
                        DictionaryClearer.Invoke(InstanceHolder0743.Invoke(item));
                        foreach (object current in EditorBindingListGetter.Invoke(context.sourceControl))
                        {
                            // Only elements that are KeyValuePair<string, EntryRecord> are copied
                            // back; any other element is skipped.
                            if (current is KeyValuePair<string, EntryRecord> entry)
                            {
                                StaticSelfHolder132.Invoke(InstanceHolder0743.Invoke(item), Holder66.Call(ref entry), FontCellMarker.Call(ref entry));
                            }
                        }
                        // An item left with no entries is removed from the editor's list instead
                        // of being kept empty.
                        if (CountReader.Invoke(InstanceHolder0743.Invoke(item)) == 0)
                        {
                            ListRemover.Invoke(EditorBindingListGetter.Invoke(editor), item);
                        }
                        else
                        {
                            // The rebuilt order decides which pair is read at the stored index,
                            // and the value Holder66 takes from it is passed to InstanceHolder109
                            // with the item.
                            pair = InstanceHolder0743.Invoke(item).ElementAt(EmbeddedPayload.ReadInt32(87656));
                            InstanceHolder109.Invoke(item, Holder66.Call(ref pair));
                        }
                        editor.RefreshTree();
                    }
                }
                finally
                {
                    // context.sourceControl is set before the try block, so this check guards only
                    // against a handler clearing it.
                    if (context.sourceControl != null)
                    {
                        context.sourceControl.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as AddEntry2, but the source comes from PickRelation, the second
        /// value is cast to EntryRoot, and DuplicateContext.HasName decides whether an existing
        /// item already matches.
        /// </summary>
        private void AddEntryFromCopy(TreeListEditorForm editor)
        {
            SourcePair source = PickRelation(editor);
            if (source != null)
            {
                DuplicateContext context = new DuplicateContext();
                context.page = SingletonHolder653.Invoke(source) as Building;
                context.renameStore = InstanceHolder098.Invoke(source) as EntryRoot;
                // A match shows its own localized message and leaves the list unchanged.
                if (SingletonHolder0542.Invoke(EditorBindingListGetter.Invoke(editor).Cast<ExpressionItem>().ToList(), new Predicate<ExpressionItem>(context.HasName)))
                {
                    InstanceHolder1263.Show(
                        GetLocalizedText(ResourceStrings.GetString(179045), EmbeddedPayload.ReadInt32(87660) != 0),
                        GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(87664) != 0),
                        (MessageBoxButtons)EmbeddedPayload.ReadInt32(87668),
                        (MessageBoxIcon)EmbeddedPayload.ReadInt32(87672));
                    return;
                }
                IList items = EditorBindingListGetter.Invoke(editor);
                Dictionary<string, EntryRecord> entries = new();
                string name = context.page.Name;
                // The Code and Caption of the EntryRoot form the single EntryRecord stored under
                // the page name.
                StaticSelfHolder132.Invoke(entries, name, new EntryRecord(context.renameStore.Code, context.renameStore.Caption));
                ListAdder.Invoke(items, new ExpressionItem(entries, context.page.Name));
                editor.RefreshTree();
            }
        }

        /// <summary>
        /// Works like MoveEntry, but with the EditPageContext handlers and ExportWrappedValues
        /// for item text. The same count, rebuild and removal rules apply.
        /// </summary>
        private void MoveEntryFromCopy(TreeListEditorForm editor)
        {
            ExpressionItem item = editor.FocusedItem as ExpressionItem;
            // As in MoveEntry, a missing or empty item ends the method before any dialog opens.
            if (item == null || CountReader.Invoke(InstanceHolder0743.Invoke(item)) == 0)
            {
                return;
            }
            EntryRecord record;
            KeyValuePair<string, EntryRecord> pair;
            if (CountReader.Invoke(InstanceHolder0743.Invoke(item)) == EmbeddedPayload.ReadInt32(87676))
            {
                pair = InstanceHolder0743.Invoke(item).ElementAt(EmbeddedPayload.ReadInt32(87680));
                record = FontCellMarker.Call(ref pair);
                // Only a true result refreshes the tree; false falls through to the method's end.
                if (ShowExpressionDialog(editor, record, GetLocalizedText(ResourceStrings.GetString(14597), EmbeddedPayload.ReadInt32(87684) != 0)))
                {
                    editor.RefreshTree();
                    return;
                }
            }
            else
            {
                // EditPageContext receives the form and the dialog so its handlers can reach both.
                EditPageContext context = new EditPageContext();
                context.form = this;
                TreeListEditorForm dialog = new TreeListEditorForm();
                string format = GetLocalizedText(ResourceStrings.GetString(179074), EmbeddedPayload.ReadInt32(87688) != 0);
                pair = InstanceHolder0743.Invoke(item).ElementAt(EmbeddedPayload.ReadInt32(87692));
                StateHolder046.Invoke(dialog, InstanceHolder1312.Call(format, InstanceHolder0314.Invoke(FontCellMarker.Call(ref pair))));
                SingletonHolder0502.Invoke(dialog, EmbeddedPayload.ReadInt32(87696) != 0);
                SingletonHolder0196.Invoke(dialog, GetLocalizedText(ResourceStrings.GetString(54808), EmbeddedPayload.ReadInt32(87700) != 0));
                // The dialog works on a list copy, so cancelling leaves the item's entries as they
                // were.
                InstanceHolder1014.Invoke(dialog, InstanceHolder0743.Invoke(item).ToList());
                context.sourceControl = dialog;
                try
                {
                    ControlSizeSetter.Invoke(context.sourceControl, new Size(InstanceHolder051.Invoke(context.sourceControl), HeightReader.Invoke(context.sourceControl) * EmbeddedPayload.ReadInt32(87704) / EmbeddedPayload.ReadInt32(87708)));
                    // The text of each item in the dialog comes from ExportWrappedValues.
                    StateHolder098.Invoke(context.sourceControl, new Func<object, string>(ExportWrappedValues));
                    context.sourceControl.Adding += context.OnEditPage;
                    context.sourceControl.Editing += context.OnEditPageRemoved;
                    // The rebuild below runs only when the int result equals the stored value.
                    if ((int)SingletonHolder1114.Invoke(context.sourceControl, editor) == EmbeddedPayload.ReadInt32(87712))
                    {
                        DictionaryClearer.Invoke(InstanceHolder0743.Invoke(item));
                        foreach (object current in EditorBindingListGetter.Invoke(context.sourceControl))
                        {
                            if (current is KeyValuePair<string, EntryRecord> entry)
                            {
                                StaticSelfHolder132.Invoke(InstanceHolder0743.Invoke(item), Holder66.Call(ref entry), FontCellMarker.Call(ref entry));
                            }
                        }
                        // Removing the emptied item keeps the list free of items that have no
                        // entries.
                        if (CountReader.Invoke(InstanceHolder0743.Invoke(item)) == 0)
                        {
                            ListRemover.Invoke(EditorBindingListGetter.Invoke(editor), item);
                        }
                        else
                        {
                            pair = InstanceHolder0743.Invoke(item).ElementAt(EmbeddedPayload.ReadInt32(87716));
                            InstanceHolder109.Invoke(item, Holder66.Call(ref pair));
                        }
                        editor.RefreshTree();
                    }
                }
                finally
                {
                    if (context.sourceControl != null)
                    {
                        // Disposal releases the child dialog on every exit path from the try
                        // block.
                        context.sourceControl.Dispose();
                    }
                }
            }
        }
    }
}
