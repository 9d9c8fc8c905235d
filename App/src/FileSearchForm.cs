/*
 * Searches a folder tree for files, parses each one into a Building, and lists those whose name,
 * file name and description contain the entered texts. Chosen paths can be kept in a pending list.
 * OnSearchClick sets up a ScanWorker and starts it on a background thread. ScanFolder walks
 * folders depth-first and sends every UI change through RunOnUiThread. OnSaveClick merges
 * confirmed paths into pendingPaths and rebuilds pathTree through PersistSelection. SaveSettings
 * and LoadSettings round-trip recentPaths and the result paths as JSON text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
namespace App
{
    public sealed partial class FileSearchForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Checked nodes win; if none are checked, the focused node is used instead. For example,
        /// with three unchecked nodes and the second focused, paths holds only that node's Tag.
        /// With neither, nothing happens.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            List<string> selected = new List<string>();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in pathTree.Nodes)
            {
                string path = node.Tag as string;
                // The check column's value is unboxed straight to bool, so every node must hold a
                // bool there.
                if ((bool)node.GetValue(ResourceStrings.GetString(175299)))
                {
                    selected.Add(path);
                }
            }
            List<string> paths = new List<string>();
            if (selected.Count > 0)
            {
                paths = selected;
            }
            else
            {
                if (pathTree.FocusedNode != null)
                {
                    paths.Add(pathTree.FocusedNode.Tag as string);
                }
            }
            if (paths.Count > 0)
            {
                // The prompt lists each path in full form, joined by a separator, and paths are
                // added only when the user confirms with OK.
                DialogResult result = MessageBox.Show(Localize(ResourceStrings.GetString(175328)) + ResourceStrings.GetString(175363) + string.Join(ResourceStrings.GetString(6999), paths.Select(p => Path.GetFullPath(p))),
                                                  Localize(ResourceStrings.GetString(11312)),
                                                  MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    foreach (string path in paths)
                    {
                        // Paths already pending are skipped, so each path is listed once.
                        if (!pendingPaths.Contains(path))
                        {
                            pendingPaths.Add(path);
                        }
                    }
                    // Rebuilding from pendingPaths leaves the tree showing every pending path,
                    // each one checked.
                    PersistSelection();
                }
            }
        }

        private void PersistSelection()
        {
            // The rebuild is bracketed by BeginUnboundLoad and EndUnboundLoad, and the finally
            // block ends load mode even if adding a node throws.
            pathTree.BeginUnboundLoad();
            try
            {
                pathTree.Nodes.Clear();
                foreach (string text in pendingPaths)
                {
                    // Each node gets the values check = true plus the path text, and its Tag
                    // carries the path that OnSaveClick reads back.
                    pathTree.Nodes.Add(new object[]
                    {
                        true, text
                    }).Tag = text;
                }
            }
            finally
            {
                pathTree.EndUnboundLoad();
            }
        }

        private void OnSearchClick(object sender, EventArgs e)
        {
            ScanWorker worker = new ScanWorker();
            worker.Owner = this;
            // While closeRequested is set, a click only clears the flag and returns. Otherwise the
            // flag is set below, so the flag alternates between clicks.
            if (closeRequested)
            {
                closeRequested = false;
                return;
            }
            worker.Pattern = folderTextBox.Text.Trim();
            worker.IncludeFilter = excludeTextBox.Text.Trim();
            worker.ExcludeFilter = patternTextBox.Text.Trim();
            this.closeRequested = true;
            SetBusy(true);
            entryTree.Nodes.Clear();
            // Running the scan on a background thread keeps the form responsive. IsBackground lets
            // the process exit without waiting for it.
            Thread thread = new Thread(new ThreadStart(worker.RunScan));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Matching is case-insensitive because all three filters are upper-cased before Contains.
        /// keepRunning is read only when a folder is entered, so clearing it stops the walk at the
        /// next folder. The visited set keeps the same folder string from being scanned twice.
        /// </summary>
        private void ScanFolder(List<PathEntry> entries, HashSet<string> visited, string folder, string pattern, string includeFilter, string excludeFilter, ref bool keepRunning)
        {
            EntryContext context = new EntryContext();
            context.Owner = this;
            context.Entries = entries;
            if (!keepRunning || visited.Contains(folder) || folder.ToUpper().EndsWith(ResourceStrings.GetString(175378)) || folder.ToUpper().EndsWith(ResourceStrings.GetString(175399)))
            {
                return;
            }
            // Recursive calls pass filters that are already upper-cased, so upper-casing them
            // again changes nothing. A null filter stays null.
            pattern = ((pattern != null) ? pattern.ToUpper() : null);
            includeFilter = ((includeFilter != null) ? includeFilter.ToUpper() : null);
            excludeFilter = ((excludeFilter != null) ? excludeFilter.ToUpper() : null);
            // Paths longer than a limit are cut to a substring plus a suffix for the caption;
            // shorter paths are shown whole.
            context.pathText = ((folder.Length > EmbeddedPayload.ReadInt32(85844)) ? (folder.Substring(EmbeddedPayload.ReadInt32(85848), EmbeddedPayload.ReadInt32(85852)) + ResourceStrings.GetString(15165)) : folder);
            RunOnUiThread(new ThreadStart(context.UpdateCaption));
            List<string> files = new List<string>();
            try
            {
                NameFilter filter = new NameFilter();
                filter.pattern = ResourceStrings.GetString(175432) + Startup.BuildChannel;
                // Only the top directory is listed here; the subfolder loop below does the
                // recursion. The results are then narrowed by filter.Matches.
                string[] found = Directory.GetFiles(folder, ResourceStrings.GetString(13372) + filter.pattern, SearchOption.TopDirectoryOnly);
                files.AddRange(found.Where(new Func<string, bool>(filter.Matches)));
            }
            catch (Exception ex)
            {
                // If listing fails, this folder contributes no files, but its subfolders are still
                // scanned.
                InstanceHolder007.GetLogger().Error(ex, ResourceStrings.GetString(175441) + folder);
            }
            foreach (string file in files)
            {
                FileChecker checker = new FileChecker();
                checker.context = context;
                checker.nodeLabel = file;
                try
                {
                    // Files that yield no Building are skipped.
                    if (!TryGetFileInfo(checker.nodeLabel, out checker.sourceBuilding) || checker.sourceBuilding == null)
                    {
                        continue;
                    }
                    // All three tests must pass. An empty filter accepts anything, and a null
                    // property fails a non-empty filter. For example, pattern "AB" with Name
                    // "xaby" gives "XABY", which contains "AB", so it passes.
                    if (string.IsNullOrEmpty(pattern) || (checker.sourceBuilding.Name != null && checker.sourceBuilding.Name.ToUpper().Contains(pattern)))
                    {
                        bool includeMatches = string.IsNullOrEmpty(includeFilter) || (checker.sourceBuilding.FileName != null && checker.sourceBuilding.FileName.ToUpper().Contains(includeFilter));
                        if (includeMatches)
                        {
                            bool excludeMatches = string.IsNullOrEmpty(excludeFilter) || (checker.sourceBuilding.Description != null && checker.sourceBuilding.Description.ToUpper().Contains(excludeFilter));
                            if (excludeMatches)
                            {
                                RunOnUiThread(new ThreadStart(checker.AddTreeNode));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are caught per file, so one bad file is logged and the scan goes on
                    // with the rest.
                    InstanceHolder007.GetLogger().Error(ex, ResourceStrings.GetString(175528) + checker.nodeLabel);
                }
            }
            // The folder is marked visited after its files are done and before recursion begins.
            visited.Add(folder);
            string[] subfolders;
            try
            {
                subfolders = Directory.GetDirectories(folder);
            }
            catch (Exception ex)
            {
                // An unreadable folder yields an empty array, so recursion ends on that branch.
                subfolders = new string[0];
                InstanceHolder007.GetLogger().Error(ex, ResourceStrings.GetString(175613) + folder);
            }
            for (int i = 0; i < subfolders.Length; i++)
            {
                string subfolder = subfolders[i];
                // The same entries list, visited set and keepRunning reference are shared across
                // the whole walk.
                this.ScanFolder(context.Entries, visited, subfolder, pattern, includeFilter, excludeFilter, ref keepRunning);
            }
        }

        /// <summary>
        /// Returns true on a normal parse, and also when parsing throws ItemCollection. In that
        /// case the Building has only Content and FileName set. Other exceptions reach the caller's
        /// per-file catch.
        /// </summary>
        private bool TryGetFileInfo(string path, out Building building)
        {
            try
            {
                building = Building.Parse(Localizer.ReadText(path), null);
                return true;
            }
            catch (ItemCollection ex)
            {
                building = new Building
                {
                    Content = ex.Content as BuildingContent,
                    FileName = Path.GetFileName(path)
                };
                return true;
            }
        }

        private void SetBusy(bool busy)
        {
            // Layout changes go through RunOnUiThread because SetBusy can be reached from the
            // scanning thread.
            LayoutUpdater updater = new LayoutUpdater();
            updater.Owner = this;
            updater.isFolderMode = busy;
            RunOnUiThread(new ThreadStart(updater.UpdateLayout));
        }

        /// <summary>
        /// Invoke is synchronous, so a worker thread waits until the UI thread has run the action.
        /// Exceptions from the action or from Invoke itself are discarded.
        /// </summary>
        private void RunOnUiThread(ThreadStart action)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(action);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    action();
                }
                catch
                {
                }
            }
        }

        private void SaveSettings()
        {
            ScanSession session = new ScanSession();
            // The storage key is a fixed prefix plus JasperRelay.GetKey(); LoadSettings reads from
            // the same key.
            session.Paths = recentPaths;
            session.Results = pathEntries.Select(entry => entry.Path).ToList<string>();
            try
            {
                Localizer.WriteText(ResourceStrings.GetString(175710) + JasperRelay.GetKey(), session.ToJson());
            }
            catch (Exception ex)
            {
                // A failed write is reported to the user on the UI thread rather than thrown.
                ErrorReport report = new ErrorReport();
                report.exception = ex;
                RunOnUiThread(new ThreadStart(report.ShowError));
            }
        }

        private void LoadSettings()
        {
            try
            {
                // Any failure is swallowed. A failure before recentPaths is assigned leaves both
                // fields as they were.
                ScanSession session = ScanSession.FromJson(Localizer.ReadText(ResourceStrings.GetString(175710) + JasperRelay.GetKey()));
                recentPaths = session.Paths;
                pathEntries = session.Results.Select(path => new PathEntry(path)).ToList<PathEntry>();
            }
            catch
            {
            }
        }
    }
}
