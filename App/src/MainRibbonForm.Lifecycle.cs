/*
 * Sets up, runs and shuts down the main ribbon window over its lifetime. InitializeMainForm builds
 * tooltips, item states, the title, two child windows, closing handlers and the IPC server in a
 * fixed order. OnShown then applies stored settings, reloads recent items on a worker thread, may
 * move a pending file and import a startup file, runs ExportFileToFolder and registers the form
 * with the clipboard viewer chain. The handle from that registration is kept in savedHandle and
 * passed back to ChangeClipboardChain by ReleaseResources, which is where the IPC server started
 * at setup is stopped.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using Newtonsoft.Json;

namespace App
{
    sealed public partial class MainRibbonForm : RibbonForm
    {
        /// <summary>
        /// Runs the setup steps in sequence: tooltips and item states first, then the title, dock
        /// sizes and child windows, and only after that the event wiring, layout loading and IPC
        /// server, so those later steps find the children and closing handlers in place.
        /// </summary>
        private void InitializeMainForm()
        {
            SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
            // Each backstage button takes its super tip from the ribbon item on the same line, one
            // source per button; for example backstageSaveButton takes the tip built from
            // newButton.
            SuperTipSetter.Call(backstageSaveButton, InstanceHolder0955.Call(newButton));
            SuperTipSetter.Call(backstageHelpButton, InstanceHolder0955.Call(printItem));
            SuperTipSetter.Call(backstageOptionsButton, InstanceHolder0955.Call(exportItem));
            SuperTipSetter.Call(backstagePrintButton, InstanceHolder0955.Call(openButton));
            SuperTipSetter.Call(backstageExportButton, InstanceHolder0955.Call(closeButton));
            SuperTipSetter.Call(backstageLinkButton, InstanceHolder0955.Call(deleteItem));

            BarButtonItem cutButton = cutItem;
            // The boolean from SingletonHolder0232 becomes 1 or 0 and is compared with the integer
            // at offset 77752. If that integer is 1, copy and cut follow the boolean; if it is 0,
            // they get its opposite.
            bool editEnabled = (SingletonHolder0232.Invoke() ? 1 : 0) == EmbeddedPayload.ReadInt32(77752);
            SingletonHolder10810.Call(copyItem, editEnabled);
            SingletonHolder10810.Call(cutButton, editEnabled);

            BarStaticItem clock = clockLabel;
            // Visibility is the value at 77760 whenever SingletonHolder0232 is true or
            // SingletonHolder0262 is true. Only when both are false is the value at 77756 used.
            SingletonHolder1198.Call(clock, (BarItemVisibility)(!SingletonHolder0232.Invoke()?(!SingletonHolder0262.Invoke()? EmbeddedPayload.ReadInt32(77756): EmbeddedPayload.ReadInt32(77760))
                                                   :EmbeddedPayload.ReadInt32(77760)));
            // The text set on the form is built by SortCellMarker from the product title, two
            // resource strings and the result of SingletonHolder148.
            StateHolder046.Call(this, SortCellMarker.Invoke(
                Startup.ProductTitle, ResourceStrings.GetString(159623),
                SingletonHolder148.Invoke(), ResourceStrings.GetString(60037)));
                SyncDesignerData();
            ApplyDockSizes();
            // Both child windows go through the same steps: SingletonHolder1111 is called with
            // this form, a window state read from the payload is applied, and the child is then
            // shown.
            MainRibbonForm2 ribbonChild = new MainRibbonForm2();
            SingletonHolder1111.Call(ribbonChild, this);
            WindowStateProxy.Call(ribbonChild, (FormWindowState)EmbeddedPayload.ReadInt32(77764));
            InstanceHolder1373.Invoke(ribbonChild);
            MainForm2 mainChild = new MainForm2();
            SingletonHolder1111.Call(mainChild, this);
            WindowStateProxy.Call(mainChild, (FormWindowState)EmbeddedPayload.ReadInt32(77768));
            FormShowProxy.Invoke(mainChild);

            // HandleFormClosing is attached to the objects returned by Marker034 and AppSession,
            // so their closing events can be cancelled by its rule. Both are then filled from the
            // same AlignmentLabelsSource result.
            SingletonHolder584.Call(Marker034.Invoke(), new FormClosingEventHandler(HandleFormClosing));
            SingletonHolder584.Call(AppSession.Invoke(), new FormClosingEventHandler(HandleFormClosing));
            Marker034.Invoke().SetColumnCaptions(AlignmentLabelsSource.Invoke());
            AppSession.Invoke().ApplyRowValues(AlignmentLabelsSource.Invoke());
            WireEvents();
            OpenLayoutFile();
            ResetPanels();
            // Started here and stopped in ReleaseResources, so it runs for as long as the window
            // stays open.
            StartIpcServer();
            RegisterReportTypes();
        }
        /// <summary>
        /// Any exception thrown while reading versions or downloading is logged with a resource
        /// message and goes no further, so a failed update check never reaches the caller.
        /// </summary>
        private void CheckForUpdate()
        {
            try
            {
                // The installed file path is built from a resource string and the JasperRelay
                // result, and its version information is read from that path.
                FileVersionInfo installedInfo = SingletonHolder057.Invoke(InstanceHolder1312.Invoke(ResourceStrings.GetString(159630), JasperRelay.Invoke()));
                string latestVersion = AppConstants.GetSetting(ResourceStrings.GetString(159661));
                string updateUrl = AppConstants.GetSetting(ResourceStrings.GetString(159690));
                Version installed = null;
                Version latest = null;
                // The conditions short-circuit. Both settings must pass the SingletonHolder059
                // test, and both versions must parse into the ref locals before
                // SingletonHolder0823 compares them. The download runs only when that result is
                // below the value at 77772; with a threshold of 0, a result of -1 passes and 0
                // does not.
                if (!SingletonHolder059.Invoke(latestVersion) && !SingletonHolder059.Invoke(updateUrl) &&
                     SingletonHolder0743.Invoke(SingletonHolder1142.Call(installedInfo), ref installed) &&
                     SingletonHolder0743.Invoke(latestVersion, ref latest) && SingletonHolder0823.Call(installed, latest) < 
                     EmbeddedPayload.ReadInt32(77772))
                {
                    // Built the same way as the installed path but from a different resource
                    // string, so the download is saved next to it under JasperRelay's result.
                    string targetPath = InstanceHolder1312.Invoke(ResourceStrings.GetString(159713), JasperRelay.Invoke());

                    // The localized message passed to DownloadFile has latestVersion filled in.
                    ShellHelper.DownloadFile(updateUrl, targetPath,
                        InstanceHolder1312.Invoke(LocalizeText(ResourceStrings.GetString(159744),
                           EmbeddedPayload.ReadInt32(77776) != 0), latestVersion), EmbeddedPayload.ReadInt32(77780) != 0,
                        ResourceStrings.GetString(159791));
                }
            }
            catch (Exception ex)
            {
                Context.LogException(ex, ResourceStrings.GetString(159806));
            }
        }
        /// <summary>
        /// Has two independent parts, a download and import into a folder the user picks and a mail
        /// draft, and both are gated by the same enabling setting.
        /// </summary>
        private void ExportFileToFolder() {
            bool enabled = false;
            string enabledSetting = AppConstants.GetSetting(ResourceStrings.GetString(159845));
            // Stops unless the setting passes the SingletonHolder059 check, SingletonHolder1165
            // parses it and the parsed flag is true. Because enabled starts as false, a failed
            // parse also ends here.
            if (SingletonHolder059.Invoke(enabledSetting) || !
               SingletonHolder1165.Invoke(enabledSetting, out enabled) || !enabled)
            {
                return;
            }

            // The key is made from a resource string and InstanceHolder0846's result; the mail
            // setting below is keyed the same way.
            string mInterBitmappath = AppConstants.GetSetting(
                InstanceHolder1312.Invoke(ResourceStrings.GetString(159870), InstanceHolder0846.Invoke()));
            if (!SingletonHolder059.Invoke(mInterBitmappath))
            {
                if (SingletonHolder059.Invoke(StaticSelfHolder128.Call(Context)))
                {
                    // The folder prompt opens only when the message box result, taken as an
                    // integer, equals the value at 77800.
                    if ((int)InstanceHolder1263.Show(LocalizeText(ResourceStrings.GetString(159913),
                               EmbeddedPayload.ReadInt32(77784) != 0), LocalizeText(ResourceStrings.GetString(160061),
                               EmbeddedPayload.ReadInt32(77788) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(77792), (MessageBoxIcon)EmbeddedPayload.ReadInt32(77796)) == 
                                EmbeddedPayload.ReadInt32(77800))
                    {
                        XtraFolderBrowserDialog folderDialog = InstanceHolder0433.Invoke();
                        InstanceHolder0783.Call(folderDialog, LocalizeText(ResourceStrings.GetString(160098),
                              EmbeddedPayload.ReadInt32(77804) != 0));
                        // The finally ensures SingletonHolder0096 is called on the dialog whether
                        // the user cancels, the download fails or the import throws.
                        try
                        {
                            if ((int)DuneCache.Call(folderDialog) == EmbeddedPayload.ReadInt32(77808))
                            {
                                try
                                {
                                    string folder = SingletonHolder593.Call(folderDialog);
                                    string fileName = SingletonHolder0996.Call(
                                       mInterBitmappath, TextSlicer.Call(mInterBitmappath, (char)EmbeddedPayload.ReadInt32(77812)) +
                                       EmbeddedPayload.ReadInt32(77816));
                                    // baseName comes from fileName and later names the file to
                                    // import, while targetPath places the download in the chosen
                                    // folder.
                                    string baseName = InstanceHolder0702.Invoke(fileName);
                                    string targetPath = InstanceHolder0363.Invoke(folder, fileName);
                                    // The import runs only when DownloadFile returns true, and it
                                    // reads from a path built from the same folder, the base name
                                    // and a resource string.
                                    if (ShellHelper.DownloadFile(mInterBitmappath, targetPath,
                                        LocalizeText(ResourceStrings.GetString(160143),
                                           EmbeddedPayload.ReadInt32(77820) != 0),
                                        EmbeddedPayload.ReadInt32(77824) != 0, null))
                                    {
                                        string importPath = SingletonHolder282.Invoke(folder, baseName, ResourceStrings.GetString(160200));
                                        ImportFile(importPath);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Errors from the download or import are shown in a message
                                    // box rather than rethrown, so the mail step below still runs.
                                    InstanceHolder1263.Show(ExceptionFormatter.Call(ex), 
                                          LocalizeText(ResourceStrings.GetString(160235),
                                          EmbeddedPayload.ReadInt32(77828) != 0),
                                           (MessageBoxButtons)EmbeddedPayload.ReadInt32(77832), (MessageBoxIcon)EmbeddedPayload.ReadInt32(77836));
                                }

                            }
                        }
                        finally
                        {
                            if (folderDialog != null)
                            {
                                SingletonHolder0096.Call(folderDialog);
                            }
                        }
                       
                    }
                }
            }

            // Runs whether or not the folder branch ran, as long as the enabling check above
            // passed and this setting passes SingletonHolder059.
            string mailText = AppConstants.GetSetting(
               InstanceHolder1312.Invoke(ResourceStrings.GetString(160314), InstanceHolder0846.Invoke()));
            if (!SingletonHolder059.Invoke(mailText))
            {
                MailDraft mailDraft = new();
                StateHolder046.Call(mailDraft,
                    LocalizeText(ResourceStrings.GetString(160351), EmbeddedPayload.ReadInt32(77840) != 0));
                SingletonHolder952.Call(mailDraft, mailText);
                SingletonHolder10910.Call(mailDraft, LocalizeText(ResourceStrings.GetString(160402), 
                    EmbeddedPayload.ReadInt32(77844) != 0));
                // SingletonHolder0096 is called on the draft in the finally even if
                // SingletonHolder0452 throws.
                try
                {
                    SingletonHolder0452.Call(mailDraft);
                }
                finally
                {
                    if (mailDraft != null)
                    {
                        SingletonHolder0096.Call(mailDraft);
                    }
                } 
            }
        }
        /// <summary>
        /// Runs once the window is first displayed, so the prompts and imports below appear over a
        /// visible form.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ResetRecentItems();
            // Every entry in AppConstants.Settings is copied into the dictionary as a key and
            // value before ApplyOptions reads it.
            Dictionary<string, string> options = SingletonHolder174.Invoke();

            foreach (GarvaDex.UserMgr.Client.tblSetting setting in AppConstants.Settings)
            {
                SingletonHolder0755.Call(options, SingletonHolder0486.Call(setting), SingletonHolder1246.Call(setting));
            }
            ApplyOptions(options, EmbeddedPayload.ReadInt32(77848) != 0);

            // ResetRecentItems has already run on the UI thread, so the worker reloads into a
            // reset list. The thread is configured by SingletonHolder1047 before
            // InstanceHolder1176 is called on it.
            Thread loader = ThreadFactory.Invoke(new ThreadStart(ReloadRecentItems));
            SingletonHolder1047.Call(loader, EmbeddedPayload.ReadInt32(77852) != 0);
            InstanceHolder1176.Call(loader);
            // The default startup file. It is replaced only if a pending moved file is moved
            // successfully and the user accepts the second prompt.
            string startupFile = GranitePivot.Invoke();
            var movedFile = LoadConfig();
            // When LoadConfig returns null or the file is not pending, no prompt appears and
            // startupFile keeps its default.
            if (movedFile!=null)
            {
                if (movedFile.IsPending())
                {
                    string format = LocalizeText(ResourceStrings.GetString(160449), 
                        EmbeddedPayload.ReadInt32(77856) != 0);
                    string name = movedFile.Name;
                    string filePath = movedFile.FilePath;
                    var modifiedAt = movedFile.ModifiedAt;
                    // The prompt shows the name, target path and modification time, formatted with
                    // a resource pattern. The move runs only when the answer equals the value at
                    // 77872.
                    if ((int)InstanceHolder1263.Show(Marker068.Invoke(format, name, filePath, SingletonHolder33.Invoke(ref modifiedAt, ResourceStrings.GetString(160568))),
                            LocalizeText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(77860) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(77864), (MessageBoxIcon)EmbeddedPayload.ReadInt32(77868)) == EmbeddedPayload.ReadInt32(77872))
                    {
                        try
                        {
                            Localizer.MoveFile(movedFile.SourcePath, movedFile.FilePath,
                                                                                                     EmbeddedPayload.ReadInt32(77876) != 0);
                            // After a successful move, this second prompt decides whether the
                            // moved file is imported in place of the default startup file.
                            if((int)InstanceHolder1263.Show(InstanceHolder1312.Invoke(LocalizeText(ResourceStrings.GetString(160601),
                                                                                                           EmbeddedPayload.ReadInt32(77880) != 0), movedFile.Name),
                                                               LocalizeText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(77884) != 0),
                                                                                                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(77888), (MessageBoxIcon)EmbeddedPayload.ReadInt32(77892)) == EmbeddedPayload.ReadInt32(77896))
                            {
                                startupFile  = movedFile.FilePath;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed move is reported, and startupFile keeps its earlier value.
                            var result = InstanceHolder1263.Show(ExceptionFormatter.Call(ex), LocalizeText(ResourceStrings.GetString(160672),
                                                     EmbeddedPayload.ReadInt32(77900) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(77904), (MessageBoxIcon)EmbeddedPayload.ReadInt32(77908));
                        }
                    }
                }
            }
            // The import runs only when the chosen startup file passes the SingletonHolder059
            // check.
            if (!SingletonHolder059.Invoke(startupFile))
            {
                int imported = ImportFile(startupFile);
            }

            ExportFileToFolder();
            // The handle returned here is stored because ReleaseResources passes it to
            // ChangeClipboardChain to take this form back out of the chain.
            nint nextViewer = ShellHelper.SetClipboardViewer(FormHandleGetter.Invoke(this));
            savedHandle = nextViewer;
        }
        /// <summary>
        /// When the form is already loaded, the close is cancelled or allowed by the flag read from
        /// the payload, exit is confirmed, and resources are released only when the exit is
        /// confirmed and the close goes ahead; the settings save in the other branch is skipped.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
            // In this branch the cancel flag is set before ConfirmExit is called, so the e.Cancel
            // test reads the value just set.
            if (isLoaded) {
                SingletonHolder1162.Call(e, EmbeddedPayload.ReadInt32(77912) != 0);
                try {
                    if (Context.ConfirmExit() && !e.Cancel) {
                        ReleaseResources();
                    }
                } catch (System.Exception ex) {
                    Context.LogException(ex, ResourceStrings.GetString(160723));
                }
                base.OnClosing(e);
                return;
            }
            // The settings save and the release share one try, so if SaveSettings throws,
            // ReleaseResources is skipped, the error is logged and the cancel flag is still set.
            if (Context.ConfirmExit()) {
                try {
                    AppConstants.SaveSettings();
                    ReleaseResources();
                } catch (System.Exception ex) {
                    Context.LogException(ex, ResourceStrings.GetString(160772));
                }
                SingletonHolder1162.Call(e, EmbeddedPayload.ReadInt32(77916) != 0);
            } else {
                SingletonHolder1162.Call(e, EmbeddedPayload.ReadInt32(77920) != 0);
            }
            base.OnClosing(e);
        }
        /// <summary>
        /// The tray icon steps run first, then the IPC server is stopped and the state reset, and
        /// last the clipboard chain is restored with the handle saved in OnShown.
        /// </summary>
        private void ReleaseResources() {
            Marker138.Call(trayIcon, EmbeddedPayload.ReadInt32(77924) != 0);
            SingletonHolder4.Call(trayIcon, null);
            Marker061.Call(trayIcon);
            StopIpcServer();
            ResetState();
            bool removed = ShellHelper.ChangeClipboardChain(FormHandleGetter.Invoke(this), savedHandle);
        }
        private void HandleFormClosing(object sender, FormClosingEventArgs e) {
            // Cancels the close only when the value StateHolder074 returns for the event, taken as
            // an integer, equals the value at 77928; any other case leaves the flag as it is.
            if ((int)StateHolder074.Call(e) == EmbeddedPayload.ReadInt32(77928)) {
                SingletonHolder1162.Call(e, EmbeddedPayload.ReadInt32(77932) != 0);
            }
        }
        protected override bool
ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Both matching keys still fall through to the base call, so the key is not reported
            // as handled here, and any other key goes straight to the base.
            if ((int)keyData == EmbeddedPayload.ReadInt32(77936))
            {
                ShowOptionsDialog();
            }
            else if ((int)keyData == EmbeddedPayload.ReadInt32(77940))
            {
                PositionStatusBar();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
