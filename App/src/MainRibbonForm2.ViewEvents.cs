/*
 * Event handlers for the main ribbon form react to changes coming from the active page view and
 * its model. Most handlers copy their arguments into a small context object (a worker or context
 * class) and pass one of its methods to RunOnUiThread; none of them does that work inline. A few
 * handlers act directly: they copy document properties, rebuild the visible-column list and
 * refresh the tree, check pages before an operation and build the context menu. Boolean options
 * and numeric bounds come from EmbeddedPayload.ReadInt32 at fixed offsets, where any nonzero value
 * counts as true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        /// <summary>
        /// Does nothing unless there is an active view with a current item. It copies six text
        /// fields from details into that item's Properties, then refreshes the tree through Model.
        /// </summary>
        private void RefreshNodeDetails(object sender, FileDetails details)
        {
            PageView view = ActiveView;
            if (view is not null)
            {
                PageItem2 item;
                if ((item = view.CurrentItem) is not null)
                {
                    // Properties is created on first use, so the six assignments below never run
                    // against a null object.
                    if (item.Properties is null)
                    {
                        item.Properties = new DocumentProperties();
                    }
                    item.Properties.Title = details.Title;
                    item.Properties.Author = details.Author;
                    item.Properties.Subject = details.Subject;
                    item.Properties.Keywords = details.Keywords;
                    item.Properties.Comments = details.Comments;
                    item.Properties.Category = details.Category;
                    // While the current AlignmentLabelsSource is suspended, the tree is not
                    // refreshed, but the new property values are still stored on the item.
                    if (!AlignmentLabelsSource.GetCurrent().IsSuspended)
                    {
                        // The five flags come from consecutive 4-byte offsets in the payload, and
                        // each is true when its stored value is nonzero.
                        Model.RefreshTree(sender, view.CurrentItem, EmbeddedPayload.ReadInt32(66560) != 0, EmbeddedPayload.ReadInt32(66564) != 0, EmbeddedPayload.ReadInt32(66568) != 0, EmbeddedPayload.ReadInt32(66572) != 0, EmbeddedPayload.ReadInt32(66576) != 0);
                    }
                }
            }
        }
        /// <summary>
        /// The incoming dictionary is used only for its entry count, which is compared against a
        /// payload bound. The states that are applied come from view.GetColumnStates().
        /// </summary>
        private void ApplyColumnVisibility(object sender, Dictionary<string, bool> columnStates)
        {
            PageView view = ActiveView;
            if (view is not null)
            {
                if (columnStates.Count > EmbeddedPayload.ReadInt32(66580))
                {
                    Dictionary<string, bool> states = view.GetColumnStates();
                    // The tree's check marks are set before VisibleColumns and the refresh, so the
                    // tree and the item agree on the same states.
                    TreeListHelper.ApplyCheckedStates(Tree, states);
                    // Only the keys marked true are kept, in the dictionary's enumeration order.
                    // For example, {A:true, B:false, C:true} gives [A, C].
                    view.CurrentItem.VisibleColumns = states.Where(pair => pair.Value).Select(pair => pair.Key).ToList();
                    Model.RefreshTree(sender, view.CurrentItem, EmbeddedPayload.ReadInt32(66584) != 0, EmbeddedPayload.ReadInt32(66588) != 0, EmbeddedPayload.ReadInt32(66592) != 0, EmbeddedPayload.ReadInt32(66596) != 0, EmbeddedPayload.ReadInt32(66600) != 0);
                }
            }
        }
        /// <summary>
        /// The document is wrapped in an ExpandNodesWorker, and TryLoadDocument runs through
        /// RunOnUiThread. The handlers below that build a context follow the same pattern.
        /// </summary>
        private void RunInBackground(object sender, DocumentSet args)
        {
            var context = new ExpandNodesWorker { Form = this, Document = args };
            RunOnUiThread(context.TryLoadDocument);
        }
        /// <summary>
        /// Stores each page's value under its name, but only when AllChecked accepts the current
        /// item against these pages.
        /// </summary>
        private void ReadPageValues(object sender, DocumentSet args)
        {
            PageItem2 item = ActiveView.CurrentItem;
            if (!AllChecked(item, args.Items))
            {
                // On rejection, the Cancel value comes from the payload and pageNames is left as
                // it was.
                args.Cancel = EmbeddedPayload.ReadInt32(66604) != 0;
                return;
            }
            // The map is cleared only after the check passes. If two pages share a name, the later
            // page's value replaces the earlier one.
            pageNames.Clear();
            foreach (PageItem3 page in args.Items)
            {
                pageNames[page.Name] = page.GetValue();
            }
        }
        /// <summary>
        /// Runs the same AllChecked check as ReadPageValues but collects no values.
        /// </summary>
        private void CheckPageAccess(object sender, DocumentSet args)
        {
            PageItem2 item = ActiveView.CurrentItem;
            if (!AllChecked(item, args.Items))
            {
                args.Cancel = EmbeddedPayload.ReadInt32(66608) != 0;
                return;
            }
        }
        /// <summary>
        /// Sets the cancel flag from the payload when IsValid rejects the current item. Otherwise
        /// args stays unchanged.
        /// </summary>
        private void CheckConnection(object sender, ConnectionArgs args)
        {
            PageItem2 item = ActiveView.CurrentItem;
            if (!IsValid(item))
            {
                args.Cancel = EmbeddedPayload.ReadInt32(66612) != 0;
                return;
            }
        }
        private void PopulateTreeAsync(object sender, List<PageItem3> files)
        {
            var context = new FillTreeWorker { Form = this, Sender = sender, Files = files };
            RunOnUiThread(context.RefreshList);
        }
        private void ExportNodes(object sender, List<PageItem3> files)
        {
            var context = new ApplyFilterContext { Form = this, Sender = sender, Files = files };
            RunOnUiThread(context.ApplyFilter);
        }
        private void ImportNodes(object sender, List<PageItem3> files)
        {
            var context = new CountContext { Form = this, Sender = sender, Files = files };
            RunOnUiThread(context.CountItems);
        }
        private void OnSelectionLoaded(object sender, DocumentItem args)
        {
            var context = new SelectMatchingContext { Form = this, Document = args, Sender = sender };
            RunOnUiThread(context.SelectMatching);
        }
        private void SetPageIndex(object sender, int index)
        {
            var context = new PageIndexWorker { Form = this, Index = index };
            RunOnUiThread(context.UpdateTitle);
        }
        private void SyncNodes(object sender, List<PageItem3> files)
        {
            var context = new ReloadContext { Form = this, Files = files, Sender = sender };
            RunOnUiThread(context.Reload);
        }
        private void OnItemChanged(object sender, BarItemStyle options)
        {
            var context = new ItemChangedWorker { Form = this, Sender = sender, Options = options };
            RunOnUiThread(context.SaveOptions);
        }
        private void OnNodeChanged(object sender, PageRange page)
        {
            var context = new ApplyPageContext { Form = this, Sender = sender, Page = page };
            RunOnUiThread(context.ApplyPage);
        }
        private void OnPageSizeChanged(object sender, int pageSize)
        {
        }
        private void OnColumnsReordered(object sender, List<List<string>> columns)
        {
        }
        private void SetReadOnly(object sender, bool value)
        {
            var context = new EnabledContext { Form = this, Sender = sender, Enabled = value };
            RunOnUiThread(context.ApplyEnabled);
        }
        private void SetFooterVisible(object sender, bool value)
        {
            var context = new FooterWorker { Form = this, Sender = sender, Visible = value };
            RunOnUiThread(context.ApplyVisible);
        }
        /// <summary>
        /// Picks a menu builder by selection size. Counts up to the payload bound get the general
        /// menu at the click point; larger counts get the selection-specific menu.
        /// </summary>
        private void ShowContextMenu(object sender, MouseEventArgs args)
        {
            PageView view = ActiveView;
            List<PageItem3> selected = view.GetSelectedItems();
            List<DXMenuItem> items;
            if (selected.Count <= EmbeddedPayload.ReadInt32(66616))
            {
                items = BuildMenuItems(args.Location);
            }
            else
            {
                items = BuildSelectionMenuItems(selected, args.Location);
            }
            DXPopupMenu menu = new DXPopupMenu();
            foreach (DXMenuItem menuItem in items)
            {
                menu.Items.Add(menuItem);
            }
            // Point is a struct, so adjusting this copy leaves args.Location unchanged. Each axis
            // is checked separately: a coordinate below its payload bound is replaced by another
            // payload value.
            Point location = args.Location;
            if (location.X < EmbeddedPayload.ReadInt32(66620))
            {
                location.X = EmbeddedPayload.ReadInt32(66624);
            }
            if (location.Y < EmbeddedPayload.ReadInt32(66628))
            {
                location.Y = EmbeddedPayload.ReadInt32(66632);
            }
            // The popup opens relative to the view, at the adjusted location.
            menu.ShowPopup(view, location);
        }
        private void OnLoadCompleted(object sender, DocumentType args)
        {
            var context = new DocumentHolder { Form = this, Document = args };
            RunOnUiThread(context.OpenDocument);
        }
        private void OnDataBound(object sender, LayoutInfo args)
        {
            var context = new DataBoundWorker { Form = this, Layout = args, Sender = sender };
            RunOnUiThread(context.UpdateLayout);
        }
        /// <summary>
        /// The CaptionContext receives only the form and the sender, and ApplyCaption runs through
        /// RunOnUiThread.
        /// </summary>
        private void SetScale(object sender, double scale)
        {
            var context = new CaptionContext { Form = this, Sender = sender };
            RunOnUiThread(context.ApplyCaption);
        }
    }
}
