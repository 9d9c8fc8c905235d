using System.Collections.Generic;

namespace App
{
    // Members of the program's own types that the call proxies SingletonHolder0012 ..
    // SingletonHolder1028 reach and that no other file declares.

    public partial class ColumnMapping
    {
        /// <summary>
        /// The worksheet the report columns are read from.
        /// </summary>
        public string SheetName { get; set; } = string.Empty;

        public int ColsIndex { get; set; }

        public int ColsQuantity { get; set; }
    }

    public partial class DocumentPathHolder
    {
        public int UnitColumn { get; set; }

        /// <summary>
        /// The reference of the range the user picked on the sheet.
        /// </summary>
        public string RangeAddress { get; set; } = string.Empty;
    }

    public partial class PriceService
    {
        public int TrackingCodeColumn { get; set; } = 2;
    }

    public partial class PriceWorkingData
    {
        /// <summary>
        /// The entries read from the price sheet.
        /// </summary>
        public List<EntryItem> Entries { get; set; } = new List<EntryItem>();
    }

    public partial class NodeState
    {
        public string Subject { get; set; }
    }
}
