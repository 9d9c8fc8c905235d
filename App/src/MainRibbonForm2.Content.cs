/*
 * Builds the tree's context menus and carries out actions on Drawing2 records shown in treeList:
 * focusing a record, opening it through the shell, switching an entry's kind, loading content,
 * choosing a layer name in a dialog, and importing files. Most user-facing text is a resource
 * string passed through Translate. Flags, enum values, loop bounds and dialog results are compared
 * against EmbeddedPayload reads. Opening, loading and saving catch exceptions and show them in a
 * message box instead of letting them escape. ImportFiles passes the chosen file names to
 * ProcessPaths, which sends each valid path to InsertItem or OpenPage according to its extension.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Creates three items in a fixed order (copy path, expand, collapse), each wired to its
        /// own handler. Each item gets node through MenuItemTagSetter, so the menu is specific to
        /// the node it was built for.
        /// </summary>
        private List<DevExpress.Utils.Menu.DXMenuItem> BuildNodeMenu(TreeListNode node)
        {
            List<DevExpress.Utils.Menu.DXMenuItem> items = InstanceHolder1222.Create();

            DevExpress.Utils.Menu.DXMenuItem menu = SingletonHolder1408.Create(
                Translate(ResourceStrings.GetString(114399), EmbeddedPayload.ReadInt32(56044) != 0),
                new EventHandler(OnCopyPathClick),
                SingletonHolder0135.GetImage(),
                (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(56048));
            MenuItemTagSetter.SetTag(menu, node);
            SingletonHolder1373.Add(items, menu);

            DevExpress.Utils.Menu.DXMenuItem menu1 = SingletonHolder1408.Create(
                Translate(ResourceStrings.GetString(77364), EmbeddedPayload.ReadInt32(56052) != 0),
                new EventHandler(OnNodeExpandClick),
                SingletonHolder0810.GetImage(),
                (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(56056));
            // Only the expand item gets this extra flag applied; the other two are left as
            // created.
            InstanceHolder0096.Apply(menu1, EmbeddedPayload.ReadInt32(56060) != 0);
            MenuItemTagSetter.SetTag(menu1, node);
            SingletonHolder1373.Add(items, menu1);

            DevExpress.Utils.Menu.DXMenuItem menu2 = SingletonHolder1408.Create(
                Translate(ResourceStrings.GetString(114444), EmbeddedPayload.ReadInt32(56064) != 0),
                new EventHandler(OnNodeCollapseClick),
                Holder132.GetImage(),
                (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(56068));
            MenuItemTagSetter.SetTag(menu2, node);
            SingletonHolder1373.Add(items, menu2);

            return items;
        }

        /// <summary>
        /// Returns a single clear-selection item with a keyboard shortcut. No node is attached,
        /// because this menu is not tied to any node.
        /// </summary>
        private List<DevExpress.Utils.Menu.DXMenuItem> BuildHeaderMenu()
        {
            List<DevExpress.Utils.Menu.DXMenuItem> items = InstanceHolder1222.Create();

            DevExpress.Utils.Menu.DXMenuItem menu = SingletonHolder1408.Create(
                Translate(ResourceStrings.GetString(58245), EmbeddedPayload.ReadInt32(56072) != 0),
                new EventHandler(OnClearSelectionClick),
                SingletonHolder0135.GetImage(),
                (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(56076));
            SingletonHolder1104.SetShortcut(menu, (System.Windows.Forms.Shortcut)EmbeddedPayload.ReadInt32(56080));
            SingletonHolder1373.Add(items, menu);

            return items;
        }

        /// <summary>
        /// If the record has no node in treeList, the lookup yields null and the selection is left
        /// as it is.
        /// </summary>
        private void FocusNode(Drawing2 item)
        {
            TreeListNode node = TreeListHelper.FindNodeByRecord<Drawing2>(treeList, item);
            if (node != null)
            {
                NodeSelector.Select(treeList, node);
            }
        }

        /// <summary>
        /// Shows a translated message and caption, with buttons and icon taken from payload values.
        /// </summary>
        private void ShowNotSupported(Drawing2 item)
        {
            DialogResult result = InstanceHolder1263.Show(
                Translate(ResourceStrings.GetString(15682), EmbeddedPayload.ReadInt32(56084) != 0),
                Translate(ResourceStrings.GetString(114469), EmbeddedPayload.ReadInt32(56088) != 0),
                (MessageBoxButtons)EmbeddedPayload.ReadInt32(56092),
                (MessageBoxIcon)EmbeddedPayload.ReadInt32(56096));
        }

        /// <summary>
        /// The record's full path is handed to the shell. Any exception is formatted into the
        /// message text, so a failed open ends with an error box rather than a thrown exception.
        /// </summary>
        private void ExecuteAction(Drawing2 item)
        {
            try
            {
                ShellHelper.OpenPath(item.GetFullPath());
            }
            catch (Exception e)
            {
                DialogResult result = InstanceHolder1263.Show(ExceptionFormatter.Format(e),
                    Translate(ResourceStrings.GetString(114494), EmbeddedPayload.ReadInt32(56100) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(56104),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(56108));
            }
        }

        /// <summary>
        /// Switches a ConfirmableItem entry between kinds, refreshes the node in the tree, and then
        /// reports the resulting kind to the user.
        /// </summary>
        private void DeleteNode(Drawing2 item)
        {
            // The context carries the node so that the ChildListContainsName predicate can compare
            // against it when Exists calls it for each NodeItem.
            NameFilterContext context = new NameFilterContext();
            context.Node = item;
            ConfirmableItem entry = context.Node.Entry as ConfirmableItem;
            // Non-ConfirmableItem entries and nodes rejected by IsValid return silently, with no
            // message.
            if (entry == null || !IsValid(context.Node))
            {
                return;
            }
            // If any node in Model.Nodes matches the predicate, a message is shown and the kind is
            // left unchanged.
            if (SingletonHolder084.Exists(Model.Nodes, new Predicate<NodeItem>(context.ChildListContainsName)))
            {
                DialogResult result = InstanceHolder1263.Show(
                    Translate(ResourceStrings.GetString(114525), EmbeddedPayload.ReadInt32(56112) != 0),
                    Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(56116) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(56120),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(56124));
                return;
            }
            // If the current Kind differs from one payload value, the entry takes one kind.
            // Otherwise it takes another, so repeated calls alternate between the two.
            entry.Kind = (NodeKind)((int)entry.Kind != EmbeddedPayload.ReadInt32(56128)
                ? EmbeddedPayload.ReadInt32(56136)
                : EmbeddedPayload.ReadInt32(56132));
            // Details is cleared before RefreshTree runs, so the refresh works from the node
            // without its earlier details.
            context.Node.Details = null;
            Model.RefreshTree(treeList, context.Node,
                EmbeddedPayload.ReadInt32(56140) != 0,
                EmbeddedPayload.ReadInt32(56144) != 0,
                EmbeddedPayload.ReadInt32(56148) != 0,
                EmbeddedPayload.ReadInt32(56152) != 0,
                EmbeddedPayload.ReadInt32(56156) != 0);
            // The new Kind selects one of two resource strings, which is inserted into the
            // translated format for the confirmation text.
            DialogResult result1 = InstanceHolder1263.Show(
                InstanceHolder1312.Format(
                    Translate(ResourceStrings.GetString(114604), EmbeddedPayload.ReadInt32(56160) != 0),
                    (int)entry.Kind == EmbeddedPayload.ReadInt32(56164)
                        ? ResourceStrings.GetString(114181)
                        : ResourceStrings.GetString(114168)),
                Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(56168) != 0),
                (MessageBoxButtons)EmbeddedPayload.ReadInt32(56172),
                (MessageBoxIcon)EmbeddedPayload.ReadInt32(56176));
        }

        /// <summary>
        /// Only FileNode entries are loaded. currentCaption is assigned before ContentReader.Load,
        /// so the caption already names the item even when the load throws.
        /// </summary>
        private void LoadContent(Drawing2 item)
        {
            if (!(item.Entry is FileNode))
            {
                return;
            }
            try
            {
                currentCaption = InstanceHolder1312.Format(
                    Translate(ResourceStrings.GetString(114711), EmbeddedPayload.ReadInt32(56180) != 0),
                    item.Name);
                ContentReader.Load(item.GetFullPath());
            }
            catch (Exception e)
            {
                DialogResult result = InstanceHolder1263.Show(ExceptionFormatter.Format(e),
                    Translate(ResourceStrings.GetString(11541), EmbeddedPayload.ReadInt32(56184) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(56188),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(56192));
            }
        }

        /// <summary>
        /// Lets the user pick a new layer name for a FileNode from the names read from its file,
        /// then stores the pick and refreshes the tree.
        /// </summary>
        private void SaveContent(Drawing2 item)
        {
            FileNode fileNode = item.Entry as FileNode;
            if (fileNode == null)
            {
                return;
            }
            try
            {
                string displayName = item.DisplayName;
                currentCaption = InstanceHolder1312.Format(
                    Translate(ResourceStrings.GetString(114754), EmbeddedPayload.ReadInt32(56196) != 0),
                    displayName);
                // The names read here serve both as the emptiness check and as the dialog's choice
                // list.
                List<string> names = ContentReader.ReadNames(item.GetFullPath());
                // When the count check reports zero names, a message naming the item is shown and
                // no dialog opens.
                if (DuneRack.Count(names) == 0)
                {
                    DialogResult result = InstanceHolder1263.Show(
                        InstanceHolder1312.Format(
                            Translate(ResourceStrings.GetString(114789), EmbeddedPayload.ReadInt32(56200) != 0),
                            displayName),
                        Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(56204) != 0),
                        (MessageBoxButtons)EmbeddedPayload.ReadInt32(56208),
                        (MessageBoxIcon)EmbeddedPayload.ReadInt32(56212));
                    return;
                }
                // The dialog is filled with a formatted title, a label, the layer's current name
                // and the list of names before it is shown.
                ComboLookupForm form = new ComboLookupForm();
                StateHolder046.SetText(form, SingletonHolder1404.Format(
                    ResourceStrings.GetString(114838),
                    Translate(ResourceStrings.GetString(114024), EmbeddedPayload.ReadInt32(56216) != 0),
                    InstanceHolder0702.GetValue(displayName)));
                SingletonHolder1319.SetLabel(form,
                    Translate(ResourceStrings.GetString(114873), EmbeddedPayload.ReadInt32(56220) != 0));
                NameBinder.SetValue(form, LayerNameReader.GetValue(fileNode));
                Holder097.SetOption(form, EmbeddedPayload.ReadInt32(56224) != 0);
                SingletonHolder1025.SetItems(form, names);
                // The inner finally disposes the form even if showing it or refreshing throws. The
                // outer catch then reports that exception.
                try
                {
                    // Only a dialog result equal to the payload value counts as acceptance. Any
                    // other result leaves the layer unchanged.
                    if ((int)SingletonHolder1114.ShowDialog(form, this) == EmbeddedPayload.ReadInt32(56228))
                    {
                        // Nothing is written or refreshed when the chosen text equals the current
                        // layer name.
                        if (TextInequality.Evaluate(ObjectToText.GetValue(form) as string, LayerNameReader.GetValue(fileNode)))
                        {
                            LayerNameSetter.SetValue(fileNode, ObjectToText.GetValue(form) as string);
                            Model.RefreshTree(treeList, item,
                                EmbeddedPayload.ReadInt32(56232) != 0,
                                EmbeddedPayload.ReadInt32(56236) != 0,
                                EmbeddedPayload.ReadInt32(56240) != 0,
                                EmbeddedPayload.ReadInt32(56244) != 0,
                                EmbeddedPayload.ReadInt32(56248) != 0);
                            // The page is reactivated only when item is the very instance held in
                            // CurrentNode, not merely an equal record.
                            if (ReferenceEquals(item, CurrentNode))
                            {
                                ActivatePageSafely(treeList, item);
                            }
                        }
                    }
                }
                finally
                {
                    if (form != null)
                    {
                        SingletonHolder0096.Dispose(form);
                    }
                }
            }
            catch (Exception e)
            {
                InstanceHolder1263.Show(ExceptionFormatter.Format(e),
                    Translate(ResourceStrings.GetString(11541), EmbeddedPayload.ReadInt32(56252) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(56256),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(56260));
            }
        }

        /// <summary>
        /// Shows a file dialog set up with a translated title, two payload flags, a filter and an
        /// initial directory. If the dialog is accepted and returns at least one file name, the
        /// names go to ProcessPaths along with targetPath. The dialog is disposed in finally
        /// whichever way the call ends.
        /// </summary>
        private void ImportFiles(string targetPath = null)
        {
            OpenFileDialog dialog = Holder09.Create();
            StaticSelfHolder010.SetTitle(dialog,
                Translate(ResourceStrings.GetString(114896), EmbeddedPayload.ReadInt32(56264) != 0));
            SingletonHolder0895.SetFlag(dialog, EmbeddedPayload.ReadInt32(56268) != 0);
            SingletonHolder113.SetFlag(dialog, EmbeddedPayload.ReadInt32(56272) != 0);
            SingletonHolder0165.SetFilter(dialog, ResourceStrings.GetString(58266));
            StateHolder134.SetInitialDirectory(dialog, StringCache.Get(ResourceStrings.GetString(13195)));
            try
            {
                if ((int)Marker049.ShowDialog(dialog, this) == EmbeddedPayload.ReadInt32(56276))
                {
                    // A dialog that is accepted but returns no file names ends without calling
                    // ProcessPaths.
                    if (SingletonHolder1189.GetFileNames(dialog).Length != 0)
                    {
                        string[] fileNames = SingletonHolder1189.GetFileNames(dialog);
                        ProcessPaths(fileNames, targetPath);
                    }
                }
            }
            finally
            {
                if (dialog != null)
                {
                    SingletonHolder0096.Dispose(dialog);
                }
            }
        }

        /// <summary>
        /// target starts as targetPath, or as the empty string when it is null. It is passed by
        /// ref, so any value one InsertItem or OpenPage call leaves in it is what the next path
        /// receives.
        /// </summary>
        private void ProcessPaths(string[] paths, string targetPath = null)
        {
            string target = targetPath ?? string.Empty;
            for (int i = EmbeddedPayload.ReadInt32(56280); i < paths.Length; i += EmbeddedPayload.ReadInt32(56296))
            {
                string path = paths[i];
                // Invalid paths are skipped without a message. isLast depends on the index alone,
                // so if the final path is invalid, no call receives isLast as true.
                if (!Drawing2.IsValidPath(path))
                {
                    continue;
                }
                // Paths longer than a payload threshold are cut to their trailing characters
                // before normalizing. Shorter paths are normalized whole.
                string extension = SingletonHolder0787.Normalize(
                    TextLengthGetter.GetLength(path) <= EmbeddedPayload.ReadInt32(56284)
                        ? path
                        : SingletonHolder0996.Substring(path,
                            TextLengthGetter.GetLength(path) - EmbeddedPayload.ReadInt32(56288)));
                bool isLast = i == paths.Length - EmbeddedPayload.ReadInt32(56292);
                // One extension goes to InsertItem. Two others, and anything unmatched, go to
                // OpenPage.
                if (FlagChecker.AreEqual(extension, ResourceStrings.GetString(114919)))
                {
                    InsertItem(path, isLast, ref target);
                }
                else if (FlagChecker.AreEqual(extension, ResourceStrings.GetString(114928))
                    || FlagChecker.AreEqual(extension, ResourceStrings.GetString(114937)))
                {
                    // The two listed extensions take the same OpenPage call as the fallback below.
                    OpenPage(path, isLast, ref target);
                }
                else
                {
                    OpenPage(path, isLast, ref target);
                }
            }
        }
    }
}
