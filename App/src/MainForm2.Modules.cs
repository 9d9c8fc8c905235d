/*
 * Handles worksheet actions for library documents on the main ribbon form. It exports a chosen
 * spreadsheet range into a document's entries, gathers child references from every presenter
 * record into a grouped page, saves an entry and offers a rename dialog when the save throws,
 * shows a notice, and pastes text from drag arguments into the active cell. Longer steps run
 * inside a SplashScreenController using block that is sent a localized progress message. Failures
 * go to Presenter.LogError and then to a message box. Comparison values, flags and message box
 * options are read from EmbeddedPayload rather than written as literals.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace App
{
    public sealed partial class MainForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Opens a SpreadsheetMainForm on the given range. If that dialog returns the expected
        /// result, the method adds the form's entries to the document, shows how many were added
        /// and, when the count is above a payload threshold, passes the form to
        /// Presenter.ExportReport.
        /// </summary>
        private void ExportRange(LibraryItem document, CellRange range)
        {
            // Both conditions must hold: the owner's Kind must match the payload value and
            // document.CanExport must be true. Otherwise the method returns before any form
            // exists.
            if ((int)ItemOwnerGetter.Invoke(document).Kind != EmbeddedPayload.ReadInt32(45000) || !document.CanExport)
            {
                return;
            }
            SpreadsheetMainForm form = new SpreadsheetMainForm();
            StateHolder046.Invoke(form, SingletonHolder1404.Call(Localize(ResourceStrings.GetString(84745), EmbeddedPayload.ReadInt32(45004) != 0), ItemOwnerGetter.Invoke(document).Caption, SingletonHolder813.Invoke(ItemDocumentGetter.Invoke(document))));
            // The range is given to the form before the form is shown as a dialog below.
            RangeBinder.Invoke(form, range);
            using (form)
            {
                // Only a dialog result equal to the payload value goes on to the export. Any other
                // result disposes the form and ends the method.
                if ((int)SingletonHolder1114.Invoke(form, this) == EmbeddedPayload.ReadInt32(45008))
                {
                    try
                    {
                        int count = EmbeddedPayload.ReadInt32(45012);
                        using (SplashScreenController splash = new SplashScreenController())
                        {
                            splash.TryInitializeSplash();
                            splash.SendLogMessage(SingletonHolder1404.Call(Localize(ResourceStrings.GetString(84822), EmbeddedPayload.ReadInt32(45016) != 0), ItemOwnerGetter.Invoke(document).Caption, SingletonHolder813.Invoke(ItemDocumentGetter.Invoke(document))));
                            // Entries from the form are mapped to strings by GetEntryHeading. That
                            // delegate is created on first use and stored in
                            // FilterCache.GetEntryTitle, so later calls reuse it. AddEntries
                            // returns the count that the summary message and the threshold check
                            // use.
                            count = document.AddEntries(DictionaryBuilder.Map<EntryItem, string>((IEnumerable<EntryItem>)SingletonHolder0052.Invoke(SingletonHolder108.Invoke(form)), FilterCache.GetEntryTitle ?? (FilterCache.GetEntryTitle = new Func<EntryItem, string>(FilterCache.Default.GetEntryHeading))));
                        }
                        // The summary is shown after the splash's using block has closed, so the
                        // splash is already disposed when the message box appears.
                        InstanceHolder1263.Show(Marker068.Call(Localize(ResourceStrings.GetString(84907), EmbeddedPayload.ReadInt32(45020) != 0), ItemOwnerGetter.Invoke(document).Caption, SingletonHolder813.Invoke(ItemDocumentGetter.Invoke(document)), count), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(45024) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(45028), (MessageBoxIcon)EmbeddedPayload.ReadInt32(45032));
                        if (count > EmbeddedPayload.ReadInt32(45036))
                        {
                            Presenter.ExportReport(form, document);
                        }
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Catches failures from adding entries, showing the summary or exporting.
                        // Each one is logged together with a value taken from the document and
                        // then shown using ExceptionFormatter text. The outer using still disposes
                        // the form.
                        Presenter.LogError(ex, SingletonHolder0885.Create(ResourceStrings.GetString(84976), SingletonHolder813.Invoke(ItemDocumentGetter.Invoke(document))));
                        InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), Localize(ResourceStrings.GetString(85077), EmbeddedPayload.ReadInt32(45040) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(45044), (MessageBoxIcon)EmbeddedPayload.ReadInt32(45048));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Goes through Presenter.Records and collects child references that match the owner's key
        /// and a value derived from the document. Each non-empty result is appended to a list
        /// stored in groups under that key. The finished dictionary then opens a page on the
        /// MainRibbonForm, or a message is shown when nothing matched.
        /// </summary>
        private void RefreshGroups(LibraryItem document)
        {
            // group carries over between loop passes. It is filled either by the by-ref lookup or
            // by the list that was just created.
            List<ChildItem> group = null;
            Dictionary<string, List<ChildItem>> groups = DictionaryFactory.Call();
            using (SplashScreenController splash = new SplashScreenController())
            {
                splash.TryInitializeSplash();
                string message = SingletonHolder1404.Call(Localize(ResourceStrings.GetString(85152), EmbeddedPayload.ReadInt32(45052) != 0), ItemOwnerGetter.Invoke(document).Caption, SingletonHolder813.Invoke(ItemDocumentGetter.Invoke(document)));
                splash.SendLogMessage(message);
                // The list enumerator is a struct, so it is passed by ref to keep each
                // MoveNext-style advance. The finally block disposes it even if collecting
                // references throws.
                List<RecordItem>.Enumerator records = FrostRelay.Invoke(Presenter.Records);
                try
                {
                    while (StaticSelfHolder127.Call(ref records))
                    {
                        List<ChildItem> references = PathFinder.CollectReferences(EnumeratorCurrent.Call(ref records), (PageKind)EmbeddedPayload.ReadInt32(45056), ItemOwnerGetter.Invoke(document).Key, Marker102.Invoke(ItemDocumentGetter.Invoke(document)));
                        // A record with no references never creates a dictionary entry, so groups
                        // stays empty when no record matches.
                        if (references.Count == 0)
                        {
                            continue;
                        }
                        // Lookup-or-create: when the key is missing, a new list is added under it
                        // and becomes the target for this and later passes.
                        if (!Holder026.Invoke(groups, ItemOwnerGetter.Invoke(document).Key, ref group))
                        {
                            List<ChildItem> created;
                            KestrelVault.Invoke(groups, ItemOwnerGetter.Invoke(document).Key, created = ChildListFactory.Call());
                            group = created;
                        }
                        SingletonHolder1062.Invoke(group, references);
                    }
                }
                finally
                {
                    records.Dispose();
                }
            }
            // When groups is empty, only a message is shown and no page is restored.
            if (MarkerSet.Invoke(groups) == 0)
            {
                InstanceHolder1263.Show(Localize(ResourceStrings.GetString(80197), EmbeddedPayload.ReadInt32(45060) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(45064) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(45068), (MessageBoxIcon)EmbeddedPayload.ReadInt32(45072));
                return;
            }
            // The title is built after the splash has closed. RestorePage receives the groups, a
            // page kind from the payload and this title.
            string title = SingletonHolder1404.Call(Localize(ResourceStrings.GetString(85219), EmbeddedPayload.ReadInt32(45076) != 0), ItemOwnerGetter.Invoke(document).Caption, SingletonHolder813.Invoke(ItemDocumentGetter.Invoke(document)));
            (SingletonHolder13310.Call(this) as MainRibbonForm).RestorePage(groups, (PageKind)EmbeddedPayload.ReadInt32(45080), title);
        }

        /// <summary>
        /// Saves the entry inside a splash. If the save throws an ItemCollection, the user picks a
        /// new name in an InputDialog2, and that name must appear in the thrown items before the
        /// rename goes ahead. Every path returns a boolean read from the payload.
        /// </summary>
        private bool TrySaveWorkbook(object sender, EntryRoot entry)
        {
            try
            {
                using (SplashScreenController splash = new SplashScreenController())
                {
                    splash.TryInitializeSplash();
                    splash.SendLogMessage(InstanceHolder1312.Call(Localize(ResourceStrings.GetString(85272), EmbeddedPayload.ReadInt32(45084) != 0), entry.Caption));
                    entry.Rename(entry.FileName);
                    Presenter.SaveEntry(sender, entry);
                    return EmbeddedPayload.ReadInt32(45088) != 0;
                }
            }
            catch (ItemCollection error)
            {
                // The context holds the thrown items and the dialog. Its ConfirmMissingItem method
                // is handed to the dialog as a Func<string, bool>.
                ConfirmDialogContext context = new ConfirmDialogContext();
                context.Items = error;
                InputDialog2 dialog = new InputDialog2();
                StateHolder046.Invoke(dialog, InstanceHolder1312.Call(Localize(ResourceStrings.GetString(82776), EmbeddedPayload.ReadInt32(45092) != 0), entry.Caption));
                SingletonHolder81.Invoke(dialog, Localize(ResourceStrings.GetString(82825), EmbeddedPayload.ReadInt32(45096) != 0));
                SingletonHolder1166.Invoke(dialog, Localize(ResourceStrings.GetString(82842), EmbeddedPayload.ReadInt32(45100) != 0));
                Holder25.Invoke(dialog, EmbeddedPayload.ReadInt32(45104) != 0);
                context.Owner = dialog;
                // Disposing context.Owner here closes the dialog on each return path inside this
                // block.
                using (context.Owner)
                {
                    InstanceHolder1053.Invoke(context.Owner, new Func<string, bool>(context.ConfirmMissingItem));
                    // The method continues only when the dialog result matches the payload value
                    // and the entered text is in the thrown items. Contains also takes a payload
                    // flag as its second argument.
                    if ((int)SingletonHolder1114.Invoke(context.Owner, RibbonHostHelper.Call(this)) != EmbeddedPayload.ReadInt32(45108) || !Collections2.Invoke(context.Items).Contains(SingletonHolder1207.Invoke(context.Owner), EmbeddedPayload.ReadInt32(45112) != 0))
                    {
                        return EmbeddedPayload.ReadInt32(45116) != 0;
                    }
                    try
                    {
                        // The old name is kept so that a change can be detected after FileName and
                        // Rename have updated the entry.
                        string previousName = entry.FileName;
                        // FileName becomes the dialog value when DialogValueCheck passes and the
                        // empty string otherwise. Rename is always given the dialog value. For
                        // example, with old name a.xlsx and entered b.xlsx, a passing check makes
                        // FileName b.xlsx, the names differ, and RenameEntry runs.
                        entry.FileName = DialogValueCheck.Invoke(context.Owner) ? SingletonHolder1207.Invoke(context.Owner) : string.Empty;
                        entry.Rename(SingletonHolder1207.Invoke(context.Owner));
                        // RenameEntry runs only when the file name after the rename differs from
                        // the one before it.
                        if (TextInequality.Call(previousName, entry.FileName))
                        {
                            Presenter.RenameEntry(sender, entry, EmbeddedPayload.ReadInt32(45120) != 0, EmbeddedPayload.ReadInt32(45124) != 0);
                        }
                        return EmbeddedPayload.ReadInt32(45128) != 0;
                    }
                    catch (Exception ex)
                    {
                        // A failure while renaming is logged and shown in the same format as the
                        // outer handler. This handler returns on its own, so the failure ends
                        // here.
                        Presenter.LogError(ex, ResourceStrings.GetString(85307));
                        InstanceHolder1263.Show(SingletonHolder1404.Call(Localize(ResourceStrings.GetString(85350), EmbeddedPayload.ReadInt32(45132) != 0), entry.Caption, ExceptionFormatter.Invoke(ex)), Localize(ResourceStrings.GetString(11541), EmbeddedPayload.ReadInt32(45136) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(45140), (MessageBoxIcon)EmbeddedPayload.ReadInt32(45144));
                        return EmbeddedPayload.ReadInt32(45148) != 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Handles exceptions other than ItemCollection that are thrown by the splash, the
                // rename or the save.
                Presenter.LogError(ex, ResourceStrings.GetString(85307));
                InstanceHolder1263.Show(SingletonHolder1404.Call(Localize(ResourceStrings.GetString(85350), EmbeddedPayload.ReadInt32(45152) != 0), entry.Caption, ExceptionFormatter.Invoke(ex)), Localize(ResourceStrings.GetString(11541), EmbeddedPayload.ReadInt32(45156) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(45160), (MessageBoxIcon)EmbeddedPayload.ReadInt32(45164));
                return EmbeddedPayload.ReadInt32(45168) != 0;
            }
        }

        private void ShowNotice()
        {
            // The message text is used straight from resources, while the caption goes through
            // Localize.
            InstanceHolder1263.Show(ResourceStrings.GetString(85799), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(45464) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(45468), (MessageBoxIcon)EmbeddedPayload.ReadInt32(45472));
        }

        /// <summary>
        /// When a sheet is active, this handler may switch the spreadsheet's cell editor mode. If
        /// the check on the active cell returns false, it pastes text taken from the drag arguments
        /// into that cell. When the paste result is above a payload threshold, the selection moves
        /// down by a payload row offset in the same column.
        /// </summary>
        private void OnSelectionChanged(object sender, DragInfoEventArgs args)
        {
            if (ActiveSheet != null)
            {
                // Works on clipboardState's spreadsheet rather than on sender.
                SpreadsheetControl spreadsheet = clipboardState.Spreadsheet;
                Cell cell = spreadsheet.ActiveCell;
                Worksheet sheet = cell.Worksheet;
                if (SingletonHolder61.Invoke(spreadsheet))
                {
                    EditorModeSetter.Invoke(spreadsheet, (CellEditorEnterValueMode)EmbeddedPayload.ReadInt32(45476));
                }
                if (!SingletonHolder0727.Invoke(cell))
                {
                    if (clipboardState.PasteText(spreadsheet, cell, SingletonHolder1092.Invoke(args)) > EmbeddedPayload.ReadInt32(45480))
                    {
                        // The target cell is in the active cell's column, the payload offset
                        // number of rows below the active row.
                        SelectionSetter.Invoke(spreadsheet, sheet.Cells[cell.RowIndex + EmbeddedPayload.ReadInt32(45484), cell.ColumnIndex]);
                    }
                }
            }
        }
    }
}
