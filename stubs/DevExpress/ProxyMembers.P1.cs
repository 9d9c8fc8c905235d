// Stand-in for the DevExpress WinForms suite: members of the ribbon, bar, tab, tree list and
// drawing types that the program's call proxies (SingletonHolder0012 .. SingletonHolder1028) reach.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public partial class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public partial class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public partial class BarItem
    {
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public BarShortcut ItemShortcut { get; set; }
    }

    public partial class BarItemImageOptions
    {
        private BarItemImageOptions itemNormal;

        public SvgImageColorizationMode SvgImageColorizationMode { get; set; }

        /// <summary>
        /// The images shown while the item is in its normal state.
        /// </summary>
        public BarItemImageOptions ItemNormal => itemNormal ?? (itemNormal = new BarItemImageOptions());
    }

    public partial class PopupControlContainer
    {
        public void HidePopup()
        {
            (Parent as ToolStripDropDown)?.Close();
            Visible = false;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonPage
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object Tag { get; set; }
    }

    public partial class RibbonPageGroupCollection
    {
        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups)
            {
                Add(group);
            }
        }
    }

    public partial class RibbonControl
    {
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        public BarItem SearchEditItem { get; } = new BarButtonItem();
        public event RibbonMergeEventHandler UnMerge;
    }

    public partial class RibbonStatusBarItemLinkCollection : Collection<BarItem>
    {
    }

    public partial class RibbonStatusBar
    {
        private readonly List<BarItem> merged = new List<BarItem>();

        public RibbonStatusBarItemLinkCollection ItemLinks { get; } = new RibbonStatusBarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }

        /// <summary>
        /// Shows the child bar's items after this bar's own ones.
        /// </summary>
        public void MergeStatusBar(RibbonStatusBar statusBar)
        {
            foreach (BarItem item in statusBar.ItemLinks.Where(item => !ItemLinks.Contains(item)).ToList())
            {
                ItemLinks.Add(item);
                merged.Add(item);
            }
        }

        /// <summary>
        /// Takes the items a merge added back off this bar.
        /// </summary>
        public void UnMergeStatusBar()
        {
            foreach (BarItem item in merged)
            {
                ItemLinks.Remove(item);
            }
            merged.Clear();
        }
    }

    public partial class BackstageViewTabItem
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceSelected { get; } = new AppearanceObject();
    }

    public partial class BackstageViewControl
    {
        public bool VisibleInDesignTime { get; set; }
        public BackstageViewTabItem SelectedTab { get; set; }
    }

    public partial class RecentItemControl
    {
        public BorderStyles BorderStyle { get; set; }
        public int SelectedTabIndex { get; set; }
    }

    public partial class RecentStackPanel
    {
        public string Name { get; set; }
    }
}

namespace DevExpress.XtraTab
{
    public partial class XtraTabControl
    {
        public DefaultBoolean ShowTabHeader { get; set; }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public partial class XtraTabbedMdiManager
    {
        public BorderStyles BorderStylePage { get; set; }
    }
}

namespace DevExpress.XtraTreeList
{
    using DevExpress.XtraTreeList.Nodes;

    public partial class BeforeDragNodeEventArgs
    {
        public bool CanDrag { get; set; } = true;

        private List<TreeListNode> nodes;

        /// <summary>
        /// The nodes being dragged: the tree's selection when the dragged node is part of it,
        /// otherwise the dragged node alone, unless a handler set them.
        /// </summary>
        public List<TreeListNode> Nodes
        {
            set { nodes = value; }
            get
            {
                if (nodes != null)
                {
                    return nodes;
                }
                TreeList tree = Node?.TreeList;
                if (tree != null && tree.Selection.Contains(Node))
                {
                    return tree.Selection.ToList();
                }
                return Node == null ? new List<TreeListNode>() : new List<TreeListNode> { Node };
            }
        }
    }
}
