/*
 * Five event handlers each let the user edit one of the form's ExpressionItem lists in a
 * TreeListEditorForm and write the result back. Each handler builds a small request object holding
 * this form as Owner and the editor as Item. It then sets localized texts and the current list on
 * the editor, wires two or three request methods to the editor's Adding, Editing and Reordering
 * events, and passes the editor and form to SingletonHolder1114.Invoke. Only when that call's
 * result equals a value read from EmbeddedPayload is the editor's binding list copied into a fresh
 * list, stored in the field and followed by RefreshExpressionText. Whatever the outcome, a finally
 * block hands the editor to SingletonHolder0096.Invoke.
 */
using System;

namespace App
{
    public sealed partial class ReportForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Edits the activeRecords list. Unlike the other handlers, it sets four localized texts on
        /// the editor, wires a third request method to Reordering and makes no SingletonHolder0502
        /// call.
        /// </summary>
        private void LoadActiveRecords(object sender, System.EventArgs e)
        {
            // The request object carries both the form and the editor, so its OnExportClick,
            // OnMailClick and OnPreviewClick methods, attached below, can reach either one when
            // the editor raises events.
            ReportForm.ActiveRecordsRequest r = new ReportForm.ActiveRecordsRequest();
            r.Owner = this;
            ReportForm.ActiveRecordsRequest request = r;
            TreeListEditorForm editor = new TreeListEditorForm();
            // Each text comes from ResourceStrings by id, with a flag read from EmbeddedPayload
            // passed to GetLocalizedText. These calls run before the try, so an exception here
            // skips the SingletonHolder0096 step for the editor.
            StateHolder046.Invoke(editor, GetLocalizedText(ResourceStrings.GetString(178002), EmbeddedPayload.ReadInt32(87052) != 0));
            SingletonHolder0196.Invoke(editor, GetLocalizedText(ResourceStrings.GetString(178025), EmbeddedPayload.ReadInt32(87056) != 0));
            SingletonHolder0325.Invoke(editor, GetLocalizedText(ResourceStrings.GetString(178042), EmbeddedPayload.ReadInt32(87060) != 0));
            Holder1012.Invoke(editor, GetLocalizedText(ResourceStrings.GetString(178075), EmbeddedPayload.ReadInt32(87064) != 0));
            // The editor receives the current activeRecords reference. The field is reassigned
            // only after the edit is accepted, so until then it still points at the list given
            // here.
            InstanceHolder1014.Invoke(editor, activeRecords);
            request.Item = editor;
            try
            {
                // ExportPrimaryValues is supplied as an object-to-string delegate, the same one
                // every handler in this file passes.
                StateHolder098.Invoke(request.Item, new System.Func<object, string>(ExportPrimaryValues));
                // Adding and Editing are routed to request methods rather than form methods; the
                // request's Owner is how those methods reach this form.
                request.Item.Adding += new System.EventHandler<System.EventArgs>(request.OnExportClick);
                request.Item.Editing += new System.EventHandler<System.EventArgs>(request.OnMailClick);
                request.Item.Reordering += new System.EventHandler<System.EventArgs>(request.OnPreviewClick);
                // Copy-back is gated on the int result of SingletonHolder1114.Invoke, which
                // receives this form as well as the editor. Any other result leaves activeRecords
                // untouched.
                if ((int)SingletonHolder1114.Invoke(request.Item, this) == EmbeddedPayload.ReadInt32(87068))
                {
                    try
                    {
                        // A new list is filled rather than the old one being modified, so a
                        // failure partway through leaves the field pointing at its previous
                        // contents.
                        System.Collections.Generic.List<ExpressionItem> items = SingletonHolder0516.Create();
                        // Walks the editor's binding list, obtained through
                        // EditorBindingListGetter, with a plain IEnumerator.
                        System.Collections.IEnumerator enumerator = StateHolder027.Invoke(EditorBindingListGetter.Invoke(request.Item));
                        try
                        {
                            while (SingletonHolder11810.Invoke(enumerator))
                            {
                                // Entries that are null or not ExpressionItem are skipped. For
                                // example, a binding list of three ExpressionItems and one other
                                // object yields a list of three.
                                ExpressionItem item = CurrentReader.Invoke(enumerator) as ExpressionItem;
                                if (item != null) LinkCellMarker.Invoke(items, item);
                            }
                        }
                        finally
                        {
                            // The enumerator goes to SingletonHolder0096.Invoke only when it
                            // implements IDisposable, and this finally block does so even if
                            // reading an item throws.
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null) SingletonHolder0096.Invoke(disposable);
                        }
                        // Swaps in the new list before RefreshExpressionText so the refresh sees
                        // the edited items. An empty binding list leaves an empty, non-null list.
                        activeRecords = items;
                        RefreshExpressionText();
                    }
                    catch (System.Exception ex)
                    {
                        // Only failures during copy-back land here. The message shows the
                        // formatted exception with a localized caption, and with button and icon
                        // values read from EmbeddedPayload.
                        System.Windows.Forms.DialogResult result = InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), GetLocalizedText(ResourceStrings.GetString(177762), EmbeddedPayload.ReadInt32(87072) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(87076), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(87080));
                    }
                }
            }
            finally
            {
                // Runs whether the edit was accepted, declined or failed during copy-back,
                // applying SingletonHolder0096.Invoke to the editor as is done for the enumerator.
                if (request.Item != null) SingletonHolder0096.Invoke(request.Item);
            }
        }

        /// <summary>
        /// Same flow as LoadActiveRecords but for addedPages. It sets two texts plus a boolean
        /// setting through SingletonHolder0502, and wires only OnRefreshClick and OnResetClick.
        /// </summary>
        private void LoadArchivedRecords(object sender, System.EventArgs e)
        {
            ReportForm.ArchivedRecordsRequest r = new ReportForm.ArchivedRecordsRequest();
            r.Owner = this;
            ReportForm.ArchivedRecordsRequest request = r;
            TreeListEditorForm editor = new TreeListEditorForm();
            StateHolder046.Invoke(editor, GetLocalizedText(ResourceStrings.GetString(178122), EmbeddedPayload.ReadInt32(87084) != 0));
            SingletonHolder0196.Invoke(editor, GetLocalizedText(ResourceStrings.GetString(76665), EmbeddedPayload.ReadInt32(87088) != 0));
            InstanceHolder1014.Invoke(editor, addedPages);
            SingletonHolder0502.Invoke(editor, EmbeddedPayload.ReadInt32(87092) != 0);
            request.Item = editor;
            try
            {
                StateHolder098.Invoke(request.Item, new System.Func<object, string>(ExportPrimaryValues));
                request.Item.Adding += new System.EventHandler<System.EventArgs>(request.OnRefreshClick);
                request.Item.Editing += new System.EventHandler<System.EventArgs>(request.OnResetClick);
                // Each handler compares against its own EmbeddedPayload offset, so changing the
                // accepted result means changing all five of these comparisons.
                if ((int)SingletonHolder1114.Invoke(request.Item, this) == EmbeddedPayload.ReadInt32(87096))
                {
                    try
                    {
                        System.Collections.Generic.List<ExpressionItem> items = SingletonHolder0516.Create();
                        System.Collections.IEnumerator enumerator = StateHolder027.Invoke(EditorBindingListGetter.Invoke(request.Item));
                        try
                        {
                            while (SingletonHolder11810.Invoke(enumerator))
                            {
                                ExpressionItem item = CurrentReader.Invoke(enumerator) as ExpressionItem;
                                if (item != null)
                                {
                                    LinkCellMarker.Invoke(items, item);
                                }
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null) SingletonHolder0096.Invoke(disposable);
                        }
                        // addedPages is replaced only after the whole binding list has been read
                        // without error.
                        addedPages = items;
                        RefreshExpressionText();
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.DialogResult result = InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), GetLocalizedText(ResourceStrings.GetString(177762), EmbeddedPayload.ReadInt32(87100) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(87104), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(87108));
                    }
                }
            }
            finally
            {
                if (request.Item != null) SingletonHolder0096.Invoke(request.Item);
            }
        }

        /// <summary>
        /// Edits matchedItems. Its request type is AddDeleteHandlers, whose OnAddClick and
        /// OnDeleteClick are wired to the editor's Adding and Editing events.
        /// </summary>
        private void LoadPendingRecords(object sender, System.EventArgs e)
        {
            ReportForm.AddDeleteHandlers r = new ReportForm.AddDeleteHandlers();
            r.Owner = this;
            ReportForm.AddDeleteHandlers request = r;
            TreeListEditorForm editor = new TreeListEditorForm();
            // Uses the same two resource ids as LoadArchivedRecords, so changing those strings
            // changes the texts in both editors.
            StateHolder046.Invoke(editor, GetLocalizedText(ResourceStrings.GetString(178122), EmbeddedPayload.ReadInt32(87112) != 0));
            SingletonHolder0196.Invoke(editor, GetLocalizedText(ResourceStrings.GetString(76665), EmbeddedPayload.ReadInt32(87116) != 0));
            InstanceHolder1014.Invoke(editor, matchedItems);
            SingletonHolder0502.Invoke(editor, EmbeddedPayload.ReadInt32(87120) != 0);
            request.Item = editor;
            try
            {
                StateHolder098.Invoke(request.Item, new System.Func<object, string>(ExportPrimaryValues));
                request.Item.Adding += new System.EventHandler<System.EventArgs>(request.OnAddClick);
                request.Item.Editing += new System.EventHandler<System.EventArgs>(request.OnDeleteClick);
                if ((int)SingletonHolder1114.Invoke(request.Item, this) == EmbeddedPayload.ReadInt32(87124))
                {
                    try
                    {
                        System.Collections.Generic.List<ExpressionItem> items = SingletonHolder0516.Create();
                        // This copy loop is repeated verbatim in every handler; a change to
                        // filtering or ordering has to be made in all five.
                        System.Collections.IEnumerator enumerator = StateHolder027.Invoke(EditorBindingListGetter.Invoke(request.Item));
                        try
                        {
                            while (SingletonHolder11810.Invoke(enumerator))
                            {
                                ExpressionItem item = CurrentReader.Invoke(enumerator) as ExpressionItem;
                                if (item != null) LinkCellMarker.Invoke(items, item);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null) SingletonHolder0096.Invoke(disposable);
                        }
                        // matchedItems changes only on the accepted path; a declined edit or a
                        // copy-back error keeps the earlier list.
                        matchedItems = items;
                        RefreshExpressionText();
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.DialogResult result = InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), GetLocalizedText(ResourceStrings.GetString(177762), EmbeddedPayload.ReadInt32(87128) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(87132), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(87136));
                    }
                }
            }
            finally
            {
                if (request.Item != null) SingletonHolder0096.Invoke(request.Item);
            }
        }

        /// <summary>
        /// Edits aggregateItems, wiring OnMoveUpClick and OnMoveDownClick from ClosedRecordsRequest
        /// to the editor's Adding and Editing events.
        /// </summary>
        private void LoadClosedRecords(object sender, System.EventArgs e)
        {
            ReportForm.ClosedRecordsRequest r = new ReportForm.ClosedRecordsRequest();
            r.Owner = this;
            ReportForm.ClosedRecordsRequest request = r;
            TreeListEditorForm editor = new TreeListEditorForm();
            StateHolder046.Invoke(editor, GetLocalizedText(ResourceStrings.GetString(178151), EmbeddedPayload.ReadInt32(87140) != 0));
            SingletonHolder0196.Invoke(editor, GetLocalizedText(ResourceStrings.GetString(54808), EmbeddedPayload.ReadInt32(87144) != 0));
            InstanceHolder1014.Invoke(editor, aggregateItems);
            // The boolean passed to SingletonHolder0502 is read from this handler's own
            // EmbeddedPayload offset, as in the two handlers above.
            SingletonHolder0502.Invoke(editor, EmbeddedPayload.ReadInt32(87148) != 0);
            request.Item = editor;
            try
            {
                StateHolder098.Invoke(request.Item, new System.Func<object, string>(ExportPrimaryValues));
                request.Item.Adding += new System.EventHandler<System.EventArgs>(request.OnMoveUpClick);
                request.Item.Editing += new System.EventHandler<System.EventArgs>(request.OnMoveDownClick);
                if ((int)SingletonHolder1114.Invoke(request.Item, this) == EmbeddedPayload.ReadInt32(87152))
                {
                    try
                    {
                        System.Collections.Generic.List<ExpressionItem> items = SingletonHolder0516.Create();
                        System.Collections.IEnumerator enumerator = StateHolder027.Invoke(EditorBindingListGetter.Invoke(request.Item));
                        try
                        {
                            while (SingletonHolder11810.Invoke(enumerator))
                            {
                                ExpressionItem item = CurrentReader.Invoke(enumerator) as ExpressionItem;
                                if (item != null) LinkCellMarker.Invoke(items, item);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null) SingletonHolder0096.Invoke(disposable);
                        }
                        // aggregateItems now holds only the ExpressionItem entries, in the order
                        // the editor's binding list returned them.
                        aggregateItems = items;
                        RefreshExpressionText();
                    }
                    catch (System.Exception ex)
                    {
                        // The error caption uses resource id 177762 in all five handlers, but each
                        // handler reads its own EmbeddedPayload offsets for the flag, buttons and
                        // icon.
                        System.Windows.Forms.DialogResult result = InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), GetLocalizedText(ResourceStrings.GetString(177762), EmbeddedPayload.ReadInt32(87156) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(87160), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(87164));
                    }
                }
            }
            finally
            {
                if (request.Item != null) SingletonHolder0096.Invoke(request.Item);
            }
        }

        /// <summary>
        /// Edits archivedPages. It is the only handler that also calls SingletonHolder023 on the
        /// editor, ahead of SingletonHolder0502.
        /// </summary>
        private void LoadDraftRecords(object sender, System.EventArgs e)
        {
            ReportForm.DraftRecordsRequest r = new ReportForm.DraftRecordsRequest();
            r.Owner = this;
            ReportForm.DraftRecordsRequest request = r;
            TreeListEditorForm editor = new TreeListEditorForm();
            StateHolder046.Invoke(editor, GetLocalizedText(ResourceStrings.GetString(178178), EmbeddedPayload.ReadInt32(87168) != 0));
            SingletonHolder0196.Invoke(editor, GetLocalizedText(ResourceStrings.GetString(76313), EmbeddedPayload.ReadInt32(87172) != 0));
            // The editor receives archivedPages, which is the same field this handler writes back
            // after an accepted edit.
            InstanceHolder1014.Invoke(editor, archivedPages);
            SingletonHolder023.Invoke(editor, EmbeddedPayload.ReadInt32(87176) != 0);
            SingletonHolder0502.Invoke(editor, EmbeddedPayload.ReadInt32(87180) != 0);
            request.Item = editor;
            try
            {
                StateHolder098.Invoke(request.Item, new System.Func<object, string>(ExportPrimaryValues));
                // OnEditClick and OnCopyClick from DraftRecordsRequest are wired to Adding and
                // Editing; Reordering is left unwired here.
                request.Item.Adding += new System.EventHandler<System.EventArgs>(request.OnEditClick);
                request.Item.Editing += new System.EventHandler<System.EventArgs>(request.OnCopyClick);
                if ((int)SingletonHolder1114.Invoke(request.Item, this) == EmbeddedPayload.ReadInt32(87184))
                {
                    try
                    {
                        System.Collections.Generic.List<ExpressionItem> items = SingletonHolder0516.Create();
                        System.Collections.IEnumerator enumerator = StateHolder027.Invoke(EditorBindingListGetter.Invoke(request.Item));
                        try
                        {
                            while (SingletonHolder11810.Invoke(enumerator))
                            {
                                ExpressionItem item = CurrentReader.Invoke(enumerator) as ExpressionItem;
                                if (item != null) LinkCellMarker.Invoke(items, item);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null) SingletonHolder0096.Invoke(disposable);
                        }
                        // The new list replaces archivedPages before the refresh, matching the
                        // order used in the other handlers.
                        archivedPages = items;
                        RefreshExpressionText();
                    }
                    catch (System.Exception ex)
                    {
                        // Here the dialog result is not stored; otherwise the error path is
                        // identical to the other handlers.
                        InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), GetLocalizedText(ResourceStrings.GetString(177762), EmbeddedPayload.ReadInt32(87188) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(87192), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(87196));
                    }
                }
            }
            finally
            {
                // Keep this in the outer finally so SingletonHolder0096.Invoke still reaches the
                // editor when the event wiring or SingletonHolder1114.Invoke throws.
                if (request.Item != null) SingletonHolder0096.Invoke(request.Item);
            }
        }
    }
}
