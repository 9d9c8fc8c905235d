/*
 * Handlers for the form's options panel. They gather model nodes referenced by records, let the
 * user copy or rename a folder's nested items through dialogs, and validate text typed into the
 * mode and tags editors before giving parsed groups to the active view's filter. Folder operations
 * start from a tree list node whose Tag is a DirectoryEntry, collect the NodeItem objects beneath
 * it, rewrite their Path prefixes, and hand them back to Model together with treeList. Message
 * text comes from ResourceStrings through Translate, and button, icon and flag values are read
 * from EmbeddedPayload at fixed offsets.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using System.IO;

    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Builds a set of names referenced by any record, keeps only the model nodes whose name is
        /// in that set, and opens them as a page on the MDI parent.
        /// </summary>
        private void LoadEntries()
        {
            NameSetFilter filter = new NameSetFilter();
            // AllowedNames must exist before the loop adds to it and before IsAllowedName is used
            // as the search predicate.
            filter.AllowedNames = new List<string>();
            List<NodeItem> items = new List<NodeItem>();
            using (SplashScreenController splash = new SplashScreenController())
            {
                splash.TryInitializeSplash();
                foreach (RecordItem record in Model.Records)
                {
                    splash.SendLogMessage(string.Format(Translate(ResourceStrings.GetString(119504), EmbeddedPayload.ReadInt32(59272) != 0), record.Name));
                    Dictionary<string, List<ChildItem>> references = PathFinder.CollectReferencesByName(record, (PageKind)EmbeddedPayload.ReadInt32(59276));
                    foreach (string key in references.Keys)
                    {
                        // The Contains check keeps each name once, so two records that reference
                        // the same name add it a single time.
                        if (!filter.AllowedNames.Contains(key))
                        {
                            filter.AllowedNames.Add(key);
                        }
                    }
                }
                // The node search runs inside the using block, so the splash stays up until
                // filtering ends.
                items = Model.Nodes.FindAll(new Predicate<NodeItem>(filter.IsAllowedName));
            }

            // When no node matches, the user gets a message and no page is restored.
            if (items.Count == 0)
            {
                XtraMessageBox.Show(
                    Translate(ResourceStrings.GetString(119563), EmbeddedPayload.ReadInt32(59280) != 0),
                    Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(59284) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(59288),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(59292));
                return;
            }

            MainRibbonForm mainForm = MdiParent as MainRibbonForm;
            // ToDictionary throws if two items give the same group key, so keys must be unique
            // among the filtered items.
            Dictionary<string, List<ChildItem>> page = items.ToDictionary(
                new Func<NodeItem, string>(DelegateCache.Instance.GetGroupKey),
                new Func<NodeItem, List<ChildItem>>(DelegateCache.Instance.GetChildItems));
            mainForm.RestorePage(page, (PageKind)EmbeddedPayload.ReadInt32(59296), Translate(ResourceStrings.GetString(119616), EmbeddedPayload.ReadInt32(59300) != 0));
        }

        /// <summary>
        /// Copies every NodeItem nested under a folder node to a folder path the user picks,
        /// keeping each item's path below that folder.
        /// </summary>
        private void SyncNodeChecks(TreeListNode node)
        {
            // Only folder nodes are handled; a node with any other tag returns at once.
            if (!(node.Tag is DirectoryEntry))
            {
                return;
            }

            List<NodeItem> nodes = TreeListHelper.CollectNestedNodes<NodeItem>(node);
            string sourcePath = TreeListHelper.GetNodePath(node);
            if (nodes.Count == 0)
            {
                return;
            }

            // The dialog lists the model's folder paths and preselects the source path. Whether a
            // typed value is accepted comes from a payload flag.
            ComboLookupForm dialog = new ComboLookupForm();
            dialog.Text = string.Format(Translate(ResourceStrings.GetString(119661), EmbeddedPayload.ReadInt32(59304) != 0), sourcePath);
            dialog.Prompt = Translate(ResourceStrings.GetString(119694), EmbeddedPayload.ReadInt32(59308) != 0);
            dialog.SelectedValue = sourcePath;
            dialog.DataSource = Model.GetFolderPaths();
            dialog.AllowCustomValue = EmbeddedPayload.ReadInt32(59312) != 0;

            using (dialog)
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                string targetPath = Localizer.NormalizePath(Convert.ToString(dialog.SelectedValue));
                List<NodeItem> copies = new List<NodeItem>();
                foreach (NodeItem item in nodes)
                {
                    NodeItem copy = item.Clone();
                    // The source prefix is replaced by the target. For example, with source "A/B",
                    // target "C" and item path "A/B/x", the copy gets "C/x" before normalization.
                    copy.Path = Localizer.NormalizePath(item.Path.Remove(0, sourcePath.Length).Insert(0, targetPath));
                    copies.Add(copy);
                }

                IEnumerable<string> existing = nodes.Select(new Func<NodeItem, string>(DelegateCache.Instance.GetNodeLabel));
                IEnumerable<string> incoming = copies.Select(new Func<NodeItem, string>(DelegateCache.Instance.GetNodeCaption));
                // If any label of a source item equals a caption of a copy, the user must confirm.
                // Any answer other than the payload-read result cancels the whole copy.
                if (existing.Intersect(incoming).Count() > 0)
                {
                    DialogResult answer = XtraMessageBox.Show(
                        string.Format(Translate(ResourceStrings.GetString(117819), EmbeddedPayload.ReadInt32(59332) != 0), targetPath),
                        Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(59336) != 0),
                        (MessageBoxButtons)EmbeddedPayload.ReadInt32(59340),
                        (MessageBoxIcon)EmbeddedPayload.ReadInt32(59344));
                    if (answer != (DialogResult)EmbeddedPayload.ReadInt32(59348))
                    {
                        return;
                    }
                }

                // All copies are inserted in one call, and the source items are not changed.
                Model.InsertNodes(treeList, copies);
            }
        }

        /// <summary>
        /// Renames a folder node by rewriting the path prefix of each nested item and pushing the
        /// items to the model.
        /// </summary>
        private void SaveNodeEdit(TreeListNode node)
        {
            DirectoryEntry entry = node.Tag as DirectoryEntry;
            if (entry == null)
            {
                return;
            }

            TextInputForm dialog = new TextInputForm();
            dialog.Text = string.Format(Translate(ResourceStrings.GetString(116299), EmbeddedPayload.ReadInt32(59352) != 0), entry.DirectoryName);
            dialog.TextLabel = Translate(ResourceStrings.GetString(78398), EmbeddedPayload.ReadInt32(59356) != 0);
            dialog.TextValue = entry.DirectoryName;

            using (dialog)
            {
                // The old name is read from the entry rather than the dialog, which holds the new
                // name after editing.
                string oldName = entry.DirectoryName;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                string oldPath = TreeListHelper.GetNodePath(node);
                // The folder's path must end with its old name; otherwise the rename is abandoned.
                if (!oldPath.EndsWith(oldName))
                {
                    return;
                }

                // The last occurrence of the old name is cut from the path, and the rest is joined
                // to the new name through a ResourceStrings format. For example, path "A/B" with
                // name "B" passes "A/" as the first argument.
                string newPath = Localizer.NormalizePath(string.Format(ResourceStrings.GetString(13464), oldPath.Remove(oldPath.LastIndexOf(oldName)), dialog.TextValue));
                List<NodeItem> nodes = TreeListHelper.CollectNestedNodes<NodeItem>(node);
                // If IsValid rejects the nested items, nothing is renamed.
                if (!IsValid(nodes))
                {
                    return;
                }

                foreach (NodeItem item in nodes)
                {
                    // Items with no path, or with a path outside the old folder, keep their path
                    // but are still passed to UpdateNodes.
                    if (item.Path != null && item.Path.StartsWith(oldPath))
                    {
                        item.Path = item.Path.Remove(0, oldPath.Length).Insert(0, newPath);
                    }
                }

                Model.UpdateNodes(treeList, nodes);
            }
        }

        /// <summary>
        /// Sends the nested items to ReportNodes, and skips the call when the node holds none.
        /// </summary>
        private void RefreshNodeGroup(TreeListNode node)
        {
            List<NodeItem> nodes = TreeListHelper.CollectNestedNodes<NodeItem>(node);
            if (nodes.Count > 0)
            {
                ReportNodes(nodes);
            }
        }

        /// <summary>
        /// Both columns get the same display format string taken from the labels.
        /// </summary>
        public void SetColumnCaptions(AlignmentLabels labels)
        {
            string format = labels.DisplayFormat;
            TitleColumn.Format.FormatString = format;
            DescriptionColumn.Format.FormatString = format;
        }

        private void OnFilterCheckChanged(object sender, EventArgs e)
        {
            bool isChecked = FilterCheck.Checked;
            // The combo is enabled only when the checked state, taken as 0 or 1, equals a value
            // read from the payload.
            ModeCombo.Enabled = (isChecked ? 1 : 0) == EmbeddedPayload.ReadInt32(59376);
            ModeCombo.Refresh();
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                // Each toggle refilters the active view with an empty group list.
                view.ApplyFilter(sender, new List<List<string>>());
            }
        }

        /// <summary>
        /// Null or empty text is accepted. Other text must parse as a PageItem, or the edit is
        /// cancelled and the parse error is shown.
        /// </summary>
        private void OnModeChanging(object sender, ChangingEventArgs e)
        {
            string text = e.NewValue as string;
            if (!string.IsNullOrEmpty(text))
            {
                List<string> parts;
                string error;
                if (!PageItem.TryParse(text, out parts, out error))
                {
                    e.Cancel = true;
                    XtraMessageBox.Show(
                        error,
                        Translate(ResourceStrings.GetString(47827), EmbeddedPayload.ReadInt32(59384) != 0),
                        (MessageBoxButtons)EmbeddedPayload.ReadInt32(59388),
                        (MessageBoxIcon)EmbeddedPayload.ReadInt32(59392));
                    return;
                }
            }
            e.Cancel = false;
        }

        private void OnTagsChanging(object sender, ChangingEventArgs e)
        {
            string text = e.NewValue as string;
            if (text == null)
            {
                text = string.Empty;
            }

            // Both split characters come from the payload, and each resulting piece is trimmed and
            // parsed on its own.
            char[] separators = new char[]
            {
                (char)EmbeddedPayload.ReadInt32(59408),
                (char)EmbeddedPayload.ReadInt32(59416)
            };
            string[] lines = text.Split(separators);
            List<List<string>> groups = new List<List<string>>();
            foreach (string line in lines)
            {
                string trimmed = line.Trim();
                List<string> parts = new List<string>();
                // A blank piece leaves parts empty, so it adds no group.
                if (!string.IsNullOrEmpty(trimmed))
                {
                    string error;
                    if (!PageItem.TryParse(trimmed, out parts, out error))
                    {
                        // One bad piece cancels the whole edit, and the filter is not applied.
                        e.Cancel = true;
                        XtraMessageBox.Show(
                            error,
                            Translate(ResourceStrings.GetString(47827), EmbeddedPayload.ReadInt32(59428) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(59432),
                            (MessageBoxIcon)EmbeddedPayload.ReadInt32(59436));
                        return;
                    }
                }
                if (parts.Any())
                {
                    groups.Add(parts);
                }
            }

            // The filter is applied only after every piece parses, with one group per non-empty
            // piece. For example, two non-blank lines give two groups.
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                view.ApplyFilter(sender, groups);
            }
            e.Cancel = false;
        }
    }
}
