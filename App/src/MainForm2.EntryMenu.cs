/*
 * Builds the right-click menu items for one entry. Every top-level command except the reset
 * submenu stores the entry in its Tag, so the shared click handlers can tell which entry they act
 * on. Items go into one list in a fixed sequence. A page-only block is added only when the entry's
 * mode matches a value read from the embedded payload, and three reset commands are nested in a
 * submenu at the end. Captions, priorities, shortcuts, group separators and localization switches
 * all come from resource strings and embedded payload offsets rather than literals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;

namespace App
{
    public sealed partial class MainForm2 : RibbonForm
    {
        #region 界面菜单
        /// <summary>
        /// 绘制右键菜单
        /// </summary>
        private List<DXMenuItem> BuildMenuItems(EntryRoot item)
        {
            // Image lookup keyed by page mode. The item built below indexes it with item.Mode, so
            // a mode that is neither in the catalog nor among the three keys added here throws
            // KeyNotFoundException. Dictionary.Add also throws if the catalog already holds one of
            // the added keys.
            Dictionary<PageMode, SvgImage> dicImg = ImageCatalog.Create();
            dicImg.Add((PageMode)EmbeddedPayload.ReadInt32(43744), StaticSelfHolder047.Create());
            dicImg.Add((PageMode)EmbeddedPayload.ReadInt32(43748), SvgImageFactory.Create());
            dicImg.Add((PageMode)EmbeddedPayload.ReadInt32(43752), SvgImageFactory.Create());

            List<DXMenuItem> lst_Menus = new List<DXMenuItem>();

            DXMenuItem itemMode = new DXMenuItem(Localize(ResourceStrings.GetString(81510), EmbeddedPayload.ReadInt32(43756) != 0),
                                   new EventHandler(ApplyPageMode), dicImg[item.Mode],
                                   (DXMenuItemPriority)EmbeddedPayload.ReadInt32(43760));
            // The mode command is clickable only while the entry is active. It is still shown when
            // the entry is inactive, just disabled.
            MenuItemEnabledSetter.Apply(itemMode, item.IsActive);
            // ApplyPageMode receives only the sender, so the entry must travel in Tag for the
            // handler to find it.
            itemMode.Tag = item;
            lst_Menus.Add(itemMode);

            DXMenuItem itemDetail = new DXMenuItem(Localize(ResourceStrings.GetString(77364), EmbeddedPayload.ReadInt32(43764) != 0),
                                   new EventHandler(ToggleDetailView), SingletonHolder0810.Create(),
                                   (DXMenuItemPriority)EmbeddedPayload.ReadInt32(43768))
            {
                Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(43772),
                BeginGroup = EmbeddedPayload.ReadInt32(43776) != 0,
                Tag = item
            };
            lst_Menus.Add(itemDetail);

            DXMenuItem itemFilter = new DXMenuItem(Localize(ResourceStrings.GetString(81543), EmbeddedPayload.ReadInt32(43780) != 0),
                                   new EventHandler(ApplyPageFilter), Holder132.Create(),
                                   (DXMenuItemPriority)EmbeddedPayload.ReadInt32(43784))
            {
                Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(43788),
                Tag = item
            };
            lst_Menus.Add(itemFilter);

            // The page-specific filter and sort commands appear only for the one mode given by the
            // payload value. For any other mode the menu goes straight from the filter command to
            // the group command.
            if ((int)item.Mode == EmbeddedPayload.ReadInt32(43792))
            {
                List<DXMenuItem> lstPage = new List<DXMenuItem>();

                DXMenuItem itemPageFilter = new DXMenuItem(Localize(ResourceStrings.GetString(81570), EmbeddedPayload.ReadInt32(43796) != 0),
                                       new EventHandler(ApplyFilterToPage), ItemDescriptionFactory.Create(),
                                       (DXMenuItemPriority)EmbeddedPayload.ReadInt32(43800));
                itemPageFilter.Tag = item;
                // Only the page filter follows IsActive. The page sort command next to it is left
                // enabled either way.
                MenuItemEnabledSetter.Apply(itemPageFilter, item.IsActive);
                lstPage.Add(itemPageFilter);

                DXMenuItem itemPageSort = new DXMenuItem(Localize(ResourceStrings.GetString(81597), EmbeddedPayload.ReadInt32(43804) != 0),
                                       new EventHandler(ApplyPageSort), Holder053.Create(),
                                       (DXMenuItemPriority)EmbeddedPayload.ReadInt32(43808))
                {
                    Tag = item
                };
                lstPage.Add(itemPageSort);

                // Marks the first page item that passes the cache predicate as the start of a
                // group. First throws InvalidOperationException if neither item passes, so the
                // predicate must accept at least one of the two items built just above.
                lstPage.First(FilterCache.Default.IsEnabledItem).BeginGroup = EmbeddedPayload.ReadInt32(43812) != 0;
                lst_Menus.AddRange(lstPage);
            }

            List<DXMenuItem> lstGroup = new List<DXMenuItem>();

            DXMenuItem itemGroup = new DXMenuItem(Localize(ResourceStrings.GetString(81640), EmbeddedPayload.ReadInt32(43816) != 0),
                                   new EventHandler(ApplyPageGroup), ItemGroupFactory.Create(),
                                   (DXMenuItemPriority)EmbeddedPayload.ReadInt32(43820))
            {
                BeginGroup = EmbeddedPayload.ReadInt32(43824) != 0,
                Tag = item
            };
            // Grouping is allowed only for an active entry, the same rule the mode command uses.
            MenuItemEnabledSetter.Apply(itemGroup, item.IsActive);
            lstGroup.Add(itemGroup);

            DXMenuItem itemRemove = new DXMenuItem(Localize(ResourceStrings.GetString(81663), EmbeddedPayload.ReadInt32(43828) != 0),
                                   new EventHandler(RemoveTreeNode), InstanceHolder0583.Create(),
                                   (DXMenuItemPriority)EmbeddedPayload.ReadInt32(43832))
            {
                BeginGroup = EmbeddedPayload.ReadInt32(43836) != 0,
                Tag = item
            };
            // Removal is enabled only when the entry has no owner, so owned entries are kept in
            // the tree through this menu. The cast to object makes this a reference null check and
            // bypasses any == overload on the owner's type.
            MenuItemEnabledSetter.Apply(itemRemove, (object)item.Owner == null);
            lstGroup.Add(itemRemove);
            lst_Menus.AddRange(lstGroup);

            DXMenuItem itemLayout = new DXMenuItem(Localize(ResourceStrings.GetString(75444), EmbeddedPayload.ReadInt32(43840) != 0),
                                   new EventHandler(ApplyPageLayout), Holder073.Create(),
                                   (DXMenuItemPriority)EmbeddedPayload.ReadInt32(43844))
            {
                Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(43848),
                BeginGroup = EmbeddedPayload.ReadInt32(43852) != 0,
                Tag = item
            };
            lst_Menus.Add(itemLayout);

            // Unlike the commands above, the reset captions skip Localize and carry no Tag. Their
            // handlers therefore cannot recover the entry from the sender's Tag.
            DXMenuItem itemResetLayout = new DXMenuItem(ResourceStrings.GetString(81676),
                                   new EventHandler(ResetPageLayout), ItemDefaultsFactory.Create(),
                                   (DXMenuItemPriority)EmbeddedPayload.ReadInt32(43856));
            // The three reset items are switched through StaticSelfHolder120.Apply with flags read
            // from the payload, not through MenuItemEnabledSetter with the entry's state.
            StaticSelfHolder120.Apply(itemResetLayout, EmbeddedPayload.ReadInt32(43860) != 0);

            DXMenuItem itemResetFilters = new DXMenuItem(ResourceStrings.GetString(81753),
                                   new EventHandler(ResetPageFilters), ItemDefaultsFactory.Create(),
                                   (DXMenuItemPriority)EmbeddedPayload.ReadInt32(43864));
            StaticSelfHolder120.Apply(itemResetFilters, EmbeddedPayload.ReadInt32(43868) != 0);

            DXMenuItem itemResetSorts = new DXMenuItem(ResourceStrings.GetString(81844),
                                   new EventHandler(ResetPageSorts), ItemDefaultsFactory.Create(),
                                   (DXMenuItemPriority)EmbeddedPayload.ReadInt32(43872));
            StaticSelfHolder120.Apply(itemResetSorts, EmbeddedPayload.ReadInt32(43876) != 0);

            // The submenu groups the three reset commands, so they take up a single top-level
            // slot.
            DXSubMenuItem subReset = new DXSubMenuItem(ResourceStrings.GetString(81945))
            {
                BeginGroup = EmbeddedPayload.ReadInt32(43880) != 0
            };
            subReset.Items.Add(itemResetLayout);
            subReset.Items.Add(itemResetFilters);
            subReset.Items.Add(itemResetSorts);
            // The reset submenu is the last thing added, after the layout command.
            lst_Menus.Add(subReset);

            // The caller gets a new list on each call. Items are never reused between menus, so
            // changing one menu's Tag or enabled state cannot affect another.
            return lst_Menus;
        }
        #endregion
    }

}
