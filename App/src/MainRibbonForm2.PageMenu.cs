/*
 * Builds the DevExpress menu item lists shown for a list of PageItem entries. BuildContextMenu
 * puts a files item first, then a group holding a remove item, a path item when any file passes
 * HasParentOfKind, and six snap and toggle items when any file passes ParentKindExceedsThreshold.
 * The group is added inline or wrapped in one submenu, depending on its size. One MenuHandlers
 * object holds the file list and location for all context items. BuildSelectionMenu adds chamfer
 * and door-width items bound to this form's own handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        private List<DXMenuItem> BuildContextMenu(List<PageItem> files, Point location)
        {
            // Every context item's click handler points into this one instance, so each click sees
            // the Files and Location captured here, not state read later.
            MenuHandlers handlers = new MenuHandlers();
            handlers.Owner = this;
            handlers.Files = files;
            handlers.Location = location;

            List<DXMenuItem> menuItems = InstanceHolder1222.Create();
            // Each item is built from a translated caption, a click handler, an image object and a
            // priority. The Translate flag and the priority come from the embedded payload, so
            // changing either means changing the payload value.
            DXMenuItem filesItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(77355), EmbeddedPayload.ReadInt32(66928) != 0), new EventHandler(handlers.ShowFilesMenu), InstanceHolder0092.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(66932));
            // The tag pairs the file list with the click location. The remove item below tags only
            // the list, so any code that reads tags must handle both shapes.
            MenuItemTagSetter.SetTag(filesItem, (object)new ValueTuple<List<PageItem>, Point>(handlers.Files, handlers.Location));
            SingletonHolder1104.SetShortcut(filesItem, (Shortcut)EmbeddedPayload.ReadInt32(66936));
            SingletonHolder1373.Add(menuItems, filesItem);

            // Group items are collected apart from menuItems so their count can decide, at the
            // end, whether they stay inline or go into a submenu.
            List<DXMenuItem> groupItems = InstanceHolder1222.Create();
            DXMenuItem removeItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(150426), EmbeddedPayload.ReadInt32(66940) != 0), new EventHandler(handlers.RemoveFiles), Holder053.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(66944));
            MenuItemTagSetter.SetTag(removeItem, handlers.Files);
            SingletonHolder1373.Add(groupItems, removeItem);

            // Uses an any-match test. An empty file list matches nothing, so the path item is left
            // out.
            if (DuneGate.Exists(handlers.Files, new Predicate<PageItem>(DelegateCache.Instance.HasParentOfKind)))
            {
                DXMenuItem pathItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(150447), EmbeddedPayload.ReadInt32(66948) != 0), new EventHandler(handlers.ShowPathMenu), PathMenuIcon.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(66952));
                MenuItemTagSetter.SetTag(pathItem, (object)new ValueTuple<List<PageItem>, Point>(handlers.Files, handlers.Location));
                SingletonHolder1373.Add(groupItems, pathItem);
            }

            // The whole snap and toggle block is added only if at least one file passes this
            // check. Otherwise the group holds just the remove item and maybe the path item.
            if (SingletonHolder0395.Exists(handlers.Files, new Predicate<PageItem>(DelegateCache.Instance.ParentKindExceedsThreshold)))
            {
                List<DXMenuItem> snapItems = InstanceHolder1222.Create();

                // The three snap captions share the same translated base text. Each is combined
                // with a different second resource string, so only that part tells them apart.
                DXMenuItem snapOneItem = SingletonHolder1408.Create(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(112241), EmbeddedPayload.ReadInt32(66956) != 0), ResourceStrings.GetString(112254)), new EventHandler(handlers.OnSnapOneClick), Holder133.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(66960));
                // The enabled state comes from the payload, not from the selected files. It is set
                // only on this item and the first toggle; the rest keep their default.
                InstanceHolder0096.SetEnabled(snapOneItem, EmbeddedPayload.ReadInt32(66964) != 0);
                MenuItemTagSetter.SetTag(snapOneItem, (object)new ValueTuple<List<PageItem>, Point>(handlers.Files, handlers.Location));
                SingletonHolder1373.Add(snapItems, snapOneItem);

                DXMenuItem snapTwoItem = SingletonHolder1408.Create(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(112241), EmbeddedPayload.ReadInt32(66968) != 0), ResourceStrings.GetString(112263)), new EventHandler(handlers.OnSnapTwoClick), Holder21.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(66972));
                MenuItemTagSetter.SetTag(snapTwoItem, (object)new ValueTuple<List<PageItem>, Point>(handlers.Files, handlers.Location));
                SingletonHolder1373.Add(snapItems, snapTwoItem);

                DXMenuItem snapThreeItem = SingletonHolder1408.Create(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(112241), EmbeddedPayload.ReadInt32(66976) != 0), ResourceStrings.GetString(112274)), new EventHandler(handlers.OnSnapThreeClick), SnapThreeIcon.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(66980));
                MenuItemTagSetter.SetTag(snapThreeItem, (object)new ValueTuple<List<PageItem>, Point>(handlers.Files, handlers.Location));
                SingletonHolder1373.Add(snapItems, snapThreeItem);

                DXMenuItem mouseCoordinateItem = SingletonHolder1408.Create(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(150480), EmbeddedPayload.ReadInt32(66984) != 0), ResourceStrings.GetString(82425)), new EventHandler(handlers.OnMouseCoordinateClick), Holder133.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(66988));
                MenuItemTagSetter.SetTag(mouseCoordinateItem, (object)new ValueTuple<List<PageItem>, Point>(handlers.Files, handlers.Location));
                SingletonHolder1373.Add(snapItems, mouseCoordinateItem);

                DXMenuItem firstToggleItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(150507), EmbeddedPayload.ReadInt32(66992) != 0), new EventHandler(handlers.OnFirstToggleClick), OrderSequencer.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(66996));
                InstanceHolder0096.SetEnabled(firstToggleItem, EmbeddedPayload.ReadInt32(67000) != 0);
                MenuItemTagSetter.SetTag(firstToggleItem, (object)new ValueTuple<List<PageItem>, Point>(handlers.Files, handlers.Location));
                SingletonHolder1373.Add(snapItems, firstToggleItem);

                DXMenuItem secondToggleItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(150536), EmbeddedPayload.ReadInt32(67004) != 0), new EventHandler(handlers.OnSecondToggleClick), SingletonHolder0295.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67008));
                MenuItemTagSetter.SetTag(secondToggleItem, (object)new ValueTuple<List<PageItem>, Point>(handlers.Files, handlers.Location));
                SingletonHolder1373.Add(snapItems, secondToggleItem);

                // Appending after remove and path keeps the group order: remove, path if present,
                // then the six snap and toggle items.
                SingletonHolder0812.AddRange(groupItems, snapItems);
            }

            // The group holds one item (remove only), two (with path), seven (with snaps but no
            // path) or eight (all). For example, eight items go inline only if the payload limit
            // is at least 8; otherwise they are moved into the submenu.
            if (InstanceHolder1292.Count2(groupItems) <= EmbeddedPayload.ReadInt32(67012))
            {
                SingletonHolder0812.AddRange(menuItems, groupItems);
            }
            else
            {
                // The submenu caption is built the same way as the snap captions, from a
                // translated base text plus a second resource string.
                DXSubMenuItem subMenu = SingletonHolder1364.Create(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(150561), EmbeddedPayload.ReadInt32(67016) != 0), ResourceStrings.GetString(82425)));
                // The enumerator is walked by hand and disposed in finally, so it is released even
                // if adding an item throws.
                List<DXMenuItem>.Enumerator enumerator = SingletonHolder553.GetEnumerator(groupItems);
                try
                {
                    while (EnumMoveNext.MoveNext(ref enumerator))
                    {
                        DXMenuItem item = EnumeratorCurrent2.Current(ref enumerator);
                        Holder33.Add(SubMenuItems.GetItems(subMenu), item);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
                // The submenu is added after the files item, so the files item stays first in
                // every menu this method builds.
                SingletonHolder1373.Add(menuItems, subMenu);
            }
            return menuItems;
        }

        /// <summary>
        /// Unlike BuildContextMenu, this needs no location and no shared handler object. Its items
        /// call this form's methods directly, and each is tagged with the bare file list.
        /// </summary>
        private List<DXMenuItem> BuildSelectionMenu(List<PageItem> files)
        {
            List<DXMenuItem> menuItems = InstanceHolder1222.Create();
            // The chamfer and door-width checks are independent, so the result can hold both
            // items, one, or none.
            if (SingletonHolder0395.Exists(files, new Predicate<PageItem>(DelegateCache.Instance.ParentKindEquals)))
            {
                DXMenuItem chamferItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(150592), EmbeddedPayload.ReadInt32(67020) != 0), new EventHandler(SetForChamferSeg), ChamferSegmentsIcon.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67024));
                MenuItemTagSetter.SetTag(chamferItem, files);
                SingletonHolder1373.Add(menuItems, chamferItem);
            }
            if (SingletonHolder0395.Exists(files, new Predicate<PageItem>(DelegateCache.Instance.ParentKindIsFlagged)))
            {
                DXMenuItem doorWidthItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(150625), EmbeddedPayload.ReadInt32(67028) != 0), new EventHandler(SetDoorOpeningWidth), InstanceHolder0344.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67032));
                MenuItemTagSetter.SetTag(doorWidthItem, files);
                SingletonHolder1373.Add(menuItems, doorWidthItem);
            }
            // Returns an empty list when no file matches either check, and also for an empty file
            // list.
            return menuItems;
        }
    }
}
