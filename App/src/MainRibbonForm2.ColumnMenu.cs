/*
 * Builds the list of context-menu items offered for a list of column definitions. CreateMenuItems
 * adds a fixed sequence of DXMenuItem objects to a new list: move up and down, export, print,
 * sort, group, summarize, average, total, count, filter, apply and search, then a submenu and, in
 * one case, a select item. Each plain item is wired to an On…Click handler on this form and tagged
 * with the columns argument. Priorities, shortcuts, group separators, Translate flags and the
 * thresholds for enabling items are integers read from EmbeddedPayload at fixed offsets. Most
 * thresholds are compared against Holder97.GetCount(columns). The search item's caption and image
 * depend on whether any column passes DelegateCache.Instance.HasMatch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Office.Utils;
using DevExpress.XtraPdfViewer;
using DevExpress.Utils.Extensions;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        /// <summary>
        /// The order of the Add calls below fixes the order of items in the returned list, and
        /// every call builds new item objects. The returned list holds fourteen entries, or fifteen
        /// when the select item is added at the end.
        /// </summary>
        protected internal List<DXMenuItem> CreateMenuItems(List<ColumnDef> columns)
        {
            // The predicate delegate is built on first use and stored in
            // DelegateCache.HasMatchPredicate, so later calls reuse it. hasMatch is computed
            // before any item is built because only the search item further down reads it.
            bool hasMatch = SingletonHolder084.Exists(columns, DelegateCache.HasMatchPredicate ?? (DelegateCache.HasMatchPredicate = new Predicate<ColumnDef>(DelegateCache.Instance.HasMatch)));
            List<DXMenuItem> ret = InstanceHolder1222.Create();

            // Every plain item is built the same way: a translated caption, a click handler on
            // this form, an image from a holder's Create, and a priority cast from a payload
            // integer. Translate's boolean argument is a payload value tested against zero.
            DXMenuItem moveUpItem = SingletonHolder1408.Create(
                Translate(ResourceStrings.GetString(77355), EmbeddedPayload.ReadInt32(57780) != 0),
                new EventHandler(OnRecordsMoveUpClick),
                InstanceHolder0092.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57784));
            // Each item built in this method receives the same columns argument as its tag.
            MenuItemTagSetter.SetTag(moveUpItem, columns);
            // The item is enabled only when the column count is greater than the payload threshold
            // at this offset. Each item reads its own offset, so changing one value alters the
            // rule for that item alone.
            StaticSelfHolder120.SetEnabled(moveUpItem, Holder97.GetCount(columns) > EmbeddedPayload.ReadInt32(57788));
            // The shortcut is a payload integer cast to Shortcut.
            SingletonHolder1104.SetShortcut(moveUpItem, (Shortcut) EmbeddedPayload.ReadInt32(57792));
            SingletonHolder1373.Add(ret, moveUpItem);

            // Built like the move-up item, with its own handler, image and payload offsets.
            DXMenuItem moveDownItem = SingletonHolder1408.Create(
                Translate(ResourceStrings.GetString(77364), EmbeddedPayload.ReadInt32(57796) != 0),
                new EventHandler(OnRecordsMoveDownClick),
                SingletonHolder0810.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57800));
            MenuItemTagSetter.SetTag(moveDownItem, columns);
            StaticSelfHolder120.SetEnabled(moveDownItem, Holder97.GetCount(columns) > EmbeddedPayload.ReadInt32(57804));
            SingletonHolder1104.SetShortcut(moveDownItem, (Shortcut) EmbeddedPayload.ReadInt32(57808));
            SingletonHolder1373.Add(ret, moveDownItem);

            // Export follows the same pattern: caption, handler, image, priority, tag, enabled
            // test, shortcut.
            DXMenuItem exportItem = SingletonHolder1408.Create(
                Translate(ResourceStrings.GetString(65032), EmbeddedPayload.ReadInt32(57812) != 0),
                new EventHandler(OnRecordsExportClick),
                Holder132.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57816));
            MenuItemTagSetter.SetTag(exportItem, columns);
            StaticSelfHolder120.SetEnabled(exportItem, Holder97.GetCount(columns) > EmbeddedPayload.ReadInt32(57820));
            SingletonHolder1104.SetShortcut(exportItem, (Shortcut) EmbeddedPayload.ReadInt32(57824));
            SingletonHolder1373.Add(ret, exportItem);

            // Print follows the same pattern as export, with its own payload offsets.
            DXMenuItem printItem = SingletonHolder1408.Create(
                Translate(ResourceStrings.GetString(114266), EmbeddedPayload.ReadInt32(57828) != 0),
                new EventHandler(OnRecordsPrintClick),
                PrintImageHolder.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57832));
            MenuItemTagSetter.SetTag(printItem, columns);
            StaticSelfHolder120.SetEnabled(printItem, Holder97.GetCount(columns) > EmbeddedPayload.ReadInt32(57836));
            SingletonHolder1104.SetShortcut(printItem, (Shortcut) EmbeddedPayload.ReadInt32(57840));
            SingletonHolder1373.Add(ret, printItem);

            // Sort gets no shortcut. Instead, a payload flag decides whether it starts a new group
            // in the menu.
            DXMenuItem sortItem = SingletonHolder1408.Create(
                Translate(ResourceStrings.GetString(111820), EmbeddedPayload.ReadInt32(57844) != 0),
                new EventHandler(OnRecordsSortClick),
                StateHolder031.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57848));
            MenuItemTagSetter.SetTag(sortItem, columns);
            StaticSelfHolder120.SetEnabled(sortItem, Holder97.GetCount(columns) > EmbeddedPayload.ReadInt32(57852));
            // The begin-group flag is true when the payload value at this offset is nonzero.
            InstanceHolder0096.SetBeginGroup(sortItem, EmbeddedPayload.ReadInt32(57856) != 0);
            SingletonHolder1373.Add(ret, sortItem);

            // The caption is composed by SingletonHolder1404.Create from resource string 9998 and
            // two translated strings. Group, summarize, average, total and count share the first
            // two arguments and differ only in the third.
            DXMenuItem groupItem = SingletonHolder1408.Create(
                SingletonHolder1404.Create(ResourceStrings.GetString(9998),
                    Translate(ResourceStrings.GetString(112919), EmbeddedPayload.ReadInt32(57860) != 0),
                    Translate(ResourceStrings.GetString(13217), EmbeddedPayload.ReadInt32(57864) != 0)),
                new EventHandler(OnRecordsGroupClick),
                StateHolder031.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57868));
            // Like sort, the group item and the four aggregate items after it get no shortcut.
            MenuItemTagSetter.SetTag(groupItem, columns);
            StaticSelfHolder120.SetEnabled(groupItem, Holder97.GetCount(columns) > EmbeddedPayload.ReadInt32(57872));
            SingletonHolder1373.Add(ret, groupItem);

            // Summarize is built like group, with its own handler and payload offsets.
            DXMenuItem summarizeItem = SingletonHolder1408.Create(
                SingletonHolder1404.Create(ResourceStrings.GetString(9998),
                    Translate(ResourceStrings.GetString(112919), EmbeddedPayload.ReadInt32(57876) != 0),
                    Translate(ResourceStrings.GetString(9897), EmbeddedPayload.ReadInt32(57880) != 0)),
                new EventHandler(OnRecordsSummarizeClick),
                StateHolder031.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57884));
            MenuItemTagSetter.SetTag(summarizeItem, columns);
            StaticSelfHolder120.SetEnabled(summarizeItem, Holder97.GetCount(columns) > EmbeddedPayload.ReadInt32(57888));
            SingletonHolder1373.Add(ret, summarizeItem);

            // Average is built like group, with its own handler and payload offsets.
            DXMenuItem averageItem = SingletonHolder1408.Create(
                SingletonHolder1404.Create(ResourceStrings.GetString(9998),
                    Translate(ResourceStrings.GetString(112919), EmbeddedPayload.ReadInt32(57892) != 0),
                    Translate(ResourceStrings.GetString(9886), EmbeddedPayload.ReadInt32(57896) != 0)),
                new EventHandler(OnRecordsAverageClick),
                StateHolder031.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57900));
            MenuItemTagSetter.SetTag(averageItem, columns);
            StaticSelfHolder120.SetEnabled(averageItem, Holder97.GetCount(columns) > EmbeddedPayload.ReadInt32(57904));
            SingletonHolder1373.Add(ret, averageItem);

            // Total is built like group, with its own handler and payload offsets.
            DXMenuItem totalItem = SingletonHolder1408.Create(
                SingletonHolder1404.Create(ResourceStrings.GetString(9998),
                    Translate(ResourceStrings.GetString(112919), EmbeddedPayload.ReadInt32(57908) != 0),
                    Translate(ResourceStrings.GetString(47267), EmbeddedPayload.ReadInt32(57912) != 0)),
                new EventHandler(OnRecordsTotalClick),
                StateHolder031.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57916));
            MenuItemTagSetter.SetTag(totalItem, columns);
            StaticSelfHolder120.SetEnabled(totalItem, Holder97.GetCount(columns) > EmbeddedPayload.ReadInt32(57920));
            SingletonHolder1373.Add(ret, totalItem);

            // Count is built like group, with its own handler and payload offsets.
            DXMenuItem countItem = SingletonHolder1408.Create(
                SingletonHolder1404.Create(ResourceStrings.GetString(9998),
                    Translate(ResourceStrings.GetString(112919), EmbeddedPayload.ReadInt32(57924) != 0),
                    Translate(ResourceStrings.GetString(47280), EmbeddedPayload.ReadInt32(57928) != 0)),
                new EventHandler(OnRecordsCountClick),
                StateHolder031.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57932));
            MenuItemTagSetter.SetTag(countItem, columns);
            StaticSelfHolder120.SetEnabled(countItem, Holder97.GetCount(columns) > EmbeddedPayload.ReadInt32(57936));
            SingletonHolder1373.Add(ret, countItem);

            // Filter starts a new group when its payload flag is nonzero.
            DXMenuItem filterItem = SingletonHolder1408.Create(
                Translate(ResourceStrings.GetString(16339), EmbeddedPayload.ReadInt32(57940) != 0),
                new EventHandler(OnRecordsFilterClick),
                SingletonHolder982.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57944));
            MenuItemTagSetter.SetTag(filterItem, columns);
            SingletonHolder1104.SetShortcut(filterItem, (Shortcut) EmbeddedPayload.ReadInt32(57948));
            // Unlike the other items, filter uses equality. It is enabled only when the column
            // count matches the payload value exactly, not when it exceeds a threshold.
            StaticSelfHolder120.SetEnabled(filterItem, Holder97.GetCount(columns) == EmbeddedPayload.ReadInt32(57952));
            InstanceHolder0096.SetBeginGroup(filterItem, EmbeddedPayload.ReadInt32(57956) != 0);
            SingletonHolder1373.Add(ret, filterItem);

            // Apply follows the same pattern as export, with its own payload offsets.
            DXMenuItem applyItem = SingletonHolder1408.Create(
                Translate(ResourceStrings.GetString(117003), EmbeddedPayload.ReadInt32(57960) != 0),
                new EventHandler(OnRecordsApplyClick),
                Holder053.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57964));
            MenuItemTagSetter.SetTag(applyItem, columns);
            StaticSelfHolder120.SetEnabled(applyItem, Holder97.GetCount(columns) > EmbeddedPayload.ReadInt32(57968));
            SingletonHolder1104.SetShortcut(applyItem, (Shortcut) EmbeddedPayload.ReadInt32(57972));
            SingletonHolder1373.Add(ret, applyItem);

            // The search caption comes from one of two resource strings, chosen by hasMatch.
            string searchCaption;
            if (!hasMatch)
            {
                searchCaption = Translate(ResourceStrings.GetString(114386), EmbeddedPayload.ReadInt32(57976) != 0);
            }
            else
            {
                searchCaption = Translate(ResourceStrings.GetString(114377), EmbeddedPayload.ReadInt32(57980) != 0);
            }
            // The image choice matches the caption choice: ItemGroupFactory when hasMatch is true,
            // SingletonHolder0964 otherwise.
            DXMenuItem searchItem = SingletonHolder1408.Create(
                searchCaption,
                new EventHandler(OnRecordsSearchClick),
                hasMatch ? ItemGroupFactory.Create() : SingletonHolder0964.Create(),
                (DXMenuItemPriority) EmbeddedPayload.ReadInt32(57984));
            SingletonHolder1104.SetShortcut(searchItem, (Shortcut) EmbeddedPayload.ReadInt32(57988));
            // No enabled test is applied to search, so it keeps whatever state
            // SingletonHolder1408.Create gives it, whatever the column count.
            MenuItemTagSetter.SetTag(searchItem, columns);
            InstanceHolder0096.SetBeginGroup(searchItem, EmbeddedPayload.ReadInt32(57992) != 0);
            SingletonHolder1373.Add(ret, searchItem);

            // The submenu caption is built by SingletonHolder0885.Create from a translated string
            // and resource string 15165, then wrapped by SingletonHolder1364.Create into a
            // DXSubMenuItem. Unlike the items above, the submenu gets no tag, no enabled test and
            // no shortcut.
            DXSubMenuItem subMenu = SingletonHolder1364.Create(SingletonHolder0885.Create(
                Translate(ResourceStrings.GetString(117054), EmbeddedPayload.ReadInt32(57996) != 0),
                ResourceStrings.GetString(15165)));
            // Children come from BuildMenuItems2 for the same columns and are added in the order
            // it yields them. If it yields none, the submenu is still added, with no children.
            foreach (DXMenuItem menuItem in BuildMenuItems2(columns))
            {
                Holder33.Add(SubMenuItems.GetItems(subMenu), menuItem);
            }
            SingletonHolder1373.Add(ret, subMenu);

            // The select item is added only when the column count equals the payload value at this
            // offset. Otherwise the list ends with the submenu.
            if (Holder97.GetCount(columns) == EmbeddedPayload.ReadInt32(58000))
            {
                DXMenuItem selectItem = SingletonHolder1408.Create(
                    Translate(ResourceStrings.GetString(75444), EmbeddedPayload.ReadInt32(58004) != 0),
                    new EventHandler(OnRecordsSelectClick),
                    Holder073.Create(),
                    (DXMenuItemPriority) EmbeddedPayload.ReadInt32(58008));
                MenuItemTagSetter.SetTag(selectItem, columns);
                // When present, select starts a new group depending on its payload flag, and it
                // also gets a payload shortcut.
                InstanceHolder0096.SetBeginGroup(selectItem, EmbeddedPayload.ReadInt32(58012) != 0);
                SingletonHolder1104.SetShortcut(selectItem, (Shortcut) EmbeddedPayload.ReadInt32(58016));
                SingletonHolder1373.Add(ret, selectItem);
            }

            // The caller receives the list; this method does not attach the items to any menu
            // itself.
            return ret;
        }
    }
}
