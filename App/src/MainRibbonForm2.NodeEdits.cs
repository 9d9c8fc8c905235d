/*
 * Four tree-node actions on the main ribbon form, each driven by a modal dialog: delete after a
 * confirmation that lists the item's references, rename through a text prompt, change category
 * through a lookup, and copy one item's Location and Position onto items checked in a selection
 * tree. Each action changes the Drawing2 item or Model only after OK, then has Model update
 * treeList so the tree shows the change. Most UI text is fetched from ResourceStrings and passed
 * through Translate before display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        /// <summary>
        /// Builds a single confirmation message: a base line naming the item, then, when anything
        /// refers to it, a summary and one line per referrer. Nothing is deleted unless the user
        /// picks OK.
        /// </summary>
        private void DeleteNode2(Drawing2 item)
        {
            if (!IsValid(item))
                return;
            string message = string.Format(Translate(ResourceStrings.GetString(115362), false), item.Name);
            List<Tuple<NodeItem, int, bool>> references = Model.GetReferences(item);
            // The referrers are checked as a group; if that check fails, the method returns
            // without prompting or deleting.
            if (!IsValid(references.Select(reference => reference.Item1)))
                return;
            if (references.Count > 0)
            {
                // The summary gets the summed Item2 values and the referrer count; for example,
                // two referrers with Item2 values 3 and 1 give a total of 4 and a count of 2.
                message += string.Format(Translate(ResourceStrings.GetString(115437), false), item.Name, references.Sum(reference => reference.Item2), references.Count);
                foreach (var reference in references)
                    message += string.Format(Translate(ResourceStrings.GetString(115268), false), reference.Item1, reference.Item2.ToString(), string.Empty);
            }
            if (MessageBox.Show(message, Translate(ResourceStrings.GetString(11312), false), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                Model.DeleteNode(treeList, item);
        }

        private void EditNode(Drawing2 item)
        {
            if (!IsValid(item))
                return;
            using (var form = new TextInputForm())
            {
                form.Text = string.Format(Translate(ResourceStrings.GetString(115556), false), item.Name);
                form.TextLabel = Translate(ResourceStrings.GetString(78398), false);
                form.TextValue = item.Name;
                // The new name is taken as entered, and RefreshTree is called with every flag
                // false.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    item.Name = form.TextValue;
                    Model.RefreshTree(treeList, item, false, false, false, false, false);
                }
            }
        }

        private void AddNode(Drawing2 item)
        {
            if (!IsValid(item))
                return;
            using (var form = new ComboLookupForm())
            {
                form.Text = string.Format(Translate(ResourceStrings.GetString(115589), false), item.Name);
                form.Prompt = Translate(ResourceStrings.GetString(10052), false);
                form.SelectedValue = item.Category;
                form.DataSource = Model.GetCategories();
                form.AllowCustomValue = false;
                string oldCategory = item.Category;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    string newCategory = Convert.ToString(form.SelectedValue);
                    // The category is captured before the dialog so that an unchanged choice skips
                    // the update. The comparison is ordinal and case-sensitive, so "A" versus "a"
                    // counts as a change.
                    if (!string.Equals(oldCategory, newCategory))
                    {
                        // The stored value is the normalized form of the chosen text, and
                        // UpdateNodes receives a one-item list.
                        item.Category = Localizer.NormalizeCategory(newCategory);
                        var model = Model;
                        var tree = treeList;
                        var nodes = new List<Drawing2>();
                        nodes.Add(item);
                        model.UpdateNodes(tree, nodes);
                    }
                }
            }
        }

        private void MoveNodes(Drawing2 target)
        {
            // The confirmation names the target and its Location and Position before any
            // candidates are shown; Cancel ends the action.
            if (MessageBox.Show(string.Format(Translate(ResourceStrings.GetString(115640), false), Convert.ToString(target), target.Location, target.Position), Translate(ResourceStrings.GetString(11312), false), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                List<Drawing2> allItems = Model.Drawings;
                // Candidates are all drawings from Model, ordered by Name through
                // DictionaryBuilder.OrderByKey.
                List<Drawing2> candidates = DictionaryBuilder.OrderByKey(allItems, candidate => candidate.Name).ToList();
                using (var form = new TreeSelectionForm())
                {
                    form.Text = Translate(ResourceStrings.GetString(115782), false);
                    form.HeaderText = Translate(ResourceStrings.GetString(64449), false);
                    form.BindingList = candidates;
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        if (form.CheckedItems.Count > 0)
                        {
                            List<Drawing2> selected = form.CheckedItems.Cast<Drawing2>().ToList();
                            foreach (var node in selected)
                            {
                                // Each checked item takes the target's Location and Position, and
                                // its tree entry is refreshed with all five flags true.
                                node.Location = target.Location;
                                node.Position = target.Position;
                                Model.RefreshTree(treeList, node, true, true, true, true, true);
                            }
                            // The closing notice lists the moved names joined by an untranslated
                            // separator from ResourceStrings, and appears only when at least one
                            // item was checked.
                            MessageBox.Show(string.Format(Translate(ResourceStrings.GetString(115813), false), string.Join(ResourceStrings.GetString(6999), selected.Select(node => node.Name))), Translate(ResourceStrings.GetString(11312), false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }
    }
}
