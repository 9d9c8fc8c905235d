// Members of the program's own classes that the call proxies read or write and that
// the classes did not have yet.
namespace App
{
    public partial class PriceService
    {
        /// <summary>
        /// The second key column of the price list (the carton count), as in DocumentLocation.
        /// </summary>
        public int CartonCountColumn { get; set; } = 1;
    }

    public partial class ColumnMapping
    {
        /// <summary>
        /// The unit column of the report workbook, as ColumnMappingForm2 names it.
        /// </summary>
        public int ColsUnit { get; set; }
    }

    public partial class FileHeader
    {
        public string Description { get; set; } = string.Empty;
    }
}
