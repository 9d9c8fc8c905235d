/*
 * Drives edit actions on document nodes shown in the main ribbon form's tree: confirming a delete,
 * renaming through a text prompt, editing item properties, and opening three editor forms whose
 * result is loaded into the document. Each method takes a DocumentState and shows a modal dialog
 * owned by this form. Only when the dialog result matches a value read from EmbeddedPayload does
 * it hand the change to Presenter, usually with treeList. Flags and return values are also read
 * from EmbeddedPayload rather than written as literals. The three Try methods share one shape:
 * show the editor, load its result under a splash screen, save, and on an exception log it and
 * show a message box.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainForm2 : RibbonForm
    {
        /// <summary>
        /// Asks for confirmation and deletes the node only on the matching answer. The prompt text
        /// depends on whether the owning entry is a group, and it is formatted with the entry's
        /// display name and the item's name.
        /// </summary>
        void ConfirmAndDeleteNode(DocumentState document)
        {
            // Because && short-circuits, a non-editable document shows no message box at all and
            // counts as not confirmed.
            bool confirmed = document.IsEditable && (int)InstanceHolder1263.Show(SingletonHolder1404.Format(ItemOwnerGetter.GetEntry(document).IsGroup ? Localize(ResourceStrings.GetString(84276), EmbeddedPayload.ReadInt32(44852) != 0) : Localize(ResourceStrings.GetString(84205), EmbeddedPayload.ReadInt32(44848) != 0), ItemOwnerGetter.GetEntry(document).DisplayName, SingletonHolder813.GetName(ItemDocumentGetter.GetItem(document))), Localize(ResourceStrings.GetString(81543), EmbeddedPayload.ReadInt32(44856) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44860), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44864)) == EmbeddedPayload.ReadInt32(44868);
            if (!confirmed)
            {
                return;
            }
            // Presenter gets treeList as well as the document, so removing the visible node is
            // left to it.
            Presenter.DeleteNode(treeList, document);
        }

        /// <summary>
        /// Renames the item through a TextInputForm. The form's title and starting value both come
        /// from the item's current name.
        /// </summary>
        void ShowNodeEditor(DocumentState document)
        {
            bool editable = document.IsEditable;
            if (!editable)
            {
                return;
            }
            // The form is built and filled in before the using block takes it over, and the using
            // block disposes it after ShowDialog returns.
            var form = new TextInputForm();
            StateHolder046.SetText(form, InstanceHolder1312.Format(Localize(ResourceStrings.GetString(84391), EmbeddedPayload.ReadInt32(44872) != 0), SingletonHolder813.GetName(ItemDocumentGetter.GetItem(document))));
            DialogFlagSetter.SetLabel(form, Localize(ResourceStrings.GetString(78398), EmbeddedPayload.ReadInt32(44876) != 0));
            StaticSelfHolder029.SetValue(form, SingletonHolder813.GetName(ItemDocumentGetter.GetItem(document)));
            using (TextInputForm dialog = form)
            {
                if ((int)SingletonHolder1114.ShowDialog(dialog, this) == EmbeddedPayload.ReadInt32(44880))
                {
                    // The new name is written to the item before RefreshNode, so the refreshed
                    // node reads the updated value.
                    SingletonHolder107.SetName(ItemDocumentGetter.GetItem(document), InstanceHolder0242.GetValue(dialog));
                    Presenter.RefreshNode(treeList, document, EmbeddedPayload.ReadInt32(44884) != 0);
                }
            }
        }

        /// <summary>
        /// Edits the item through an ItemEditForm bound to the document. It then refreshes the
        /// node, with a refresh flag that depends on which properties changed.
        /// </summary>
        void ValidateAndRenameNode(DocumentState document)
        {
            bool editable = document.IsEditable;
            if (!editable)
            {
                return;
            }
            var form = new ItemEditForm();
            SingletonHolder05.SetEditMode(form, EmbeddedPayload.ReadInt32(44888) != 0);
            ItemBinder.Bind(form, document);
            using (ItemEditForm dialog = form)
            {
                // Name, code and order are captured before the dialog opens, because the same
                // getters are called again afterwards and compared with these copies.
                string oldName = SingletonHolder813.GetName(ItemDocumentGetter.GetItem(document));
                string oldCode = CodeAccessor.GetCode(ItemDocumentGetter.GetItem(document));
                int oldOrder = OrderAccessor.GetOrder(ItemDocumentGetter.GetItem(document));
                if ((int)SingletonHolder1114.ShowDialog(dialog, this) == EmbeddedPayload.ReadInt32(44892))
                {
                    // The ternary is tested first. Only when both name and code keep their old
                    // values is the order compared, and that result is checked against a stored
                    // value. If either of them changed, a fixed stored flag decides instead.
                    bool refreshAll = !TextInequality.AreEqual(oldName, SingletonHolder813.GetName(ItemDocumentGetter.GetItem(document))) && !TextInequality.AreEqual(oldCode, CodeAccessor.GetCode(ItemDocumentGetter.GetItem(document))) ? ((oldOrder == OrderAccessor.GetOrder(ItemDocumentGetter.GetItem(document)) ? 1 : 0) == EmbeddedPayload.ReadInt32(44896)) : EmbeddedPayload.ReadInt32(44900) != 0;
                    // On cancel nothing is refreshed, and the bound edits are not rolled back
                    // here.
                    Presenter.RefreshNode(treeList, document, refreshAll);
                }
            }
        }

        /// <summary>
        /// Opens a ReportSpreadsheetForm for the document. It returns one stored flag on a
        /// successful save, another after a handled exception, and a third when the dialog is not
        /// accepted.
        /// </summary>
        bool TryAddEntry(DocumentState document)
        {
            var form = new ReportSpreadsheetForm();
            Holder08.SetDocument(form, document);
            using (ReportSpreadsheetForm editor = form)
            {
                if ((int)SingletonHolder1114.ShowDialog(editor, this) == EmbeddedPayload.ReadInt32(44904))
                {
                    try
                    {
                        // The splash screen lives only while content is loaded. It is disposed
                        // before SaveFromEditor runs.
                        using (var splash = new SplashScreenController())
                        {
                            splash.TryInitializeSplash();
                            // The progress message uses the same format string in all three Try
                            // methods and is filled with the entry's display name and the item's
                            // name.
                            splash.SendLogMessage(SingletonHolder1404.Format(Localize(ResourceStrings.GetString(84428), EmbeddedPayload.ReadInt32(44908) != 0), ItemOwnerGetter.GetEntry(document).DisplayName, SingletonHolder813.GetName(ItemDocumentGetter.GetItem(document))));
                            // This cast throws InvalidCastException if the editor's result is not
                            // a DocumentContent. That exception lands in the catch below along
                            // with any failure from the splash screen, loading or saving.
                            document.LoadContent((DocumentContent)InstanceHolder0263.GetResult(editor));
                        }
                        Presenter.SaveFromEditor(editor, document);
                        return EmbeddedPayload.ReadInt32(44912) != 0;
                    }
                    catch (Exception ex)
                    {
                        // The error is logged with a message naming the item before the user sees
                        // it, so the log entry exists even if the message box fails.
                        Presenter.LogError(ex, SingletonHolder0885.Create(ResourceStrings.GetString(84471), SingletonHolder813.GetName(ItemDocumentGetter.GetItem(document))));
                        InstanceHolder1263.Show(ExceptionFormatter.Format(ex), Localize(ResourceStrings.GetString(84536), EmbeddedPayload.ReadInt32(44916) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44920), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44924));
                        return EmbeddedPayload.ReadInt32(44928) != 0;
                    }
                }
                // Reached when the dialog result does not match, so no content is loaded or saved.
                return EmbeddedPayload.ReadInt32(44932) != 0;
            }
        }

        /// <summary>
        /// Same flow as TryAddEntry, but the editor is a MainForm, its result is read through
        /// StaticSelfHolder124, and a different resource string is used for the log message.
        /// </summary>
        bool TryCreateEntry(DocumentState document)
        {
            var form = new MainForm();
            InstanceHolder0652.SetDocument(form, document);
            using (MainForm editor = form)
            {
                if ((int)SingletonHolder1114.ShowDialog(editor, this) == EmbeddedPayload.ReadInt32(44936))
                {
                    try
                    {
                        using (var splash = new SplashScreenController())
                        {
                            splash.TryInitializeSplash();
                            splash.SendLogMessage(SingletonHolder1404.Format(Localize(ResourceStrings.GetString(84428), EmbeddedPayload.ReadInt32(44940) != 0), ItemOwnerGetter.GetEntry(document).DisplayName, SingletonHolder813.GetName(ItemDocumentGetter.GetItem(document))));
                            // As in TryAddEntry, a failed cast or load here skips SaveFromEditor
                            // and is handled by the catch.
                            document.LoadContent((DocumentContent)StaticSelfHolder124.GetResult(editor));
                        }
                        Presenter.SaveFromEditor(editor, document);
                        return EmbeddedPayload.ReadInt32(44944) != 0;
                    }
                    catch (Exception ex)
                    {
                        Presenter.LogError(ex, SingletonHolder0885.Create(ResourceStrings.GetString(84593), SingletonHolder813.GetName(ItemDocumentGetter.GetItem(document))));
                        InstanceHolder1263.Show(ExceptionFormatter.Format(ex), Localize(ResourceStrings.GetString(84536), EmbeddedPayload.ReadInt32(44948) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44952), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44956));
                        return EmbeddedPayload.ReadInt32(44960) != 0;
                    }
                }
                return EmbeddedPayload.ReadInt32(44964) != 0;
            }
        }

        /// <summary>
        /// Same flow as TryAddEntry, using a SpreadsheetForm read through SpreadsheetResultReader
        /// and its own log message string.
        /// </summary>
        bool TryRemoveEntry(DocumentState document)
        {
            var form = new SpreadsheetForm();
            SingletonHolder0915.SetDocument(form, document);
            using (SpreadsheetForm editor = form)
            {
                if ((int)SingletonHolder1114.ShowDialog(editor, this) == EmbeddedPayload.ReadInt32(44968))
                {
                    try
                    {
                        using (var splash = new SplashScreenController())
                        {
                            splash.TryInitializeSplash();
                            splash.SendLogMessage(SingletonHolder1404.Format(Localize(ResourceStrings.GetString(84428), EmbeddedPayload.ReadInt32(44972) != 0), ItemOwnerGetter.GetEntry(document).DisplayName, SingletonHolder813.GetName(ItemDocumentGetter.GetItem(document))));
                            document.LoadContent((DocumentContent)SpreadsheetResultReader.GetResult(editor));
                        }
                        // Saving happens after the splash screen is disposed, and an exception
                        // here also goes to the catch.
                        Presenter.SaveFromEditor(editor, document);
                        return EmbeddedPayload.ReadInt32(44976) != 0;
                    }
                    catch (Exception ex)
                    {
                        Presenter.LogError(ex, SingletonHolder0885.Create(ResourceStrings.GetString(84662), SingletonHolder813.GetName(ItemDocumentGetter.GetItem(document))));
                        InstanceHolder1263.Show(ExceptionFormatter.Format(ex), Localize(ResourceStrings.GetString(84536), EmbeddedPayload.ReadInt32(44980) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44984), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44988));
                        return EmbeddedPayload.ReadInt32(44992) != 0;
                    }
                }
                // Returned when the spreadsheet dialog is not accepted.
                return EmbeddedPayload.ReadInt32(44996) != 0;
            }
        }
    }
}
