/*
 * Gathers references for an entry root into a result page, builds a context menu for a library
 * item, and adds new items of three record types through an edit dialog. The three add methods
 * share one pattern: refuse a closed root, create an info object with an id taken from the root,
 * let ItemEditForm edit it, derive file paths from its folder, insert it into treeList through
 * Presenter, then run a follow-up step and take the node back out if that step fails. Captions,
 * flags, enum values and return values come from ResourceStrings and EmbeddedPayload lookups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainForm2 : RibbonForm
    {
        /// <summary>
        /// Collects the references of every presenter record under the root and hands them to the
        /// parent form as one page, or shows a message box when nothing was found.
        /// </summary>
        private void PopulateTree(EntryRoot root)
        {
            // Every record is filed under root.Path, so this dictionary holds at most one key, and
            // that single list gathers the references of all records.
            var groups = new Dictionary<string, List<ChildItem>>();

            using (var splash = new SplashScreenController())
            {
                splash.TryInitializeSplash();

                // The splash message is formatted with root.Name, so the user sees which root is
                // being searched.
                splash.SendLogMessage(string.Format(Localize(ResourceStrings.GetString(80811), EmbeddedPayload.GetConstant(44640) != 0), root.Name));

                foreach (var record in Presenter.Records)
                {
                    var references = PathFinder.CollectReferences(record, (PageKind)EmbeddedPayload.GetConstant(44644), root.Path, null);

                    // Only the first record creates the list; later records find it under the same
                    // key and append to it.
                    if (!groups.TryGetValue(root.Path, out var list))
                    {
                        list = new List<ChildItem>();

                        groups.Add(root.Path, list);
                    }

                    list.AddRange(references);
                }
            }

            // This is true when Presenter.Records is empty or when no record yields any
            // references, since such records leave only an empty list under the key.
            if (groups.Count == 0 || groups[root.Path].Count == 0)
            {
                // The splash controller is already disposed here, because its using block ends
                // before this check, so the message box does not compete with the splash screen.
                MessageBox.Show(Localize(ResourceStrings.GetString(80197), EmbeddedPayload.GetConstant(44648) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.GetConstant(44652) != 0), (MessageBoxButtons)EmbeddedPayload.GetConstant(44656), (MessageBoxIcon)EmbeddedPayload.GetConstant(44660));
                return;
            }

            // The page title is formatted with root.Name, and the page is opened in the parent
            // form with the grouped references.
            var title = string.Format(Localize(ResourceStrings.GetString(80874), EmbeddedPayload.GetConstant(44664) != 0), root.Name);

            (MdiParent as MainRibbonForm).RestorePage(groups, (PageKind)EmbeddedPayload.GetConstant(44668), title);
        }

        /// <summary>
        /// Passes the form's clipboardState to the parent form's options dialog.
        /// </summary>
        private void RefreshLayout()
        {
            (MdiParent as MainRibbonForm).OpenOptionsDialog(clipboardState);
        }

        /// <summary>
        /// Builds the item's menu entries in display order: open, assign and the action entry
        /// always, then attach and detach for one record kind only, and rename last. Every entry
        /// carries the item in Tag, so a shared handler can tell which item it acts on.
        /// </summary>
        private List<DXMenuItem> BuildContextMenu(LibraryItem item)
        {
            var menu = new List<DXMenuItem>();

            var openItem = new DXMenuItem(Localize(ResourceStrings.GetString(77364), EmbeddedPayload.GetConstant(44672) != 0), new EventHandler(OnPageMenuOpen), SingletonHolder0810.Create(), (DXMenuItemPriority)EmbeddedPayload.GetConstant(44676));

            // Open, assign and rename are enabled only while the item is open; the action entry is
            // always enabled.
            openItem.Enabled = item.IsOpen;

            openItem.Shortcut = (Shortcut)EmbeddedPayload.GetConstant(44680);

            openItem.Tag = item;

            menu.Add(openItem);

            var assignItem = new DXMenuItem(Localize(ResourceStrings.GetString(83979), EmbeddedPayload.GetConstant(44684) != 0), new EventHandler(OnPageMenuAssign), Holder132.Create(), (DXMenuItemPriority)EmbeddedPayload.GetConstant(44688));

            assignItem.Enabled = item.IsOpen;

            assignItem.Shortcut = (Shortcut)EmbeddedPayload.GetConstant(44692);

            assignItem.Tag = item;

            menu.Add(assignItem);

            // The action entry's caption is one of two strings, chosen by IsOpen, so one handler
            // serves both states.
            var caption = item.IsOpen
                ? Localize(ResourceStrings.GetString(84037), EmbeddedPayload.GetConstant(44700) != 0)
                : Localize(ResourceStrings.GetString(84014), EmbeddedPayload.GetConstant(44696) != 0);

            var actionItem = new DXMenuItem(caption, new EventHandler(OnPageMenuAction), StateHolder031.Create(), (DXMenuItemPriority)EmbeddedPayload.GetConstant(44704));

            actionItem.BeginGroup = EmbeddedPayload.GetConstant(44708) != 0;

            actionItem.Tag = item;

            menu.Add(actionItem);

            // The attach and detach entries are added only when the item's kind matches this
            // looked-up value, and they are placed before rename.
            if ((int)item.Info.Kind == EmbeddedPayload.GetConstant(44712))
            {
                var group = new List<DXMenuItem>();

                var attachItem = new DXMenuItem(Localize(ResourceStrings.GetString(81570), EmbeddedPayload.GetConstant(44716) != 0), new EventHandler(OnPageMenuAttach), ItemDescriptionFactory.Create(), (DXMenuItemPriority)EmbeddedPayload.GetConstant(44720));

                attachItem.Tag = item;

                // Attach is hidden, not disabled, when the item is closed; detach is neither
                // hidden nor disabled.
                attachItem.Visible = item.IsOpen;

                group.Add(attachItem);

                var detachItem = new DXMenuItem(Localize(ResourceStrings.GetString(84060), EmbeddedPayload.GetConstant(44724) != 0), new EventHandler(OnPageMenuDetach), Holder053.Create(), (DXMenuItemPriority)EmbeddedPayload.GetConstant(44728));

                detachItem.BeginGroup = EmbeddedPayload.GetConstant(44732) != 0;

                detachItem.Tag = item;

                group.Add(detachItem);

                menu.AddRange(group);
            }

            var renameItem = new DXMenuItem(Localize(ResourceStrings.GetString(75444), EmbeddedPayload.GetConstant(44736) != 0), new EventHandler(OnPageMenuRename), Holder073.Create(), (DXMenuItemPriority)EmbeddedPayload.GetConstant(44740));

            renameItem.Enabled = item.IsOpen;

            renameItem.Shortcut = (Shortcut)EmbeddedPayload.GetConstant(44744);

            renameItem.BeginGroup = EmbeddedPayload.GetConstant(44748) != 0;

            renameItem.Tag = item;

            menu.Add(renameItem);

            return menu;
        }

        /// <summary>
        /// Adds a ReportInfo item to the root. It returns early for a closed root or when the
        /// dialog result differs from the expected value.
        /// </summary>
        private bool TryAddNode(EntryRoot root, bool minimizeOthers)
        {
            if (!root.IsOpen)
                return EmbeddedPayload.GetConstant(44752) != 0;

            var info = new ReportInfo();

            info.Kind = (RecordState)EmbeddedPayload.GetConstant(44756);

            // The new id is the root's next id plus a looked-up offset.
            info.Id = root.GetNextId() + EmbeddedPayload.GetConstant(44760);

            var item = new LibraryItem(root, info);

            using (var dialog = new ItemEditForm())
            {
                dialog.IsAddNew = EmbeddedPayload.GetConstant(44764) != 0;

                // minimizeOthers is passed to the dialog as IsFirstOne.
                dialog.IsFirstOne = minimizeOthers;

                dialog.TheDxLibItem = item;

                if ((int)dialog.ShowDialog(this) != EmbeddedPayload.GetConstant(44768))
                    return EmbeddedPayload.GetConstant(44772) != 0;
            }

            // The three paths are built from info.Folder only after the dialog has closed, so they
            // use whatever folder the item holds at that point. Path.Combine throws if Folder is
            // null.
            info.TemplatePath = Path.Combine(info.Folder, ResourceStrings.GetString(84125));

            info.DataPath = Path.Combine(info.Folder, ResourceStrings.GetString(84134));

            info.OutputPath = Path.Combine(info.Folder, ResourceStrings.GetString(84147));

            // The node is inserted before TryAddEntry runs, and it is removed again if that call
            // fails, so the tree keeps no item whose entry step failed.
            Presenter.AddItem(treeList, item);

            if (!TryAddEntry(item))
            {
                Presenter.RemoveItem(treeList, item);

                return EmbeddedPayload.GetConstant(44776) != 0;
            }

            return EmbeddedPayload.GetConstant(44780) != 0;
        }

        /// <summary>
        /// Same flow as TryAddNode, with a PriceService info that gets a single FilePath, and
        /// TryCreateEntry as the follow-up step.
        /// </summary>
        private bool TryAddChildNode(EntryRoot root, bool minimizeOthers)
        {
            if (!root.IsOpen)
                return EmbeddedPayload.GetConstant(44784) != 0;

            var info = new PriceService();

            info.Kind = (RecordState)EmbeddedPayload.GetConstant(44788);

            info.Id = root.GetNextId() + EmbeddedPayload.GetConstant(44792);

            var item = new LibraryItem(root, info);

            using (var dialog = new ItemEditForm())
            {
                dialog.IsAddNew = EmbeddedPayload.GetConstant(44796) != 0;

                dialog.IsFirstOne = minimizeOthers;

                dialog.TheDxLibItem = item;

                if ((int)dialog.ShowDialog(this) != EmbeddedPayload.GetConstant(44800))
                    return EmbeddedPayload.GetConstant(44804) != 0;
            }

            info.FilePath = Path.Combine(info.Folder, ResourceStrings.GetString(84164));

            // If TryCreateEntry returns false, the node added here is removed again before
            // returning.
            Presenter.AddItem(treeList, item);

            if (!TryCreateEntry(item))
            {
                Presenter.RemoveItem(treeList, item);

                return EmbeddedPayload.GetConstant(44808) != 0;
            }

            return EmbeddedPayload.GetConstant(44812) != 0;
        }

        /// <summary>
        /// Same flow, with a SpreadsheetSource info that gets a FilePath and an ExportPath built
        /// from its folder.
        /// </summary>
        private bool TryAddSiblingNode(EntryRoot root, bool minimizeOthers)
        {
            if (!root.IsOpen)
                return EmbeddedPayload.GetConstant(44816) != 0;

            var info = new SpreadsheetSource();

            info.Kind = (RecordState)EmbeddedPayload.GetConstant(44820);

            info.Id = root.GetNextId() + EmbeddedPayload.GetConstant(44824);

            var item = new LibraryItem(root, info);

            using (var dialog = new ItemEditForm())
            {
                dialog.IsAddNew = EmbeddedPayload.GetConstant(44828) != 0;

                dialog.IsFirstOne = minimizeOthers;

                dialog.TheDxLibItem = item;

                if ((int)dialog.ShowDialog(this) != EmbeddedPayload.GetConstant(44832))
                    return EmbeddedPayload.GetConstant(44836) != 0;
            }

            info.FilePath = Path.Combine(info.Folder, ResourceStrings.GetString(84177));

            info.ExportPath = Path.Combine(info.Folder, ResourceStrings.GetString(84190));

            // The node is removed again if TryRemoveEntry returns false for the new item.
            Presenter.AddItem(treeList, item);

            if (!TryRemoveEntry(item))
            {
                Presenter.RemoveItem(treeList, item);

                return EmbeddedPayload.GetConstant(44840) != 0;
            }

            return EmbeddedPayload.GetConstant(44844) != 0;
        }
    }
}
