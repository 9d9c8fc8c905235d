/*
 * Builds the context-menu item lists for page nodes, for reordering a child within its parent, for
 * the background and for shortcuts, and moves a node, recording the move in History. Each builder
 * returns a new list, which may be empty, for its caller to merge. Items carry their context in
 * Tag: a (PageItem, Point) tuple, the node, the click point or the selected record. Which items
 * appear depends on ActiveView's lock and modify state, the node's Kind, its parent's Type and its
 * child counts. Thresholds, caption flags and priorities are read from EmbeddedPayload.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        /// <summary>
        /// Returns the node-specific items in three groups, always in this order: Document items
        /// (one set when unlocked and another when locked), an optional group item, and an optional
        /// parent-options item. Callers need a non-null ActiveView, because it is dereferenced here
        /// without a check.
        /// </summary>
        private List<DXMenuItem> BuildNodeMenuItems(PageItem Node, Point point)
        {
            ChangeHandler Handler = ActiveView;
            bool Locked = Handler.IsLocked();
            // Enable1 gates both later groups and the enabled state of the unlocked options item,
            // so a view that can't be modified still offers apply or review but not group or
            // parent options.
            bool Enable1 = Handler.CanModify();
            List<DXMenuItem> Submenu = new List<DXMenuItem>();
            if (Node.Kind == BulkOptionKind.Document)
            {
                if (!Locked)
                {
                    List<DXMenuItem> Submenu1 = new List<DXMenuItem>();
                    DXMenuItem Submenu2 = new DXMenuItem(Translate(ResourceStrings.GetString(150660), EmbeddedPayload.ReadInt32(67036) != 0), OnNodeApplyClick, ImageHolder.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67040));
                    // Every item built in this method gets the same (node, point) tuple as its
                    // Tag, so all of its handlers receive identical context.
                    Submenu2.Tag = new ValueTuple<PageItem, Point>(Node, point);
                    Submenu1.Add(Submenu2);
                    DXMenuItem Submenu3 = new DXMenuItem(Translate(ResourceStrings.GetString(150677), EmbeddedPayload.ReadInt32(67044) != 0), OnNodeOptionsClick, Holder053.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67048));
                    Submenu3.Tag = new ValueTuple<PageItem, Point>(Node, point);
                    MenuItemEnabledSetter.Set(Submenu3, Enable1);
                    Submenu1.Add(Submenu3);
                    Submenu.AddRange(Submenu1);
                }
                else
                {
                    // A locked Document gets three review items instead of apply and options, and
                    // none of them is passed through MenuItemEnabledSetter.
                    List<DXMenuItem> Submenu1 = new List<DXMenuItem>();
                    DXMenuItem Submenu2 = new DXMenuItem(Translate(ResourceStrings.GetString(150708), EmbeddedPayload.ReadInt32(67052) != 0), OnNodeReviewClick, SingletonHolder0633.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67056));
                    Submenu2.Tag = new ValueTuple<PageItem, Point>(Node, point);
                    Submenu1.Add(Submenu2);
                    DXMenuItem Submenu3 = new DXMenuItem(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(150731), EmbeddedPayload.ReadInt32(67060) != 0), ResourceStrings.GetString(15165)), OnNodeReviewExtraClick, SingletonHolder0633.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67064));
                    Submenu3.Tag = new ValueTuple<PageItem, Point>(Node, point);
                    Submenu1.Add(Submenu3);
                    DXMenuItem Submenu4 = new DXMenuItem(Translate(ResourceStrings.GetString(150778), EmbeddedPayload.ReadInt32(67068) != 0), OnNodeReviewOptionsClick, Holder053.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67072));
                    Submenu4.Tag = new ValueTuple<PageItem, Point>(Node, point);
                    Submenu1.Add(Submenu4);
                    Submenu.AddRange(Submenu1);
                }
            }
            // A parent-less node takes its flag straight from the payload. Otherwise the flag is 1
            // only when the parent's Type equals the payload value.
            int ParentFlag = Node.Parent == null
                ? EmbeddedPayload.ReadInt32(67080)
                : ((int)Node.Parent.Type == EmbeddedPayload.ReadInt32(67076) ? 1 : 0);
            // This is a bitwise AND with 0 or 1, so only the lowest bit of ParentFlag counts. For
            // example, ParentFlag 1 with Enable1 true gives 1 & 1 = 1 and the item is added, and
            // with Enable1 false it gives 0.
            if ((ParentFlag & (Enable1 ? 1 : 0)) != 0)
            {
                // && binds tighter than ||, so the group item appears for the payload Kind with
                // any child count, or for a Document only when its SubItems count exceeds the
                // payload threshold.
                if ((int)Node.Kind == EmbeddedPayload.ReadInt32(67084) || Node.Kind == BulkOptionKind.Document && IntegerHelper.Count(Node.SubItems) > EmbeddedPayload.ReadInt32(67088))
                {
                    DXMenuItem GroupItem = new DXMenuItem(Translate(ResourceStrings.GetString(150811), EmbeddedPayload.ReadInt32(67092) != 0), OnNodeGroupClick, SingletonHolder0964.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67096));
                    GroupItem.Tag = new ValueTuple<PageItem, Point>(Node, point);
                    Submenu.Add(GroupItem);
                }
            }
            int ChildFlag;
            // ChildFlag depends on the parent only when the node has the payload Kind and has a
            // parent. Every other node falls back to a single payload value.
            if ((int)Node.Kind == EmbeddedPayload.ReadInt32(67100) && Node.Parent != null)
            {
                if ((int)Node.Parent.Type != EmbeddedPayload.ReadInt32(67104))
                {
                    ChildFlag = (int)Node.Parent.Type == EmbeddedPayload.ReadInt32(67108) ? 1 : 0;
                }
                else
                {
                    ChildFlag = EmbeddedPayload.ReadInt32(67112);
                }
            }
            else
            {
                ChildFlag = EmbeddedPayload.ReadInt32(67116);
            }
            // The test has the same low-bit form as the group check. The parent-options item also
            // requires the SubItems count to exceed a payload threshold.
            if ((ChildFlag & (Enable1 ? 1 : 0)) != 0)
            {
                if (IntegerHelper.Count(Node.SubItems) > EmbeddedPayload.ReadInt32(67120))
                {
                    DXMenuItem OptionsItem = new DXMenuItem(Translate(ResourceStrings.GetString(150677), EmbeddedPayload.ReadInt32(67124) != 0), OnParentOptionsClick, Holder053.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67128));
                    OptionsItem.Tag = new ValueTuple<PageItem, Point>(Node, point);
                    Submenu.Add(OptionsItem);
                }
            }
            return Submenu;
        }

        /// <summary>
        /// Returns the two position items for a node among its parent's children. The list is empty
        /// when there is no parent, when the node's index is below a threshold, or when too few
        /// siblings match.
        /// </summary>
        private List<DXMenuItem> BuildChildMenuItems(PageItem Node)
        {
            ItemFilter Filter = new ItemFilter();
            Filter.Target = Node;
            Filter.Owner = this;
            List<DXMenuItem> Submenu = new List<DXMenuItem>();
            int Index = EmbeddedPayload.ReadInt32(67132);
            // Short-circuiting means Index is reassigned only when a parent exists. For a root
            // node it keeps its initial payload value, but the early return makes that value
            // unused.
            if (Filter.Target.Parent == null || (Index = SingletonHolder983.FindIndex(Filter.Target.Parent.Children, new Predicate<PageItem>(Filter.MatchesTarget))) < EmbeddedPayload.ReadInt32(67136))
            {
                return Submenu;
            }
            // Filter.Parent is set before the Where below. Count() enumerates at once, so
            // MatchesParent runs with CurrentNode already assigned.
            Filter.Parent = CurrentNode;
            int Count = Filter.Target.Parent.Children.Where(Filter.MatchesParent).Count();
            if (Count <= EmbeddedPayload.ReadInt32(67140))
            {
                return Submenu;
            }
            // Index is a position in the full Children list, while Count counts only the children
            // that match the filter. The comparison mixes the two.
            if (Index < Count - EmbeddedPayload.ReadInt32(67144))
            {
                DXMenuItem DownItem = new DXMenuItem(Translate(ResourceStrings.GetString(150840), EmbeddedPayload.ReadInt32(67148) != 0), Filter.OnItemCheckedChanged, InstanceHolder0912.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67152));
                // The Tag here is the node itself rather than a tuple, and the handlers are
                // Filter's methods, so the click context comes through Filter as well as Tag.
                DownItem.Tag = Filter.Target;
                Submenu.Add(DownItem);
            }
            if (Index > EmbeddedPayload.ReadInt32(67156))
            {
                DXMenuItem UpItem = new DXMenuItem(Translate(ResourceStrings.GetString(150865), EmbeddedPayload.ReadInt32(67160) != 0), Filter.OnItemUnchecked, SingletonHolder1103.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67164));
                UpItem.Tag = Filter.Target;
                Submenu.Add(UpItem);
            }
            return Submenu;
        }

        /// <summary>
        /// Offers one item tagged with the click point when the view has no selection. With a
        /// selection, it offers two items tagged with the selected record.
        /// </summary>
        private List<DXMenuItem> BuildBackgroundMenuItems(Point point)
        {
            ChangeHandler Handler = ActiveView;
            List<DXMenuItem> Submenu = new List<DXMenuItem>();
            ItemRecord Selected;
            if ((Selected = Handler.GetSelectedItem()) == null)
            {
                DXMenuItem NewItem = new DXMenuItem(Translate(ResourceStrings.GetString(150886), EmbeddedPayload.ReadInt32(67168) != 0), OnNewItemClick, JournalReader.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67172));
                InstanceHolder0096.Set(NewItem, EmbeddedPayload.ReadInt32(67176) != 0);
                NewItem.Tag = point;
                Submenu.Add(NewItem);
            }
            else
            {
                List<DXMenuItem> Submenu1 = new List<DXMenuItem>();
                DXMenuItem OpenItem = new DXMenuItem(Translate(ResourceStrings.GetString(150911), EmbeddedPayload.ReadInt32(67180) != 0), OnOpenItemClick, Holder132.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67184));
                InstanceHolder0096.Set(OpenItem, EmbeddedPayload.ReadInt32(67188) != 0);
                OpenItem.Tag = Selected;
                Submenu1.Add(OpenItem);
                DXMenuItem PropertiesItem = new DXMenuItem(Translate(ResourceStrings.GetString(150936), EmbeddedPayload.ReadInt32(67192) != 0), OnItemPropertiesClick, StateHolder031.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67196));
                PropertiesItem.Tag = Selected;
                Submenu1.Add(PropertiesItem);
                Submenu.AddRange(Submenu1);
            }
            return Submenu;
        }

        private List<DXMenuItem> BuildShortcutMenuItems(Point point)
        {
            List<DXMenuItem> Submenu = new List<DXMenuItem>();
            // With no activeNode the list comes back empty, so the caller gets nothing to add.
            if (activeNode != null)
            {
                DXMenuItem LayoutItem = new DXMenuItem(Translate(ResourceStrings.GetString(95015), EmbeddedPayload.ReadInt32(67200) != 0), OnLayoutActionClick, StateHolder016.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(67204));
                LayoutItem.Tag = point;
                // The payload integer is cast straight to the WinForms Shortcut enum.
                LayoutItem.Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(67208);
                Submenu.Add(LayoutItem);
            }
            return Submenu;
        }

        /// <summary>
        /// Despite its name, this method builds no menu. It moves Node through ActiveView and, on
        /// success, updates Model and records the move.
        /// </summary>
        private void ShowContextMenu2(PageItem Node, Point point)
        {
            if (!AllChecked(Node))
            {
                return;
            }
            // The key is read before TryMoveTo, so the MoveNodeCommand holds the key the node had
            // before the move.
            string Key = Node.GetKey();
            ChangeHandler Handler = ActiveView;
            if (Handler != null)
            {
                // Both helpers receive point by ref. Model and History are touched only when
                // TryMoveTo returns true, so a refused move leaves no trace.
                if (Handler.TryMoveTo(Node, StaticSelfHolder111.Create(ref point), SingletonHolder0637.Create(ref point)))
                {
                    Localizer Target = Model;
                    MainRibbonForm2 Owner = this;
                    int Flag = EmbeddedPayload.ReadInt32(67212);
                    // UpdateItems receives a one-element list, so even a single-node move goes
                    // through its list-based path.
                    List<PageItem> Nodes = new List<PageItem>();
                    Nodes.Add(Node);
                    Target.UpdateItems(Owner, Flag != 0, Nodes, EmbeddedPayload.ReadInt32(67216) != 0, EmbeddedPayload.ReadInt32(67220) != 0, EmbeddedPayload.ReadInt32(67224) != 0);
                    History.Push(new MoveNodeCommand(Key, Node));
                }
            }
        }
    }
}
