using System;

namespace App
{
    // Members of the program's classes that the call proxies SingletonHolder103 .. SingletonHolder993
    // read or write and that the classes did not hold yet.

    /// <summary>
    /// The columns of the report workbook, named as in ColumnMappingForm2.
    /// </summary>
    public partial class ColumnMapping
    {
        public int ColsDmcCode { get; set; }

        public int ColsVtCode { get; set; }

        public int ColsFactor { get; set; }
    }

    /// <summary>
    /// The key columns, named as in ColumnSelectForm.
    /// </summary>
    public partial class DocumentPathHolder
    {
        public int ColsDesc { get; set; }

        public int ColsResult { get; set; }
    }

    public partial class NameCollection
    {
        /// <summary>
        /// When the header's options were last saved.
        /// </summary>
        public DateTime ModifyTime { get; set; }
    }

    public partial class EntryRecord
    {
        /// <summary>
        /// The description a report page filter is tested against.
        /// </summary>
        public DimensionX.Entity.Report.RptDxObjectDescContext ToDescContext() => new DimensionX.Entity.Report.RptDxObjectDescContext();
    }
}
