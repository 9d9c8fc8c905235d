/*
 * Handles editing actions on the page nodes shown in treeList2: renaming a selection, replacing
 * its tags, removing a selection, removing matching items from an item's folder, and editing one
 * item in an ImportForm. Each action checks its input and asks the user through a dialog whose
 * result is compared with a DialogResult read from EmbeddedPayload. It then changes the PageItem
 * objects in place and passes them to Model.UpdateNodes or Model.RemoveNodes to refresh the tree.
 * Removals and single-item edits push a command onto History, and tag changes are persisted
 * through SavePages.
 */
using DevExpress.XtraBars.Ribbon;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        /// <summary>
        /// 重命名节点
        /// </summary>
        /// <param name="items"></param>
        private void RefreshNodes(List<PageItem> items)
        {
            // Empty or invalid selections return before any dialog is built, so nothing is shown
            // for them.
            if (items.Count == 0 || !IsValid(items))
                return;
            // The caption names one item when the count equals a payload value; otherwise it
            // reports the count. Both format strings pass through Translate first.
            string message = items.Count == EmbeddedPayload.ReadInt32(60652)
                    ? string.Format(Translate(ResourceStrings.GetString(121332), EmbeddedPayload.ReadInt32(60660) != 0),
                        items[EmbeddedPayload.ReadInt32(60664)].Name)
                    : string.Format(Translate(ResourceStrings.GetString(121299), EmbeddedPayload.ReadInt32(60656) != 0),
                        items.Count);
            using (TextInputForm form = new TextInputForm
            {
                Text = message,
                TextLabel = Translate(ResourceStrings.GetString(78398), EmbeddedPayload.ReadInt32(60668) != 0),
                TextValue = items[EmbeddedPayload.ReadInt32(60672)].Name
            })
            {
                if (form.ShowDialog(this) == (DialogResult)EmbeddedPayload.ReadInt32(60676))
                {
                    List<PageItem> renamed = new List<PageItem>();
                    // Captures each item's prior alias text before the loop overwrites Name, so
                    // ApplyFilter receives the old values alongside the renamed items.
                    // ToDictionary throws if two items produce the same key.
                    Dictionary<string, string> previousNames = items.ToDictionary(
                        DelegateCache.Instance.GetItemAlias, DelegateCache.Instance.GetItemAliasText);
                    // Every selected item receives the same entered text, so renaming several
                    // items gives them identical names.
                    foreach (PageItem item in items)
                    {
                        item.Name = form.TextValue;
                        renamed.Add(item);
                    }
                    // The tree is refreshed once, after all names are set, with the whole renamed
                    // list.
                    Model.UpdateNodes(treeList2, EmbeddedPayload.ReadInt32(60680) != 0, renamed,
                        EmbeddedPayload.ReadInt32(60684) != 0, EmbeddedPayload.ReadInt32(60688) != 0,
                        EmbeddedPayload.ReadInt32(60692) != 0);
                    ApplyFilter(previousNames, renamed);
                }
            }
        }

        /// <summary>
        /// Replaces the tag list of every selected item with tags parsed from one text entry. The
        /// entry starts as one item's tags joined with no separator, and the dialog is given
        /// DelegateCache.Instance.TryOpenReport as its text check.
        /// </summary>
        private void ReloadAfterEdit(List<PageItem> items)
        {
            if (items.Count == 0 || !IsValid(items))
                return;
            string message = items.Count == EmbeddedPayload.ReadInt32(60696)
                    ? string.Format(Translate(ResourceStrings.GetString(121412), EmbeddedPayload.ReadInt32(60704) != 0),
                        items[EmbeddedPayload.ReadInt32(60708)].Name)
                    : string.Format(Translate(ResourceStrings.GetString(121363), EmbeddedPayload.ReadInt32(60700) != 0),
                        items.Count);
            using (TextInputForm form = new TextInputForm
            {
                Text = message,
                TextLabel = ResourceStrings.GetString(64729),
                TextValue = string.Join(string.Empty, items[EmbeddedPayload.ReadInt32(60712)].Tags),
                TextAllowEmpty = EmbeddedPayload.ReadInt32(60716) != 0,
                CheckTextFunc = DelegateCache.Instance.TryOpenReport
            })
            {
                if (form.ShowDialog(this) == (DialogResult)EmbeddedPayload.ReadInt32(60720))
                {
                    List<string> tags;
                    string error;
                    // The text is parsed again after the dialog closes. On failure the error is
                    // shown in a message box and no item is changed.
                    if (!PageItem.TryParseTags(form.TextValue, out tags, out error))
                    {
                        MessageBox.Show(error, Translate(ResourceStrings.GetString(47827), EmbeddedPayload.ReadInt32(60724) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(60728), (MessageBoxIcon)EmbeddedPayload.ReadInt32(60732));
                        return;
                    }
                    List<PageItem> changed = new List<PageItem>();
                    Dictionary<string, string> previousDetails = items.ToDictionary(
                        DelegateCache.Instance.GetItemDetail, DelegateCache.Instance.GetItemDetailText);
                    foreach (PageItem item in items)
                    {
                        // Clear followed by AddRange replaces the tags inside each item's existing
                        // list, and every item ends up with the same parsed values.
                        item.Tags.Clear();
                        item.Tags.AddRange(tags);
                        changed.Add(item);
                    }
                    Model.UpdateNodes(treeList2, EmbeddedPayload.ReadInt32(60736) != 0, changed,
                        EmbeddedPayload.ReadInt32(60740) != 0, EmbeddedPayload.ReadInt32(60744) != 0,
                        EmbeddedPayload.ReadInt32(60748) != 0);
                    ApplyFilter(previousDetails, changed);
                    // SavePages runs here after a tag change, but the rename path does not call
                    // it.
                    SavePages();
                }
            }
        }

        /// <summary>
        /// Removes the selected items from the tree once the user confirms in a message box whose
        /// result must match a payload value.
        /// </summary>
        private void InsertNodes(List<PageItem> items)
        {
            if (items.Count == 0 || !IsValid(items))
                return;

            string message = items.Count == EmbeddedPayload.ReadInt32(60752)
                ? string.Format(Translate(ResourceStrings.GetString(121516), EmbeddedPayload.ReadInt32(60760) != 0),
                    items[EmbeddedPayload.ReadInt32(60764)].Name)
                : string.Format(Translate(ResourceStrings.GetString(121459), EmbeddedPayload.ReadInt32(60756) != 0),
                    items.Count);

            if (MessageBox.Show(message, Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(60768) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(60772), (MessageBoxIcon)EmbeddedPayload.ReadInt32(60776))
                == (DialogResult)EmbeddedPayload.ReadInt32(60780))
            {
                // Indices are taken before RemoveNodes, while the items are still in the tree, so
                // the command pushed onto History records where each item was.
                IList<int> indices = Localizer.GetIndices(items);
                Model.RemoveNodes(treeList2, EmbeddedPayload.ReadInt32(60784) != 0, items);
                History.Push(new RemoveNodesCommand(treeList2, items, indices));
            }
        }

        /// <summary>
        /// Removes items from the folder of the given item. An item is removed when
        /// context.HasTargetGroup returns true for it, with TargetItem set to the given item's
        /// group.
        /// </summary>
        private void MoveMatchingChildren(PageItem item)
        {
            FilterContext context = new FilterContext();
            context.TargetItem = item.Group;
            NodeItem folder = item.Folder;
            if (!IsValid(context.TargetItem) || !IsValid(folder))
                return;
            // Matches are collected before the confirmation and the list can be empty. It is still
            // passed to RemoveNodes if the user confirms.
            List<PageItem> matches = folder.Items.Where(context.HasTargetGroup).ToList();
            if (MessageBox.Show(
                    string.Format(Translate(ResourceStrings.GetString(121571), EmbeddedPayload.ReadInt32(60788) != 0),
                        folder.Name, context.TargetItem.Name),
                    Translate(ResourceStrings.GetString(119853), EmbeddedPayload.ReadInt32(60792) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(60796), (MessageBoxIcon)EmbeddedPayload.ReadInt32(60800))
                == (DialogResult)EmbeddedPayload.ReadInt32(60804))
            {
                IList<int> indices = Localizer.GetIndices(matches);
                Model.RemoveNodes(treeList2, EmbeddedPayload.ReadInt32(60808) != 0, matches);
                History.Push(new RemoveNodesCommand(treeList2, matches, indices));
            }
        }

        /// <summary>
        /// Opens ImportForm on an existing item. If the dialog result matches and ApplyChanges
        /// reports a change, the node is refreshed and a command is recorded.
        /// </summary>
        private void EditNode(PageItem item)
        {
            if (!AllChecked(item))
                return;
            using (ImportForm form = new ImportForm
            {
                TheDxItem = item,
                IsAddNew = EmbeddedPayload.ReadInt32(60812) != 0
            })
            {
                // The clone and the state string are taken before ShowDialog, so they describe the
                // item as it was before the form worked on it.
                PageItem original = item.Clone();
                string state = item.GetState();
                bool updateLayout = false, updateData = false;
                if (form.ShowDialog(this) == (DialogResult)EmbeddedPayload.ReadInt32(60816))
                {
                    // ApplyChanges sets updateLayout and updateData through ref, and those flags
                    // tell UpdateNodes what to refresh.
                    if (item.ApplyChanges(original, ref updateLayout, ref updateData))
                    {
                        Model.UpdateNodes(treeList2, EmbeddedPayload.ReadInt32(60820) != 0, new List<PageItem> { item },
                            updateLayout, updateData, EmbeddedPayload.ReadInt32(60824) != 0);
                        History.Push(new MoveNodeCommand(state, item));
                        // Tags are compared as concatenated text with no separator. For example,
                        // [ab, c] and [a, bc] both join to abc and do not trigger SavePages.
                        if (string.Join("", item.Tags) != string.Join("", original.Tags))
                        {
                            SavePages();
                        }
                    }
                }
            }
        }
    }
}
