/*
 * Drives the report tree on the main form, with Presenter.Fields as the source of every item list.
 * It fills the tree with the calculated fields that match a descriptor, and opens a report list
 * for the fields matching a chosen record. It also adds context-menu entries on right-click, maps
 * keys to actions on the collected tree items, and imports files dropped onto the tree. Drag enter
 * and drop both require ActiveSheet to be non-null and test file names against it. Drag enter only
 * picks the drop effect, while drop does the import.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;

namespace App
{
    public sealed partial class MainForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        void BindFolderNodes(RecordItem descriptor)
        {
            // A null descriptor still calls AddOptionNodes, with an empty list, instead of leaving
            // the tree untouched.
            FolderFilter filter = new FolderFilter();
            filter.Descriptor = descriptor;
            if (filter.Descriptor != null)
            {
                List<CalculatedFields> items = Presenter.Fields.Where(filter.MatchesDescriptor).ToList();
                TreeListHelper.AddOptionNodes(treeList2, items);
                return;
            }

            TreeListHelper.AddOptionNodes(treeList2, new List<CalculatedFields>());
        }

        void ApplyItemFilter(CalculatedFields record)
        {
            NodeFilterContext context = new NodeFilterContext();
            context.Form = this;
            context.Record = record;
            // The context carries both this form and the record, so the MatchesSelection predicate
            // can compare each field against either.
            List<CalculatedFields> items = Presenter.Fields.Where(context.MatchesSelection).ToList();

            ReportStorage storage = new ReportStorage();
            // Keys are each item's menu text, so two matching items with the same text make
            // ToDictionary throw ArgumentException before the window opens.
            storage.AvailableReports = items.ToDictionary(FilterCache.Default.GetMenuText);
            storage.Show();
        }

        void OnCalcDragImageIndex(object sender, DevExpress.XtraTreeList.CalcNodeDragImageIndexEventArgs e)
        {
            // Every dragged node shows image index 1, whatever the node holds.
            e.ImageIndex = 1;
        }

        void OnPopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            TreeList tree = sender as TreeList;
            DevExpress.XtraTreeList.TreeListHitInfo hit = tree.CalcHitInfo(e.Point);

            // Only a hit on a node icon gets item commands; a hit on empty space gets toolbar
            // commands instead.
            if (TreeListHelper.IsHitOnNodeIcon(hit))
            {
                if (e.Menu is TreeListNodeMenu)
                {
                    List<DXMenuItem> items = null;
                    
                    // Nodes whose data record is not CalculatedFields leave items null, so the
                    // method returns and e.Allow keeps its current value.
                    if(hit.Node != null && hit.Node.TreeList.GetDataRecordByNode(hit.Node) is CalculatedFields)
                    {
                        items = BuildContextMenu(hit.Node.TreeList.GetDataRecordByNode(hit.Node) as CalculatedFields);
                    }

                    if (items == null)
                        return;

                    foreach (DXMenuItem item in items)
                    {
                        e.Menu.Items.Add(item);
                    }

                    // The menu is allowed only if at least one entry was added.
                    e.Allow = (e.Menu.Items.Count != 0);
                }
            }
            else if (hit.HitInfoType == HitInfoType.Empty)
            {
                foreach (DXMenuItem item in BuildToolbarMenu())
                {
                    e.Menu.Items.Add(item);
                }
                e.Allow = (e.Menu.Items.Count != 0);
            }

        }
        
        void OnTreeKeyDown(object sender, KeyEventArgs e)
        {
            TreeList tree = sender as TreeList;
            // A, F5 and F6 act only when exactly one item is collected, while Delete and Escape
            // act on every collected item in turn.
            switch (e.KeyCode)
            {
                case Keys.A:
                    {
                        List<CalculatedFields> pl = TreeListHelper.CollectNodesOfType<CalculatedFields>(tree);
                        if (pl.Count == 1)
                            ShowItemDialog(pl[0]);
                    }
                    break;
                case Keys.Delete:
                    {
                        foreach (CalculatedFields p in TreeListHelper.CollectNodesOfType<CalculatedFields>(tree))
                            ConfirmRemoveItem(p);
                    }
                    break;
                case Keys.Escape:
                    {
                        foreach (CalculatedFields p in TreeListHelper.CollectNodesOfType<CalculatedFields>(tree))
                            EditItem(p);
                    }
                    break;
                case Keys.F5:
                    {
                        List<CalculatedFields> pl = TreeListHelper.CollectNodesOfType<CalculatedFields>(tree);
                        if (pl.Count == 1)
                            PrintReport(pl[0]);
                    }
                    break;
                case Keys.F6:
                    {
                        List<CalculatedFields> pl = TreeListHelper.CollectNodesOfType<CalculatedFields>(tree);
                        if (pl.Count == 1)
                            ShowFilterDialog(pl[0]);
                    }
                    break;
            }
        }

        void OnTreeDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                DropTargetContext context = new DropTargetContext();
                string[] userFiles = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (userFiles == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                // With no active sheet the method returns without setting e.Effect, so the effect
                // keeps the value it arrived with.
                if ((context.Descriptor = ActiveSheet) == null)
                    return;

                // One matching file is enough to allow a copy; for example, three files with one
                // match still give Copy.
                if (userFiles.ToList().Exists(context.MatchesName))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        void OnTreeDragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                DropPathContext context = new DropPathContext();
                string[] userFiles = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (userFiles == null)
                    return;

                if ((context.Descriptor = ActiveSheet) == null)
                    return;

                // Only matching paths are imported, and a drop with none of them does nothing, not
                // even raising the window.
                string[] paths = userFiles.Where(context.MatchesNameFilter).ToArray();
                if (paths.Length == 0)
                    return;

                // The form is brought to the front once, before the imports run in the order the
                // files were dropped.
                ShellHelper.BringToFront(FindForm());
                foreach (string path in paths)
                {
                    ImportReportFile(context.Descriptor, path);
                }
            }
        }

        void OnFormShown(object sender, EventArgs e)
        {
            // The settings file is opened when the form is first shown, not in the constructor.
            OpenSettingFile();
        }

    }
}
