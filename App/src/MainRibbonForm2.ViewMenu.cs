/*
 * Builds the lists of context-menu items for the main ribbon form's view. BuildMenuItems creates a
 * fixed sequence of items, each with a localized caption, a click handler, an image and a
 * priority. Several of those items are enabled or disabled by the active view's lock state, and
 * non-empty background and shortcut groups are appended after them. BuildSelectionMenuItems starts
 * from a list built from the selected rows, gathers child, selection, node, shortcut and
 * background items into one block, and inserts that block and the context-menu items into the list
 * at stored positions. Captions come from resource strings, while flags, thresholds, indices and
 * priorities come from stored integers rather than literals.
 */
namespace App {
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm {
        /// <summary>
        /// Returns a new list on every call. The click location is stored as a tag on the two
        /// tagged items, so their handlers can tell where the menu was opened.
        /// </summary>
        private System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem> BuildMenuItems(System.Drawing.Point location) {
            // The lock state is read once, so every enable check below uses the same snapshot even
            // if the view changes while the list is being built.
            bool locked = ActiveView.IsLocked();
            System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem> items = InstanceHolder1222.Create();
            // This first item is the only one whose caption is not passed through Translate and
            // whose enabled state is never touched.
            SingletonHolder1373.Add(items, SingletonHolder1408.Create(ResourceStrings.GetString(150376), new System.EventHandler(OnMenuItem1Click), Holder085.Create(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(66720)));
            DevExpress.Utils.Menu.DXMenuItem firstTaggedItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(112321), EmbeddedPayload.ReadInt32(66724) != 0), new System.EventHandler(OnMenuItem2Click), MenuImageHolder.Create(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(66728));
            InstanceHolder0096.SetBeginGroup(firstTaggedItem, EmbeddedPayload.ReadInt32(66732) != 0);
            MenuItemTagSetter.SetTag(firstTaggedItem, location);
            SingletonHolder1373.Add(items, firstTaggedItem);
            DevExpress.Utils.Menu.DXMenuItem secondTaggedItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(112334), EmbeddedPayload.ReadInt32(66736) != 0), new System.EventHandler(OnMenuItem3Click), SingletonHolder006.Create(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(66740));
            MenuItemTagSetter.SetTag(secondTaggedItem, location);
            SingletonHolder1373.Add(items, secondTaggedItem);
            DevExpress.Utils.Menu.DXMenuItem planItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(112304), EmbeddedPayload.ReadInt32(66744) != 0), new System.EventHandler(OnMenuItem4Click), JobPlanner.Create(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(66748));
            // The item is enabled only when the lock state, taken as 0 or 1, equals the stored
            // value. It is therefore enabled in either the locked view or the unlocked view, never
            // in both.
            StaticSelfHolder120.SetEnabled(planItem, (locked ? 1 : 0) == EmbeddedPayload.ReadInt32(66752));
            SingletonHolder1373.Add(items, planItem);
            SingletonHolder1373.Add(items, SingletonHolder1408.Create(Translate(ResourceStrings.GetString(112285), EmbeddedPayload.ReadInt32(66756) != 0), new System.EventHandler(OnMenuItem5Click), InstanceHolder0673.Create(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(66760)));
            // The three mode items share the same translated base caption and are told apart by a
            // second resource string combined with it. Only the first of them sets the group-start
            // flag.
            DevExpress.Utils.Menu.DXMenuItem firstModeItem = SingletonHolder1408.Create(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(112241), EmbeddedPayload.ReadInt32(66764) != 0), ResourceStrings.GetString(112254)), new System.EventHandler(OnMenuItem6Click), Holder133.Create(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(66768));
            InstanceHolder0096.SetBeginGroup(firstModeItem, EmbeddedPayload.ReadInt32(66772) != 0);
            StaticSelfHolder120.SetEnabled(firstModeItem, (locked ? 1 : 0) == EmbeddedPayload.ReadInt32(66776));
            SingletonHolder1373.Add(items, firstModeItem);
            DevExpress.Utils.Menu.DXMenuItem secondModeItem = SingletonHolder1408.Create(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(112241), EmbeddedPayload.ReadInt32(66780) != 0), ResourceStrings.GetString(112263)), new System.EventHandler(OnMenuItem7Click), Holder21.Create(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(66784));
            StaticSelfHolder120.SetEnabled(secondModeItem, (locked ? 1 : 0) == EmbeddedPayload.ReadInt32(66788));
            SingletonHolder1373.Add(items, secondModeItem);
            DevExpress.Utils.Menu.DXMenuItem thirdModeItem = SingletonHolder1408.Create(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(112241), EmbeddedPayload.ReadInt32(66792) != 0), ResourceStrings.GetString(112274)), new System.EventHandler(OnMenuItem8Click), MenuImageHolder2.Create(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(66796));
            StaticSelfHolder120.SetEnabled(thirdModeItem, (locked ? 1 : 0) == EmbeddedPayload.ReadInt32(66800));
            SingletonHolder1373.Add(items, thirdModeItem);
            // This item reuses the same image factory as the first mode item.
            DevExpress.Utils.Menu.DXMenuItem ninthItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(150391), EmbeddedPayload.ReadInt32(66804) != 0), new System.EventHandler(OnMenuItem9Click), Holder133.Create(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(66808));
            StaticSelfHolder120.SetEnabled(ninthItem, (locked ? 1 : 0) == EmbeddedPayload.ReadInt32(66812));
            SingletonHolder1373.Add(items, ninthItem);
            DevExpress.Utils.Menu.DXMenuItem lastItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(112222), EmbeddedPayload.ReadInt32(66816) != 0), new System.EventHandler(OnMenuItem10Click), InstanceHolder0583.Create(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(66820));
            StaticSelfHolder120.SetEnabled(lastItem, (locked ? 1 : 0) == EmbeddedPayload.ReadInt32(66824));
            SingletonHolder1373.Add(items, lastItem);
            // A group is appended only when its count exceeds the stored threshold. The item at a
            // stored index then gets the group-start flag, so the group is set apart from the
            // fixed items above it.
            System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem> backgroundItems = BuildBackgroundMenuItems(location);
            if (InstanceHolder1292.Count2(backgroundItems) > EmbeddedPayload.ReadInt32(66828)) {
                InstanceHolder0096.SetBeginGroup(SingletonHolder0845.GetAt(backgroundItems, EmbeddedPayload.ReadInt32(66832)), EmbeddedPayload.ReadInt32(66836) != 0);
                SingletonHolder0812.AddRange(items, backgroundItems);
            }
            // The shortcut group is built and checked the same way and always follows the
            // background group.
            System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem> shortcutItems = BuildShortcutMenuItems(location);
            if (InstanceHolder1292.Count2(shortcutItems) > EmbeddedPayload.ReadInt32(66840)) {
                InstanceHolder0096.SetBeginGroup(SingletonHolder0845.GetAt(shortcutItems, EmbeddedPayload.ReadInt32(66844)), EmbeddedPayload.ReadInt32(66848) != 0);
                SingletonHolder0812.AddRange(items, shortcutItems);
            }
            return items;
        }

        private System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem> BuildSelectionMenuItems(System.Collections.Generic.List<DataRow> files, System.Drawing.Point location) {
            // The base list comes from the selected rows. All further items are collected in
            // subItems and spliced in afterwards rather than appended one by one.
            System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem> result = BuildMenuItems(files);
            System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem> subItems = InstanceHolder1222.Create();
            System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem> selectionItems, nodeItems;
            // Child items are added only when the selection count equals a stored value, and they
            // are built from a single row taken at a stored index.
            if (SingletonHolder0512.Count(files) == EmbeddedPayload.ReadInt32(66852)) {
                System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem> childItems = BuildChildMenuItems(ItemAccessor.GetItem(files, EmbeddedPayload.ReadInt32(66856)));
                if (InstanceHolder1292.Count2(childItems) > EmbeddedPayload.ReadInt32(66860)) {
                    InstanceHolder0096.SetBeginGroup(SingletonHolder0845.GetAt(childItems, EmbeddedPayload.ReadInt32(66864)), EmbeddedPayload.ReadInt32(66868) != 0);
                    SingletonHolder0812.AddRange(subItems, childItems);
                }
            }
            // Selection items are built for any selection size.
            selectionItems = BuildSelectionMenu(files);
            if (InstanceHolder1292.Count2(selectionItems) > EmbeddedPayload.ReadInt32(66872)) {
                InstanceHolder0096.SetBeginGroup(SingletonHolder0845.GetAt(selectionItems, EmbeddedPayload.ReadInt32(66876)), EmbeddedPayload.ReadInt32(66880) != 0);
                SingletonHolder0812.AddRange(subItems, selectionItems);
            }
            nodeItems = InstanceHolder1222.Create();
            // Node items need the stored count, a non-null Entity and a nonzero Kind. The null
            // check comes first so Kind is never read from a missing Entity.
            if (SingletonHolder0512.Count(files) == EmbeddedPayload.ReadInt32(66884)) {
                if (ItemAccessor.GetItem(files, EmbeddedPayload.ReadInt32(66888)).Entity != null) {
                    if (ItemAccessor.GetItem(files, EmbeddedPayload.ReadInt32(66892)).Entity.Kind != 0) {
                        SingletonHolder0812.AddRange(nodeItems, BuildNodeMenuItems(ItemAccessor.GetItem(files, EmbeddedPayload.ReadInt32(66896)), location));
                    }
                }
            }
            // Shortcut items are added to nodeItems whatever the selection, so this group can be
            // non-empty even when no node items were built.
            SingletonHolder0812.AddRange(nodeItems, BuildShortcutMenuItems(location));
            if (InstanceHolder1292.Count2(nodeItems) > EmbeddedPayload.ReadInt32(66900)) {
                InstanceHolder0096.SetBeginGroup(SingletonHolder0845.GetAt(nodeItems, EmbeddedPayload.ReadInt32(66904)), EmbeddedPayload.ReadInt32(66908) != 0);
                SingletonHolder0812.AddRange(subItems, nodeItems);
            }
            // Background items are added with no count check and no group flag, so they run on
            // directly from the previous group.
            SingletonHolder0812.AddRange(subItems, BuildBackgroundMenuItems(location));
            // The whole block is inserted at a stored position, and then the group-start flag is
            // set on the item at a stored index of the combined list.
            SingletonHolder125.InsertRange(result, EmbeddedPayload.ReadInt32(66912), subItems);
            InstanceHolder0096.SetBeginGroup(SingletonHolder0845.GetAt(result, EmbeddedPayload.ReadInt32(66916)), EmbeddedPayload.ReadInt32(66920) != 0);
            // The context-menu items are inserted last. If their position is at or before the
            // earlier insertion point, the previously inserted block is shifted further down.
            SingletonHolder125.InsertRange(result, EmbeddedPayload.ReadInt32(66924), BuildContextMenu(files, location));
            return result;
        }
    }
}
