// Stand-in for the DevExpress WinForms suite: members the program reaches through the call
// proxies that the other stand-in files do not hold. Plain state, as the rest of the stand-in.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Spreadsheet.Formulas;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonControl
    {
        private Control applicationButtonDropDownControl;

        /// <summary>
        /// The backstage view the application button opens. When it is hidden again the ribbon
        /// raises AfterApplicationButtonContentControlHidden.
        /// </summary>
        public object ApplicationButtonDropDownControl
        {
            get => applicationButtonDropDownControl;
            set
            {
                if (applicationButtonDropDownControl != null)
                {
                    applicationButtonDropDownControl.VisibleChanged -= OnDropDownControlVisibleChanged;
                }
                applicationButtonDropDownControl = value as Control;
                if (applicationButtonDropDownControl != null)
                {
                    applicationButtonDropDownControl.VisibleChanged += OnDropDownControlVisibleChanged;
                }
            }
        }

        public event EventHandler AfterApplicationButtonContentControlHidden;

        private void OnDropDownControlVisibleChanged(object sender, EventArgs e)
        {
            if (!applicationButtonDropDownControl.Visible)
            {
                AfterApplicationButtonContentControlHidden?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public partial class BackstageViewControl
    {
        public RibbonControl Ribbon { get; set; }
    }

    public partial class RibbonQuickAccessToolbar
    {
        // The captions of the toolbar's links, in their order, as the last layout read or kept.
        private readonly List<string> layout = new List<string>();

        public void SaveLayoutToXml(string xmlFile)
        {
            new XElement("QuickAccessToolbar", layout.Select(caption => new XElement("Link", new XAttribute("Caption", caption)))).Save(xmlFile);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            layout.Clear();
            layout.AddRange(XElement.Load(xmlFile).Elements("Link").Select(link => (string)link.Attribute("Caption")));
        }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public partial class XtraTabbedMdiManager
    {
        public TabButtons HeaderButtons { get; set; } = TabButtons.Default;

        public Form MdiParent { get; set; }
    }
}

namespace DevExpress.XtraSpreadsheet.UI
{
    public partial class SpreadsheetBarController
    {
        public Collection<BarItem> BarItems { get; } = new Collection<BarItem>();
    }
}

namespace DevExpress.XtraSpreadsheet
{
    public partial class ClipboardDataObtainedEventArgs
    {
        /// <summary>
        /// The reference of the cells the clipboard data fills.
        /// </summary>
        public string RangeReference { get; set; }

        /// <summary>
        /// The sheet the clipboard data goes to.
        /// </summary>
        public DevExpress.Spreadsheet.Worksheet Worksheet { get; set; }
    }
}

namespace DevExpress.Spreadsheet
{
    public partial class CellRange
    {
        /// <summary>
        /// Drops the computed values of the workbook, so formulas in the range are worked out
        /// again when read.
        /// </summary>
        public void Calculate()
        {
            Worksheet.Workbook.Version++;
        }
    }

    public partial class Cell
    {
        public ParsedExpression ParsedExpression => parsed;
    }
}

namespace DevExpress.Pdf
{
    public partial class PdfDocumentProcessor
    {
        /// <summary>
        /// The stand-in renders no PDF content: the page comes back as a blank page whose longer
        /// edge has the given length.
        /// </summary>
        public Bitmap CreateBitmap(int pageNumber, int largestEdgeLength)
        {
            Bitmap bitmap = new Bitmap(largestEdgeLength, largestEdgeLength);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
            }
            return bitmap;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum PictureSizeMode { Clip, StretchImage, Zoom, StretchHorizontal, StretchVertical, Squeeze }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemProgressBar
    {
        private int maximum = 100;

        public int Maximum
        {
            get => maximum;
            set { maximum = value; OnChanged(); }
        }

        public int Step { get; set; } = 10;
    }

    public partial class RepositoryItemPictureEdit
    {
        private PictureSizeMode sizeMode = PictureSizeMode.Zoom;

        public PictureSizeMode SizeMode
        {
            get => sizeMode;
            set { sizeMode = value; OnChanged(); }
        }

        public bool AllowFocused { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors
{
    public partial class ProgressBarControl
    {
        public int Position
        {
            get => ((ProgressBar)Editor).Value;
            set => EditValue = value;
        }

        protected override void ApplyProperties()
        {
            ProgressBar bar = (ProgressBar)Editor;
            bar.Maximum = Properties.Maximum;
            bar.Step = Properties.Step;
        }
    }

    public partial class PictureEdit
    {
        protected override void ApplyProperties()
        {
            PictureBox box = (PictureBox)Editor;
            box.SizeMode = Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal
                : Properties.SizeMode == PictureSizeMode.Zoom || Properties.SizeMode == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom
                : PictureBoxSizeMode.StretchImage;
            SetStyle(ControlStyles.Selectable, Properties.AllowFocused);
        }
    }

    public partial class SplitContainerControl
    {
        public SplitCollapsePanel CollapsePanel { get; set; }
    }
}
