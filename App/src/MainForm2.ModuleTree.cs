/*
 * Wires the tree list's drag-and-drop, context-menu, keyboard and request events to handlers on
 * the main form. Dropped file paths are filtered to those ending in .dwg, ignoring case, and each
 * one is passed to ExportRecord in drop order. Menus and key actions branch on the tag of the hit
 * or collected nodes, EntryRoot or LibraryItem, and hand each node to the matching handler. The
 * three request handlers only forward to ReviewAndOpenFiles, ImportPolicies or ImportClaims.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using TreeList = DevExpress.XtraTreeList.TreeList;

namespace App
{
    public sealed partial class MainForm2 : RibbonForm
    {
        #region Drag and Drop

        private void TreeListDragEnter(object sender, DragEventArgs e)
        {
            // Only file-list drags get an effect; any other payload is refused with None.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var files = e.Data.GetData(DataFormats.FileDrop) as string[];

                if (files == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                // The effect is only what the drag shows: Copy when every path ends in .dwg, Move
                // for a mixed list, so dragging a.dwg with b.txt shows Move. All also returns true
                // for an empty array, which therefore shows Copy.
                if (files.All(t => t.EndsWith(".dwg", StringComparison.OrdinalIgnoreCase)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void TreeListDragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var files = e.Data.GetData(DataFormats.FileDrop) as string[];

                if (files == null)
                    return;

                // Paths without the .dwg ending are dropped without notice, so a mixed drop still
                // processes its .dwg files; when none remain the method returns before the form is
                // brought forward.
                var dwgFiles = files.Where(t => t.EndsWith(".dwg", StringComparison.OrdinalIgnoreCase)).ToArray();

                if (dwgFiles.Length == 0)
                    return;

                // The containing form is passed to ShellHelper.BringToFront once, before any file
                // is handled.
                ShellHelper.BringToFront(FindForm());

                foreach (var file in dwgFiles)
                {
                    ExportRecord(file);
                }
            }
        }

        private void TreeListCalcDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            // Every dragged node gets image index 3, whatever its tag.
            e.ImageIndex = 3;
        }

        private void TreeListPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var hitInfo = (sender as TreeList)?.CalcHitInfo(e.Point);

            // A click on a node icon adds items built for that node's tag to the menu and allows
            // it, then returns before the empty-space branch.
            if (TreeListHelper.IsHitOnNodeIcon(hitInfo))
            {
                if (e.Menu is TreeListNodeMenu menu)
                {
                    List<DXMenuItem> menuItems = null;

                    if (hitInfo.Node?.Tag is EntryRoot entry)
                    {
                        menuItems = BuildMenuItems(entry);
                    }
                    else if (hitInfo.Node?.Tag is LibraryItem item)
                    {
                        menuItems = BuildContextMenu(item);
                    }

                    // Returning here leaves e.Allow unchanged, so an icon on a node with neither
                    // tag gets no added items.
                    if (menuItems == null) return;

                    foreach (var menuItem in menuItems)
                    {
                        menu.Items.Add(menuItem);
                    }

                    e.Allow = true;
                    return;
                }
            }

            // A click on empty space offers the recent-items menu instead.
            if (hitInfo.HitInfoType == HitInfoType.Empty)
            {
                var items = BuildRecentMenuItems();

                foreach (var item in items)
                {
                    e.Menu.Items.Add(item);
                }

                e.Allow = true;
            }
        }

        private void TreeListKeyDown(object sender, KeyEventArgs e)
        {
            var list = sender as TreeList;

            switch (e.KeyCode)
            {
                case Keys.Delete:
                {
                    // Each key acts on EntryRoot nodes first and LibraryItem nodes second. The
                    // arrow keys are left to the tree's navigation.
                    var nodes = TreeListHelper.CollectNodesOfType<EntryRoot>(list);

                    foreach (var node in nodes)
                    {
                        ConfirmDelete(node);
                    }

                    var printWins = TreeListHelper.CollectNodesOfType<LibraryItem>(list);

                    foreach (var data in printWins)
                    {
                        ConfirmAndDeleteNode(data);
                    }

                    break;
                }
                // F2 opens an editor for every collected node of each type, not just one.
                case Keys.F2:
                {
                    var nodes = TreeListHelper.CollectNodesOfType<EntryRoot>(list);

                    foreach (var node in nodes)
                    {
                        EditEntry(node);
                    }

                    var printWins = TreeListHelper.CollectNodesOfType<LibraryItem>(list);

                    foreach (var data in printWins)
                    {
                        ShowNodeEditor(data);
                    }

                    break;
                }
                case Keys.Enter:
                    {
                        var nodes = TreeListHelper.CollectNodesOfType<EntryRoot>(list);

                        // Enter acts only when exactly one node of a type is collected: with two
                        // EntryRoot nodes SaveEntry is skipped, while a single LibraryItem is
                        // still renamed.
                        if (nodes.Count == 1)
                        {
                            SaveEntry(nodes.First());
                        }

                        var printWins = TreeListHelper.CollectNodesOfType<LibraryItem>(list);

                        if (printWins.Count == 1)
                        {
                            ValidateAndRenameNode(printWins.First());
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// These handlers ignore sender and arguments and only call the named method.
        /// </summary>
        private void OnTreeRefreshRequested(object sender, EventArgs e)
        {
            ReviewAndOpenFiles();
        }

        private void OnTreeReloadRequested(object sender, EventArgs e)
        {
            ImportPolicies();
        }

        private void OnTreeCommitRequested(object sender, EventArgs e)
        {
            ImportClaims();
        }
        #endregion
    }
}
