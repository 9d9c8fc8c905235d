// Members of program classes that the call proxies stand for.

// The cell functions reach the open project's lookups under this name.
global using WorkbookManager = App.Localizer;

using System.Linq;
using DevExpress.Spreadsheet;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
    public partial class Building : IDescribable
    {
        string IDescribable.GetDisplayText() => Name;

        string IDescribable.GetChildrenSummary() => Description;

        string IDescribable.GetPath() => FileName;
    }

    public partial class DocumentPathHolder
    {
        // The column of the item codes.
        public int CodeColumn { get; set; }
    }

    public partial class FileHeader
    {
        // The password checks of locked content, under the names its callers use.
        public bool TryUnlock(string password, bool keep) => Verify(password, keep);

        public bool Contains(string password, bool keep) => Verify(password, keep);

        public bool CheckName(string password, bool keep) => Verify(password, keep);
    }

    public partial class FileNode
    {
        // The layer of the drawing file the node stands for.
        public string LayerName { get; set; }
    }

    public partial class NodeState
    {
        public string Note { get; set; }

        public string Keywords { get; set; }

        public string Author { get; set; }

        public string Title { get; set; }

        public string Comments { get; set; }
    }

    public partial class NameCollection
    {
        public string Title { get; set; }
    }

    public partial class PriceService
    {
        // The range of the workbook the prices were read from, as its A1 reference.
        public string RangeAddress { get; set; } = string.Empty;
    }

    public partial class ReportInfo
    {
        // The option the report editor shows as a check box and saves with the content.
        public bool IsOptionChecked { get; set; }
    }

    public partial class Localizer
    {
        /// <summary>
        /// Writes a line to the program's log without showing it.
        /// </summary>
        public static void Log(string message) => WriteLog(message, false);

        /// <summary>
        /// The library entry a reference such as "Entry!A1" points to, by the entry's name or
        /// key before the '!'.
        /// </summary>
        public bool TryParseReference(string reference, out EntryRoot entry)
        {
            entry = null;
            int separator = (reference ?? string.Empty).LastIndexOf('!');
            return separator > 0 && TryFindEntry(reference.Substring(0, separator), out entry);
        }

        /// <summary>
        /// The field bound to the cell at the A1 address of the named record of the open project:
        /// its book, sheet and address with the cell's text.
        /// </summary>
        public bool TryGetCellItem(string book, string address, string sheet, ref CellItem2 field)
        {
            RecordItem record = Records.FirstOrDefault(candidate => candidate.Name == book || candidate.Name == sheet);
            int row = 0;
            if (record == null || !CellItem.IsValidCellRef(address, ref row))
            {
                return false;
            }
            string letters = new string(address.Replace("$", string.Empty).TakeWhile(char.IsLetter).ToArray()).ToUpperInvariant();
            int column = letters.Aggregate(0, (total, letter) => total * 26 + letter - 'A' + 1) - 1;
            CellItem cell = record.Root.FindCell(row - 1, column, true);
            if (cell == null)
            {
                return false;
            }
            field = new CellItem2 { TableName = book, SheetKey = sheet, Name = address };
            field.SetText(System.Convert.ToString(cell.Value));
            return true;
        }
    }

    public sealed partial class MainRibbonForm2
    {
        /// <summary>
        /// Shows the drawing's page and passes the item to the open view.
        /// </summary>
        public void OpenDrawing(Drawing2 drawing, ItemRecord item)
        {
            FocusNode(drawing);
            if (item != null)
            {
                UpdateNodeData(drawing, item);
            }
        }

        public TreeListNode AppendNode(string id, string caption, string path) => AddNode(id, caption, path);

        /// <summary>
        /// Focuses the node of the page in the profile tree; null when the page has none.
        /// </summary>
        public TreeListNode SelItem(PageItem page)
        {
            TreeListNode node = TreeListHelper.FindProfileNode(treeList2, page);
            if (node != null)
            {
                treeList2.FocusedNode = node;
            }
            return node;
        }
    }

    public partial class RangeSegment
    {
        public string Code { get; set; }

        public double Length { get; set; }

        public int Count { get; set; }
    }

    public sealed partial class SpreadsheetForm
    {
        [System.Serializable]
        internal sealed class WorksheetNameProvider
        {
            public static System.Func<Worksheet, string> NameSelector;

            public static readonly WorksheetNameProvider Instance = new WorksheetNameProvider();

            internal string GetName(Worksheet worksheet) => worksheet.Name;
        }
    }

    public sealed partial class SpreadsheetMainForm
    {
        [System.Serializable]
        internal sealed class SheetNameSource
        {
            public static System.Func<Worksheet, string> SheetNameSelector;

            public static readonly SheetNameSource Default = new SheetNameSource();

            internal string GetSheetName(Worksheet worksheet) => worksheet.Name;
        }
    }
}
