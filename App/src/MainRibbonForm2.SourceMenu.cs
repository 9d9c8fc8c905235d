/*
 * Builds the context-menu items offered for a list of DataRow entries and returns them in display
 * order for the caller to show. Every item gets the same list as its Tag, so its click handler can
 * reach the rows it acts on. Whether an item shows depends on the row count, on per-row predicates
 * from DelegateCache.Instance, or on whether all row titles are distinct. Captions, group breaks,
 * priorities, shortcuts, count thresholds and the submenu position are all taken from integers
 * that EmbeddedPayload reads at fixed offsets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        protected internal List<DXMenuItem> BuildMenuItems(List<DataRow> data)
        {
            // True only when no two rows share a title from GetItemTitle: three rows titled A, B,
            // A give 2 distinct against a count of 3, so false. An empty list gives 0 == 0, so
            // true. Only the last two submenu items use this flag.
            var names = data.Select(DelegateCache.Instance.GetItemTitle).Distinct().Count() == data.Count;
            var menuItems = new List<DXMenuItem>();

            // The first five items use one format string, filled with two translated parts: a
            // shared first part (resource 112919) and a second part that differs per item. Each
            // item takes its own handler, an image from a holder's Create, and a priority cast
            // from a payload integer. Only this first item can open a new group.
            menuItems.Add(new DXMenuItem(string.Format(ResourceStrings.GetString(9998),
                    Translate(ResourceStrings.GetString(112919), EmbeddedPayload.ReadInt32(59512) != 0),
                    Translate(ResourceStrings.GetString(13217), EmbeddedPayload.ReadInt32(59516) != 0)),
                new EventHandler(HandleCommand05), StateHolder031.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59520))
                { Tag = data, BeginGroup = EmbeddedPayload.ReadInt32(59524) != 0, Visible = data.Count > EmbeddedPayload.ReadInt32(59528) });

            menuItems.Add(new DXMenuItem(string.Format(ResourceStrings.GetString(9998),
                    Translate(ResourceStrings.GetString(112919), EmbeddedPayload.ReadInt32(59532) != 0),
                    Translate(ResourceStrings.GetString(9897), EmbeddedPayload.ReadInt32(59536) != 0)),
                new EventHandler(HandleCommand06), StateHolder031.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59540))
                { Tag = data, Visible = data.Count > EmbeddedPayload.ReadInt32(59544) });

            menuItems.Add(new DXMenuItem(string.Format(ResourceStrings.GetString(9998),
                    Translate(ResourceStrings.GetString(112919), EmbeddedPayload.ReadInt32(59548) != 0),
                    Translate(ResourceStrings.GetString(9886), EmbeddedPayload.ReadInt32(59552) != 0)),
                new EventHandler(HandleCommand07), StateHolder031.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59556))
                { Tag = data, Visible = data.Count > EmbeddedPayload.ReadInt32(59560) });

            menuItems.Add(new DXMenuItem(string.Format(ResourceStrings.GetString(9998),
                    Translate(ResourceStrings.GetString(112919), EmbeddedPayload.ReadInt32(59564) != 0),
                    Translate(ResourceStrings.GetString(47267), EmbeddedPayload.ReadInt32(59568) != 0)),
                new EventHandler(HandleCommand08), StateHolder031.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59572))
                { Tag = data, Visible = data.Count > EmbeddedPayload.ReadInt32(59576) });

            menuItems.Add(new DXMenuItem(string.Format(ResourceStrings.GetString(9998),
                    Translate(ResourceStrings.GetString(112919), EmbeddedPayload.ReadInt32(59580) != 0),
                    Translate(ResourceStrings.GetString(47280), EmbeddedPayload.ReadInt32(59584) != 0)),
                new EventHandler(HandleCommand09), StateHolder031.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59588))
                { Tag = data, Visible = data.Count > EmbeddedPayload.ReadInt32(59592) });

            // Exists is true when at least one row passes the predicate, so an empty list hides
            // this item whatever the count.
            menuItems.Add(new DXMenuItem(Translate(ResourceStrings.GetString(112932), EmbeddedPayload.ReadInt32(59596) != 0),
                new EventHandler(HandleCommand10), SingletonHolder0954.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59600))
                { Tag = data, BeginGroup = EmbeddedPayload.ReadInt32(59604) != 0, Visible = data.Exists(DelegateCache.Instance.IsItemVisible) });

            menuItems.Add(new DXMenuItem(Translate(ResourceStrings.GetString(112965), EmbeddedPayload.ReadInt32(59608) != 0),
                new EventHandler(HandleCommand11), SingletonHolder0044.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59612))
                { Tag = data, Visible = data.Exists(DelegateCache.Instance.IsItemEnabled) });

            // Shown only when the row count exactly equals the payload value, not when it is above
            // a threshold. The payload integer is cast straight to the WinForms Shortcut enum, so
            // an unmatched value still compiles and is simply used as is.
            menuItems.Add(new DXMenuItem(Translate(ResourceStrings.GetString(119795), EmbeddedPayload.ReadInt32(59616) != 0),
                new EventHandler(HandleCommand12), SingletonHolder982.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59620))
                {
                    Tag = data,
                    BeginGroup = EmbeddedPayload.ReadInt32(59624) != 0,
                    Visible = data.Count == EmbeddedPayload.ReadInt32(59628),
                    Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(59632)
                });

            menuItems.Add(new DXMenuItem(Translate(ResourceStrings.GetString(77364), EmbeddedPayload.ReadInt32(59636) != 0),
                new EventHandler(HandleCommand13), SingletonHolder0810.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59640))
                {
                    Tag = data,
                    Visible = data.Count > EmbeddedPayload.ReadInt32(59644),
                    Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(59648)
                });

            menuItems.Add(new DXMenuItem(Translate(ResourceStrings.GetString(119824), EmbeddedPayload.ReadInt32(59652) != 0),
                new EventHandler(HandleCommand14), InstanceHolder0602.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59656))
                {
                    Tag = data,
                    Visible = data.Count > EmbeddedPayload.ReadInt32(59660),
                    Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(59664)
                });

            menuItems.Add(new DXMenuItem(Translate(ResourceStrings.GetString(65032), EmbeddedPayload.ReadInt32(59668) != 0),
                new EventHandler(HandleCommand15), Holder132.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59672))
                {
                    Tag = data,
                    Visible = data.Count > EmbeddedPayload.ReadInt32(59676),
                    Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(59680)
                });

            menuItems.Add(new DXMenuItem(Translate(ResourceStrings.GetString(119853), EmbeddedPayload.ReadInt32(59684) != 0),
                new EventHandler(HandleCommand16), KestrelLedger.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59688))
                { Tag = data, Visible = data.Count == EmbeddedPayload.ReadInt32(59692) });

            // The caption is a translated string with a second resource string appended after
            // translation, so that suffix itself is never passed through Translate.
            var subMenu = new DXSubMenuItem(
                Translate(ResourceStrings.GetString(119896), EmbeddedPayload.ReadInt32(59696) != 0) + ResourceStrings.GetString(82425));
            var subItems = new List<DXMenuItem>();

            subItems.Add(new DXMenuItem(Translate(ResourceStrings.GetString(112998), EmbeddedPayload.ReadInt32(59700) != 0),
                new EventHandler(HandleCommand17), InstanceHolder0092.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59704))
                { Tag = data, Visible = data.Count > EmbeddedPayload.ReadInt32(59708) });

            subItems.Add(new DXMenuItem(Translate(ResourceStrings.GetString(113039), EmbeddedPayload.ReadInt32(59712) != 0),
                new EventHandler(HandleCommand18), Holder053.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59716))
                { Tag = data, Visible = data.Count > EmbeddedPayload.ReadInt32(59720) });

            // Both conditions must hold: the count must be above the threshold and the names flag
            // must be true. Duplicate titles hide this item even when enough rows are selected.
            subItems.Add(new DXMenuItem(Translate(ResourceStrings.GetString(119923), EmbeddedPayload.ReadInt32(59724) != 0),
                new EventHandler(HandleCommand19), InstanceHolder0092.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59728))
                { Tag = data, Visible = data.Count > EmbeddedPayload.ReadInt32(59732) && names });

            subItems.Add(new DXMenuItem(Translate(ResourceStrings.GetString(119968), EmbeddedPayload.ReadInt32(59736) != 0),
                new EventHandler(HandleCommand20), Holder053.Create(),
                (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59740))
                { Tag = data, Visible = data.Count > EmbeddedPayload.ReadInt32(59744) && names });

            // The submenu's children are taken from subItems in the order they were built, and
            // that order is what the user sees.
            foreach (var item in subItems)
                subMenu.Items.Add(item);

            // At this point the list holds twelve items, so the payload index must lie between 0
            // and 12, or List.Insert throws ArgumentOutOfRangeException. Every item at or after
            // that index moves down by one place.
            menuItems.Insert(EmbeddedPayload.ReadInt32(59748), subMenu);

            // This item is added only when the count matches, with no Visible rule, so for any
            // other count it is not in the list at all rather than hidden. It is added after the
            // insert, so it always ends up last.
            if (data.Count == EmbeddedPayload.ReadInt32(59752))
            {
                menuItems.Add(new DXMenuItem(Translate(ResourceStrings.GetString(75444), EmbeddedPayload.ReadInt32(59756) != 0),
                    new EventHandler(HandleCommand21), Holder073.Create(),
                    (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59760))
                    {
                        Tag = data,
                        BeginGroup = EmbeddedPayload.ReadInt32(59764) != 0,
                        Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(59768)
                    });
            }

            // Every item holds the same list reference as its Tag. Any change made to that list
            // after this returns is seen by every handler.
            return menuItems;
        }
    }
}
