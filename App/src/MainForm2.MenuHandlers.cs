/*
 * Handles clicks from DevExpress menu items and ribbon commands on the main ribbon form. Most
 * handlers read the object attached to the clicked DXMenuItem through MenuTagReader, cast it to
 * RecordItem, TreeNodeData or EntryRoot, and pass it to one action method on the form; the rest
 * ignore the sender and call a parameterless action. What a handler does is set by the method it
 * calls, not by its own name. A set of IsKind predicates turns a presenter lookup into 0 or 1 and
 * compares it with an integer read from EmbeddedPayload. One method rebuilds a ribbon caption and
 * reports any failure in a message box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainForm2 : RibbonForm
    {
        /// <summary>
        /// Builds the caption by combining resource string 76469 with the value from
        /// JasperRelay.Get(), then sets it on the object that SingletonHolder1144 resolves from
        /// ribbonControl.
        /// </summary>
        private void RefreshRibbonOnCollectionChange(CollectionChangeEventArgs args)
        {
            // Any exception from building or applying the caption is caught here, so a failure
            // never leaves this method.
            try
            {
                string caption = InstanceHolder1312.Combine(ResourceStrings.GetString(76469), JasperRelay.Get());
                Marker103.SetCaption(SingletonHolder1144.Resolve(ribbonControl), caption);
            }
            catch (Exception exception)
            {
                // The message box text comes from ExceptionFormatter and its title from resource
                // 108745; its buttons and icon are stored integers cast to the WinForms enums.
                DialogResult dialogResult = InstanceHolder1263.Show(ExceptionFormatter.Format(exception), ResourceStrings.GetString(108745), (MessageBoxButtons)EmbeddedPayload.ReadInt32(52656), (MessageBoxIcon)EmbeddedPayload.ReadInt32(52660));
            }
        }

        private void ApplyMenuItemSelection(object sender, EventArgs e)
        {
            // If the sender is not a DXMenuItem or its tag is not a RecordItem, the as-casts give
            // null, and that null is passed on to the action method.
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            HighlightItem(item);
        }

        private void ToggleMenuItemState(object sender, EventArgs e)
        {
            // Same tag-to-RecordItem pattern as above; only the called action differs.
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            ForwardItem(item);
        }

        private void ShowMenuItemDetails(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            InsertRecord(item);
        }

        private void ExportMenuItem(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            EditItem(item);
        }

        private void RenameMenuItem(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            ConfirmDelete(item);
        }

        private void DeleteMenuItem(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            ExportRows(item);
        }

        private void MoveMenuItemUp(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            ConfirmExport(item);
        }

        private void MoveMenuItemDown(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            PasteNode(item);
        }

        private void CopyMenuItem(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            ExportHeaders(item);
        }

        private void PasteMenuItem(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            ExportFilteredRecords(item);
        }

        private void SortMenuItems(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            OpenReport(item);
        }

        private void FilterMenuItems(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            ExportNode(item);
        }

        private void GroupMenuItems(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            ImportFile(item);
        }

        private void ResetMenuItem(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            ImportArchive(item);
        }

        private void LockMenuItem(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            OpenDocument(item);
        }

        private void UnlockMenuItem(object sender, EventArgs e)
        {
            RecordItem item = MenuTagReader.GetTag(sender as DXMenuItem) as RecordItem;
            ShowSummary(item);
        }

        /// <summary>
        /// The handlers from here through ResetView take nothing from the menu item and call a form
        /// action without arguments.
        /// </summary>
        private void RefreshMenuTree(object sender, EventArgs e)
        {
            AddRecord();
        }

        private void ReloadPageList(object sender, EventArgs e)
        {
            EditRecord();
        }

        private void SaveLayout(object sender, EventArgs e)
        {
            PrintDocument();
        }

        private void ShowAboutBox(object sender, EventArgs e)
        {
            // The only handler in this group that passes data, taken from SingletonHolder432 at
            // the time of the click.
            ImportSpreadsheet(SingletonHolder432.GetData());
        }

        private void ResetView(object sender, EventArgs e)
        {
            OpenFile();
        }

        /// <summary>
        /// Maps HasKey to 1 or 0 and compares it with a stored integer. If the stored value is 1,
        /// the result is true when the key is present; if it is 0, the result is true when the key
        /// is absent; any other stored value makes it false for every key.
        /// </summary>
        private bool IsKindA(string key)
        {
            int parityBit = (Presenter.HasKey(key) ? 1 : 0);
            return parityBit == EmbeddedPayload.ReadInt32(52664);
        }

        /// <summary>
        /// Same comparison as IsKindA, against a different stored integer.
        /// </summary>
        private bool IsKindB(string key)
        {
            int parityBit = (Presenter.HasKey(key) ? 1 : 0);
            return parityBit == EmbeddedPayload.ReadInt32(52668);
        }

        private bool IsKindC(string key)
        {
            int parityBit = (Presenter.HasKey(key) ? 1 : 0);
            return parityBit == EmbeddedPayload.ReadInt32(52672);
        }

        private bool IsKindD(string key)
        {
            int parityBit = (Presenter.HasKey(key) ? 1 : 0);
            return parityBit == EmbeddedPayload.ReadInt32(52676);
        }

        private void ApplyCustomAction1(object sender, EventArgs e)
        {
            // Handlers in this group expect a TreeNodeData tag; anything else is passed on as
            // null.
            TreeNodeData item = MenuTagReader.GetTag(sender as DXMenuItem) as TreeNodeData;
            FocusNode(item);
        }

        private void ApplyCustomAction2(object sender, EventArgs e)
        {
            TreeNodeData item = MenuTagReader.GetTag(sender as DXMenuItem) as TreeNodeData;
            RunNodeCommand(item);
        }

        private void ApplyCustomAction3(object sender, EventArgs e)
        {
            TreeNodeData item = MenuTagReader.GetTag(sender as DXMenuItem) as TreeNodeData;
            EditNode(item);
        }

        private void ApplyCustomAction4(object sender, EventArgs e)
        {
            TreeNodeData item = MenuTagReader.GetTag(sender as DXMenuItem) as TreeNodeData;
            RenameNode(item);
        }

        private void ApplyCustomAction5(object sender, EventArgs e)
        {
            TreeNodeData item = MenuTagReader.GetTag(sender as DXMenuItem) as TreeNodeData;
            ConfirmNodeRemoval(item);
        }

        private void ApplyCustomAction6(object sender, EventArgs e)
        {
            TreeNodeData item = MenuTagReader.GetTag(sender as DXMenuItem) as TreeNodeData;
            RefreshNode(item);
        }

        private void ApplyCustomAction7(object sender, EventArgs e)
        {
            TreeNodeData item = MenuTagReader.GetTag(sender as DXMenuItem) as TreeNodeData;
            DeleteNode(item);
        }

        /// <summary>
        /// Unlike its neighbours, this predicate asks Presenter.IsDefined rather than HasKey, then
        /// applies the same 0-or-1 comparison.
        /// </summary>
        private bool IsKindE(string key)
        {
            int parityBit = (Presenter.IsDefined(key) ? 1 : 0);
            return parityBit == EmbeddedPayload.ReadInt32(52680);
        }

        private bool IsKindF(string key)
        {
            int parityBit = (Presenter.HasKey(key) ? 1 : 0);
            return parityBit == EmbeddedPayload.ReadInt32(52684);
        }

        private bool IsKindG(string key)
        {
            int parityBit = (Presenter.HasKey(key) ? 1 : 0);
            return parityBit == EmbeddedPayload.ReadInt32(52688);
        }

        private void ApplyPageMode(object sender, EventArgs e)
        {
            // Handlers from here to ApplyPageLayout expect an EntryRoot tag.
            EntryRoot item = MenuTagReader.GetTag(sender as DXMenuItem) as EntryRoot;
            // item is read here without a null check, so a tag that is not an EntryRoot raises a
            // NullReferenceException. A mode other than Root, Child or Sibling does nothing.
            switch (item.Mode)
            {
                case PageMode.Root:
                    // The flag is true for any nonzero stored integer and false only for zero;
                    // each mode reads its own stored value.
                    TryAddNode(item, EmbeddedPayload.ReadInt32(52692) != 0);
                    break;
                case PageMode.Child:
                    // Child mode calls TryAddChildNode, which takes the same kind of flag.
                    bool added = TryAddChildNode(item, EmbeddedPayload.ReadInt32(52696) != 0);
                    break;
                case PageMode.Sibling:
                    TryAddSiblingNode(item, EmbeddedPayload.ReadInt32(52700) != 0);
                    break;
            }
        }

        private void ToggleDetailView(object sender, EventArgs e)
        {
            EntryRoot item = MenuTagReader.GetTag(sender as DXMenuItem) as EntryRoot;
            EditEntry(item);
        }

        private void ApplyPageFilter(object sender, EventArgs e)
        {
            EntryRoot item = MenuTagReader.GetTag(sender as DXMenuItem) as EntryRoot;
            ConfirmDelete(item);
        }

        private void ApplyFilterToPage(object sender, EventArgs e)
        {
            EntryRoot item = MenuTagReader.GetTag(sender as DXMenuItem) as EntryRoot;
            // The selected range is read at the moment of the click and passed with the entry to
            // ValidateRow.
            ValidateRow(item, GetSelectedRange());
        }

        private void ApplyPageSort(object sender, EventArgs e)
        {
            EntryRoot item = MenuTagReader.GetTag(sender as DXMenuItem) as EntryRoot;
            PopulateTree(item);
        }

        private void ApplyPageGroup(object sender, EventArgs e)
        {
            EntryRoot item = MenuTagReader.GetTag(sender as DXMenuItem) as EntryRoot;
            SearchEntries(item);
        }

        private void RemoveTreeNode(object sender, EventArgs e)
        {
            EntryRoot item = MenuTagReader.GetTag(sender as DXMenuItem) as EntryRoot;
            // EnsureModuleRecordNode runs only when TrySaveWorkbook on treeList returns true; when
            // it returns false, the handler does nothing more.
            if (TrySaveWorkbook(treeList, item))
            {
                TreeListHelper.EnsureModuleRecordNode(treeList, item);
            }
        }

        private void ApplyPageLayout(object sender, EventArgs e)
        {
            EntryRoot item = MenuTagReader.GetTag(sender as DXMenuItem) as EntryRoot;
            SaveEntry(item);
        }

        private void ResetPageLayout(object sender, EventArgs e)
        {
            // Forwards the same sender and arguments to ResetView, so this ends up calling
            // OpenFile.
            ResetView(sender, e);
        }

        private void ResetPageFilters(object sender, EventArgs e)
        {
            // The Reset handlers below ignore the sender and call a parameterless action.
            SaveCurrentDocument();
        }

        private void ResetPageSorts(object sender, EventArgs e)
        {
            ShowNotice();
        }

        private void ResetPageGroups(object sender, EventArgs e)
        {
            BrowseForFile();
        }

        private void ResetPageView(object sender, EventArgs e)
        {
            LoadSetting();
        }

        private void SetViewModeA(object sender, EventArgs e)
        {
            // The stored integer is cast straight to PageMode. C# accepts any int in such a cast,
            // so ExecuteAction gets whatever the stored value is, even if it matches no named
            // mode.
            ExecuteAction((PageMode)EmbeddedPayload.ReadInt32(52704));
        }

        private void SetViewModeB(object sender, EventArgs e)
        {
            // Same as SetViewModeA but reads a different stored integer, so the two buttons can
            // pass different modes.
            ExecuteAction((PageMode)EmbeddedPayload.ReadInt32(52708));
        }
    }
}
