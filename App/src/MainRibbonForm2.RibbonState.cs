/*
 * Keeps the main ribbon form's groups, buttons and check items in step with the selected page and
 * node, and routes ribbon item clicks to form actions. UpdateRibbonState is the top entry: it
 * enables or disables groups by whether a page exists. When a view is active, it then calls
 * UpdatePageState, which ends any pending edit, picks the action mode from the page kind and
 * reapplies view mode and visibility. It also calls UpdateItemState, which mirrors the page's
 * settings into toggle states and captions. UpdateSelectionMenu passes to UpdateMenuVisibility
 * only for known sender types and file lists the view accepts. ReloadPages rebuilds the shared
 * selectedKeys list under a lock before redrawing treeList3, and each click handler forwards to
 * one action.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    /// <summary>
    /// Основная форма приложения
    /// </summary>
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        /// <summary>
        /// Replaces selectedKeys with the keys of every model node the filter matches against item;
        /// clearing and refilling inside the lock means code that also locks selectedKeys sees
        /// either the old list or the new one.
        /// </summary>
        private void ReloadPages(Drawing2 item)
        {
            ChildrenFilter filter = new ChildrenFilter();
            filter.ExpectedItem = item;
            lock (selectedKeys)
            {
                IEnumerable<NodeItem> nodes = ((IEnumerable<NodeItem>)Model.Nodes).Where(filter.ContainsExpectedItem);
                selectedKeys.Clear();
                foreach (NodeItem node in nodes)
                {
                    // Keeps each key once even when several matching nodes share it; nodes keyed
                    // A, A, B leave A and B.
                    if (!selectedKeys.Contains(node.Key))
                    {
                        selectedKeys.Add(node.Key);
                    }
                }
            }
            // The redraw runs after the lock is released, once the key list is complete.
            treeList3.Refresh();
        }

        private void UpdateRibbonState(object sender, Drawing2 page, NodeItem node)
        {
            // A null page disables every group here and skips the rest; UpdatePageState later
            // re-sets the help, print, import and export groups by node too, so a page with no
            // node still leaves those four disabled.
            bool hasPage = page != null;
            helpGroup.Enabled = hasPage;
            printGroup.Enabled = hasPage;
            importGroup.Enabled = hasPage;
            exportGroup.Enabled = hasPage;
            dataGroup.Enabled = hasPage;
            layoutGroup.Enabled = hasPage;
            windowGroup.Enabled = hasPage;
            toolsGroup.Enabled = hasPage;
            viewGroup.Enabled = hasPage;
            editGroup.Enabled = hasPage;
            openButton.Enabled = hasPage;
            ChangeHandler view = ActiveView;
            if (view != null && page != null)
            {
                // Passing true makes UpdatePageState close an edit in progress and take the mode
                // from page.Kind before the item states are read.
                UpdatePageState(sender, node, page, true);
                UpdateItemState(sender, page);
                ReadOnlyItem.Enabled = view.CanToggleReadOnly();
                infoItem.Caption = string.Concat(ResourceStrings.GetString(19917), SettingsForm.DescribeMode((Rendering.DisplayMode)AlignmentLabelsSource.Get().RenderMode));
                // With a page but no node, the pages panel is shown; UpdatePageState shows the
                // settings panel only when a node exists.
                if (node == null)
                {
                    ShowPagesPanel();
                }
            }
        }

        /// <summary>
        /// Copies page.Settings flags into the ribbon check items, and also writes back:
        /// PageSetupActive is cleared on the settings object and pageSetupButton released, so each
        /// refresh leaves page setup off.
        /// </summary>
        private void UpdateItemState(object sender, Drawing2 page)
        {
            DocumentSettings settings = page.Settings;
            EnabledItem.Down = settings.IsEnabled;
            FirstCheckItem.Down = settings.FirstOption;
            SecondCheckItem.Down = settings.SecondOption;
            ThirdCheckItem.Down = settings.ThirdOption;
            FourthCheckItem.Down = settings.FourthOption;
            FifthCheckItem.Down = settings.FifthOption;
            SixthCheckItem.Down = settings.SixthOption;
            settings.PageSetupActive = false;
            pageSetupButton.Down = false;
            marginsButton.Down = settings.ShowMargins;
            string caption;
            // Each two-state caption chooses between two resource strings by one settings flag and
            // passes it through Translate with false.
            if (settings.SelectionMode)
            {
                caption = Translate(ResourceStrings.GetString(121727), false);
            }
            else
            {
                caption = Translate(ResourceStrings.GetString(121758), false);
            }
            selectionButton.Caption = caption;
            helpSearchButton.Caption = settings.HelpSearchMode
                ? Translate(ResourceStrings.GetString(121789), false)
                : Translate(ResourceStrings.GetString(121822), false);
            toggleItem.Caption = settings.ToggleState
                ? Translate(ResourceStrings.GetString(121855), false)
                : Translate(ResourceStrings.GetString(121888), false);
            helpItemButton.Caption = Translate(ResourceStrings.GetString(121921), false);
            printPreviewButton.Down = settings.ShowPrintPreview;
        }

        private void UpdatePageState(object sender, NodeItem node, Drawing2 page, bool updateMode = false)
        {
            // Needs both node and page; syncButton and restoreButton are set only by this check.
            bool enabled = node != null && page != null;
            helpGroup.Enabled = enabled;
            printGroup.Enabled = enabled;
            importGroup.Enabled = enabled;
            exportGroup.Enabled = enabled;
            syncButton.Enabled = enabled;
            restoreButton.Enabled = enabled;
            if (page != null)
            {
                // Without updateMode, activeMode keeps its earlier value; a page kind outside the
                // three cases also leaves it unchanged.
                if (updateMode)
                {
                    ChangeHandler view = ActiveView;
                    if (view != null && view.GetState() == EditState.Editing)
                    {
                        view.EndEdit(sender);
                    }
                    switch (page.Kind)
                    {
                        case BulkOptionKind.Sheet:
                            activeMode = ActionKind.Sheet;
                            break;
                        case BulkOptionKind.Drawing:
                            activeMode = ActionKind.Drawing;
                            break;
                        case BulkOptionKind.Report:
                            activeMode = ActionKind.Report;
                            break;
                    }
                }
                // Runs for any non-null page, so the view mode and title and grid visibility are
                // reapplied even when activeMode was not recomputed.
                SetViewMode(sender, activeMode);
                OnViewModeChanged(sender, currentViewMode);
                ApplyTitleVisibility(sender, null);
                ApplyGridVisibility(sender, null);
            }
            if (node != null)
            {
                ShowSettingsPanel();
            }
        }

        private void UpdateMenuVisibility(object sender, List<PageItem> pages)
        {
            // One page enables everything; three pages enable all but themeButton and
            // notifyButton; null or an empty list disables all.
            bool single = pages != null && pages.Count == 1;
            themeButton.Enabled = single;
            notifyButton.Enabled = single;
            bool any = pages != null && pages.Count > 0;
            moreMenu.Enabled = any;
            themePickerButton.Enabled = any;
            showHiddenButton.Enabled = any;
            previewPaneButton.Enabled = any;
            fontButton.Enabled = any;
            editMenu.Enabled = any;
            fileMenu.Enabled = any;
        }

        private void UpdateSelectionMenu(object sender, Drawing2 page, List<PageItem> files)
        {
            ChangeHandler view = ActiveView;
            // The menus change only for a supported sender, an active view, a non-empty list the
            // view can handle; otherwise they stay as they were, so this path never disables them
            // for an empty list.
            if (IsSupportedControl(sender))
            {
                if (view != null && files != null && files.Count > 0)
                {
                    if (view.CanHandle(files))
                    {
                        UpdateMenuVisibility(sender, files);
                    }
                }
            }
        }

        private bool IsSupportedControl(object sender)
        {
            return sender is BarButtonItem
                || sender is DXMenuItem
                || sender is RibbonBarManager
                || sender is TreeList
                || sender is XtraForm;
        }

        private void OnPrimaryItemClick(object sender, ItemClickEventArgs e)
        {
            ExecutePrimaryAction();
        }

        private void OnSecondaryItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteSecondaryAction();
        }

        private void OnClearItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes null explicitly, unlike OnSixthItemClick, which calls ImportFiles with no
            // argument.
            ImportFiles(null);
        }

        private void OnCopyItemClick(object sender, ItemClickEventArgs e)
        {
            // Edits only when exactly one Drawing2 node is collected from treeList; zero or
            // several do nothing.
            List<Drawing2> items = TreeListHelper.CollectNodesOfType<Drawing2>(treeList);
            if (items.Count == 1)
            {
                EditEntry(items[0]);
            }
        }

        private void OnThirdItemClick(object sender, ItemClickEventArgs e)
        {
            ReloadAllPages();
        }

        private void OnFourthItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteSelected();
        }

        private void OnFifthItemClick(object sender, ItemClickEventArgs e)
        {
            RebuildTrees();
        }

        private void OnResetItemClick(object sender, ItemClickEventArgs e)
        {
            AddPage(null);
        }

        private void OnRemoveItemClick(object sender, ItemClickEventArgs e)
        {
            // Same single-node rule, applied to NodeItem nodes in treeList3.
            List<NodeItem> nodes = TreeListHelper.CollectNodesOfType<NodeItem>(treeList3);
            if (nodes.Count == 1)
            {
                ShowContextMenu(nodes[0]);
            }
        }

        private void OnSortItemClick(object sender, ItemClickEventArgs e)
        {
            List<NodeItem> nodes = TreeListHelper.CollectNodesOfType<NodeItem>(treeList3);
            // The whole collected list goes through, even when it is empty or holds several nodes.
            EditSelectedPages(nodes);
        }

        private void OnToggleItemClick(object sender, ItemClickEventArgs e)
        {
            // Shares ExportNodes with OnEighthItemClick, which passes true instead of false.
            ExportNodes(false);
        }

        private void OnSixthItemClick(object sender, ItemClickEventArgs e)
        {
            ImportFiles();
        }

        private void OnSeventhItemClick(object sender, ItemClickEventArgs e)
        {
            ExportPages();
        }

        private void OnEighthItemClick(object sender, ItemClickEventArgs e)
        {
            ExportNodes(true);
        }
    }
}
