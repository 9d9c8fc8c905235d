// Members of the program's own classes that the call proxies of list p3 read or write and that
// the classes did not have yet.
namespace App
{
    public partial class PriceService
    {
        /// <summary>
        /// The second key column of the price list (the carton count), as in DocumentLocation.
        /// </summary>
        public int CartonCountColumn { get; set; }
    }

    public partial class DocumentPathHolder
    {
        /// <summary>
        /// The first key column, as in DocumentLocation.
        /// </summary>
        public int PriceUnitColumn { get; set; }

        /// <summary>
        /// The second key column, as in DocumentLocation.
        /// </summary>
        public int CartonCountColumn { get; set; }
    }

    /// <summary>
    /// The sheet and columns a report workbook is read from; the names follow ColumnMappingForm2,
    /// which edits them.
    /// </summary>
    public partial class ColumnMapping
    {
        public string ResultSheetName { get; set; }

        public int ColsDmcCode { get; set; }

        public int ColsDesc { get; set; }

        public int ColsUnit { get; set; }
    }

    public partial class FileHeader
    {
        public string Description { get; set; } = string.Empty;
    }
}
