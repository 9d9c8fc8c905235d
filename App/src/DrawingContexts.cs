using System;
using System.Collections.Generic;
using DevExpress.Spreadsheet;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
    /// <summary>
    /// State handed from a handler of the drawing window to the predicates it passes on.
    /// </summary>
    public partial class BeforeDragState
    {
        public BeforeDragNodeEventArgs DragArgs;

        /// <summary>
        /// Only group nodes are dragged along with the checked nodes.
        /// </summary>
        public bool IsDraggedGroupNode(TreeListNode node)
        {
            return node.Tag is NodeItem;
        }
    }

    public partial class CalcDragImageState
    {
        public TreeListNode TargetNode;

        public bool IsTargetNode(TreeListNode node)
        {
            return node == TargetNode;
        }
    }

    public partial class MoveState
    {
        public NodeItem ContextGroup;

        /// <summary>
        /// A copy of the item for the context group.
        /// </summary>
        public PageItem SelectParentOf(PageItem item)
        {
            return item.CloneFor(ContextGroup);
        }
    }

    public partial class NodeMatcher
    {
        public NodeItem Target;

        public bool IsMatch(NodeItem node)
        {
            return node == Target;
        }
    }

    public partial class PageRow
    {
        public NodeItem Node;

        /// <summary>
        /// Rows are matched by id, since a reload gives new group objects.
        /// </summary>
        public bool Matches(NodeItem node)
        {
            return string.Equals(node.Id, Node.Id);
        }
    }

    /// <summary>
    /// Orders drawings by name with the current drawing last.
    /// </summary>
    public partial class ItemComparer
    {
        public Drawing2 CompareTarget;

        public int CompareNames(Drawing2 a, Drawing2 b)
        {
            int last = (a == CompareTarget).CompareTo(b == CompareTarget);
            return last != 0 ? last : string.Compare(a.Name, b.Name, StringComparison.CurrentCulture);
        }
    }

    /// <summary>
    /// Orders groups by name with the selected group last.
    /// </summary>
    public partial class NodeComparer
    {
        public NodeItem ReferenceGroup;

        public int CompareToReferenceGroup(NodeItem a, NodeItem b)
        {
            int last = (a == ReferenceGroup).CompareTo(b == ReferenceGroup);
            return last != 0 ? last : string.Compare(a.Name, b.Name, StringComparison.CurrentCulture);
        }
    }

    /// <summary>
    /// Shows a group in the drawing window when its pages start loading.
    /// </summary>
    public partial class PageLoadWorker
    {
        public MainRibbonForm2 Owner;

        public NodeItem Item;

        public void Run()
        {
            Owner.AddNode(Item);
        }
    }

    /// <summary>
    /// The sheet and selected ranges whose cells are taken as snapshots.
    /// </summary>
    public partial class CellFilter
    {
        public Worksheet filterSheet;

        public IList<CellRange> filterRanges;

        public bool Matches(Cell cell)
        {
            return cell.Worksheet == filterSheet;
        }
    }
}
