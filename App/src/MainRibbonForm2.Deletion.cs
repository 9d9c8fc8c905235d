/*
 * Lets the user delete drawings, rename folders and guard edits and saves on the main ribbon form.
 * DeleteSelected and DeleteChildren gather drawings and hand them to DeleteItems, which checks
 * locks, lists each drawing's usages in one confirmation message and removes the drawings through
 * the Model. RenameFolder rewrites the path prefix of every drawing under a folder node and pushes
 * the changes back through Model.UpdateItems. The IsValid overloads show a message for each locked
 * drawing or node they find, and the collection overloads route both kinds to one AllChecked
 * routine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        private void DeleteSelected()
        {
            List<Drawing2> items = Model.Drawings;
            // Sorting by the cached name key makes the picker list drawings in name order and
            // leaves Model.Drawings in its own order.
            List<Drawing2> sorted = items.OrderBy(DelegateCache.Instance.GetName).ToList();
            using (TreeSelectionForm form = new TreeSelectionForm())
            {
                form.Text = Translate(ResourceStrings.GetString(116181), EmbeddedPayload.ReadInt32(56964) != 0);
                form.HeaderText = Translate(ResourceStrings.GetString(64449), EmbeddedPayload.ReadInt32(56968) != 0);
                form.BindingList = sorted;

                if ((int)form.ShowDialog(this) == EmbeddedPayload.ReadInt32(56972))
                {
                    // Checked items are only deleted when both the dialog result matches the
                    // stored value and the checked count exceeds the stored threshold.
                    if (form.CheckedItems.Count > EmbeddedPayload.ReadInt32(56976))
                    {
                        List<Drawing2> checkedItems = form.CheckedItems.Cast<Drawing2>().ToList();
                        DeleteItems(checkedItems);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one confirmation text for all items before anything is removed, so a single
        /// answer covers the whole batch.
        /// </summary>
        private void DeleteItems(List<Drawing2> items)
        {
            // The lock check runs first, so a batch holding any rejected drawing is dropped before
            // any prompt appears.
            if (!IsValid(items))
                return;

            // The header lists every item's path, joined by the stored separator.
            StringBuilder message = new StringBuilder(string.Format(
                Translate(ResourceStrings.GetString(116226), EmbeddedPayload.ReadInt32(56980) != 0),
                string.Join(ResourceStrings.GetString(6999), items.Select(DelegateCache.Instance.GetPath).ToArray())));

            foreach (Drawing2 item in items)
            {
                List<Tuple<NodeItem, int, bool>> usages = Model.FindUsages(item);
                // If any node that uses this drawing fails validation, the whole batch is
                // abandoned and the confirmation is never shown.
                if (!IsValid(usages.Select(DelegateCache.Instance.GetSegment)))
                    return;

                // Drawings whose usage count does not exceed the threshold add nothing beyond the
                // header.
                if (usages.Count > EmbeddedPayload.ReadInt32(56984))
                {
                    // The summary line gets the item name, the total of each usage's size and the
                    // number of usages.
                    message.AppendFormat(
                        Translate(ResourceStrings.GetString(115165), EmbeddedPayload.ReadInt32(56988) != 0),
                        item.Name,
                        usages.Sum(DelegateCache.Instance.GetSize),
                        usages.Count);

                    foreach (Tuple<NodeItem, int, bool> usage in usages)
                    {
                        message.AppendFormat(
                            Translate(ResourceStrings.GetString(115268), EmbeddedPayload.ReadInt32(56992) != 0),
                            usage.Item2,
                            usage.Item1,
                            usage.Item3 ? Translate(ResourceStrings.GetString(115315), EmbeddedPayload.ReadInt32(56996) != 0) : string.Empty);
                    }
                }
            }

            DialogResult result = MessageBox.Show(
                message.ToString(),
                Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(57000) != 0),
                (MessageBoxButtons)EmbeddedPayload.ReadInt32(57004),
                (MessageBoxIcon)EmbeddedPayload.ReadInt32(57008));
            if ((int)result == EmbeddedPayload.ReadInt32(57012))
            {
                ItemComparer comparer = new ItemComparer();
                comparer.CompareTarget = CurrentNode;
                // Sorting happens in place and reorders the caller's list. Without a current node
                // the removal order is the list's existing order.
                if (comparer.CompareTarget != null)
                {
                    items.Sort(comparer.CompareNames);
                }

                foreach (Drawing2 item in items)
                {
                    Model.RemoveItem(treeList, item);
                }
            }
        }

        private void RenameFolder(TreeListNode node)
        {
            // Nodes whose Tag is not a DirectoryEntry are ignored, so only folder nodes can be
            // renamed.
            DirectoryEntry folder = node.Tag as DirectoryEntry;
            if (folder == null)
                return;

            using (TextInputForm form = new TextInputForm())
            {
                form.Text = string.Format(Translate(ResourceStrings.GetString(116299), EmbeddedPayload.ReadInt32(57016) != 0), folder.DirectoryName);
                form.TextLabel = Translate(ResourceStrings.GetString(78398), EmbeddedPayload.ReadInt32(57020) != 0);
                form.TextValue = folder.DirectoryName;

                // The old name is captured before the dialog runs because it is needed to cut it
                // off the node path afterwards.
                string oldName = folder.DirectoryName;
                if ((int)form.ShowDialog(this) == EmbeddedPayload.ReadInt32(57024))
                {
                    string oldPath = TreeListHelper.GetNodePath(node);
                    // The node path must end in the folder's name, or the prefix cut below would
                    // be meaningless.
                    if (!oldPath.EndsWith(oldName))
                        return;

                    // LastIndexOf keeps earlier repeats of the name. For example, with the path
                    // "Old/x/Old" and the name "Old", the prefix passed to the format is "Old/x/".
                    string newPath = Localizer.NormalizePath(string.Format(
                        ResourceStrings.GetString(13464),
                        oldPath.Substring(0, oldPath.LastIndexOf(oldName)),
                        form.TextValue));

                    // Every drawing nested under the folder is collected, and a lock on any one of
                    // them cancels the rename before any path changes.
                    List<Drawing2> items = TreeListHelper.CollectNestedNodes<Drawing2>(node);
                    if (!IsValid(items))
                        return;

                    foreach (Drawing2 item in items)
                    {
                        // Drawings without a path are left untouched.
                        if (item.Path != null)
                        {
                            if (item.Path.StartsWith(oldPath))
                            {
                                // A span as long as the old path is removed and the new path is
                                // inserted at the stored positions, so the rest of the drawing's
                                // path is kept.
                                item.Path = item.Path
                                    .Remove(EmbeddedPayload.ReadInt32(57028), oldPath.Length)
                                    .Insert(EmbeddedPayload.ReadInt32(57032), newPath);
                            }
                        }
                    }

                    Model.UpdateItems(treeList, items);
                }
            }
        }

        private void DeleteChildren(TreeListNode node)
        {
            List<Drawing2> items = TreeListHelper.CollectNestedNodes<Drawing2>(node);
            // DeleteItems is only called when the subtree holds more drawings than the stored
            // threshold.
            if (items.Count > EmbeddedPayload.ReadInt32(57036))
            {
                DeleteItems(items);
            }
        }

        private bool ConfirmRemoval()
        {
            // The drawing-count limit only applies when either of the two singleton checks is
            // true. Otherwise the fallback flag is returned without a message.
            if (SingletonHolder0232.Evaluate() || SingletonHolder0262.Evaluate())
            {
                if (Model.Drawings.Count >= EmbeddedPayload.ReadInt32(57040))
                {
                    MessageBox.Show(
                        Translate(ResourceStrings.GetString(116336), EmbeddedPayload.ReadInt32(57044) != 0),
                        Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(57048) != 0),
                        (MessageBoxButtons)EmbeddedPayload.ReadInt32(57052),
                        (MessageBoxIcon)EmbeddedPayload.ReadInt32(57056));
                    return EmbeddedPayload.ReadInt32(57060) != 0;
                }
            }
            return EmbeddedPayload.ReadInt32(57064) != 0;
        }

        private bool ConfirmSave()
        {
            // Only the first singleton check decides whether the warning is shown here.
            if (SingletonHolder0232.Evaluate())
            {
                MessageBox.Show(
                    Translate(ResourceStrings.GetString(16994), EmbeddedPayload.ReadInt32(57068) != 0),
                    Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(57072) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(57076),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(57080));
                return EmbeddedPayload.ReadInt32(57084) != 0;
            }
            return EmbeddedPayload.ReadInt32(57088) != 0;
        }

        private bool IsValid(Drawing2 item)
        {
            // A null drawing returns its stored flag silently, with no message.
            if (item == null)
            {
                return EmbeddedPayload.ReadInt32(57092) != 0;
            }

            if (item.IsLocked)
            {
                // A locked drawing produces a message naming it before the flag is returned.
                MessageBox.Show(
                    string.Format(Translate(ResourceStrings.GetString(116427), EmbeddedPayload.ReadInt32(57096) != 0), item.Name),
                    Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(57100) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(57104),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(57108));
                return EmbeddedPayload.ReadInt32(57112) != 0;
            }
            return EmbeddedPayload.ReadInt32(57116) != 0;
        }

        private bool IsValid(NodeItem node)
        {
            if (node == null)
            {
                // A null node returns its stored flag silently, like the drawing overload.
                return EmbeddedPayload.ReadInt32(57120) != 0;
            }

            if (node.IsLocked)
            {
                MessageBox.Show(
                    string.Format(Translate(ResourceStrings.GetString(116464), EmbeddedPayload.ReadInt32(57124) != 0), node.Name),
                    Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(57128) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(57132),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(57136));
                return EmbeddedPayload.ReadInt32(57140) != 0;
            }
            return EmbeddedPayload.ReadInt32(57144) != 0;
        }

        private bool IsValid(ChangeHandler change)
        {
            Drawing2 item = change.Item;
            NodeItem node = change.Node;
            // The || short-circuits, so when the drawing check returns false the node check and
            // its message are skipped.
            if (!IsValid(item) || !IsValid(node))
            {
                return EmbeddedPayload.ReadInt32(57148) != 0;
            }
            return EmbeddedPayload.ReadInt32(57152) != 0;
        }

        private bool IsValid(IEnumerable<Drawing2> items)
        {
            // An empty node list lets AllChecked cover the drawings alone, and the overload below
            // mirrors this for nodes.
            return AllChecked(items, new List<NodeItem>());
        }

        private bool IsValid(IEnumerable<NodeItem> nodes)
        {
            return AllChecked(new List<Drawing2>(), nodes);
        }
    }
}
