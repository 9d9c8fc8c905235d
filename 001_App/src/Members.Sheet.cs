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
