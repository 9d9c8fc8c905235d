// Stand-in for the DevExpress WinForms suite: DevExpress.XtraTreeList and its sub-namespaces.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Empty, Cell, Column, Row, Button, StateImage, SelectImage, RowIndicator, Check }

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public partial class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public Point MousePoint { get; internal set; }
    }

    public partial class TreeListOptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public DefaultBoolean ShowTreeLines { get; set; }
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public DrawFocusRectStyle FocusRectStyle { get; set; }
    }

    public partial class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public partial class TreeListOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public partial class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableNodeMenu { get; set; } = true;
        public bool ShowExpandCollapseItems { get; set; } = true;
    }

    public partial class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public partial class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node) : base(node) { }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public partial class BeforeFocusNodeEventArgs : CancelEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public bool CanFocus { get; set; } = true;
    }

    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    public partial class BeforeDragNodeEventArgs : NodeEventArgs
    {
        public BeforeDragNodeEventArgs(TreeListNode node) : base(node) { }
    }

    public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);

    public partial class AfterDropNodeEventArgs : NodeEventArgs
    {
        public AfterDropNodeEventArgs(TreeListNode node) : base(node) { }
    }

    public delegate void AfterDropNodeEventHandler(object sender, AfterDropNodeEventArgs e);

    public partial class CalcNodeDragImageIndexEventArgs : NodeEventArgs
    {
        public CalcNodeDragImageIndexEventArgs(TreeListNode node) : base(node) { }
        public int ImageIndex { get; set; } = -1;
    }

    public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);

    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(TreeListMenu menu, Point point)
        {
            Menu = menu;
            Point = point;
        }
        public TreeListMenu Menu { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
        public bool ShowMenu { get; set; } = true;
        public bool ShowCustomizationMenu { get; set; } = true;
        public bool Handled { get; set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public partial class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, object cellValue)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            Node = node;
            Column = column;
            CellValue = cellValue;
        }
        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object CellValue { get; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public partial class TreeListSelection : Collection<TreeListNode>
    {
    }

    public partial class TreeList : Control, ISupportInitialize
    {
        private TreeListNode focusedNode;
        private int unboundLoad;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
        }

        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListSelection Selection { get; } = new TreeListSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        private ToolTipController toolTipController;

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set
            {
                toolTipController = value;
                value?.Attach(this);
            }
        }

        public BorderStyles BorderStyle { get; set; }
        public BaseEdit ActiveEditor => null;
        public object StateImageList { get; set; }
        public object SelectImageList { get; set; }
        public int RowHeight { get; set; } = -1;

        private int Row => RowHeight > 0 ? RowHeight : Font.Height + 4;

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event BeforeDragNodeEventHandler BeforeDragNode;
        public event AfterDropNodeEventHandler AfterDropNode;
        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;

        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set
            {
                if (focusedNode == value)
                {
                    return;
                }
                BeforeFocusNodeEventArgs before = new BeforeFocusNodeEventArgs(value);
                BeforeFocusNode?.Invoke(this, before);
                if (!before.CanFocus)
                {
                    return;
                }
                focusedNode = value;
                Selection.Clear();
                if (value != null)
                {
                    Selection.Add(value);
                }
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(value));
                Invalidate();
            }
        }

        public void SetFocusedNode(TreeListNode node) => FocusedNode = node;

        public void BeginInit() { }
        public void EndInit() { }

        public void BeginUpdate() { }
        public void EndUpdate() { Invalidate(); }

        public void BeginUnboundLoad() { unboundLoad++; }
        public void EndUnboundLoad() { unboundLoad--; Invalidate(); }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNode node = new TreeListNode { Tag = tag };
            if (nodeData is object[] values)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    node.SetValue(i, values[i]);
                }
            }
            (parentNode == null ? Nodes : parentNode.Nodes).Add(node);
            return node;
        }

        public void DeleteNode(TreeListNode node)
        {
            node?.Owner?.Remove(node);
        }

        public void ClearNodes()
        {
            Nodes.Clear();
            FocusedNode = null;
        }

        public List<TreeListNode> GetNodeList()
        {
            List<TreeListNode> list = new List<TreeListNode>();
            Collect(Nodes, list, null);
            return list;
        }

        public TreeListNode FindNode(Predicate<TreeListNode> match)
        {
            List<TreeListNode> list = new List<TreeListNode>();
            Collect(Nodes, list, match);
            return list.Count > 0 ? list[0] : null;
        }

        public TreeListNode[] FindNodes(Predicate<TreeListNode> match)
        {
            List<TreeListNode> list = new List<TreeListNode>();
            Collect(Nodes, list, match);
            return list.ToArray();
        }

        private static void Collect(TreeListNodes nodes, List<TreeListNode> list, Predicate<TreeListNode> match)
        {
            foreach (TreeListNode node in nodes)
            {
                if (match == null || match(node))
                {
                    list.Add(node);
                }
                Collect(node.Nodes, list, match);
            }
        }

        public int AllNodesCount => GetNodeList().Count;

        public object GetDataRecordByNode(TreeListNode node) => null;

        public void SetNodeIndex(TreeListNode node, int index)
        {
            TreeListNodes owner = node.ParentNode == null ? Nodes : node.ParentNode.Nodes;
            owner.Move(node, index);
            Invalidate();
        }

        public void CollapseAll()
        {
            foreach (TreeListNode node in GetNodeList())
            {
                node.Expanded = false;
            }
            Invalidate();
        }

        private List<TreeListNode> VisibleNodes()
        {
            List<TreeListNode> list = new List<TreeListNode>();
            AddVisible(Nodes, list);
            return list;
        }

        private static void AddVisible(TreeListNodes nodes, List<TreeListNode> list)
        {
            foreach (TreeListNode node in nodes)
            {
                if (!node.Visible)
                {
                    continue;
                }
                list.Add(node);
                if (node.Expanded)
                {
                    AddVisible(node.Nodes, list);
                }
            }
        }

        private int HeaderHeight => Row;

        private List<TreeListColumn> VisibleColumns()
        {
            List<TreeListColumn> list = new List<TreeListColumn>();
            foreach (TreeListColumn column in Columns)
            {
                if (column.Visible)
                {
                    list.Add(column);
                }
            }
            list.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : a.AbsoluteIndex.CompareTo(b.AbsoluteIndex));
            return list;
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeListHitInfo info = new TreeListHitInfo { MousePoint = point, HitInfoType = HitInfoType.Empty };
            int x = 0;
            foreach (TreeListColumn column in VisibleColumns())
            {
                if (point.X >= x && point.X < x + column.Width)
                {
                    info.Column = column;
                }
                x += column.Width;
            }
            if (point.Y < HeaderHeight)
            {
                info.HitInfoType = info.Column != null ? HitInfoType.Column : HitInfoType.None;
                return info;
            }
            List<TreeListNode> rows = VisibleNodes();
            int row = (point.Y - HeaderHeight) / Row;
            if (row < rows.Count)
            {
                info.Node = rows[row];
                info.HitInfoType = HitInfoType.Cell;
            }
            return info;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            TreeListHitInfo info = CalcHitInfo(e.Location);
            if (info.Node != null)
            {
                FocusedNode = info.Node;
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            TreeListHitInfo info = CalcHitInfo(e.Location);
            if (info.Node != null && info.Node.HasChildren)
            {
                info.Node.Expanded = !info.Node.Expanded;
                Invalidate();
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            TreeListHitInfo info = CalcHitInfo(e.Location);
            TreeListMenu menu = info.Node != null ? new TreeListNodeMenu(this) { Node = info.Node } : new TreeListMenu(this);
            PopupMenuShowingEventArgs args = new PopupMenuShowingEventArgs(menu, e.Location);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && args.ShowMenu && menu.Items.Count > 0)
            {
                menu.ShowPopup(this, e.Location);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            GraphicsCache cache = new GraphicsCache(e.Graphics);
            List<TreeListColumn> columns = VisibleColumns();
            int x = 0;
            foreach (TreeListColumn column in columns)
            {
                Rectangle header = new Rectangle(x, 0, column.Width, Row);
                ControlPaint.DrawButton(e.Graphics, header, ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, column.Caption, Font, header, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += column.Width;
            }
            int y = HeaderHeight;
            foreach (TreeListNode node in VisibleNodes())
            {
                x = 0;
                bool focused = node == focusedNode;
                for (int i = 0; i < columns.Count; i++)
                {
                    TreeListColumn column = columns[i];
                    int indent = i == 0 ? node.Level * 16 : 0;
                    Rectangle bounds = new Rectangle(x + indent, y, column.Width - indent, Row);
                    AppearanceObject appearance = new AppearanceObject { Font = Font, ForeColor = focused ? SystemColors.HighlightText : ForeColor, BackColor = focused ? SystemColors.Highlight : BackColor };
                    object value = node.GetValue(column);
                    CustomDrawNodeCellEventArgs args = new CustomDrawNodeCellEventArgs(cache, bounds, appearance, node, column, value);
                    CustomDrawNodeCell?.Invoke(this, args);
                    if (!args.Handled)
                    {
                        using (SolidBrush brush = new SolidBrush(appearance.BackColor))
                        {
                            e.Graphics.FillRectangle(brush, bounds);
                        }
                        TextRenderer.DrawText(e.Graphics, Convert.ToString(value), appearance.Font, bounds, appearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                    x += column.Width;
                }
                y += Row;
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        private readonly Dictionary<int, object> values = new Dictionary<int, object>();

        public TreeListNode()
        {
            Nodes = new TreeListNodes(null, this);
        }

        public TreeListNodes Nodes { get; }
        public TreeListNodes Owner { get; internal set; }
        public TreeList TreeList => Owner?.TreeList;
        public TreeListNode ParentNode => Owner?.ParentNode;
        public object Tag { get; set; }
        public bool Selected { get; set; }
        public bool Expanded { get; set; }
        public bool Visible { get; set; } = true;
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        private bool hasChildren;
        public bool HasChildren { get => hasChildren || Nodes.Count > 0; set => hasChildren = value; }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public int ChildNodesCount => Nodes.Count;

        private int IndexOf(object columnId)
        {
            switch (columnId)
            {
                case int index:
                    return index;
                case TreeListColumn column:
                    return column.AbsoluteIndex;
                case string fieldName:
                    TreeListColumn found = TreeList?.Columns[fieldName];
                    return found == null ? -1 : found.AbsoluteIndex;
                default:
                    return -1;
            }
        }

        public object GetValue(object columnId) => values.TryGetValue(IndexOf(columnId), out object value) ? value : null;

        public void SetValue(object columnId, object value)
        {
            values[IndexOf(columnId)] = value;
            TreeList?.Invalidate();
        }

        public void Remove() => Owner?.Remove(this);
    }

    public partial class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> list = new List<TreeListNode>();
        private readonly TreeList treeList;

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            this.treeList = treeList;
            ParentNode = parentNode;
        }

        public TreeList TreeList => treeList ?? ParentNode?.TreeList;
        public TreeListNode ParentNode { get; }
        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];
        public TreeListNode FirstNode => list.Count > 0 ? list[0] : null;

        public int IndexOf(TreeListNode node) => list.IndexOf(node);

        internal void Add(TreeListNode node)
        {
            node.Owner?.list.Remove(node);
            node.Owner = this;
            list.Add(node);
            // As the real tree does, a tree with nodes and no focused node focuses its first one.
            if (TreeList != null && TreeList.FocusedNode == null)
            {
                TreeList.FocusedNode = TreeList.Nodes.FirstNode;
            }
            TreeList?.Invalidate();
        }

        public TreeListNode Add(object nodeData)
        {
            TreeList owner = TreeList;
            if (owner != null)
            {
                return owner.AppendNode(nodeData, ParentNode);
            }
            TreeListNode node = new TreeListNode();
            Add(node);
            return node;
        }

        public void Remove(TreeListNode node)
        {
            int index = list.IndexOf(node);
            if (list.Remove(node))
            {
                node.Owner = null;
                TreeList owner = TreeList;
                if (owner != null && owner.FocusedNode != null && (owner.FocusedNode == node || owner.FocusedNode.TreeList == null))
                {
                    // Focus moves to the next node, else the previous one, else the parent.
                    owner.FocusedNode = index < list.Count ? list[index] : index > 0 ? list[index - 1] : ParentNode;
                }
                owner?.Invalidate();
            }
        }

        public void Clear()
        {
            foreach (TreeListNode node in list)
            {
                node.Owner = null;
            }
            list.Clear();
            TreeList?.Invalidate();
        }

        internal void Move(TreeListNode node, int index)
        {
            list.Remove(node);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), node);
        }

        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public partial class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    public partial class TreeListColumn
    {
        private int visibleIndex = -1;

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public UnboundColumnType UnboundType { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public int Width { get; set; } = 100;
        internal int AbsoluteIndex { get; set; } = -1;
        public TreeList TreeList { get; internal set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                visibleIndex = value;
                TreeList?.Invalidate();
            }
        }

        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value != Visible)
                {
                    VisibleIndex = value ? int.MaxValue : -1;
                }
            }
        }
    }

    public partial class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly List<TreeListColumn> list = new List<TreeListColumn>();
        private readonly TreeList treeList;

        internal TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }

        public TreeListColumn this[string fieldName] => list.Find(column => column.FieldName == fieldName);

        public void Add(TreeListColumn column)
        {
            column.AbsoluteIndex = list.Count;
            column.TreeList = treeList;
            list.Add(column);
            treeList.Invalidate();
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
            {
                Add(column);
            }
        }

        public IEnumerator<TreeListColumn> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    public partial class TreeListMenu : DXPopupMenu
    {
        public TreeListMenu(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
        public void Show(Point position) => ShowPopup(TreeList, position);
    }

    public partial class TreeListNodeMenu : TreeListMenu
    {
        public TreeListNodeMenu(TreeList treeList) : base(treeList) { }
        public TreeListNode Node { get; internal set; }
    }
}

namespace DevExpress.XtraTreeList.Localization
{
    public enum TreeListStringId { MenuPopup, MenuColumn, MenuFooter, MenuGroupPanel, MenuColumnNotSort, InplaceEditorCalcButtonTooltip, InplaceEditorPickDateButtonTooltip, InplaceEditorPickImageButtonTooltip, RainDropText }

    public partial class TreeListLocalizer
    {
        public static TreeListLocalizer Active { get; set; } = new TreeListResLocalizer();

        public virtual string GetLocalizedString(TreeListStringId id) => id.ToString();
    }

    public partial class TreeListResLocalizer : TreeListLocalizer
    {
    }
}

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    public partial class TreeListViewInfo
    {
    }
}

namespace DevExpress.XtraTreeList.Operations
{
    public abstract partial class TreeListOperation
    {
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract partial class TreeListNodesOperation
    {
    }
}
