/*
 * Handles context menus, key presses, drag start and tooltips for the form's tree lists, and sets
 * column format strings. The menu handlers hit-test the click point. When it lands on a node icon,
 * they gather records, narrow them to the clicked one when it is not among them, and append items
 * supplied by Marker034.GetInstance(). The mouse-down handler stores a hit in lastHitInfo, and the
 * mouse-move handler reads it to decide when to start dragging the selected data items. Keys,
 * buttons, thresholds and flags come from EmbeddedPayload.ReadInt32 rather than literals.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
    public sealed partial class MainForm2 : RibbonForm
    {
        #region Контекстные меню

        /// <summary>
        /// Picks one of three menu sources by hit-test: item records under a node icon, a directory
        /// entry under a node icon, or the tree itself when the hit type equals a configured value.
        /// Each branch returns after adding its items, so only one source contributes per popup.
        /// </summary>
        private void OnNodeMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var tList = sender as TreeList;
            var hInfo = tList.CalcHitInfo(e.Point);

            if (TreeListHelper.IsHitOnNodeIcon(hInfo) && e.Menu is TreeListNodeMenu)
            {
                // Меню для выделенных элементов.
                if (hInfo.Node != null && hInfo.Node.Tag is ItemRecord2)
                {
                    // equalityCheck holds the clicked record as Target, so its IsSameNode method
                    // can serve as the FindIndex predicate below.
                    var equalityCheck = new NodeEqualityCheck();
                    var items = TreeListHelper.CollectNodesOfType<ItemRecord2>(treeList: tList);
                    equalityCheck.Target = hInfo.Node.Tag as ItemRecord2;

                    // Щелчок вне выделения: меню только для текущего элемента.
                    if (items.FindIndex(equalityCheck.IsSameNode) < EmbeddedPayload.ReadInt32(43620))
                    {
                        // FindIndex returns -1 when no collected record matches. When the index
                        // falls below the configured threshold, the list is replaced by a
                        // one-element list holding just the clicked record, so the menu acts on it
                        // alone.
                        var single = new List<ItemRecord2>();
                        single.Add(hInfo.Node.Tag as ItemRecord2);
                        items = single;
                    }

                    // Items are appended to whatever the menu already holds rather than replacing
                    // it.
                    foreach (DXMenuItem item in Marker034.GetInstance().CreateMenuItems(items))
                        e.Menu.Items.Add(item);

                    // Any nonzero payload value shows the menu, and zero suppresses it.
                    e.ShowMenu = EmbeddedPayload.ReadInt32(43624) != 0;
                    return;
                }

                // Меню для папки.
                if (hInfo.Node == null || !(hInfo.Node.Tag is DirectoryEntry))
                    return;

                // Reached only for a node whose Tag is a DirectoryEntry; a missing node or any
                // other tag returns above with the menu left untouched.
                foreach (DXMenuItem item in Marker034.GetInstance().BuildNodeMenuItems(hInfo.Node))
                    e.Menu.Items.Add(item);

                e.ShowMenu = EmbeddedPayload.ReadInt32(43628) != 0;
                return;
            }

            // Меню для самого дерева.
            if (hInfo.HitInfoType == (HitInfoType)EmbeddedPayload.ReadInt32(43632))
            {
                // Reached only when the hit is not on a node icon or e.Menu is not a
                // TreeListNodeMenu. The tree-level items are added only for the configured hit
                // type.
                foreach (DXMenuItem item in Marker034.GetInstance().BuildTreeMenuItems(tList))
                    e.Menu.Items.Add(item);

                e.ShowMenu = EmbeddedPayload.ReadInt32(43636) != 0;
            }
        }

        /// <summary>
        /// Follows the same narrowing pattern as the record menu, but for PageItem3 tags, and
        /// nothing is added unless the menu is a TreeListNodeMenu.
        /// </summary>
        private void AddColumnMenuItems(object sender, PopupMenuShowingEventArgs e)
        {
            if (!(e.Menu is TreeListNodeMenu))
                return;

            var tList = sender as TreeList;
            var hInfo = tList.CalcHitInfo(e.Point);

            if (TreeListHelper.IsHitOnNodeIcon(hInfo) && hInfo.Node != null && hInfo.Node.Tag is PageItem3)
            {
                var menuContext = new ColumnMenuContext();
                var pages = TreeListHelper.CollectNodesOfType<PageItem3>(tList);
                menuContext.Target = hInfo.Node.Tag as PageItem3;

                // Щелчок вне выделения: меню только для текущей страницы.
                if (pages.FindIndex(menuContext.IsSameItem) < EmbeddedPayload.ReadInt32(43640))
                {
                    var single = new List<PageItem3>();
                    single.Add(hInfo.Node.Tag as PageItem3);
                    pages = single;
                }

                foreach (DXMenuItem item in Marker034.GetInstance().BuildContextMenu(pages))
                    e.Menu.Items.Add(item);

                e.ShowMenu = EmbeddedPayload.ReadInt32(43644) != 0;
            }
        }

        #endregion

        #region Общие обработчики

        /// <summary>
        /// Two configured keys are checked first: one passes the tree to SingletonHolder140.Apply
        /// and stops, and the other is ignored. Every other key goes to HandleKeyDown only when the
        /// sender is bookmarkTree or previewTree, so other trees get no handling.
        /// </summary>
        private void OnTreeListKeyDown(object sender, KeyEventArgs e)
        {
            var tList = sender as TreeList;
            var key = e.KeyCode;

            if (key == (Keys)EmbeddedPayload.ReadInt32(43648))
            {
                SingletonHolder140.Apply(tList);
                return;
            }

            if (key == (Keys)EmbeddedPayload.ReadInt32(43652))
                return;

            if (tList == bookmarkTree)
                Marker034.GetInstance().HandleKeyDown(tList, e);
            else if (tList == previewTree)
                Marker034.GetInstance().HandleKeyDown(tList, e);
        }

        /// <summary>
        /// Records the hit only for the configured button with no modifier keys held. Otherwise
        /// lastHitInfo keeps its earlier value, which the mouse-move handler still reads.
        /// </summary>
        private void OnTreeListMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == (MouseButtons)EmbeddedPayload.ReadInt32(43656) && ModifierKeys == Keys.None)
                lastHitInfo = (sender as TreeList).CalcHitInfo(new Point(e.X, e.Y));
        }

        private void OnTreeListMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != (MouseButtons)EmbeddedPayload.ReadInt32(43660))
                return;
            if (ModifierKeys != Keys.None || lastHitInfo == null)
                return;
            if (!TreeListHelper.IsHitOnNodeIcon(lastHitInfo))
                return;

            // Перетаскивание начинается, когда курсор покинул область вокруг точки нажатия.
            var dragSize = SystemInformation.DragSize;
            // The rectangle is SystemInformation.DragSize wide and high, shifted from the press
            // point by that size divided by configured divisors. Movement that stays inside it
            // counts as a click, not a drag.
            var dragRect = new Rectangle(
                new Point(lastHitInfo.MousePoint.X - dragSize.Width / EmbeddedPayload.ReadInt32(43664),
                          lastHitInfo.MousePoint.Y - dragSize.Height / EmbeddedPayload.ReadInt32(43668)),
                dragSize);

            if (dragRect.Contains(new Point(e.X, e.Y)))
                return;

            var tList = sender as TreeList;
            var treeName = tList.Name;
            var dataItems = new List<DataItem>();

            // Only selected nodes whose Tag is a DataItem are exported; if none qualify, no drag
            // starts.
            foreach (TreeListNode node in tList.Selection)
                if (node.Tag is DataItem)
                    dataItems.Add(node.Tag as DataItem);

            if (dataItems.Count == 0)
                return;

            // The dragged data is text built from the tree's Name and the collected items, with
            // the allowed effects taken from the payload.
            var exportText = SheetExportModel.BuildExport(treeName, dataItems);
            tList.DoDragDrop(exportText, (DragDropEffects)EmbeddedPayload.ReadInt32(43672));
        }

        /// <summary>
        /// Builds a SuperToolTip for CatalogItemBase nodes: the title comes from GetDisplayText,
        /// the body from GetChildrenSummary, and the info Title from GetPath. Returning without
        /// setting e.Info shows no tooltip, which also happens for non-catalog tags because their
        /// fields stay empty.
        /// </summary>
        private void OnGetToolTipInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e) {
            if (!(e.SelectedControl is DevExpress.XtraTreeList.TreeList)) return;

            DevExpress.XtraTreeList.TreeListHitInfo hitInfo = ((DevExpress.XtraTreeList.TreeList)e.SelectedControl).CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.Node == null) return;
            string decode = "";
            string desc = "";
            string comment = "";
            if (hitInfo.Node.Tag is CatalogItemBase)
            {
                decode = ((CatalogItemBase)hitInfo.Node.Tag).GetDisplayText();
                desc = ((CatalogItemBase)hitInfo.Node.Tag).GetChildrenSummary();
                comment = ((CatalogItemBase)hitInfo.Node.Tag).GetPath();
            }

            // Нет подсказки, если хотя бы одно поле пусто.
            if (String.IsNullOrEmpty(decode) || String.IsNullOrEmpty(desc) || String.IsNullOrEmpty(comment))
                return;

            DevExpress.Utils.ToolTipControlInfo toolTipInfo = new DevExpress.Utils.ToolTipControlInfo();

            // Создание объекта используемого для настройки внешнего вида подсказки.
            DevExpress.Utils.SuperToolTip superTip = new DevExpress.Utils.SuperToolTip();

            // Элемент подсказки с описанием.
            DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
            toolTipItem.Text = desc;

            // Заголовок и разделитель.
            superTip.Items.AddTitle(decode);
            superTip.Items.AddSeparator();

            // Добавляем описание к SuperToolTip.
            superTip.Items.Add(toolTipItem);

            // Назначем объекту toolTipInfo объект SuperToolTip с его установками.
            toolTipInfo.SuperTip = superTip;

            toolTipInfo.Title = comment;

            e.Info = toolTipInfo;
        }

        #endregion

        /// <summary>
        /// Both value columns share the config's ValueFormat. The sheet index format is a resource
        /// string with the Precision number appended, so a Precision of 3 appends "3".
        /// </summary>
        public void ApplyRowValues(AlignmentLabels config)
        {
            string valueFormat = config.ValueFormat;
            dataValueColumn.Format.FormatString = valueFormat;
            previewValueColumn.Format.FormatString = valueFormat;

            string indexFormat = ResourceStrings.GetString(15162) + config.Precision.ToString();
            sheetIndexColumn.Format.FormatString = indexFormat;
        }
    }
}
