/*
 * Handles the page tree's events on MainForm2. It paints an image in one column for records that
 * have errors, gates focus changes through ConfirmDelete and opens CurrentDocument once focus
 * moves. It also fills right-click menus and sends key presses to record and node actions. Most
 * key actions first gather the tree's RecordItem and TreeNodeData nodes with
 * TreeListHelper.CollectNodesOfType, then act on each one, or on one element when a list's count
 * matches a stored value. Flags, counts, indexes and comparison values are read from
 * EmbeddedPayload.ReadInt32 rather than written as literals, so behavior follows those stored
 * integers.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using System;
using System.Collections.Generic;
using DevExpress.Utils.Menu;

namespace App
{
    public sealed partial class MainForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Paints only in the column whose field name equals resource string 9910, and only for
        /// nodes tagged with a RecordItem whose HasError is set. Every other cell keeps the tree's
        /// own drawing, because Handled is left untouched there.
        /// </summary>
        private void OnCustomDrawNodeCell2(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            if (StringEquality.AreEqual(SingletonHolder0992.GetFieldName(InstanceHolder0706.GetColumn(e)), ResourceStrings.GetString(9910)))
            {
                RecordItem record = InstanceHolder032.GetTag(SingletonHolder1434.GetNode(e)) as RecordItem;
                if (record != null)
                {
                    if (record.HasError)
                    {
                        // The palette comes from the form's look-and-feel for an object state
                        // stored in EmbeddedPayload, so the image is colored to match the current
                        // skin.
                        DevExpress.Utils.Design.ISvgPaletteProvider palette = SingletonHolder1149.GetPalette(Holder105.GetLookAndFeel(this), (DevExpress.Utils.Drawing.ObjectState)EmbeddedPayload.ReadInt32(41596));
                        System.Drawing.Rectangle rectangle = CellBoundsReader.GetBounds(e);
                        // The height is shrunk by height divided by a stored divisor on the top
                        // and again on the bottom. With divisor d, a 20-pixel-high cell loses 20/d
                        // pixels on each side. The horizontal inflate amount is also stored.
                        SingletonHolder41.Inflate(ref rectangle, EmbeddedPayload.ReadInt32(41600), -(SingletonHolder0403.GetHeight(ref rectangle) / EmbeddedPayload.ReadInt32(41604)));
                        // Setting the width to the shrunk height makes the image area square.
                        StateHolder072.SetWidth(ref rectangle, SingletonHolder0403.GetHeight(ref rectangle));
                        int left = InstanceHolder0804.GetX(ref rectangle);
                        System.Drawing.Rectangle cellBounds = CellBoundsReader.GetBounds(e);
                        // The new X is left + (cellWidth - w - w/d), which puts the square near
                        // the cell's right edge with a margin of w/d. For a 100-pixel-wide cell
                        // and a 10-pixel square, X = left + 90 - 10/d.
                        InstanceHolder0453.SetX(ref rectangle, left + (StaticSelfHolder033.GetWidth(ref cellBounds) - StaticSelfHolder033.GetWidth(ref rectangle) - StaticSelfHolder033.GetWidth(ref rectangle) / EmbeddedPayload.ReadInt32(41608)));
                        SvgImagePainter.Paint(SingletonHolder0942.GetCache(e), ItemGroupFactory.GetImage(), rectangle, palette);
                        // The Handled flag is read from EmbeddedPayload; when it is true, the tree
                        // skips its default painting of this cell.
                        Holder084.SetHandled(e, EmbeddedPayload.ReadInt32(41612) != 0);
                    }
                }
            }
        }
        /// <summary>
        /// Focus may move only when ConfirmDelete reports true. Whether the user is prompted
        /// depends on a stored flag.
        /// </summary>
        private void OnBeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            bool result;
            ConfirmDelete(EmbeddedPayload.ReadInt32(41616) != 0, out result);
            Marker023.SetCanFocus(e, result);
        }
        private void OnFocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            DocumentSession document = CurrentDocument;
            OpenItem(document);
        }
        /// <summary>
        /// Over a node icon with a TreeListNodeMenu, a RecordItem tag adds BuildContextMenu items
        /// and a TreeNodeData tag adds CreateNodeMenu items. Any other tag, or no node, leaves the
        /// menu as it is.
        /// </summary>
        private void OnPopupMenuShowing2(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            TreeListHitInfo hitInfo = InstanceHolder1092.CalcHitInfo(sender as TreeList, StaticSelfHolder104.GetPoint(e));
            List<DXMenuItem>.Enumerator enumerator;
            if (TreeListHelper.IsHitOnNodeIcon(hitInfo))
            {
                if (MenuSource.GetMenu(e) is TreeListNodeMenu)
                {
                    if (SingletonHolder59.GetNode(hitInfo) != null)
                    {
                        if (InstanceHolder032.GetTag(SingletonHolder59.GetNode(hitInfo)) is RecordItem)
                        {
                            enumerator = SingletonHolder553.GetEnumerator(BuildContextMenu(InstanceHolder032.GetTag(SingletonHolder59.GetNode(hitInfo)) as RecordItem));
                            // The finally block disposes the enumerator even if adding an item
                            // throws.
                            try
                            {
                                while (EnumMoveNext.MoveNext(ref enumerator))
                                {
                                    DevExpress.Utils.Menu.DXMenuItem menuItem = EnumeratorCurrent2.Current(ref enumerator);
                                    int _ = Holder33.Add(SubMenuItems.GetItems(MenuSource.GetMenu(e)), menuItem);
                                }
                            }
                            finally
                            {
                                enumerator.Dispose();
                            }
                            // Returning right after setting Allow keeps the toolbar branch below
                            // from also adding its items to the same menu.
                            SingletonHolder06.SetAllow(e, EmbeddedPayload.ReadInt32(41620) != 0);
                            return;
                        }
                    }
                    if (SingletonHolder59.GetNode(hitInfo) != null && InstanceHolder032.GetTag(SingletonHolder59.GetNode(hitInfo)) is TreeNodeData)
                    {
                        enumerator = SingletonHolder553.GetEnumerator(CreateNodeMenu(InstanceHolder032.GetTag(SingletonHolder59.GetNode(hitInfo)) as TreeNodeData));
                        try
                        {
                            while (EnumMoveNext.MoveNext(ref enumerator))
                            {
                                DevExpress.Utils.Menu.DXMenuItem dxmenuItem = EnumeratorCurrent2.Current(ref enumerator);
                                int _ = Holder33.Add(SubMenuItems.GetItems(MenuSource.GetMenu(e)), dxmenuItem);
                            }
                        }
                        finally
                        {
                            enumerator.Dispose();
                        }
                        SingletonHolder06.SetAllow(e, EmbeddedPayload.ReadInt32(41624) != 0);
                        return;
                    }
                    // An icon hit whose tag is neither type ends here, without adding items and
                    // without changing Allow.
                    return;
                }
            }
            // This is reached when the hit is not on a node icon or the menu is not a
            // TreeListNodeMenu. Toolbar items are added only when the hit type equals the stored
            // value.
            if ((int)InstanceHolder0074.GetHitType(hitInfo) == EmbeddedPayload.ReadInt32(41628))
            {
                enumerator = SingletonHolder553.GetEnumerator(BuildToolbarMenu2());
                try
                {
                    while (EnumMoveNext.MoveNext(ref enumerator))
                    {
                        DevExpress.Utils.Menu.DXMenuItem toolbarItem = EnumeratorCurrent2.Current(ref enumerator);
                        int _ = Holder33.Add(SubMenuItems.GetItems(MenuSource.GetMenu(e)), toolbarItem);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
                SingletonHolder06.SetAllow(e, EmbeddedPayload.ReadInt32(41632) != 0);
            }
        }
        /// <summary>
        /// The key code is first compared with a stored threshold, then with three stored values in
        /// each half. A key that matches none of them does nothing, and e.Handled is never set, so
        /// the key still reaches other handlers.
        /// </summary>
        private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Keys keyCode = SingletonHolder0854.GetKeyCode(e);
            int keyValue = (int)keyCode;
            if (keyValue <= EmbeddedPayload.ReadInt32(41636))
            {
                if (keyValue == EmbeddedPayload.ReadInt32(41640))
                {
                    ProcessSelectedNodes();
                }
                else if (keyValue == EmbeddedPayload.ReadInt32(41644))
                {
                    ProcessSelectedNodesAlternate();
                }
                else if (keyValue == EmbeddedPayload.ReadInt32(41648))
                {
                    ApplySingleSelectionAlternate();
                }
            }
            else
            {
                if (keyValue == EmbeddedPayload.ReadInt32(41652))
                {
                    ApplySingleSelection();
                }
                else if (keyValue == EmbeddedPayload.ReadInt32(41656))
                {
                    DeleteCheckedNodes();
                }
                else if (keyValue == EmbeddedPayload.ReadInt32(41660))
                {
                    AddRecord();
                }
            }
        }
        /// <summary>
        /// The record and node checks are independent. If both lists have the stored count, one key
        /// press runs both InsertRecord and EditNode, on the element at the stored index.
        /// </summary>
        private void ApplySingleSelection()
        {
            // Both lists are collected before either action runs, so the node list reflects the
            // tree as it was before InsertRecord.
            List<RecordItem> source = TreeListHelper.CollectNodesOfType<RecordItem>(pageTree);
            List<TreeNodeData> source2 = TreeListHelper.CollectNodesOfType<TreeNodeData>(pageTree);
            if (SingletonHolder0985.Count(source) == EmbeddedPayload.ReadInt32(41664))
            {
                InsertRecord(RecordListReader.ElementAt(source, EmbeddedPayload.ReadInt32(41668)));
            }
            if (Holder074.Count(source2) == EmbeddedPayload.ReadInt32(41672))
            {
                EditNode(KnobPanel.ElementAt(source2, EmbeddedPayload.ReadInt32(41676)));
            }
        }
        /// <summary>
        /// Calls ConfirmDelete on every collected record first, then ConfirmNodeRemoval on every
        /// collected node. Both lists are gathered before any record is handled.
        /// </summary>
        private void ProcessSelectedNodes()
        {
            List<RecordItem> source = TreeListHelper.CollectNodesOfType<RecordItem>(pageTree);
            List<TreeNodeData> source2 = TreeListHelper.CollectNodesOfType<TreeNodeData>(pageTree);
            List<RecordItem>.Enumerator enumerator = FrostRelay.GetEnumerator(source);
            try
            {
                while (StaticSelfHolder127.MoveNext(ref enumerator))
                {
                    RecordItem record = RecordEnumeratorCurrent.Current(ref enumerator);
                    ConfirmDelete(record);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            List<TreeNodeData>.Enumerator enumerator2 = NodeListEnumerator.GetEnumerator(source2);
            try
            {
                while (NodeEnumeratorMoveNext.MoveNext(ref enumerator2))
                {
                    TreeNodeData node = InstanceHolder100.Current(ref enumerator2);
                    ConfirmNodeRemoval(node);
                }
            }
            finally
            {
                enumerator2.Dispose();
            }
        }
        /// <summary>
        /// Same shape as ProcessSelectedNodes: EditItem runs for each record, then RenameNode for
        /// each node.
        /// </summary>
        private void ProcessSelectedNodesAlternate()
        {
            List<RecordItem> source = TreeListHelper.CollectNodesOfType<RecordItem>(pageTree);
            List<TreeNodeData> source2 = TreeListHelper.CollectNodesOfType<TreeNodeData>(pageTree);
            List<RecordItem>.Enumerator enumerator = FrostRelay.GetEnumerator(source);
            try
            {
                while (StaticSelfHolder127.MoveNext(ref enumerator))
                {
                    RecordItem record = RecordEnumeratorCurrent.Current(ref enumerator);
                    EditItem(record);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            List<TreeNodeData>.Enumerator enumerator2 = NodeListEnumerator.GetEnumerator(source2);
            try
            {
                while (NodeEnumeratorMoveNext.MoveNext(ref enumerator2))
                {
                    TreeNodeData node = InstanceHolder100.Current(ref enumerator2);
                    RenameNode(node);
                }
            }
            finally
            {
                enumerator2.Dispose();
            }
        }
        /// <summary>
        /// Counterpart of ApplySingleSelection. ShowSummary and DeleteNode each act on one element,
        /// but only when their own list's count equals the stored value.
        /// </summary>
        private void ApplySingleSelectionAlternate()
        {
            List<RecordItem> source = TreeListHelper.CollectNodesOfType<RecordItem>(pageTree);
            List<TreeNodeData> source2 = TreeListHelper.CollectNodesOfType<TreeNodeData>(pageTree);
            if (SingletonHolder0985.Count(source) == EmbeddedPayload.ReadInt32(41680))
            {
                ShowSummary(RecordListReader.ElementAt(source, EmbeddedPayload.ReadInt32(41684)));
            }
            if (Holder074.Count(source2) == EmbeddedPayload.ReadInt32(41688))
            {
                DeleteNode(KnobPanel.ElementAt(source2, EmbeddedPayload.ReadInt32(41692)));
            }
        }
        /// <summary>
        /// Only TreeNodeData nodes whose IsChecked is true are passed to RefreshNode; unchecked
        /// nodes are skipped.
        /// </summary>
        private void DeleteCheckedNodes()
        {
            List<TreeNodeData>.Enumerator enumerator = NodeListEnumerator.GetEnumerator(TreeListHelper.CollectNodesOfType<TreeNodeData>(pageTree));
            try
            {
                while (NodeEnumeratorMoveNext.MoveNext(ref enumerator))
                {
                    TreeNodeData node = InstanceHolder100.Current(ref enumerator);
                    if (StaticSelfHolder025.IsChecked(node))
                    {
                        RefreshNode(node);
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        /// <summary>
        /// The result starts from a stored default. Only one node is considered, the one at a
        /// stored index in the collected TreeNodeData list, and only when the list's count exceeds
        /// a stored value and that node is checked. Otherwise the default is returned and no dialog
        /// appears.
        /// </summary>
        protected internal void ConfirmDelete(bool showPrompt, out bool result)
        {
            result = (EmbeddedPayload.ReadInt32(41696) != 0);
            List<TreeNodeData> source = TreeListHelper.CollectNodesOfType<TreeNodeData>(pageTree);
            if (Holder074.Count(source) > EmbeddedPayload.ReadInt32(41700) && StaticSelfHolder025.IsChecked(KnobPanel.ElementAt(source, EmbeddedPayload.ReadInt32(41704))))
            {
                TreeNodeData node = KnobPanel.ElementAt(source, EmbeddedPayload.ReadInt32(41708));
                // When showPrompt is false, no message box is shown and the dialog result is taken
                // straight from a stored value, so callers can skip the prompt. When it is true,
                // the message is a localized string formatted with the node's Caption.
                System.Windows.Forms.DialogResult dialogResult = (System.Windows.Forms.DialogResult)(showPrompt ? (int)InstanceHolder1263.Show(InstanceHolder1312.Format(Localize(ResourceStrings.GetString(77206), EmbeddedPayload.ReadInt32(41716) != 0), node.Caption), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(41720) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(41724), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(41728)) : EmbeddedPayload.ReadInt32(41712));
                int resultValue = (int)dialogResult;
                // On the first matching result, RefreshNode runs while a splash screen logs a
                // message that names the node. The using block disposes the splash once the
                // refresh returns, even if it throws.
                if (resultValue == EmbeddedPayload.ReadInt32(41732))
                {
                    using (SplashScreenController splash = new SplashScreenController())
                    {
                        splash.TryInitializeSplash();
                        splash.SendLogMessage(InstanceHolder1312.Format(Localize(ResourceStrings.GetString(15471), EmbeddedPayload.ReadInt32(41740) != 0), node.Caption));
                        RefreshNode(node);
                    }
                    result = (EmbeddedPayload.ReadInt32(41744) != 0);
                    return;
                }
                // On the second matching result, the node's checked state is set from a stored
                // flag and Presenter redraws that node in pageTree before a stored result is
                // returned.
                if (resultValue == EmbeddedPayload.ReadInt32(41736))
                {
                    NodeCheckState.SetChecked(node, EmbeddedPayload.ReadInt32(41748) != 0);
                    Presenter.RefreshTreeNode((object)pageTree, node, EmbeddedPayload.ReadInt32(41752) != 0, EmbeddedPayload.ReadInt32(41756) != 0, EmbeddedPayload.ReadInt32(41760) != 0);
                    result = (EmbeddedPayload.ReadInt32(41764) != 0);
                    return;
                }
                // Any other dialog result leaves the node alone and returns this stored result.
                result = (EmbeddedPayload.ReadInt32(41768) != 0);
            }
        }
    }
}
