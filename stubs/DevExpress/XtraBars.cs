// Stand-in for the DevExpress WinForms suite: DevExpress.XtraBars and its sub-namespaces.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public enum BarItemLinkAlignment { Default, Left, Right }

    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class BarItemImageOptions
    {
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public partial class BarItem : Component
    {
        public string Caption { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemDoubleClick;

        public virtual void PerformClick()
        {
            if (Enabled)
            {
                OnClick();
                ItemClick?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        protected virtual void OnClick()
        {
        }

        internal void PerformDoubleClick()
        {
            if (Enabled)
            {
                ItemDoubleClick?.Invoke(this, new ItemClickEventArgs(this));
            }
        }
    }

    public partial class BarButtonItem : BarItem
    {
        public bool Down { get; set; }
    }

    public partial class BarCheckItem : BarItem
    {
        private bool isChecked;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
                }
            }
        }

        public event ItemClickEventHandler CheckedChanged;

        protected override void OnClick()
        {
            Checked = !Checked;
        }
    }

    public partial class BarStaticItem : BarItem
    {
    }

    public partial class BarHeaderItem : BarItem
    {
    }

    public partial class BarSubItem : BarItem
    {
    }

    public partial class BarButtonGroup : BarItem
    {
    }

    public partial class BarEditItem : BarItem
    {
    }

    public partial class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
            {
                Add(item);
            }
        }
    }

    public partial class BarManager : Component
    {
        public BarManager() { }
    }

    public partial class PopupControlContainer : PanelControl
    {
        public PopupControlContainer(IContainer container) { container?.Add(this); }
        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }

        public void ShowPopup(Point location)
        {
            ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            Visible = true;
            dropDown.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = Size });
            dropDown.Show(location);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice, OfficeUniversal, Office2019 }

    public enum RibbonMdiMergeStyle { Default, Always, OnlyWhenMaximized, Never }

    public delegate void LinksChangedEventHandler(CollectionChangeEventArgs e);

    public partial class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
    }

    public partial class RibbonBarItems : BarItems
    {
    }

    public partial class RibbonBarManager : BarManager
    {
    }

    public partial class RibbonPageGroup : Component
    {
        public string Text { get; set; } = "";
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    public partial class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
    }

    public partial class RibbonPage : Component
    {
        public string Text { get; set; } = "";
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    public partial class RibbonPageCollection : Collection<RibbonPage>
    {
    }

    public partial class RibbonPageChangingEventArgs : CancelEventArgs
    {
        public RibbonPageChangingEventArgs(RibbonPage page) { Page = page; }
        public RibbonPage Page { get; }
    }

    public delegate void RibbonPageChangingEventHandler(object sender, RibbonPageChangingEventArgs e);

    public partial class RibbonMergeEventArgs : EventArgs
    {
    }

    public delegate void RibbonMergeEventHandler(object sender, RibbonMergeEventArgs e);

    public partial class RibbonControl : Control, ISupportInitialize
    {
        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public void BeginInit() { }
        public void EndInit() { }

        protected override Size DefaultSize => new Size(400, 30);

        // Drawn plainly: one button per item on a tool strip; clicking a button clicks the item.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            foreach (BarItem item in Items)
            {
                ToolStripButton button = new ToolStripButton { Tag = item, DoubleClickEnabled = true };
                button.Click += (sender, args) => item.PerformClick();
                button.DoubleClick += (sender, args) => item.PerformDoubleClick();
                strip.Items.Add(button);
            }
            // Captions and states are read again whenever the pointer comes to the strip.
            strip.MouseEnter += (sender, args) => ShowItems(strip);
            ShowItems(strip);
            Controls.Add(strip);
        }

        private static void ShowItems(ToolStrip strip)
        {
            foreach (ToolStripButton button in strip.Items)
            {
                BarItem item = (BarItem)button.Tag;
                button.Text = item.Caption;
                button.Enabled = item.Enabled;
                button.Visible = item.Visibility != BarItemVisibility.Never;
                button.Checked = item is BarButtonItem pressed && pressed.Down || item is BarCheckItem check && check.Checked;
            }
        }
    }

    public partial class RibbonStatusBar : Control
    {
    }

    public partial class BackstageViewItemEventArgs : EventArgs
    {
    }

    public delegate void BackstageViewItemEventHandler(object sender, BackstageViewItemEventArgs e);

    public partial class BackstageViewItemBase : Component
    {
        public string Caption { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public SuperToolTip SuperTip { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public event BackstageViewItemEventHandler ItemClick;
    }

    public partial class BackstageViewButtonItem : BackstageViewItemBase
    {
    }

    public partial class BackstageViewTabItem : BackstageViewItemBase
    {
    }

    public partial class BackstageViewItemSeparator : BackstageViewItemBase
    {
    }

    public partial class BackstageViewClientControl : Panel
    {
    }

    public partial class BackstageViewControl : Control, ISupportInitialize
    {
        public List<BackstageViewItemBase> Items { get; } = new List<BackstageViewItemBase>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class RecentItemControl : Control
    {
        public string Title { get; set; }
    }

    public partial class RecentStackPanel : Component
    {
    }

    public partial class RecentPinItem : Component
    {
    }
}

namespace DevExpress.XtraBars.Commands
{
    public partial class CommandBarGalleryDropDown : Component
    {
        public CommandBarGalleryDropDown(IContainer container) { container?.Add(this); }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public partial class DockManager : Component
    {
    }
}
