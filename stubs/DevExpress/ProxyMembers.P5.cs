// Members of the DevExpress stand-in that the call proxies of the program need. Plain state,
// as the rest of the stand-in.
namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport
    {
        // Whether the preview asks for parameter values before the report is built.
        public bool RequestParameters { get; set; } = true;
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonQuickAccessToolbar
    {
        // Raised when links are added to or removed from the toolbar.
        public event LinksChangedEventHandler LinksChanged;
    }
}

namespace DevExpress.XtraBars
{
    public partial class BarItem
    {
        public int Id { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    using System.ComponentModel;

    public partial class RecentItemControl
    {
        public Component SelectedTab { get; set; }

        public bool ShowTitle { get; set; } = true;
    }
}

namespace DevExpress.XtraBars
{
    using System.Collections.ObjectModel;

    // A link of an item shown in a bar, group or page header.
    public partial class BarItemLink
    {
        public BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool BeginGroup { get; set; }
    }

    public partial class BarItemLinkCollection : Collection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) => Add(item, false);

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonControl
    {
        public int MaxItemId { get; set; }

        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemPictureEdit
    {
        // Whether the picture's context menu (cut, copy, paste, load, save) is shown.
        public bool ShowMenu { get; set; } = true;
    }
}

namespace DevExpress.XtraBars
{
    public partial class BarItem
    {
        // The shortcut text shown beside the caption.
        public string ShortcutKeyDisplayString { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonForm
    {
        public RibbonStatusBar StatusBar { get; set; }
    }
}

namespace DevExpress.XtraTreeList
{
    using DevExpress.XtraTreeList.Nodes;

    public partial class TreeList
    {
        public void ExpandAll()
        {
            foreach (TreeListNode node in GetNodeList())
            {
                node.Expanded = true;
            }
            Invalidate();
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public partial class UserLookAndFeel
    {
        public string ActiveSkinName => SkinName;
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public partial class Parameter
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public partial class ParameterCollection : System.Collections.ObjectModel.Collection<Parameter>
    {
    }
}

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport
    {
        public DevExpress.XtraReports.Parameters.ParameterCollection Parameters { get; } = new DevExpress.XtraReports.Parameters.ParameterCollection();
    }
}

namespace DevExpress.Spreadsheet
{
    public partial class Worksheet
    {
        // Cells work out their formulas each time they are read, so nothing is kept to bring up
        // to date here.
        public void Calculate()
        {
        }
    }
}
