// Stand-in for the DevExpress WinForms suite: DevExpress.Utils and its sub-namespaces.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum ToolTipAnchor { Default, Object, Cursor }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum SvgImageColorizationMode { Default, None, Full, CommonPalette }

    public partial class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }

    public partial class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseLinkColor { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public partial class AppearanceObject
    {
        public static Font DefaultFont => Control.DefaultFont;
        public Font Font { get; set; } = Control.DefaultFont;
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public float FontSizeDelta { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public partial class SerializableAppearanceObject : AppearanceObject
    {
    }

    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }

    public partial class ToolTipItemCollection : Collection<BaseToolTipItem>
    {
        public ToolTipTitleItem AddTitle(string text)
        {
            ToolTipTitleItem item = new ToolTipTitleItem { Text = text };
            Add(item);
            return item;
        }

        public ToolTipSeparatorItem AddSeparator()
        {
            ToolTipSeparatorItem item = new ToolTipSeparatorItem();
            Add(item);
            return item;
        }
    }

    public abstract partial class BaseToolTipItem
    {
    }

    public partial class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; } = "";
    }

    public partial class ToolTipTitleItem : ToolTipItem
    {
    }

    public partial class ToolTipSeparatorItem : BaseToolTipItem
    {
    }

    public partial class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
    }

    public partial class ToolTipControlInfo
    {
        public object Object { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public SuperToolTip SuperTip { get; set; }

        internal string GetHint()
        {
            List<string> lines = new List<string>();
            foreach (string line in new[] { Title, Text })
            {
                if (!string.IsNullOrEmpty(line))
                {
                    lines.Add(line);
                }
            }
            if (SuperTip != null)
            {
                foreach (BaseToolTipItem item in SuperTip.Items)
                {
                    lines.Add(item is ToolTipItem text ? text.Text : "");
                }
            }
            return string.Join(Environment.NewLine, lines);
        }
    }

    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public partial class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private object activeObject;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public int AutoPopDelay { get; set; } = 5000;
        public int InitialDelay { get; set; } = 500;
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void Attach(Control control)
        {
            control.MouseMove += (sender, e) => ShowHint(control, e.Location);
            control.MouseLeave += (sender, e) =>
            {
                activeObject = null;
                toolTip.Hide(control);
            };
        }

        private void ShowHint(Control control, Point position)
        {
            ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, position);
            GetActiveObjectInfo?.Invoke(this, args);
            object current = args.Info?.Object;
            if (current != null && Equals(current, activeObject))
            {
                return;
            }
            activeObject = current;
            if (args.Info == null)
            {
                toolTip.Hide(control);
                return;
            }
            toolTip.InitialDelay = InitialDelay;
            toolTip.Show(args.Info.GetHint(), control, position.X + 16, position.Y + 16, AutoPopDelay);
        }
    }

    public partial class ImageCollectionStreamer
    {
    }

    public partial class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
        public ImageCollectionStreamer ImageStream { get; set; }
        public Images Images { get; } = new Images();
    }

    public partial class SvgImageCollection : Component, ISupportInitialize
    {
        private readonly Dictionary<string, SvgImage> images = new Dictionary<string, SvgImage>();
        public SvgImageCollection(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
        public void Add(string name, SvgImage image) { images[name] = image; }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    public partial class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
        public Brush GetSolidBrush(Color color) => new SolidBrush(color);
        public Pen GetPen(Color color) => new Pen(color);
        public void FillRectangle(Brush brush, Rectangle bounds) => Graphics.FillRectangle(brush, bounds);
        public void DrawRectangle(Pen pen, Rectangle bounds) => Graphics.DrawRectangle(pen, bounds);
        public void DrawImage(Image image, Rectangle bounds) => Graphics.DrawImage(image, bounds);

        public void DrawSvgImage(SvgImage image, Rectangle bounds, ISvgPaletteProvider palette)
        {
        }
    }
}

namespace DevExpress.Utils.Design
{
    public interface ISvgPaletteProvider
    {
    }
}

namespace DevExpress.Utils.Svg
{
    [Serializable]
    public partial class SvgImage
    {
        public SvgImage()
        {
        }

        // Resources build their images from the file stream; the stand-in draws nothing, so the
        // content is not kept.
        public SvgImage(System.IO.Stream stream)
        {
        }
    }

    public static partial class SvgPaletteHelper
    {
        public static ISvgPaletteProvider GetSvgPalette(UserLookAndFeel lookAndFeel, ObjectState state)
        {
            SvgPalette palette = DevExpress.Skins.CommonSkins.GetSkin(lookAndFeel).SvgPalettes[DevExpress.Skins.Skin.DefaultSkinPaletteName];
            return palette.CustomPalette ?? palette;
        }
    }

    public partial class SvgColor
    {
        public SvgColor(string name, Color value)
        {
            Name = name;
            Value = value;
        }
        public string Name { get; }
        public Color Value { get; }
    }

    public partial class SvgPalette : ISvgPaletteProvider
    {
        public List<SvgColor> Colors { get; } = new List<SvgColor>();
        public SvgPalette CustomPalette { get; set; }
    }
}

namespace DevExpress.Utils.Menu
{
    public enum DXMenuItemPriority { Normal, Low, High }

    public partial class DXMenuItemCollection : Collection<DXMenuItem>
    {
    }

    public partial class DXMenuItem
    {
        public DXMenuItem() : this("") { }

        public DXMenuItem(string caption) { Caption = caption; }

        public DXMenuItem(string caption, EventHandler click, Image image, DXMenuItemPriority priority) : this(caption)
        {
            Click += click;
            Image = image;
        }

        public DXMenuItem(string caption, EventHandler click, SvgImage svgImage, DXMenuItemPriority priority) : this(caption)
        {
            Click += click;
            SvgImage = svgImage;
        }

        public string Caption { get; set; }
        public Image Image { get; set; }
        public SvgImage SvgImage { get; set; }
        public bool BeginGroup { get; set; }
        public Shortcut Shortcut { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public event EventHandler Click;
        internal void GenerateClickEvent() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public partial class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }

    public partial class DXPopupMenu : DXSubMenuItem
    {
        public void ShowPopup(Control control, Point position)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            Fill(strip.Items, Items);
            strip.Show(control, position);
        }

        private static void Fill(ToolStripItemCollection target, DXMenuItemCollection items)
        {
            foreach (DXMenuItem item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                if (item.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Caption, item.Image) { Enabled = item.Enabled };
                if (item is DXSubMenuItem sub)
                {
                    Fill(menuItem.DropDownItems, sub.Items);
                }
                else
                {
                    DXMenuItem source = item;
                    menuItem.Click += (sender, e) => source.GenerateClickEvent();
                }
                target.Add(menuItem);
            }
        }
    }
}

namespace DevExpress.Utils.Behaviors
{
    public partial class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Extensions
{
    public static partial class ControlExtensions
    {
    }
}
