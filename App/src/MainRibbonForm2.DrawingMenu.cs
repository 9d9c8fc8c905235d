/*
 * Handles key presses on the drawing tree and builds the context menu shown for one tree node,
 * both as part of the main ribbon form. The key handler turns the pressed key into an integer and
 * compares it with numbers read from EmbeddedPayload. Depending on the match, it runs
 * ShowEntryDetails, EditNode or DeleteNode2 on every Drawing2 the tree yields, edits or relocks a
 * single node, clears the selection and runs a command, or starts a file import.
 * BuildNodeMenuItems assembles its menu in a fixed order: general items first, then items that
 * depend on the node's Data type, then a common action block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Dispatches in two tiers. Codes at or below a stored threshold enter the first branch,
        /// and larger codes are matched one by one against three more stored values. A code that
        /// matches nothing leaves the method without doing anything.
        /// </summary>
        void HandleTreeListKeyDown(object sender, KeyEventArgs keyArgs)
        {
            // The as cast yields null when the sender is not a TreeList, and e is passed unchanged
            // into CollectNodesOfType in each branch that gathers nodes.
            TreeList e = sender as TreeList;
            Keys m = SingletonHolder0854.GetKeyCode(keyArgs);
            // The Keys value is cast to int so it can be compared with the plain integers read
            // from EmbeddedPayload.
            int code = (int)m;
            if (code <= EmbeddedPayload.ReadInt32(55820))
            {
                if (code == EmbeddedPayload.ReadInt32(55824))
                {
                    // Calls ShowEntryDetails on each Drawing2 in list order. The finally block
                    // disposes the enumerator even if one of the calls throws.
                    List<Drawing2>.Enumerator i = ListEnumeratorGetter.GetEnumerator(TreeListHelper.CollectNodesOfType<Drawing2>(e));
                    try
                    {
                        while (NodeEnumeratorAdvancer.MoveNext(ref i))
                        {
                            Drawing2 item = InstanceHolder0416.GetCurrent(ref i);
                            ShowEntryDetails(item);
                        }
                    }
                    finally
                    {
                        i.Dispose();
                    }
                }
                else
                {
                    // The remaining low codes are told apart by their distance from a stored base,
                    // and only offsets 0, 2, 4 and 5 have actions. For example, a code three above
                    // the base gives offset 3 and falls through with no effect, and so does any
                    // negative offset.
                    int offset = code - EmbeddedPayload.ReadInt32(55828);
                    if (offset == 0)
                    {
                        // Same walk as the details branch, but each node goes to EditNode.
                        List<Drawing2>.Enumerator a = ListEnumeratorGetter.GetEnumerator(TreeListHelper.CollectNodesOfType<Drawing2>(e));
                        try
                        {
                            while (NodeEnumeratorAdvancer.MoveNext(ref a))
                            {
                                Drawing2 item = InstanceHolder0416.GetCurrent(ref a);
                                EditNode(item);
                            }
                        }
                        finally
                        {
                            a.Dispose();
                        }
                    }
                    else if (offset == 2)
                    {
                        // Acts only when the collected count equals a stored value, and then edits
                        // just the item at a stored index. Any other count is ignored.
                        List<Drawing2> b = TreeListHelper.CollectNodesOfType<Drawing2>(e);
                        if (StateHolder015.GetCount(b) == EmbeddedPayload.ReadInt32(55852))
                        {
                            EditEntry(HarborRack.GetAt(b, EmbeddedPayload.ReadInt32(55856)));
                        }
                    }
                    else if (offset == 4)
                    {
                        List<Drawing2> selected = TreeListHelper.CollectNodesOfType<Drawing2>(e);
                        // Uses the same single-node gate as offset 2, with its own stored count
                        // and index.
                        if (StateHolder015.GetCount(selected) == EmbeddedPayload.ReadInt32(55860))
                        {
                            Drawing2 item = HarborRack.GetAt(selected, EmbeddedPayload.ReadInt32(55864));
                            // The flag is true when the node's lock state, written as 1 for locked
                            // and 0 otherwise, equals a stored number, so the value passed flips
                            // with IsLocked.
                            SetItemFlag(item, (item.IsLocked ? 1 : 0) == EmbeddedPayload.ReadInt32(55868));
                        }
                    }
                    else if (offset == 5)
                    {
                        // Clears the selection on the form's treeList field before executing the
                        // command named by a resource string.
                        NodeSelector.Select(treeList, null);

                        SingletonHolder993.Execute(ResourceStrings.GetString(114109));
                    }
                }
            }
            else if (code == EmbeddedPayload.ReadInt32(55832))
            {
                // Calls DeleteNode2 on each collected node, with the same enumerator disposal as
                // the other walks.
                List<Drawing2>.Enumerator d = ListEnumeratorGetter.GetEnumerator(TreeListHelper.CollectNodesOfType<Drawing2>(e));
                try
                {
                    while (NodeEnumeratorAdvancer.MoveNext(ref d))
                    {
                        Drawing2 item = InstanceHolder0416.GetCurrent(ref d);
                        DeleteNode2(item);
                    }
                }
                finally
                {
                    d.Dispose();
                }
            }
            else if (code == EmbeddedPayload.ReadInt32(55836))
            {
                List<Drawing2> selected = TreeListHelper.CollectNodesOfType<Drawing2>(e);
                // Same single-node rule as the offset-2 branch, but with its own stored count and
                // index, so the two keys are gated independently.
                if (StateHolder015.GetCount(selected) == EmbeddedPayload.ReadInt32(55844))
                {
                    EditEntry(HarborRack.GetAt(selected, EmbeddedPayload.ReadInt32(55848)));
                }
            }
            else if (code == EmbeddedPayload.ReadInt32(55840))
            {
                // Passes null to ImportFiles; this key reads no node selection.
                ImportFiles(null);
            }
        }
        /// <summary>
        /// Every item created here gets node as its tag. Captions come from resource strings passed
        /// through Translate, whose second argument is a flag from a stored number compared with
        /// zero. Each priority is a stored number cast to DXMenuItemPriority. Items are added in
        /// the order they are created.
        /// </summary>
        List<DevExpress.Utils.Menu.DXMenuItem> BuildNodeMenuItems(Drawing2 node)
        {
            List<DevExpress.Utils.Menu.DXMenuItem> items = InstanceHolder1222.Create();
            // The new and rename items head the list for every node, whatever its Data type.
            DevExpress.Utils.Menu.DXMenuItem newItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(77313), EmbeddedPayload.ReadInt32(55872) != 0), new EventHandler(OnNewItemClick), ImageProvider8.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(55876));
            MenuItemTagSetter.SetTag(newItem, node);
            SingletonHolder1373.Add(items, newItem);
            DevExpress.Utils.Menu.DXMenuItem renameItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(114112), EmbeddedPayload.ReadInt32(55880) != 0), new EventHandler(OnRenameClick), RenameImageProvider.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(55884));
            MenuItemTagSetter.SetTag(renameItem, node);
            SingletonHolder1373.Add(items, renameItem);
            // The delete item is added only when node.Data is a ConfirmableItem; for other data
            // the menu has no delete entry.
            ConfirmableItem entry = (node.Data as ConfirmableItem);
            if (entry != null)
            {
                // The caption is a format string filled with two values. The first is a fixed
                // resource string. The second is one of two resource strings, picked by whether
                // entry.State, read as an int, differs from a stored number.
                string caption = TextFormatter.Format(Translate(ResourceStrings.GetString(114135), EmbeddedPayload.ReadInt32(55888) != 0), ResourceStrings.GetString(15243), (int)entry.State != EmbeddedPayload.ReadInt32(55892) ? ResourceStrings.GetString(114181) : ResourceStrings.GetString(114168));
                DevExpress.Utils.Menu.DXMenuItem deleteItem = SingletonHolder1408.Create(caption, new EventHandler(OnDeleteClick), StaticSelfHolder087.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(55896));
                // Whether a separator group starts here is decided by a stored number compared
                // with zero, the same rule used for every SetBeginGroup call below.
                InstanceHolder0096.SetBeginGroup(deleteItem, EmbeddedPayload.ReadInt32(55900) != 0);
                MenuItemTagSetter.SetTag(deleteItem, node);
                SingletonHolder1373.Add(items, deleteItem);
            }
            // FileNode data adds a move-up and move-down pair. The pair is gathered in its own
            // list and appended as one block, after the delete item when there is one.
            if (node.Data is FileNode)
            {
                List<DevExpress.Utils.Menu.DXMenuItem> moveItems = InstanceHolder1222.Create();
                DevExpress.Utils.Menu.DXMenuItem moveUpItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(114194), EmbeddedPayload.ReadInt32(55904) != 0), new EventHandler(OnMoveUpClick), StaticSelfHolder087.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(55908));
                MenuItemTagSetter.SetTag(moveUpItem, node);
                InstanceHolder0096.SetBeginGroup(moveUpItem, EmbeddedPayload.ReadInt32(55912) != 0);
                SingletonHolder1373.Add(moveItems, moveUpItem);
                DevExpress.Utils.Menu.DXMenuItem moveDownItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(114225), EmbeddedPayload.ReadInt32(55916) != 0), new EventHandler(OnMoveDownClick), ItemDescriptionFactory.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(55920));
                MenuItemTagSetter.SetTag(moveDownItem, node);
                SingletonHolder1373.Add(moveItems, moveDownItem);
                SingletonHolder0812.AddRange(items, moveItems);
            }
            // This block is appended for every node, after any type-specific items, in the order
            // cut, copy, paste, properties, hide, show, sort, lock, refresh.
            List<DevExpress.Utils.Menu.DXMenuItem> actionItems = InstanceHolder1222.Create();
            DevExpress.Utils.Menu.DXMenuItem cutItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(77355), EmbeddedPayload.ReadInt32(55924) != 0), new EventHandler(OnCutClick), InstanceHolder0092.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(55928));
            // Shortcuts are stored numbers cast to the WinForms Shortcut enum. Hide, show and sort
            // are created without one.
            SingletonHolder1104.SetShortcut(cutItem, (Shortcut)EmbeddedPayload.ReadInt32(55932));
            InstanceHolder0096.SetBeginGroup(cutItem, EmbeddedPayload.ReadInt32(55936) != 0);
            MenuItemTagSetter.SetTag(cutItem, node);
            SingletonHolder1373.Add(actionItems, cutItem);
            DevExpress.Utils.Menu.DXMenuItem copyItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(77364), EmbeddedPayload.ReadInt32(55940) != 0), new EventHandler(OnCopyClick), SingletonHolder0810.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(55944));
            SingletonHolder1104.SetShortcut(copyItem, (Shortcut)EmbeddedPayload.ReadInt32(55948));
            MenuItemTagSetter.SetTag(copyItem, node);
            SingletonHolder1373.Add(actionItems, copyItem);
            DevExpress.Utils.Menu.DXMenuItem pasteItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(65032), EmbeddedPayload.ReadInt32(55952) != 0), new EventHandler(OnPasteClick), Holder132.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(55956));
            SingletonHolder1104.SetShortcut(pasteItem, (Shortcut)EmbeddedPayload.ReadInt32(55960));
            MenuItemTagSetter.SetTag(pasteItem, node);
            SingletonHolder1373.Add(actionItems, pasteItem);
            DevExpress.Utils.Menu.DXMenuItem propertiesItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(114266), EmbeddedPayload.ReadInt32(55964) != 0), new EventHandler(OnPropertiesClick), PropertiesImageProvider.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(55968));
            SingletonHolder1104.SetShortcut(propertiesItem, (Shortcut)EmbeddedPayload.ReadInt32(55972));
            MenuItemTagSetter.SetTag(propertiesItem, node);
            SingletonHolder1373.Add(actionItems, propertiesItem);
            // Hide and show each start their own group, depending on their stored flags.
            DevExpress.Utils.Menu.DXMenuItem hideItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(111820), EmbeddedPayload.ReadInt32(55976) != 0), new EventHandler(OnHideClick), StateHolder031.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(55980));
            MenuItemTagSetter.SetTag(hideItem, node);
            InstanceHolder0096.SetBeginGroup(hideItem, EmbeddedPayload.ReadInt32(55984) != 0);
            SingletonHolder1373.Add(actionItems, hideItem);
            DevExpress.Utils.Menu.DXMenuItem showItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(114299), EmbeddedPayload.ReadInt32(55988) != 0), new EventHandler(OnShowClick), InstanceHolder0092.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(55992));
            InstanceHolder0096.SetBeginGroup(showItem, EmbeddedPayload.ReadInt32(55996) != 0);
            MenuItemTagSetter.SetTag(showItem, node);
            SingletonHolder1373.Add(actionItems, showItem);
            DevExpress.Utils.Menu.DXMenuItem sortItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(114344), EmbeddedPayload.ReadInt32(56000) != 0), new EventHandler(OnSortClick), InstanceHolder0092.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(56004));
            MenuItemTagSetter.SetTag(sortItem, node);
            SingletonHolder1373.Add(actionItems, sortItem);
            // Caption and image are chosen from node.IsLocked once, when the menu is built. If the
            // lock state changes, the menu must be rebuilt to offer the other choice.
            DevExpress.Utils.Menu.DXMenuItem lockItem = SingletonHolder1408.Create(node.IsLocked ? Translate(ResourceStrings.GetString(114386), EmbeddedPayload.ReadInt32(56012) != 0) : Translate(ResourceStrings.GetString(114377), EmbeddedPayload.ReadInt32(56008) != 0), new EventHandler(OnToggleLockClick), node.IsLocked ? SingletonHolder0964.GetImage() : ItemGroupFactory.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(56016));
            SingletonHolder1104.SetShortcut(lockItem, (Shortcut)EmbeddedPayload.ReadInt32(56020));
            MenuItemTagSetter.SetTag(lockItem, node);
            InstanceHolder0096.SetBeginGroup(lockItem, EmbeddedPayload.ReadInt32(56024) != 0);
            SingletonHolder1373.Add(actionItems, lockItem);
            // Refresh uses OnRefreshClick2 and is tagged with the node like the other items.
            DevExpress.Utils.Menu.DXMenuItem refreshItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(75444), EmbeddedPayload.ReadInt32(56028) != 0), new EventHandler(OnRefreshClick2), Holder073.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(56032));
            SingletonHolder1104.SetShortcut(refreshItem, (Shortcut)EmbeddedPayload.ReadInt32(56036));
            MenuItemTagSetter.SetTag(refreshItem, node);
            InstanceHolder0096.SetBeginGroup(refreshItem, EmbeddedPayload.ReadInt32(56040) != 0);
            SingletonHolder1373.Add(actionItems, refreshItem);
            // Appended last, so the refresh item ends the returned list.
            SingletonHolder0812.AddRange(items, actionItems);
            return items;
		}
	}
}
