/*
 * Builds the DevExpress menu item lists for a page record's context menu and for a toolbar menu,
 * and selects a record's node in the page tree. Every item is made the same way: a localized
 * caption, an EventHandler bound to a method of this form, an image from a provider's Create call,
 * and a DXMenuItemPriority. The priority, the Localize flag, the shortcuts and the begin-group
 * flags are integers read from EmbeddedPayload at fixed offsets. In the context menu each item is
 * also passed to MenuItemTagSetter.SetTag together with the record the menu was built for.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
	public sealed partial class MainForm2 : RibbonForm
	{
        /// <summary>
        /// Builds the context menu for one record; item may be null, since the captions read
        /// item?.Name and the enable check compares by reference, and item is still passed to every
        /// SetTag call.
        /// </summary>
        private List<DXMenuItem> BuildContextMenu(RecordItem item)
		{
			List<DXMenuItem> menuItems = InstanceHolder1222.Create();

			// The payload offsets advance by four for each read, starting at 41_772 here and
			// ending at 41_940 for unlockItem, so adding, removing or reordering reads must keep
			// each item paired with its own offsets.
			DXMenuItem applyItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77_313), EmbeddedPayload.ReadInt32(41_772) != 0), new EventHandler(ApplyMenuItemSelection), ImageProvider8.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_776));
			// Begin-group flags are read only for applyItem, detailsItem, deleteItem,
			// moveDownItem, groupItem and unlockItem; the other items never call SetBeginGroup.
			InstanceHolder0096.SetBeginGroup(applyItem, EmbeddedPayload.ReadInt32(41_780) != 0);
			MenuItemTagSetter.SetTag(applyItem, item);
			SingletonHolder1373.Add(menuItems, applyItem);

			DXMenuItem toggleItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77_322), EmbeddedPayload.ReadInt32(41_784) != 0), new EventHandler(ToggleMenuItemState), Holder099.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_788));
			MenuItemTagSetter.SetTag(toggleItem, item);
			SingletonHolder1373.Add(menuItems, toggleItem);

			DXMenuItem detailsItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77_355), EmbeddedPayload.ReadInt32(41_792) != 0), new EventHandler(ShowMenuItemDetails), InstanceHolder0092.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_796));
			// Shortcuts are set only on detailsItem, exportItem, renameItem, lockItem and
			// unlockItem, each cast directly from a payload integer to the WinForms Shortcut enum.
			SingletonHolder1104.SetShortcut(detailsItem, (Shortcut)EmbeddedPayload.ReadInt32(41_800));
			InstanceHolder0096.SetBeginGroup(detailsItem, EmbeddedPayload.ReadInt32(41_804) != 0);
			MenuItemTagSetter.SetTag(detailsItem, item);
			SingletonHolder1373.Add(menuItems, detailsItem);

			DXMenuItem exportItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77_364), EmbeddedPayload.ReadInt32(41_808) != 0), new EventHandler(ExportMenuItem), SingletonHolder0810.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_812));
			SingletonHolder1104.SetShortcut(exportItem, (Shortcut)EmbeddedPayload.ReadInt32(41_816));
			MenuItemTagSetter.SetTag(exportItem, item);
			SingletonHolder1373.Add(menuItems, exportItem);

			DXMenuItem renameItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(65_032), EmbeddedPayload.ReadInt32(41_820) != 0), new EventHandler(RenameMenuItem), Holder132.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_824));
			SingletonHolder1104.SetShortcut(renameItem, (Shortcut)EmbeddedPayload.ReadInt32(41_828));
			MenuItemTagSetter.SetTag(renameItem, item);
			SingletonHolder1373.Add(menuItems, renameItem);

			DXMenuItem deleteItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77_377), EmbeddedPayload.ReadInt32(41_832) != 0), new EventHandler(DeleteMenuItem), ImageProvider5.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_836));
			// Delete is enabled only when item is the same object as ActiveSheet; if item and
			// ActiveSheet are both null, ReferenceEquals returns true and the item stays enabled.
			StaticSelfHolder120.SetEnabled(deleteItem, ReferenceEquals(item, ActiveSheet));
			InstanceHolder0096.SetBeginGroup(deleteItem, EmbeddedPayload.ReadInt32(41_840) != 0);
			MenuItemTagSetter.SetTag(deleteItem, item);
			SingletonHolder1373.Add(menuItems, deleteItem);

			// The caption is built by SingletonHolder1404.Create from three parts: resource string
			// 77_412, the same localized text as detailsItem (resource 77_355, but with the flag
			// at 41_844), and the record name, which is null when item is null.
			DXMenuItem moveUpItem = SingletonHolder1408.Create(SingletonHolder1404.Create(ResourceStrings.GetString(77_412), Localize(ResourceStrings.GetString(77_355), EmbeddedPayload.ReadInt32(41_844) != 0), item?.Name), new EventHandler(MoveMenuItemUp), InstanceHolder0092.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_848));
			MenuItemTagSetter.SetTag(moveUpItem, item);
			SingletonHolder1373.Add(menuItems, moveUpItem);

			// This caption and the next four (copy, paste, sort, filter) come from
			// InstanceHolder1312.Create with the localized text and the record name, and all five
			// use the image from SingletonHolder0034.
			DXMenuItem moveDownItem = SingletonHolder1408.Create(InstanceHolder1312.Create(Localize(ResourceStrings.GetString(77_447), EmbeddedPayload.ReadInt32(41_852) != 0), item?.Name), new EventHandler(MoveMenuItemDown), SingletonHolder0034.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_856));
			InstanceHolder0096.SetBeginGroup(moveDownItem, EmbeddedPayload.ReadInt32(41_860) != 0);
			MenuItemTagSetter.SetTag(moveDownItem, item);
			SingletonHolder1373.Add(menuItems, moveDownItem);

			DXMenuItem copyItem = SingletonHolder1408.Create(InstanceHolder1312.Create(Localize(ResourceStrings.GetString(77_488), EmbeddedPayload.ReadInt32(41_864) != 0), item?.Name), new EventHandler(CopyMenuItem), SingletonHolder0034.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_868));
			MenuItemTagSetter.SetTag(copyItem, item);
			SingletonHolder1373.Add(menuItems, copyItem);

			DXMenuItem pasteItem = SingletonHolder1408.Create(InstanceHolder1312.Create(Localize(ResourceStrings.GetString(77_541), EmbeddedPayload.ReadInt32(41_872) != 0), item?.Name), new EventHandler(PasteMenuItem), SingletonHolder0034.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_876));
			MenuItemTagSetter.SetTag(pasteItem, item);
			SingletonHolder1373.Add(menuItems, pasteItem);

			DXMenuItem sortItem = SingletonHolder1408.Create(InstanceHolder1312.Create(Localize(ResourceStrings.GetString(77_574), EmbeddedPayload.ReadInt32(41_880) != 0), item?.Name), new EventHandler(SortMenuItems), SingletonHolder0034.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_884));
			MenuItemTagSetter.SetTag(sortItem, item);
			SingletonHolder1373.Add(menuItems, sortItem);

			DXMenuItem filterItem = SingletonHolder1408.Create(InstanceHolder1312.Create(Localize(ResourceStrings.GetString(77_599), EmbeddedPayload.ReadInt32(41_888) != 0), item?.Name), new EventHandler(FilterMenuItems), SingletonHolder0034.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_892));
			MenuItemTagSetter.SetTag(filterItem, item);
			SingletonHolder1373.Add(menuItems, filterItem);

			// groupItem, resetItem and lockItem all take their image from Holder053.Create.
			DXMenuItem groupItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77_660), EmbeddedPayload.ReadInt32(41_896) != 0), new EventHandler(GroupMenuItems), Holder053.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_900));
			InstanceHolder0096.SetBeginGroup(groupItem, EmbeddedPayload.ReadInt32(41_904) != 0);
			MenuItemTagSetter.SetTag(groupItem, item);
			SingletonHolder1373.Add(menuItems, groupItem);

			DXMenuItem resetItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77_709), EmbeddedPayload.ReadInt32(41_908) != 0), new EventHandler(ResetMenuItem), Holder053.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_912));
			MenuItemTagSetter.SetTag(resetItem, item);
			SingletonHolder1373.Add(menuItems, resetItem);

			DXMenuItem lockItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77_762), EmbeddedPayload.ReadInt32(41_916) != 0), new EventHandler(LockMenuItem), Holder053.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_920));
			MenuItemTagSetter.SetTag(lockItem, item);
			// Unlike the other shortcut items, lockItem gets its shortcut after its tag is set.
			SingletonHolder1104.SetShortcut(lockItem, (Shortcut)EmbeddedPayload.ReadInt32(41_924));
			SingletonHolder1373.Add(menuItems, lockItem);

			DXMenuItem unlockItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(75_444), EmbeddedPayload.ReadInt32(41_928) != 0), new EventHandler(UnlockMenuItem), Holder073.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_932));
			SingletonHolder1104.SetShortcut(unlockItem, (Shortcut)EmbeddedPayload.ReadInt32(41_936));
			InstanceHolder0096.SetBeginGroup(unlockItem, EmbeddedPayload.ReadInt32(41_940) != 0);
			MenuItemTagSetter.SetTag(unlockItem, item);
			SingletonHolder1373.Add(menuItems, unlockItem);

			// The items were handed to SingletonHolder1373.Add in the order they were built, and
			// that order is the one the menu is laid out in.
			return menuItems;
		}

		/// <summary>
		/// Builds the toolbar menu, which has no record, so no item here is tagged and none of the
		/// handlers receives a record through a tag.
		/// </summary>
		private List<DXMenuItem> BuildToolbarMenu2()
		{
			List<DXMenuItem> menuItems = InstanceHolder1222.Create();

			DXMenuItem refreshItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(60_538), EmbeddedPayload.ReadInt32(41_944) != 0), new EventHandler(RefreshMenuTree), ImageProvider3.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_948));
			SingletonHolder1104.SetShortcut(refreshItem, (Shortcut)EmbeddedPayload.ReadInt32(41_952));
			SingletonHolder1373.Add(menuItems, refreshItem);

			DXMenuItem reloadItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77_809), EmbeddedPayload.ReadInt32(41_956) != 0), new EventHandler(ReloadPageList), ImageProvider3.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_960));
			// Reload is enabled only when bookmarkTree's node count is strictly greater than the
			// payload value at 41_964. For example, if that value were 2, a tree with 2 nodes
			// leaves reload disabled and a tree with 3 enables it. The count is taken once, when
			// the menu is built.
			StaticSelfHolder120.SetEnabled(reloadItem, Marker093.GetNodeCount(bookmarkTree) > EmbeddedPayload.ReadInt32(41_964));
			SingletonHolder1373.Add(menuItems, reloadItem);

			DXMenuItem saveItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77_880), EmbeddedPayload.ReadInt32(41_968) != 0), new EventHandler(SaveLayout), InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_972));
			InstanceHolder0096.SetBeginGroup(saveItem, EmbeddedPayload.ReadInt32(41_976) != 0);
			SingletonHolder1373.Add(menuItems, saveItem);

			// The about and reset-view items are added inline with no shortcut, tag or group
			// setting, and they share the image provider used by saveItem.
			SingletonHolder1373.Add(menuItems, SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77_925), EmbeddedPayload.ReadInt32(41_980) != 0), new EventHandler(ShowAboutBox), InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_984)));
			SingletonHolder1373.Add(menuItems, SingletonHolder1408.Create(Localize(ResourceStrings.GetString(75_358), EmbeddedPayload.ReadInt32(41_988) != 0), new EventHandler(ResetView), InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(41_992)));
			return menuItems;
		}

		/// <summary>
		/// Selects the node in pageTree that matches the given record; when FindNodeByRecord
		/// returns null, nothing happens and the tree's current selection is left as it was.
		/// </summary>
		private void HighlightItem(RecordItem item)
		{
			TreeListNode node = TreeListHelper.FindNodeByRecord<RecordItem>(pageTree, item);
			if (null != node)
			{
				NodeSelector.Select(pageTree, node);
			}
		}
	}
}
