// Stand-in for the DevExpress suite: members the program reaches through its call proxies
// (SingletonHolder103 .. SingletonHolder993) that the other stand-in files do not hold.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;

namespace DevExpress.Utils
{
    public partial class ToolTipItem
    {
        public int LeftIndent { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    public partial class BarStaticItem
    {
        public int LeftIndent { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonControl
    {
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonMdiMergeStyle MdiMergeStyle { get; set; }
        public event RibbonPageChangingEventHandler SelectedPageChanging;
    }

    public partial class RibbonQuickAccessToolbar
    {
    }

    public partial class RibbonPage
    {
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
    }

    public partial class BackstageViewItemBase
    {
        public string Name { get; set; }
    }

    public partial class RecentItemControl : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public partial class XtraTabbedMdiManager : ISupportInitialize
    {
        public TabHeaderLocation HeaderLocation { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraEditors
{
    public static partial class WindowsFormsSettings
    {
        public static DefaultBoolean UseDXDialogs { get; set; }
    }
}

namespace DevExpress.Spreadsheet
{
    public partial class CellRange
    {
        // The cells of the range that the worksheet holds, row by row.
        public IEnumerable<Cell> ExistingCells
        {
            get
            {
                return Worksheet.CellMap.Values.Where(c => Contains(c.RowIndex, c.ColumnIndex))
                    .OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex).ToList();
            }
        }
    }
}

namespace DevExpress.XtraSpreadsheet
{
    public partial interface ISpreadsheetControl
    {
        IList<CellRange> GetSelectedRanges();
    }

    public partial class SpreadsheetControl
    {
        public Rectangle GetCellBounds(int rowIndex, int columnIndex)
        {
            return CellBounds(ActiveWorksheet[rowIndex, columnIndex]);
        }
    }

    public partial class CustomDrawCellEventArgs
    {
        public string Text { get; set; }
    }
}

namespace DevExpress.XtraSpreadsheet.UI
{
    public partial class SpreadsheetBarController
    {
        public SpreadsheetControl Control { get; set; }
    }
}

namespace DevExpress.Pdf
{
    public partial class PdfDocumentProcessor
    {
        private byte[] document;

        public void LoadDocument(string path)
        {
            document = File.ReadAllBytes(path);
        }
    }
}
