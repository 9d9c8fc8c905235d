using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList;

namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// The shared instance whose methods serve as selectors and handlers, and the slots that
        /// keep the delegates made from them.
        /// </summary>
        internal sealed partial class DelegateCache
        {
            public static readonly DelegateCache Instance = new DelegateCache();

            public static Predicate<ColumnDef> HasMatchPredicate;
            public static EventHandler TreeItemClickHandler;
            public static EventHandler TreeItemClickHandler2;
            public static Func<PageItem, string> CategoryTextFunc;
            public static Func<PageItem, string> CategoryDisplayFunc;
            public static Func<PageItem, string> FormattedCaptionFunc;
            public static Func<PageItem, string> SubtitleFunc;
            public static Func<PageItem, string> SubtitleTextFunc;
            public static Func<PageItem, string> FormattedSubtitleFunc;
            public static Func<ColumnDef, string> TextSelector;
            public static Func<Tuple<NodeItem, int, bool>, NodeItem> ColumnSelector;
            public static Func<Tuple<NodeItem, int, bool>, int> CountSelector;
            public static Func<Cell2, double> MinOfValuesSelector;
            public static Func<Cell2, double> MinOfSecondValuesSelector;
            public static Func<Cell2, double> AverageOfValuesSelector;
            public static Func<Cell2, double> AverageOfSecondValuesSelector;

            internal string GetName(Drawing2 item)
            {
                return item.Name;
            }

            internal string GetPath(Drawing2 item)
            {
                return item.Path;
            }

            internal NodeItem GetSegment(Tuple<NodeItem, int, bool> usage)
            {
                return usage.Item1;
            }

            internal int GetSize(Tuple<NodeItem, int, bool> usage)
            {
                return usage.Item2;
            }

            internal string GetReportName(NodeItem node)
            {
                return node.DisplayName;
            }

            internal Drawing2 GetReportDrawing(Tuple<Drawing2, int> usage)
            {
                return usage.Item1;
            }

            internal int GetReportCount(Tuple<Drawing2, int> usage)
            {
                return usage.Item2;
            }

            internal string GetDetailName(NodeItem node)
            {
                return node.DisplayName;
            }

            internal Drawing2 GetDetailDrawing(Tuple<Drawing2, int> usage)
            {
                return usage.Item1;
            }

            internal int GetDetailCount(Tuple<Drawing2, int> usage)
            {
                return usage.Item2;
            }

            internal NodeItem SelectColumn(Tuple<NodeItem, int, bool> usage)
            {
                return usage.Item1;
            }

            internal int SelectCount(Tuple<NodeItem, int, bool> usage)
            {
                return usage.Item2;
            }

            internal string GetSetupCaption(NodeItem node)
            {
                return node.Title;
            }

            internal string GetExportCaption(NodeItem node)
            {
                return node.Title;
            }

            internal string GetGroupKey(NodeItem node)
            {
                return node.Key;
            }

            /// <summary>
            /// The cells of the project's workbooks whose drawing formulas name the group.
            /// </summary>
            internal List<ChildItem> GetChildItems(NodeItem node)
            {
                return InstanceHolder007.GetInstance().Records.SelectMany(record => record.CollectReferences(PageKind.Drawing, node.Name)).ToList();
            }

            internal string GetName(PageItem item)
            {
                return item.Name;
            }

            internal string GetCaption(PageItem item)
            {
                return item.Title;
            }

            internal string GetNodeName(PageItem item)
            {
                return item.Name;
            }

            internal double AverageWidth(PageItem item)
            {
                return item.GetWidth();
            }

            internal double AverageNodeWidth(PageItem item)
            {
                return item.GetHeight();
            }

            internal string GetText(ColumnDef column)
            {
                return column.Caption;
            }

            /// <summary>
            /// Whether the column is not marked yet: the search item of the column menu marks the
            /// list when one of them is unmarked, and unmarks it otherwise.
            /// </summary>
            internal bool HasMatch(ColumnDef column)
            {
                return !column.IsMarked;
            }

            // The two entries of the tree menu carry the tree list as their tag and act on the
            // whole tree.
            internal void OnTreeItemClick(object sender, EventArgs e)
            {
                ((sender as DXMenuItem).Tag as TreeList).ExpandAll();
            }

            internal void OnTreeItemClick2(object sender, EventArgs e)
            {
                ((sender as DXMenuItem).Tag as TreeList).CollapseAll();
            }
        }
    }
}
