/*
 * Exports changed rows as localized formula text, renames items through the history, and refreshes
 * the form's tree lists and the caption summaries built from them. RebuildTree and
 * LoadSecondaryTree collect nodes from treeList3 and treeList2 and pass them on to selection, page
 * state, menus and the two caption items. RebuildPrimaryTree refills the shared expandedKeys set
 * from the nodes' items and then refreshes treeList. SetTreeState chooses between that rebuild or
 * a page reload and a plain refresh. The suppressRefresh, suppressRebuild and isReordering fields
 * stop these refresh paths early.
 */
namespace App {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraSpreadsheet;
    using DevExpress.XtraSpreadsheet.Commands;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraBars;
    using QsxEntity.Log;
    using QsxEntity.Log.Sources;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList;
    using DevExpress.Import;
    using DevExpress.XtraPrinting.Localization;
    using System.Collections;

    /// <summary>
    /// 新的主界面
    /// </summary>
    public sealed partial class MainRibbonForm2 : RibbonForm {

        #region 数据预处理及类型设定

        #region 根据文件名对数据精度进行微调处理
        private void ExportRows(List<PageItem> rows, CommandKind mode) {
            // Returns early when the mode equals a value read from the embedded payload or when
            // the row list is empty, so an empty export runs nothing.
            if ((int)mode == EmbeddedPayload.ReadInt32(60828) || 0 == rows.Count()) return;
            var builder = new StringBuilder();
            foreach (var row in rows) {
                // Rows without a Code are skipped, because the formula needs Code.Name.
                if (row.Code == null) continue;
                var value = row.GetValue(mode, EmbeddedPayload.ReadInt32(60832) != 0);
                var cultureName = Model.Settings.CultureName;
                var key = KeyWrapper.GetKey(mode);
                // Each row gives one line of formula text, built from its value, the mode's key,
                // the code and row names, and the culture from settings. Three usable rows give
                // three lines.
                var formula = ExcelAddinCommand.FormatLocalizedCellFormula(value, key, row.Code.Name, row.Name, cultureName);
                builder.AppendLine(formula);
            }
            if (0 == builder.Length) return; //没有改变的, 没必要更新
            try {
                // The whole batch runs in one call. A failure is caught and shown in a message box
                // with the exception text appended, and no row is retried.
                StaticSelfHolder100.Run(builder.ToString());
            }
            catch (Exception ex) {
                var result = MessageBox.Show(string.Concat(ResourceStrings.GetString(117949), ex.Message), Translate(ResourceStrings.GetString(11541), EmbeddedPayload.ReadInt32(60836) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(60840), (MessageBoxIcon)EmbeddedPayload.ReadInt32(60844));
            }
        }
        #endregion

        #region 类型判断
        private bool HasActiveSelection() {
            var view = ActiveView;
            if (null != view && null != view.Source) {
                // When both the view and its source exist, the view's target is set to what Model
                // resolves from the source before returning. Both return values are flags read
                // from the payload.
                view.SetTarget(Model.Resolve(view.Source));
                return EmbeddedPayload.ReadInt32(60848) != 0;
            }
            else return EmbeddedPayload.ReadInt32(60852) != 0;
        }
        #endregion
        #endregion

        /// <param name="names"></param>
        /// <param name="items"></param>
        private void ApplyFilter(Dictionary<string, string> names, IList<PageItem> items) {
            // Collects items whose Name is a key in names. matched and newNames are filled in
            // step, so index i of one pairs with index i of the other. Items whose name is absent
            // are left untouched.
            var matched = new List<PageItem>();
            var newNames = new List<string>();
            foreach (var item in items) {
                string newName;
                if (names.TryGetValue(item.Name, out newName)) {
                    matched.Add(item);
                    newNames.Add(newName);
                }
            }
            // The renames run as a single RenameItemsCommand through History, and only when the
            // match count exceeds a payload value.
            if (matched.Count() > EmbeddedPayload.ReadInt32(60856)) {
                History.Execute(new RenameItemsCommand(newNames, matched));
            }
        }
        /// <summary>
        /// 生成结果列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="skipUpdate">跳过界面的更新; 默认为false</param>
        private void RefreshView(object sender, bool skipUpdate = false) {
            // suppressRefresh skips the whole method, including the tab switch and the reload.
            if (suppressRefresh) return;
            // The current page is read before ReloadPages so that same page can be shown again
            // afterwards.
            var page = CurrentPage;
            ShowPagesTab();
            ReloadPages(page);
            try {
                ShowPage(sender, page, EmbeddedPayload.ReadInt32(60860) != 0, skipUpdate);
            }
            catch (Exception ex) {
                // When ShowPage throws, every page is reloaded and the error is logged before the
                // message box shows the exception message.
                ReloadAllPages();
                Model.LogError(ex, ResourceStrings.GetString(121668));
                var result = MessageBox.Show(string.Concat(Translate(ResourceStrings.GetString(114066), EmbeddedPayload.ReadInt32(60864) != 0), ex.Message), Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(60868) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(60872), (MessageBoxIcon)EmbeddedPayload.ReadInt32(60876));
            }
        }
        /// <summary>
        /// 生成结果列表
        /// </summary>
        /// <param name="sender"></param>
        private void RebuildTree(object sender) {
            // Skipped while rebuilding is suppressed or a reorder is under way.
            if (suppressRebuild || isReordering) return;
            // RebuildPrimaryTree runs before the selection and page-state updates, so expandedKeys
            // is current when they run. The menu update gets an empty list.
            TreeListHelper.GetFirstGroupNode(treeList3, out List<NodeItem> nodes, out NodeItem firstNode);
            RebuildPrimaryTree(nodes);
            UpdateSelection(sender, firstNode, nodes);
            UpdatePageState(sender, firstNode, CurrentNode, EmbeddedPayload.ReadInt32(60880) != 0);
            UpdateMenuVisibility(sender, new List<PageItem>());
            UpdatePrimarySummary(nodes);
        }
        /// <summary>
        /// 生成结果列表
        /// </summary>
        /// <param name="sender"></param>
        private void LoadSecondaryTree(object sender) {
            // Only isReordering stops this path. Unlike RebuildTree, suppressRebuild is not
            // checked.
            if (isReordering) return;
            var items = TreeListHelper.CollectNodesOfType<PageItem>(treeList2);
            UpdateSelectionMenu(sender, CurrentNode, items);
            UpdateSecondarySummary(items);
        }
        /// <summary>
        /// 统计的选值
        /// </summary>
        /// <param name="nodes"></param>
        private void UpdatePrimarySummary(List<NodeItem> nodes) {
            var labels = AlignmentLabelsSource.Create();
            // sameCode holds when the number of distinct Code values equals a payload value.
            // hasMany compares the node count with another payload value.
            bool sameCode = nodes.Select(node => node.Code).Distinct().Count() == EmbeddedPayload.ReadInt32(60884);
            bool hasMany = nodes.Count > EmbeddedPayload.ReadInt32(60888);
            primaryCaptionItem.Visibility = (BarItemVisibility)EmbeddedPayload.ReadInt32(60892);
            if (sameCode || hasMany) {
                // The caption joins up to four parts: a leading string, a count text, a separator
                // when both conditions hold, and, for sameCode, the summed Amount in the labels'
                // NumberFormat plus the unit text of one node. For example, amounts 1, 2 and 4 sum
                // to 7 before formatting.
                primaryCaptionItem.Caption = string.Concat(ResourceStrings.GetString(81444),
                    nodes.Count > EmbeddedPayload.ReadInt32(60896) ? string.Format(ResourceStrings.GetString(9998), nodes.Count, Translate(ResourceStrings.GetString(81467), EmbeddedPayload.ReadInt32(60900) != 0)) : string.Empty,
                    sameCode && hasMany ? ResourceStrings.GetString(81480) : string.Empty,
                    sameCode ? string.Concat(ResourceStrings.GetString(81487), Translate(ResourceStrings.GetString(9387), EmbeddedPayload.ReadInt32(60904) != 0), nodes.Sum(node => node.Amount).ToString(labels.NumberFormat), nodes.Count > EmbeddedPayload.ReadInt32(60908) ? nodes[EmbeddedPayload.ReadInt32(60912)].GetUnitText() : string.Empty) : string.Empty);
            }
            else {
                // When neither condition holds, the caption is cleared, but the visibility set
                // above stays.
                primaryCaptionItem.Caption = string.Empty;
            }
        }

        /// <param name="items"></param>
        private void UpdateSecondarySummary(List<PageItem> items) {
            var labels = AlignmentLabelsSource.Create();
            // Repeats the UpdatePrimarySummary logic for treeList2's page items and
            // secondaryCaptionItem, with its own resource string for the count label.
            bool sameCode = items.Select(item => item.Code).Distinct().Count() == EmbeddedPayload.ReadInt32(60916);
            bool hasMany = items.Count > EmbeddedPayload.ReadInt32(60920);
            secondaryCaptionItem.Visibility = (BarItemVisibility)EmbeddedPayload.ReadInt32(60924);
            if (sameCode || hasMany) {
                secondaryCaptionItem.Caption = string.Concat(ResourceStrings.GetString(81444),
                    items.Count > EmbeddedPayload.ReadInt32(60928) ? string.Format(ResourceStrings.GetString(9998), items.Count, Translate(ResourceStrings.GetString(120170), EmbeddedPayload.ReadInt32(60932) != 0)) : string.Empty,
                    sameCode && hasMany ? ResourceStrings.GetString(81480) : string.Empty,
                    sameCode ? string.Concat(ResourceStrings.GetString(81487), Translate(ResourceStrings.GetString(9387), EmbeddedPayload.ReadInt32(60936) != 0), items.Sum(item => item.Amount).ToString(labels.NumberFormat), items.Count > EmbeddedPayload.ReadInt32(60940) ? items[EmbeddedPayload.ReadInt32(60944)].GetUnitText() : string.Empty) : string.Empty);
            }
            else {
                secondaryCaptionItem.Caption = string.Empty;
            }
        }
        /// <summary>
        /// 显示主文件名称
        /// </summary>
        /// <param name="fileName"></param>
        private void ShowStatusMessage(string fileName) {
            statusItem.Visibility = (BarItemVisibility)EmbeddedPayload.ReadInt32(60948);
            // A null fileName shows an empty caption rather than failing.
            statusItem.Caption = fileName ?? string.Empty;
        }

        #region 打包证书界面(直接调用对应的延拓类)
        /// <summary>
        /// 切换界面(直接调用对应的延拓类)
        /// </summary>
        /// <param name="updatePreview">结果预览界面</param>
        /// <param name="updateSummary">结果统计界面</param>
        /// <param name="isExport">是否为剪接到剪切板或文件的场景</param>
        public void SetTreeState(bool updatePreview, bool updateSummary, bool isExport = false) {
            // The two flags are independent, so one call can update both trees. In export mode the
            // preview is rebuilt from treeList3's nodes, which also refreshes treeList. Otherwise
            // treeList is only refreshed.
            if (updatePreview) {
                if (isExport) {
                    TreeListHelper.GetFirstGroupNode(treeList3, out List<NodeItem> nodes, out NodeItem firstNode);
                    RebuildPrimaryTree(nodes);
                }
                else
                    SingletonHolder942.Refresh(treeList);
            }
            // In export mode the summary reloads pages around the current page. Otherwise
            // treeList3 is only refreshed.
            if (updateSummary) {
                if (isExport) {
                    // The current page is passed on as the page to reload, so the summary is
                    // rebuilt around it.
                    var page = CurrentPage;
                    ReloadPages(page);
                }
                else
                    SingletonHolder942.Refresh(treeList3);
            }
        }
        #endregion

        #region 处理列表列的回调
        /// <summary>
        /// 取消重复的文件名
        /// </summary>
        /// <param name="nodes">所有的预览数据项</param>
        private void RebuildPrimaryTree(List<NodeItem> nodes) {
            lock (expandedKeys) { //添加写入锁, 确保不会多处同时修改队列
                // The set is cleared before refilling, so keys from nodes that are gone are
                // dropped and each key held is one present now.
                expandedKeys.Clear();
                foreach (var node in nodes) {
                    foreach (var item in node.Items) {
                        if (!expandedKeys.Contains(item.Key)) { //如果在原集合中没有找到此项, 则添加, 确保只添加一次
                            var added = expandedKeys.Add(item.Key);
                        }
                    }
                }
            }
            // The refresh runs after the lock is released, so the tree redraws from the complete
            // key set.
            SingletonHolder942.Refresh(treeList);
        }
        #endregion
    }
}
