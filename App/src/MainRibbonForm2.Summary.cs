/*
 * Copies page items into another drawing and builds summary items from a selection, each flow
 * driven by a modal dialog. PopulateTree checks the selection, lets the user pick a target
 * drawing, and clones the items grouped by label. It rescales each clone's data points to the
 * target layout, inserts the clones under their parent node and can also update the parent's
 * items. Every model change happens between History.BeginUpdate and History.EndUpdate and is
 * pushed as a command. ExportSummary collects options in an input dialog, passes them to
 * Model.SummarizeItems, and then updates and filters the returned items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Returns without any change unless every check passes and the dialog returns the expected
        /// result, so a cancelled dialog leaves the model and history untouched.
        /// </summary>
        private void PopulateTree(List<PageItem> items, bool updateParents = false)
        {
            NameStringFilter filter = new NameStringFilter();
            // The number of distinct item names must equal a stored count; otherwise the method
            // returns quietly, with no message.
            if (items.Select<PageItem, string>(DelegateCache.Instance.GetItemName).Distinct().Count() != EmbeddedPayload.ReadInt32(60084))
            {
                return;
            }
            filter.TargetName = items[EmbeddedPayload.ReadInt32(60088)].DrawingName;
            // matches is a lazy query, so Count, ElementAt and ToList below each run the filter
            // over Model.Drawings again.
            IEnumerable<Drawing2> matches = Model.Drawings.Where(filter.HasTargetName);
            if (matches.Count() == 0)
            {
                // No drawing passed the filter, so the user is told and nothing is copied.
                InstanceHolder1263.Show(
                    Translate(ResourceStrings.GetString(120342), EmbeddedPayload.ReadInt32(60092) != 0),
                    Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(60096) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(60100),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(60104));
                return;
            }
            if (updateParents)
            {
                // The item list is validated only when parents are also to be updated.
                if (!IsValid(items))
                {
                    return;
                }
            }
            // When the item count equals a stored value, the single-item format is used with that
            // item's Title; otherwise the plural format gets items.Count. updateParents picks
            // which translated word fills the first slot.
            string message = items.Count == EmbeddedPayload.ReadInt32(60108)
                ? string.Format(
                    Translate(ResourceStrings.GetString(120474), EmbeddedPayload.ReadInt32(60124) != 0),
                    updateParents
                        ? Translate(ResourceStrings.GetString(120161), EmbeddedPayload.ReadInt32(60132) != 0)
                        : Translate(ResourceStrings.GetString(77355), EmbeddedPayload.ReadInt32(60128) != 0),
                    items[EmbeddedPayload.ReadInt32(60136)].Title)
                : string.Format(
                    Translate(ResourceStrings.GetString(120401), EmbeddedPayload.ReadInt32(60112) != 0),
                    updateParents
                        ? Translate(ResourceStrings.GetString(120161), EmbeddedPayload.ReadInt32(60120) != 0)
                        : Translate(ResourceStrings.GetString(77355), EmbeddedPayload.ReadInt32(60116) != 0),
                    items.Count);
            // The dialog gets the message, a default pick taken from matches and the full list of
            // matching drawings.
            ComboLookupForm dialog = new ComboLookupForm();
            StateHolder046.Invoke(dialog, message);
            SingletonHolder1319.Invoke(dialog, Translate(ResourceStrings.GetString(115782), EmbeddedPayload.ReadInt32(60140) != 0));
            NameBinder.Invoke(dialog, matches.ElementAt(EmbeddedPayload.ReadInt32(60144)));
            SingletonHolder1025.Invoke(dialog, matches.ToList());
            Holder097.Invoke(dialog, EmbeddedPayload.ReadInt32(60148) != 0);
            using (dialog)
            {
                // Only this one dialog result continues; any other result skips all changes.
                if ((int)SingletonHolder1114.Invoke(dialog, this) == EmbeddedPayload.ReadInt32(60152))
                {
                    // All copies are scaled against this one item's drawing, measured at each
                    // copy's own layout.
                    Drawing2 sourceDrawing = items[EmbeddedPayload.ReadInt32(60156)].Drawing;
                    Drawing2 targetDrawing = (Drawing2)ObjectToText.Invoke(dialog);
                    // The target drawing and each distinct parent node are validated before the
                    // history batch opens.
                    if (!IsValid(targetDrawing) || !IsValid(items.Select<PageItem, NodeItem>(DelegateCache.Instance.GetItemNode).Distinct()))
                    {
                        return;
                    }
                    // EndUpdate sits in finally, so the batch is closed even if an insert or
                    // update throws.
                    History.BeginUpdate();
                    try
                    {
                        // Each label group is cloned, inserted and recorded as one unit;
                        // groupItems keeps the originals for the index lookup below.
                        foreach (IGrouping<string, PageItem> group in items.GroupBy<PageItem, string>(DelegateCache.Instance.GetItemLabel))
                        {
                            IList<PageItem> groupItems = group.ToList();
                            // Changes from here on touch only the clones, never the selected
                            // items.
                            IList<PageItem> copies = group.Select<PageItem, PageItem>(DelegateCache.Instance.CloneItem).ToList();
                            foreach (PageItem copy in copies)
                            {
                                copy.DrawingName = targetDrawing.Name;
                                double sourceWidth = sourceDrawing.GetWidth(copy.LayoutName);
                                double sourceHeight = sourceDrawing.GetHeight(copy.LayoutName);
                                // Target sizes come from the target's active layout, whatever
                                // layout the copy names.
                                double targetWidth = targetDrawing.GetWidth(targetDrawing.ActiveLayout);
                                double targetHeight = targetDrawing.GetHeight(targetDrawing.ActiveLayout);
                                // Each point cell is read, changed if it is a DataPoint and
                                // written back by index; other cell types are left as they are.
                                for (int i = EmbeddedPayload.ReadInt32(60192); i < IntegerHelper.Invoke(copy.Points); i += EmbeddedPayload.ReadInt32(60220))
                                {
                                    Cell2 point = SingletonHolder903.Invoke(copy.Points, i);
                                    if (point is DataPoint dataPoint)
                                    {
                                        double x = dataPoint.X;
                                        double y = dataPoint.Y;
                                        // The rescale runs only when both target-size checks pass;
                                        // otherwise the point is written back with its coordinates
                                        // unchanged. Example: x = 50, source width 200, target
                                        // width 100 gives 50 * 100 / 200 = 25.
                                        if ((targetWidth == EmbeddedPayload.ReadDouble(60196) ? 1 : 0) == EmbeddedPayload.ReadInt32(60204)
                                            & (targetHeight == EmbeddedPayload.ReadDouble(60208) ? 1 : 0) == EmbeddedPayload.ReadInt32(60216))
                                        {
                                            // A zero source width or height gives an infinite or
                                            // NaN coordinate here rather than an exception, since
                                            // this is double division.
                                            dataPoint.X = x * targetWidth / sourceWidth;
                                            dataPoint.Y = y * targetHeight / sourceHeight;
                                        }
                                        Marker092.Invoke(copy.Points, i, dataPoint);
                                    }
                                }
                            }
                            // The parent is taken from one clone in the group; when it is null,
                            // that group's clones are rescaled but never inserted or recorded.
                            NodeItem parentNode = copies[EmbeddedPayload.ReadInt32(60224)].ParentNode;
                            if (parentNode != null)
                            {
                                Model.InsertItems(treeList2, EmbeddedPayload.ReadInt32(60228) != 0, copies, parentNode);
                                // The command is pushed right after the insert so undo replays the
                                // same clones.
                                History.Push(new InsertItemsCommand(treeList2, copies));
                                if (updateParents)
                                {
                                    IList<int> indices = Localizer.GetIndices(groupItems);
                                    List<PageItem> parentItems = new List<PageItem>();
                                    foreach (int index in indices)
                                    {
                                        // Parent items are gathered from parentNode.Items before
                                        // UpdateItems runs, using indices from
                                        // Localizer.GetIndices on the original group items.
                                        parentItems.Add(parentNode.Items[index]);
                                    }
                                    Model.UpdateItems(treeList2, EmbeddedPayload.ReadInt32(60232) != 0, parentNode, indices);
                                    History.Push(new UpdateItemsCommand(treeList2, parentItems, indices));
                                }
                            }
                        }
                    }
                    finally
                    {
                        History.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Asks for summary options and, if the user confirms, creates summary items from the
        /// selection and then updates and filters them.
        /// </summary>
        private void ExportSummary(List<PageItem> items)
        {
            // An empty or invalid selection returns before any dialog is shown.
            if (items.Count == 0 || !IsValid(items))
            {
                return;
            }
            // Uses the same choice as in PopulateTree: the title form for one count, the count
            // form otherwise.
            string message = items.Count == EmbeddedPayload.ReadInt32(60236)
                ? string.Format(
                    Translate(ResourceStrings.GetString(120576), EmbeddedPayload.ReadInt32(60244) != 0),
                    items[EmbeddedPayload.ReadInt32(60248)].Title)
                : string.Format(
                    Translate(ResourceStrings.GetString(120525), EmbeddedPayload.ReadInt32(60240) != 0),
                    items.Count);
            ValueInputForm2 dialog = new ValueInputForm2();
            StateHolder046.Invoke(dialog, message);
            SingletonHolder1274.Invoke(dialog, EmbeddedPayload.ReadInt32(60252) != 0);
            EmberAnchor.Invoke(dialog, Translate(ResourceStrings.GetString(13217), EmbeddedPayload.ReadInt32(60256) != 0));
            // The dialog is prefilled with the Description of the item at a stored index.
            SingletonHolder095.Invoke(dialog, items[EmbeddedPayload.ReadInt32(60260)].Description);
            InstanceHolder049.Invoke(dialog, Translate(ResourceStrings.GetString(120627), EmbeddedPayload.ReadInt32(60264) != 0));
            EventRouter.Invoke(dialog, EmbeddedPayload.ReadInt32(60268) != 0);
            CheckSetter.Invoke(dialog, EmbeddedPayload.ReadInt32(60272) != 0);
            EnableOnCheckedSetter.Invoke(dialog, EmbeddedPayload.ReadInt32(60276) != 0);
            using (dialog)
            {
                if ((int)SingletonHolder1114.Invoke(dialog, this) == EmbeddedPayload.ReadInt32(60280))
                {
                    // The category map is built from the selected items before summarizing, so it
                    // reflects the input rather than the new summary items.
                    Dictionary<string, string> categories = DictionaryBuilder.BuildDictionary<PageItem, string, string>(items, DelegateCache.Instance.GetItemCategory, DelegateCache.Instance.GetItemCategoryName);
                    // The two values read back from the dialog are passed straight to
                    // Model.SummarizeItems together with the selection.
                    IList<PageItem> summaryItems = Model.SummarizeItems(treeList2, items, StateHolder022.Invoke(dialog), SingletonHolder0142.Invoke(dialog));
                    // Only when the summary count is above a stored threshold do
                    // UpdateMatchingItems and then ApplyFilter run, in that order.
                    if (summaryItems.Count() > EmbeddedPayload.ReadInt32(60284))
                    {
                        UpdateMatchingItems(summaryItems, EmbeddedPayload.ReadInt32(60288) != 0);
                        ApplyFilter(categories, summaryItems);
                    }
                }
            }
        }
    }
}
