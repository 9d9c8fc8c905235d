/*
 * Builds the column context menu for the ribbon form as a flat list of sixteen DevExpress menu
 * items. Each item is created the same way: a caption from ResourceStrings passed through
 * Translate, a click handler on this form, an image object from InstanceHolder0982.Create(), and a
 * priority cast from an integer read out of EmbeddedPayload. Every item carries the caller's
 * column list in its Tag. A few items also take a shortcut or a group-start flag from the same
 * payload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Returns the items in the order they are constructed here. The method only builds and
        /// tags the items; it runs no handler.
        /// </summary>
        protected internal List<DXMenuItem> BuildMenuItems2(
            List<ColumnDef> columns)
        {
            // The list comes from InstanceHolder1222.Create(), and each item below is appended to
            // it with Add.
            List<DXMenuItem> ribbonItems = InstanceHolder1222.Create();

            // Caption, Translate flag and priority all come from EmbeddedPayload reads at fixed
            // offsets. The offsets rise by four per read through the method, from 58152 here to
            // 58292 for the last flag. Inserting or reordering items means keeping each item's
            // offsets.
            DXMenuItem groupItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(117225), EmbeddedPayload.ReadInt32(58152) != 0),
                new EventHandler(OnRecordsGroupItemClick), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58156));
            // Every item gets the same List reference, not a copy. Changes the caller makes to
            // that list later are visible through the Tag of all sixteen items. If columns is
            // null, nothing here rejects it, and every Tag is simply null.
            groupItem.Tag = columns;
            // Only this item is given a shortcut. Casting an int to the Shortcut enum never
            // throws, so whatever value the payload holds is assigned as is.
            groupItem.Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(58160);
            ribbonItems.Add(groupItem);

            DXMenuItem highlightItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(117250), EmbeddedPayload.ReadInt32(58164) != 0),
                new EventHandler(OnRecordsHighlightClick), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58168));
            highlightItem.Tag = columns;
            // BeginGroup makes DevExpress draw a separator above the item. Here it is switched on
            // only when the payload flag is non-zero. Only this item, uncheckItem and sortItem set
            // it; all others keep the default.
            highlightItem.BeginGroup = EmbeddedPayload.ReadInt32(58172) != 0;
            ribbonItems.Add(highlightItem);

            DXMenuItem copyItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(117271), EmbeddedPayload.ReadInt32(58176) != 0),
                new EventHandler(OnRecordsCopyClick), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58180));
            copyItem.Tag = columns;
            ribbonItems.Add(copyItem);

            // Paste, cut, redo, undo, save and load follow the same pattern. Each one differs only
            // in its resource id, its payload offsets and its handler.
            DXMenuItem pasteItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(117294), EmbeddedPayload.ReadInt32(58184) != 0),
                new EventHandler(OnRecordsPasteClick), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58188));
            pasteItem.Tag = columns;
            ribbonItems.Add(pasteItem);

            DXMenuItem cutItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(117313), EmbeddedPayload.ReadInt32(58192) != 0),
                new EventHandler(OnRecordsCutClick), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58196));
            cutItem.Tag = columns;
            ribbonItems.Add(cutItem);

            DXMenuItem redoItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(117340), EmbeddedPayload.ReadInt32(58200) != 0),
                new EventHandler(OnRecordsRedoClick), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58204));
            redoItem.Tag = columns;
            ribbonItems.Add(redoItem);

            DXMenuItem undoItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(117363), EmbeddedPayload.ReadInt32(58208) != 0),
                new EventHandler(OnRecordsUndoClick), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58212));
            undoItem.Tag = columns;
            ribbonItems.Add(undoItem);

            DXMenuItem saveItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(117386), EmbeddedPayload.ReadInt32(58216) != 0),
                new EventHandler(OnRecordsSaveClick), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58220));
            saveItem.Tag = columns;
            ribbonItems.Add(saveItem);

            DXMenuItem loadItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(117409), EmbeddedPayload.ReadInt32(58224) != 0),
                new EventHandler(OnRecordsLoadClick), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58228));
            loadItem.Tag = columns;
            ribbonItems.Add(loadItem);

            DXMenuItem checkItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(117434), EmbeddedPayload.ReadInt32(58232) != 0),
                new EventHandler(OnRecordsCheckClick), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58236));
            checkItem.Tag = columns;
            ribbonItems.Add(checkItem);

            // This caption uses a lower resource id than the items around it. Its payload offsets
            // still continue the sequence, so its place in the list stays fixed.
            DXMenuItem uncheckItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(13217), EmbeddedPayload.ReadInt32(58240) != 0),
                new EventHandler(OnRecordsUncheckClick), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58244));
            uncheckItem.Tag = columns;
            uncheckItem.BeginGroup = EmbeddedPayload.ReadInt32(58248) != 0;
            ribbonItems.Add(uncheckItem);

            DXMenuItem lockItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(9897), EmbeddedPayload.ReadInt32(58252) != 0),
                new EventHandler(OnRecordsLockClick), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58256));
            lockItem.Tag = columns;
            ribbonItems.Add(lockItem);

            // The three command items are wired to HandleCommand01, HandleCommand02 and
            // HandleCommand03. Each one shares the column list through its Tag, like the record
            // items above.
            DXMenuItem command01Item = new DXMenuItem(
                Translate(ResourceStrings.GetString(9886), EmbeddedPayload.ReadInt32(58260) != 0),
                new EventHandler(HandleCommand01), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58264));
            command01Item.Tag = columns;
            ribbonItems.Add(command01Item);

            DXMenuItem command02Item = new DXMenuItem(
                Translate(ResourceStrings.GetString(47267), EmbeddedPayload.ReadInt32(58268) != 0),
                new EventHandler(HandleCommand02), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58272));
            command02Item.Tag = columns;
            ribbonItems.Add(command02Item);

            DXMenuItem command03Item = new DXMenuItem(
                Translate(ResourceStrings.GetString(47280), EmbeddedPayload.ReadInt32(58276) != 0),
                new EventHandler(HandleCommand03), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58280));
            command03Item.Tag = columns;
            ribbonItems.Add(command03Item);

            // The sort item is wired to SortItemsByText rather than an OnRecords handler. Its own
            // BeginGroup flag can set it apart from the command items.
            DXMenuItem sortItem = new DXMenuItem(
                Translate(ResourceStrings.GetString(117459), EmbeddedPayload.ReadInt32(58284) != 0),
                new EventHandler(SortItemsByText), InstanceHolder0982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58288));
            sortItem.Tag = columns;
            sortItem.BeginGroup = EmbeddedPayload.ReadInt32(58292) != 0;
            ribbonItems.Add(sortItem);

            // The caller gets the list from InstanceHolder1222.Create() with these sixteen items
            // appended in the order above.
            return ribbonItems;
        }
    }
}
