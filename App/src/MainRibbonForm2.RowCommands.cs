/*
 * Builds the right-click menu for a set of rows and turns key presses in a tree into row
 * operations. BuildContextMenu makes fifteen menu items, each tagged with the same rows argument.
 * HandleKeyDown reads the pressed key as an integer and compares it with values from
 * EmbeddedPayload. Most branches gather the selected DataRow nodes afresh with
 * TreeListHelper.CollectNodesOfType and pass them to a row method on this form. No state is kept
 * between calls, so the two methods can be called in any order.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        /// <summary>
        /// Returns the menu entries for the given rows, in the order they are added. Nothing checks
        /// rows for null or for being empty, so the items carry whatever list the caller supplies.
        /// </summary>
        protected internal List<DXMenuItem> BuildContextMenu(List<DataRow> rows)
        {
            List<DXMenuItem> menuItems = InstanceHolder1222.Create();
            DXMenuItem item;

            // Each block follows the same pattern. The label is a resource string passed through
            // Translate with a flag from the payload, followed by its handler, a new
            // InstanceHolder0982 instance and a DXMenuItemPriority cast from the payload. Each
            // later block reads the next payload offsets, four bytes apart.
            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(117225), EmbeddedPayload.ReadInt32(59772) != 0), HandleCommand22, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59776));
            // Every item gets rows as its tag.
            MenuItemTagSetter.SetTag(item, rows);
            // Only this first item is given a keyboard shortcut, and the Shortcut value is taken
            // from the payload.
            SingletonHolder1104.SetShortcut(item, (Shortcut)EmbeddedPayload.ReadInt32(59780));
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(117250), EmbeddedPayload.ReadInt32(59784) != 0), HandleCommand23, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59788));
            MenuItemTagSetter.SetTag(item, rows);
            // This item and the one built for HandleCommand32 are the only two that also get
            // InstanceHolder0096.SetFlag applied.
            InstanceHolder0096.SetFlag(item, EmbeddedPayload.ReadInt32(59792) != 0);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(117271), EmbeddedPayload.ReadInt32(59796) != 0), HandleCommand24, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59800));
            MenuItemTagSetter.SetTag(item, rows);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(117294), EmbeddedPayload.ReadInt32(59804) != 0), HandleCommand25, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59808));
            MenuItemTagSetter.SetTag(item, rows);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(117313), EmbeddedPayload.ReadInt32(59812) != 0), HandleCommand26, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59816));
            MenuItemTagSetter.SetTag(item, rows);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(117340), EmbeddedPayload.ReadInt32(59820) != 0), HandleCommand27, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59824));
            MenuItemTagSetter.SetTag(item, rows);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(117363), EmbeddedPayload.ReadInt32(59828) != 0), HandleCommand28, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59832));
            MenuItemTagSetter.SetTag(item, rows);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(117386), EmbeddedPayload.ReadInt32(59836) != 0), HandleCommand29, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59840));
            MenuItemTagSetter.SetTag(item, rows);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(117409), EmbeddedPayload.ReadInt32(59844) != 0), HandleCommand30, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59848));
            MenuItemTagSetter.SetTag(item, rows);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(117434), EmbeddedPayload.ReadInt32(59852) != 0), HandleCommand31, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59856));
            MenuItemTagSetter.SetTag(item, rows);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(13217), EmbeddedPayload.ReadInt32(59860) != 0), HandleCommand32, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59864));
            MenuItemTagSetter.SetTag(item, rows);
            InstanceHolder0096.SetFlag(item, EmbeddedPayload.ReadInt32(59868) != 0);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(9897), EmbeddedPayload.ReadInt32(59872) != 0), HandleCommand33, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59876));
            MenuItemTagSetter.SetTag(item, rows);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(9886), EmbeddedPayload.ReadInt32(59880) != 0), HandleCommand34, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59884));
            MenuItemTagSetter.SetTag(item, rows);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(47267), EmbeddedPayload.ReadInt32(59888) != 0), HandleCommand35, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59892));
            MenuItemTagSetter.SetTag(item, rows);
            SingletonHolder1373.Add(menuItems, item);

            item = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(47280), EmbeddedPayload.ReadInt32(59896) != 0), HandleCommand36, InstanceHolder0982.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(59900));
            MenuItemTagSetter.SetTag(item, rows);
            SingletonHolder1373.Add(menuItems, item);

            // Fifteen items, HandleCommand22 through HandleCommand36, in this order.
            return menuItems;
        }

        protected internal void HandleKeyDown(TreeList tree, KeyEventArgs args)
        {
            Keys key = SingletonHolder0854.GetKeyCode(args);
            // The key is compared as an int because every reference value is read as an Int32 from
            // the payload.
            int code = (int)key;

            // Key codes at or below this threshold are handled only in this block. Three of them
            // are matched exactly, and any other low code does nothing.
            if (code <= EmbeddedPayload.ReadInt32(59904))
            {
                if (code == EmbeddedPayload.ReadInt32(59908))
                {
                    SingletonHolder140.Invoke(tree);
                }
                else if (code == EmbeddedPayload.ReadInt32(59912))
                {
                    TreeListNode node = Holder143.GetFocusedNode(tree);
                    if (node != null)
                    {
                        // A node with CodeCellMarker set has SingletonHolder0672 set on it. Any
                        // other node moves the selection to whatever SingletonHolder0317 returns,
                        // provided that result is not null.
                        if (CodeCellMarker.Get(node))
                        {
                            SingletonHolder0672.Set(node, EmbeddedPayload.ReadInt32(59968) != 0);
                        }
                        else if (SingletonHolder0317.Get(node) != null)
                        {
                            NodeSelector.Select(tree, SingletonHolder0317.Get(node));
                        }
                    }
                }
                else if (code == EmbeddedPayload.ReadInt32(59916))
                {
                    TreeListNode node = Holder143.GetFocusedNode(tree);
                    // Nodes with CodeCellMarker set are skipped by this key.
                    if (node != null && !CodeCellMarker.Get(node))
                    {
                        InstanceHolder1235.Set(node, EmbeddedPayload.ReadInt32(59964) != 0);
                    }
                }
                // Returning here keeps low codes out of the checks below, including codes that
                // matched none of the three values above.
                return;
            }

            if (code == EmbeddedPayload.ReadInt32(59920))
            {
                List<DataRow> rows = TreeListHelper.CollectNodesOfType<DataRow>(tree);
                // InsertNodes runs only when the number of selected rows exceeds the payload
                // minimum.
                if (SingletonHolder0512.GetCount(rows) > EmbeddedPayload.ReadInt32(59940))
                {
                    InsertNodes(rows);
                }
                return;
            }

            List<DataRow> selected;
            // The switch works on the offset from a base code. A key three above the base lands in
            // case 3. A key below the base, or more than seven above it, gives an offset outside
            // 0–7 and falls to default.
            switch (code - EmbeddedPayload.ReadInt32(59924))
            {
                case 0:
                    selected = TreeListHelper.CollectNodesOfType<DataRow>(tree);
                    RefreshNodes(selected);
                    break;
                case 1:
                    selected = TreeListHelper.CollectNodesOfType<DataRow>(tree);
                    ReloadAfterEdit(selected);
                    break;
                case 2:
                    selected = TreeListHelper.CollectNodesOfType<DataRow>(tree);
                    // Editing runs only when the selection count equals the stored value. The row
                    // passed on is the one at the stored index.
                    if (SingletonHolder0512.GetCount(selected) == EmbeddedPayload.ReadInt32(59944))
                    {
                        EditNode(ItemAccessor.Get(selected, EmbeddedPayload.ReadInt32(59948)));
                    }
                    break;
                case 3:
                    selected = TreeListHelper.CollectNodesOfType<DataRow>(tree);
                    // This case acts on the treeList2 field rather than on the tree that raised
                    // the event. The collected selection still comes from that tree.
                    TreeListHelper.CountProfileNodes(treeList2, selected, EmbeddedPayload.ReadInt32(59952) != 0);
                    break;
                case 4:
                // Offsets 4, 5 and 6 are caught here so they do nothing, instead of reaching the
                // default check.
                case 5:
                case 6:
                    break;
                case 7:
                    selected = TreeListHelper.CollectNodesOfType<DataRow>(tree);
                    // As in case 2, the warning is shown only for a selection count equal to the
                    // stored value, using the row at the stored index.
                    if (SingletonHolder0512.GetCount(selected) == EmbeddedPayload.ReadInt32(59956))
                    {
                        ShowMissingItemWarning(ItemAccessor.Get(selected, EmbeddedPayload.ReadInt32(59960)));
                    }
                    break;
                default:
                    // Only one more code is handled outside the 0–7 range. Export takes a
                    // CommandKind from the payload and needs more rows than the payload minimum.
                    if (code == EmbeddedPayload.ReadInt32(59928))
                    {
                        selected = TreeListHelper.CollectNodesOfType<DataRow>(tree);
                        if (SingletonHolder0512.GetCount(selected) > EmbeddedPayload.ReadInt32(59932))
                        {
                            ExportRows(selected, (CommandKind)EmbeddedPayload.ReadInt32(59936));
                        }
                    }
                    break;
            }
        }
    }
}
