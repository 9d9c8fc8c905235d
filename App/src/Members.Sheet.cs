using DevExpress.Spreadsheet;

namespace App
{
    public partial class RecordItem
    {
        /// <summary>
        /// The font size every style of the record's sheets takes; 0 keeps the styles as they are.
        /// </summary>
        public double FontSize { get; set; }

        /// <summary>
        /// The number the record's rows are counted from.
        /// </summary>
        public int RowNumberBase { get; set; }
    }

    public partial class CellItem
    {
        /// <summary>
        /// Set on cells the user marked or a fill reached.
        /// </summary>
        public bool IsMarked { get; set; }
    }

    /// <summary>
    /// What a template says about one cell: its name, whether it may be edited and whether its
    /// grid is shown. Kept in the cell's Tag.
    /// </summary>
    public sealed class CellTag
    {
        public string Name { get; set; }

        public bool Enabled { get; set; } = true;

        public bool ShowGrid { get; set; }
    }

    public static partial class CellExtensions
    {
        /// <summary>
        /// The cell's template tag, made on first use.
        /// </summary>
        public static CellTag GetTag(this Cell inCell)
        {
            CellTag tag = inCell.Tag as CellTag;
            if (tag == null)
            {
                inCell.Tag = tag = new CellTag();
            }
            return tag;
        }

        public static bool GetReadOnly(this Cell inCell)
        {
            CellTag tag = inCell.Tag as CellTag;
            return tag != null && !tag.Enabled;
        }

        public static void ResetReadOnly(this Cell inCell)
        {
            CellTag tag = inCell.Tag as CellTag;
            if (tag != null)
            {
                tag.Enabled = true;
            }
        }

        /// <summary>
        /// Binds the workbook to a record and cell; TryGetWorkbookInfo reads it back.
        /// </summary>
        public static void SetWorkbookInfo(IWorkbook inBook, CellValueBinding inBinding)
        {
            inBook.Tag = inBinding;
        }
    }
}

namespace App
{
    public sealed partial class FunctionExpressionVisitor
    {
        /// <summary>
        /// The text arguments of the program's own functions in the formula: the names of the
        /// items they read.
        /// </summary>
        public System.Collections.Generic.List<string> Names
        {
            get { return XGetFuncBasePrms; }
        }

        /// <summary>
        /// The function of the last call visited; calls are visited inner first, so this is the
        /// outermost one.
        /// </summary>
        public DevExpress.Spreadsheet.Functions.IFunction LastFunction { get; private set; }
    }

    public static class ValueExtensions
    {
        public static string ToStringOrDefault(this object value)
        {
            return value == null ? null : System.Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
        }

        public static bool HasName(this DevExpress.Spreadsheet.Functions.IFunction function)
        {
            return !string.IsNullOrEmpty(function.Name);
        }
    }
}

namespace App
{
    internal sealed partial class CellContext
    {
        private CellItem StyledCell
        {
            get { return TheCurrentDxCell ?? TheDxCell; }
        }

        public System.Drawing.Color FillColor
        {
            get { return StyledCell.FillColor == 0 ? System.Drawing.Color.Empty : System.Drawing.Color.FromArgb(StyledCell.FillColor); }
        }

        public System.Drawing.Color FontColor
        {
            get { return StyledCell.FontColor == int.MinValue || StyledCell.FontColor == 0 ? System.Drawing.Color.Empty : System.Drawing.Color.FromArgb(StyledCell.FontColor); }
        }

        /// <summary>
        /// Cells keep no borders, so the border style is empty and its colour unset.
        /// </summary>
        public string BorderStyle
        {
            get { return string.Empty; }
        }

        public System.Drawing.Color BorderColor
        {
            get { return System.Drawing.Color.Empty; }
        }
    }

    public partial class PathLayer
    {
        /// <summary>
        /// A copy holding only the cells under the given column keys.
        /// </summary>
        public PathLayer Clone(System.Collections.Generic.IEnumerable<int> keys)
        {
            PathLayer copy = new PathLayer { Index = Index };
            foreach (int key in keys)
            {
                CellItem item;
                if (Items.TryGetValue(key, out item))
                {
                    copy.Items[key] = item.Clone(true);
                }
            }
            return copy;
        }
    }
}

namespace App
{
    public partial class FileDetails
    {
        /// <summary>
        /// Whether a dropped field also writes its caption.
        /// </summary>
        public bool ShowCaption { get; set; }

        /// <summary>
        /// Whether a dropped field also writes its number format.
        /// </summary>
        public bool ShowFormat { get; set; }
    }
}

namespace App
{
    /// <summary>
    /// A library as the target of a parsed cell reference: the cell address and the sheet (item)
    /// name.
    /// </summary>
    public partial class EntryRoot
    {
        public string Address { get; set; }

        public string WorksheetName { get; set; }

        public string GetAddress()
        {
            return Address;
        }

        public string GetWorksheetName()
        {
            return WorksheetName;
        }

        /// <summary>
        /// The document of the item the sheet name names.
        /// </summary>
        public bool TryFindSheet(string sheetName, ref DocumentInfo document)
        {
            LibraryItem item = Items.Find(candidate => candidate.Document != null && candidate.Document.Name == sheetName);
            if (item == null)
            {
                return false;
            }
            document = item.Document;
            return true;
        }
    }
}

namespace App
{
    public partial class CellRule
    {
        public string GetDataType()
        {
            return DataType;
        }

        public int GetWidth()
        {
            return Length;
        }

        public string GetFormat()
        {
            return Format;
        }
    }

    public abstract partial class DocumentSession
    {
        /// <summary>
        /// Whether work on the document (a load or a save) is running.
        /// </summary>
        public SessionWork State { get; } = new SessionWork();
    }

    public sealed class SessionWork
    {
        public bool IsBusy { get; set; }
    }
}
