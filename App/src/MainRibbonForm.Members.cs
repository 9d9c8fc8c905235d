using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    /// <summary>
    /// The main window's Excel add-in server, recent-file list, access of the document commands
    /// and the queued backstage commands.
    /// </summary>
    public sealed partial class MainRibbonForm : RibbonForm
    {
        private sealed partial class PromptClosure
        {
            public MainRibbonForm Owner;

            public string FilePath;
        }

        /// <summary>
        /// The backup of the last opened project when it is newer than the project: a save that
        /// did not finish. Restoring moves the backup over the project.
        /// </summary>
        private sealed class PendingRestore
        {
            public string Name;

            public string FilePath;

            public string SourcePath;

            public DateTime ModifiedAt;

            public bool IsPending()
            {
                return File.Exists(SourcePath) && (!File.Exists(FilePath) || File.GetLastWriteTime(FilePath) < ModifiedAt);
            }
        }

        /// <summary>
        /// Serves ExcelAddinCommand over a .NET Remoting IPC channel, so the Excel add-in can ask
        /// this window for formulas and navigation. A channel that cannot be opened is logged and
        /// the window goes on without it.
        /// </summary>
        private void StartIpcServer()
        {
            if (ipcChannel != null)
            {
                return;
            }
            try
            {
                ipcChannel = new IpcChannel(Startup.ProductTitle);
                ChannelServices.RegisterChannel(ipcChannel, false);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(ExcelAddinCommand), nameof(ExcelAddinCommand), WellKnownObjectMode.Singleton);
            }
            catch (Exception ex)
            {
                ipcChannel = null;
                Context.LogException(ex, nameof(StartIpcServer));
            }
        }

        private void StopIpcServer()
        {
            if (ipcChannel == null)
            {
                return;
            }
            try
            {
                ipcChannel.StopListening(null);
                ChannelServices.UnregisterChannel(ipcChannel);
            }
            catch (Exception ex)
            {
                Context.LogException(ex, nameof(StopIpcServer));
            }
            ipcChannel = null;
        }

        /// <summary>
        /// Takes the server's settings: the two link buttons show only when the server gives
        /// their link, or always with showAll.
        /// </summary>
        private void ApplyOptions(Dictionary<string, string> options, bool showAll)
        {
            undoButton.Visibility = showAll || options.ContainsKey(ResourceStrings.GetString(235050)) ? BarItemVisibility.Always : BarItemVisibility.Never;
            redoButton.Visibility = showAll || options.ContainsKey(ResourceStrings.GetString(235077)) ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private PendingRestore LoadConfig()
        {
            PinStore.Load();
            List<PinEntry> recent = PinStore.GetSorted();
            if (recent.Count == 0)
            {
                return null;
            }
            string path = recent[0].Filename;
            string backup = ActiveLite.GetBackupPath(path);
            if (!File.Exists(backup))
            {
                return null;
            }
            PendingRestore restore = new PendingRestore();
            restore.Name = Path.GetFileName(path);
            restore.FilePath = path;
            restore.SourcePath = backup;
            restore.ModifiedAt = File.GetLastWriteTime(backup);
            return restore;
        }

        #region recent files

        private void ResetRecentItems()
        {
            recentPanel.Items.Clear();
            recentItemControl.MainPanel = recentPanel;
        }

        /// <summary>
        /// Reads the recent-file list; runs on a worker thread and shows the list on the window's.
        /// </summary>
        private void ReloadRecentItems()
        {
            PinStore.Load();
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(RebuildRecentItems));
                return;
            }
            RebuildRecentItems();
        }

        /// <summary>
        /// Shows the recent files, pinned ones first.
        /// </summary>
        private void RebuildRecentItems()
        {
            recentPanel.Items.Clear();
            foreach (PinEntry entry in PinStore.GetSorted())
            {
                RecentPinItem item = new RecentPinItem();
                item.Caption = Path.GetFileName(entry.Filename);
                item.Tag = entry.Filename;
                item.PinButtonChecked = entry.IsPinned;
                recentPanel.Items.Add(item);
            }
            recentItemControl.Invalidate();
        }

        private void AddRecentItem(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            PinStore.Register(path);
            RebuildRecentItems();
        }

        private void TouchRecentFile(object sender, string path)
        {
            AddRecentItem(path);
        }

        /// <summary>
        /// A queued removal: state is the recent item.
        /// </summary>
        private void RemoveRecentItem(object state)
        {
            RecentPinItem item = state as RecentPinItem;
            if (item == null)
            {
                return;
            }
            PinStore.Remove(item.Tag as string);
            RebuildRecentItems();
        }

        /// <summary>
        /// The recent list reloads whenever a project is opened.
        /// </summary>
        private void LoadEntriesFromJson(Localizer child)
        {
            PinStore.Load();
            RebuildRecentItems();
        }

        /// <summary>
        /// A click on a recent file opens it; a right click offers its pin menu.
        /// </summary>
        private void OnRecentItemMouseUp(object sender, MouseEventArgs e)
        {
            RecentPinItem item = recentItemControl.CalcHitInfo(e.Location).Item;
            if (item == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                DevExpress.Utils.Menu.DXPopupMenu menu = new DevExpress.Utils.Menu.DXPopupMenu();
                foreach (DevExpress.Utils.Menu.DXMenuItem menuItem in BuildRecentPinMenu(item))
                {
                    menu.Items.Add(menuItem);
                }
                menu.ShowPopup(recentItemControl, e.Location);
                return;
            }
            ImportFile(item.Tag as string);
        }

        // The main view shows the groups of a file page under the file's name and those of a
        // folder page under the folder's.
        private object GetRecentFile(string path)
        {
            return Path.GetFileName(path);
        }

        private object GetRecentFolder(string path)
        {
            return Path.GetDirectoryName(path);
        }

        /// <summary>
        /// Saves the quick-access toolbar layout whenever its links change.
        /// </summary>
        private void OnRecentItemsChanged(CollectionChangeEventArgs args)
        {
            try
            {
                Marker103.SetCaption(SingletonHolder1144.Resolve(ribbonControl), InstanceHolder1312.Combine(ResourceStrings.GetString(160823), JasperRelay.Get()));
            }
            catch (Exception ex)
            {
                InstanceHolder1263.Show(ExceptionFormatter.Format(ex), ResourceStrings.GetString(160872), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region document access

        /// <summary>
        /// A project is shown: its commands (close, save, save as, properties and their backstage
        /// twins) are enabled.
        /// </summary>
        private void ApplyRibbonAccess()
        {
            SetDocumentCommandsEnabled(true);
        }

        /// <summary>
        /// No project is shown: its commands are disabled.
        /// </summary>
        private void ApplyButtonAccess()
        {
            SetDocumentCommandsEnabled(false);
        }

        private void SetDocumentCommandsEnabled(bool enabled)
        {
            closeButton.Enabled = enabled;
            printItem.Enabled = enabled;
            exportItem.Enabled = enabled;
            deleteItem.Enabled = enabled;
            aboutButton2.Enabled = enabled;
            addButton.Enabled = enabled;
            backstageExportButton.Enabled = enabled;
            backstageHelpButton.Enabled = enabled;
            backstageOptionsButton.Enabled = enabled;
            backstageLinkButton.Enabled = enabled;
        }

        /// <summary>
        /// The status item marks a project with unsaved edits.
        /// </summary>
        private void UpdateStatusItem(bool modified)
        {
            statusLabel.Visibility = modified ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Shows a message from the tray icon.
        /// </summary>
        public void ShowBalloon(string text, string title, ToolTipIcon icon, int timeout)
        {
            trayIcon.Visible = true;
            trayIcon.ShowBalloonTip(timeout, title ?? Text, text, icon);
        }

        #endregion

        #region queued backstage commands

        // Each backstage button runs, from the queue, the command of the ribbon button that
        // shares its caption.

        private void OnClearHistoryClick(object state)
        {
            SaveRecordSet();
        }

        private void OnCleanupClick(object state)
        {
            BrowseForFile();
        }

        private void OnRefreshClick(object state)
        {
            Context.Toggle();
        }

        private void OnExportClick(object state)
        {
            UpdateStatusIndicator();
        }

        private void OnImportClick(object state)
        {
            RequestFolderBrowse();
        }

        private void OnOpenFolderClick(object state)
        {
            SyncSelection();
        }

        private void OnPinAllClick(object state)
        {
            ShowAboutDialog();
        }

        private void OnUnpinAllClick(object state)
        {
            ShowOptionsDialog();
        }

        private void OnSortClick(object state)
        {
            ApplySettings();
        }

        private void OnCloseClick(object state)
        {
            Close();
        }

        #endregion
    }
}
