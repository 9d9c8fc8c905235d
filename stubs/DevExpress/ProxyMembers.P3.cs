// Stand-in for the DevExpress suite: members of the stand-in types that the program's call
// proxies use and the types did not have yet.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Parser;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Formulas;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.Utils
{
    public static partial class DeserializationSettings
    {
        static readonly HashSet<Type> trustedClasses = new HashSet<Type>();

        /// <summary>
        /// Marks a type as safe to create when a saved report or layout is read back.
        /// </summary>
        public static void RegisterTrustedClass(Type type) => trustedClasses.Add(type);
    }
}

namespace DevExpress.XtraBars
{
    public partial class BarItem
    {
        public string Name { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonPageGroup
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public DefaultBoolean CaptionButtonVisible { get; set; }
    }

    public partial class RibbonMergeEventArgs
    {
        public RibbonControl MergedChild { get; internal set; }
    }

    public partial class RibbonControl
    {
        RibbonPage selectedPage;

        public RibbonControlStyle RibbonStyle { get; set; }
        public string ApplicationButtonText { get; set; }

        public RibbonPage SelectedPage
        {
            get => selectedPage ?? Pages.FirstOrDefault(page => page.Visible);
            set => selectedPage = value;
        }

        public event RibbonMergeEventHandler Merge;
    }

    public partial class BackstageViewTabItem
    {
        public BackstageViewClientControl ContentControl { get; set; }
        public bool Selected { get; set; }
    }

    public partial class BackstageViewControl
    {
        public int SelectedTabIndex { get; set; }
    }

    public partial class RecentItemCollection : Collection<Component>
    {
    }

    public partial class RecentStackPanel
    {
        public RecentItemCollection Items { get; } = new RecentItemCollection();
    }

    public partial class RecentItemControl
    {
        public RecentStackPanel MainPanel { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemMarqueeProgressBar
    {
        public int MarqueeAnimationSpeed { get; set; } = 100;
    }
}

namespace DevExpress.XtraTreeList
{
    public partial class CalcNodeDragImageIndexEventArgs
    {
        public Point PtClient { get; set; }
    }

    public partial class TreeList
    {
        /// <summary>
        /// Expands every parent of the node so that its row is shown.
        /// </summary>
        public void MakeNodeVisible(TreeListNode node)
        {
            for (var parent = node?.ParentNode; parent != null; parent = parent.ParentNode)
                parent.Expanded = true;
            Invalidate();
        }
    }
}

namespace DevExpress.XtraSpreadsheet
{
    public partial class PopupMenuShowingEventArgs
    {
        public DXPopupMenu Menu { get; } = new DXPopupMenu();
    }

    public partial class SpreadsheetControl
    {
        /// <summary>
        /// Asks for a file name and saves the workbook there; false when the user cancels.
        /// </summary>
        public bool SaveDocumentAs(IWin32Window parent)
        {
            using (var dialog = new SaveFileDialog { Filter = "Excel Workbook (*.xlsx)|*.xlsx", DefaultExt = "xlsx" })
                return dialog.ShowDialog(parent) == DialogResult.OK && SaveDocument(dialog.FileName);
        }
    }
}

namespace DevExpress.Spreadsheet
{
    public partial class Cell
    {
        /// <summary>
        /// The formula cells of the workbook that refer to this cell.
        /// </summary>
        public IList<CellRange> GetDependents()
        {
            var dependents = new List<CellRange>();
            foreach (var sheet in Worksheet.Workbook.Worksheets)
            {
                foreach (var formulaCell in sheet.CellMap.Values.Where(cell => cell.HasFormula).ToList())
                {
                    var context = new ParseContext(Worksheet.Workbook) { References = new List<(SymbolRange, string, ReferenceArea)>() };
                    try
                    {
                        FormulaParser<object, Expression, ParseContext>.CellFormulaA1(formulaCell.Formula.Substring(1), context, AstFactory.Instance);
                    }
                    catch (Exception ex) when (ex is ParsingException || ex is NotSupportedException)
                    {
                        continue;
                    }
                    if (context.References.Any(reference => string.Equals(reference.sheet ?? sheet.Name, Worksheet.Name, StringComparison.OrdinalIgnoreCase) && Covers(reference.area)))
                        dependents.Add(formulaCell);
                }
            }
            return dependents;
        }

        bool Covers(ReferenceArea area)
        {
            var first = area.First;
            var second = area.Second.RowType == ReferenceAxisType.None && area.Second.ColumnType == ReferenceAxisType.None ? first : area.Second;
            int top = first.RowType == ReferenceAxisType.None ? 0 : first.RowValue - 1;
            int left = first.ColumnType == ReferenceAxisType.None ? 0 : first.ColumnValue - 1;
            int bottom = second.RowType == ReferenceAxisType.None ? MaxRow : second.RowValue - 1;
            int right = second.ColumnType == ReferenceAxisType.None ? MaxColumn : second.ColumnValue - 1;
            return RowIndex >= Math.Min(top, bottom) && RowIndex <= Math.Max(top, bottom) && ColumnIndex >= Math.Min(left, right) && ColumnIndex <= Math.Max(left, right);
        }
    }
}
