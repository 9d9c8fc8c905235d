/*
 * Fetches a list of package entries from a remote request, lets the user pick some of them in a
 * tree dialog, downloads each one, and opens each download in a page editor. ImportPolicies and
 * ImportClaims run the same flow and hand each downloaded file to ExportRecord. ExportRecord opens
 * the file into an EntryRoot. If that open throws ItemCollection, it asks the user for a key and
 * tries once more. It then shows a PageEditorForm and adds the result to treeList through
 * Presenter. Every failure is reported through InstanceHolder1263.Show rather than rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace App
{
public sealed partial class MainForm2 : RibbonForm
{
/// <summary>
/// Builds the entry list, then runs the selection dialog and the download loop, in that order. It
/// returns early, with a message, when the request throws or yields no entries.
/// </summary>
private void ImportPolicies()
    {
        // Starts empty so that a short response or a rejected status element still reaches the "no
        // entries" message below instead of leaving entries unset.
        List<PackageEntry> entries = new List<PackageEntry>();
        try
        {
            // The splash screen covers only the network request and is disposed before any message
            // box or dialog appears.
            using (SplashScreenController splash = new SplashScreenController())
            {
                splash.TryInitializeSplash();
                splash.SendLogMessage(SingletonHolder0885.Create(Localize(ResourceStrings.GetString(82388), EmbeddedPayload.GetConstant(44072) != 0), ResourceStrings.GetString(82425)));
                string address = ResourceStrings.GetString(82434);
                List<string> parameters = new List<string>();
                int token = EmbeddedPayload.GetConstant(44076);
                // IntegerText.Invoke takes the token by reference, so the local variable exists
                // only to be passed with ref.
                parameters.Add(IntegerText.Invoke(ref token));
                parameters.Add(InstanceHolder0846.Invoke());
                List<string> response = AppConstants.Request(address, parameters);
                // Guards the indexed reads below, so a response with too few elements leaves
                // entries empty instead of throwing.
                if (response.Count > EmbeddedPayload.GetConstant(44080))
                {
                    // Entries are deserialized only when SingletonHolder059 returns false for the
                    // checked response element.
                    if (!SingletonHolder059.Invoke(response[EmbeddedPayload.GetConstant(44084)]))
                    {
                        entries = PackageEntry.DeserializeList(response[EmbeddedPayload.GetConstant(44088)]);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            InstanceHolder1263.Show(ExceptionFormatter.Format(ex), Localize(ResourceStrings.GetString(11541), EmbeddedPayload.GetConstant(44092) != 0), (MessageBoxButtons)EmbeddedPayload.GetConstant(44096), (MessageBoxIcon)EmbeddedPayload.GetConstant(44100));
            // Stops here so that no selection dialog is shown after a failed request.
            return;
        }
        if (entries.Count == 0)
        {
            InstanceHolder1263.Show(Localize(ResourceStrings.GetString(82463), EmbeddedPayload.GetConstant(44104) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.GetConstant(44108) != 0), (MessageBoxButtons)EmbeddedPayload.GetConstant(44112), (MessageBoxIcon)EmbeddedPayload.GetConstant(44116));
            return;
        }
        TreeSelectDialog selectDialog = new TreeSelectDialog();
        StateHolder046.Invoke(selectDialog, Localize(ResourceStrings.GetString(82613), EmbeddedPayload.GetConstant(44120) != 0));
        SingletonHolder0462.Invoke(selectDialog, Localize(ResourceStrings.GetString(10819), EmbeddedPayload.GetConstant(44124) != 0));
        SingletonHolder0622.Invoke(selectDialog, entries);
        using (selectDialog)
        {
            // The download loop runs only when the dialog result, cast to int, equals the
            // configured constant; any other result ends the import silently.
            if ((int)selectDialog.ShowDialog(this) == EmbeddedPayload.GetConstant(44128))
            {
                // Cast throws InvalidCastException if any selected item is not a PackageEntry.
                foreach (PackageEntry entry in ((IEnumerable)SingletonHolder743.Invoke(selectDialog)).Cast<PackageEntry>())
                {
                    string link = entry.Link;
                    // The download path joins Presenter.DownloadFolder, a resource string and the
                    // entry's DownloadFilename.
                    string target = SingletonHolder282.Invoke(Presenter.DownloadFolder, ResourceStrings.GetString(82561), entry.DownloadFilename);
                    // A download that returns false skips only that entry, and the loop continues
                    // with the next selection.
                    if (ShellHelper.DownloadFile(link, target, InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(82570), EmbeddedPayload.GetConstant(44132) != 0), entry.DownloadFilename), EmbeddedPayload.GetConstant(44136) != 0, null))
                    {
                        try
                        {
                            ExportRecord(target);
                        }
                        finally
                        {
                            // Runs whether or not ExportRecord throws, so Release is called for
                            // every file that was successfully downloaded.
                            Localizer.Release(target);
                        }
                    }
                }
            }
        }
    }
/// <summary>
/// Mirrors ImportPolicies step for step, differing only in the constants it reads and the dialog
/// text resources, so flow changes need to be made in both.
/// </summary>
private void ImportClaims()
    {
        List<PackageEntry> entries = new List<PackageEntry>();
        try
        {
            using (SplashScreenController splash = new SplashScreenController())
            {
                splash.TryInitializeSplash();
                splash.SendLogMessage(SingletonHolder0885.Create(Localize(ResourceStrings.GetString(82388), EmbeddedPayload.GetConstant(44140) != 0), ResourceStrings.GetString(82425)));
                string address = ResourceStrings.GetString(82434);
                List<string> parameters = new List<string>();
                int token = EmbeddedPayload.GetConstant(44144);
                parameters.Add(IntegerText.Invoke(ref token));
                parameters.Add(InstanceHolder0846.Invoke());
                List<string> response = AppConstants.Request(address, parameters);
                if (response.Count > EmbeddedPayload.GetConstant(44148))
                {
                    if (!SingletonHolder059.Invoke(response[EmbeddedPayload.GetConstant(44152)]))
                    {
                        entries = PackageEntry.DeserializeList(response[EmbeddedPayload.GetConstant(44156)]);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            InstanceHolder1263.Show(ExceptionFormatter.Format(ex), Localize(ResourceStrings.GetString(11541), EmbeddedPayload.GetConstant(44160) != 0), (MessageBoxButtons)EmbeddedPayload.GetConstant(44164), (MessageBoxIcon)EmbeddedPayload.GetConstant(44168));
            return;
        }
        if (entries.Count == 0)
        {
            InstanceHolder1263.Show(Localize(ResourceStrings.GetString(82463), EmbeddedPayload.GetConstant(44172) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.GetConstant(44176) != 0), (MessageBoxButtons)EmbeddedPayload.GetConstant(44180), (MessageBoxIcon)EmbeddedPayload.GetConstant(44184));
            return;
        }
        TreeSelectDialog selectDialog = new TreeSelectDialog();
        StateHolder046.Invoke(selectDialog, Localize(ResourceStrings.GetString(82668), EmbeddedPayload.GetConstant(44188) != 0));
        SingletonHolder0462.Invoke(selectDialog, Localize(ResourceStrings.GetString(54464), EmbeddedPayload.GetConstant(44192) != 0));
        SingletonHolder0622.Invoke(selectDialog, entries);
        using (selectDialog)
        {
            if ((int)selectDialog.ShowDialog(this) == EmbeddedPayload.GetConstant(44196))
            {
                foreach (PackageEntry entry in ((IEnumerable)SingletonHolder743.Invoke(selectDialog)).Cast<PackageEntry>())
                {
                    string link = entry.Link;
                    string target = SingletonHolder282.Invoke(Presenter.DownloadFolder, ResourceStrings.GetString(82561), entry.DownloadFilename);
                    if (ShellHelper.DownloadFile(link, target, InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(82570), EmbeddedPayload.GetConstant(44200) != 0), entry.DownloadFilename), EmbeddedPayload.GetConstant(44204) != 0, null))
                    {
                        try
                        {
                            ExportRecord(target);
                        }
                        finally
                        {
                            Localizer.Release(target);
                        }
                    }
                }
            }
        }
    }
/// <summary>
/// Opens the file at path, shows it in an editor, and adds the edited item to treeList. Errors from
/// the open and from the add are shown to the user rather than thrown.
/// </summary>
private void ExportRecord(String path)
    {
        // Created outside the try block because the retry path and the editor both need the same
        // instance.
        EntryRoot entry = new EntryRoot { FilePath = path };
        try
        {
            using (SplashScreenController splash = new SplashScreenController())
            {
                splash.TryInitializeSplash();
                splash.SendLogMessage(Localize(ResourceStrings.GetString(82731), EmbeddedPayload.GetConstant(44208) != 0));
                // The first attempt uses whatever AccessKey the new EntryRoot already holds.
                entry.Open(entry.AccessKey, EmbeddedPayload.GetConstant(44212) != 0);
                // Runs only after a successful first Open; the retry path below does not repeat
                // this call.
                StringCache.LoadFile(ResourceStrings.GetString(82377), path);
            }
        }
        catch (ItemCollection error)
        {
            // The prompt carries the caught ItemCollection and the input dialog together, so that
            // its ConfirmOverwrite callback and the Verify check below work on the same objects.
            FileOverwritePrompt prompt = new FileOverwritePrompt();
            prompt.Workbook = error;
            string fileName = FileNameReader.Invoke(path);
            InputDialog2 inputDialog = new InputDialog2();
            StateHolder046.Invoke(inputDialog, InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(82776), EmbeddedPayload.GetConstant(44216) != 0), fileName));
            SingletonHolder81.Invoke(inputDialog, Localize(ResourceStrings.GetString(82825), EmbeddedPayload.GetConstant(44220) != 0));
            SingletonHolder1166.Invoke(inputDialog, Localize(ResourceStrings.GetString(82842), EmbeddedPayload.GetConstant(44224) != 0));
            Holder25.Invoke(inputDialog, EmbeddedPayload.GetConstant(44228) != 0);
            prompt.Dialog = inputDialog;
            try
            {
                // Registers ConfirmOverwrite as a string-to-bool callback on the dialog before it
                // is shown.
                InstanceHolder1053.Invoke(prompt.Dialog, new Func<string, bool>(prompt.ConfirmOverwrite));
                // Gives up without a message when the dialog result differs from the constant, or
                // when Verify rejects the text read back through SingletonHolder1207.
                if ((int)prompt.Dialog.ShowDialog(this) != EmbeddedPayload.GetConstant(44232)
                    || !Collections2.Invoke(prompt.Workbook).Verify(SingletonHolder1207.Invoke(prompt.Dialog), EmbeddedPayload.GetConstant(44236) != 0))
                {
                    return;
                }
                try
                {
                    // The entered text is kept as AccessKey only when ValueCheckHolder reports
                    // true; otherwise AccessKey becomes empty, even though the next Open still
                    // uses the entered text.
                    entry.AccessKey = ValueCheckHolder.Invoke(prompt.Dialog) ? SingletonHolder1207.Invoke(prompt.Dialog) : string.Empty;
                    // Only one retry is made; if this Open throws, the error is shown and the
                    // method ends.
                    entry.Open(SingletonHolder1207.Invoke(prompt.Dialog), EmbeddedPayload.GetConstant(44240) != 0);
                }
                catch (Exception ex)
                {
                    InstanceHolder1263.Show(SingletonHolder0885.Create(Localize(ResourceStrings.GetString(82893), EmbeddedPayload.GetConstant(44244) != 0), ExceptionFormatter.Format(ex)), Localize(ResourceStrings.GetString(11541), EmbeddedPayload.GetConstant(44248) != 0), (MessageBoxButtons)EmbeddedPayload.GetConstant(44252), (MessageBoxIcon)EmbeddedPayload.GetConstant(44256));
                    return;
                }
            }
            finally
            {
                // Disposes the input dialog on every path out of the retry block, including the
                // early returns.
                if (prompt.Dialog != null)
                {
                    prompt.Dialog.Dispose();
                }
            }
        }
        catch (Exception ex)
        {
            // Catches every other failure of the first open. Because ItemCollection is caught
            // above, C# requires that more specific clause to come first.
            InstanceHolder1263.Show(SingletonHolder0885.Create(Localize(ResourceStrings.GetString(82893), EmbeddedPayload.GetConstant(44260) != 0), ExceptionFormatter.Format(ex)), Localize(ResourceStrings.GetString(11541), EmbeddedPayload.GetConstant(44264) != 0), (MessageBoxButtons)EmbeddedPayload.GetConstant(44268), (MessageBoxIcon)EmbeddedPayload.GetConstant(44272));
            return;
        }
        // Location is derived from the entry's Kind through Presenter.ResolvePath, combined with a
        // constant.
        entry.Location = Presenter.ResolvePath(entry.Kind) + EmbeddedPayload.GetConstant(44276);
        entry.Caption = Localizer.Translate(entry.Name, EmbeddedPayload.GetConstant(44280) != 0);
        PageEditorForm editor = new PageEditorForm();
        InstanceHolder0872.Invoke(editor, EmbeddedPayload.GetConstant(44284) != 0);
        SingletonHolder672.Invoke(editor, entry);
        using (editor)
        {
            // The item is added only when the editor's result, cast to int, equals the configured
            // constant.
            if ((int)editor.ShowDialog(this) == EmbeddedPayload.GetConstant(44288))
            {
                try
                {
                    // An exception from AddItem is shown under its own caption and not rethrown,
                    // so the calling download loop goes on to the next file.
                    Presenter.AddItem(treeList, InstanceHolder0114.Invoke(editor));
                }
                catch (Exception ex)
                {
                    InstanceHolder1263.Show(ExceptionFormatter.Format(ex), Localize(ResourceStrings.GetString(82956), EmbeddedPayload.GetConstant(44292) != 0), (MessageBoxButtons)EmbeddedPayload.GetConstant(44296), (MessageBoxIcon)EmbeddedPayload.GetConstant(44300));
                }
            }
        }
    }
}
}
