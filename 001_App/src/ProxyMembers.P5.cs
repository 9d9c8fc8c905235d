// Members of program classes that the p5 call proxies stand for.

namespace App
{
    public partial class Building : IDescribable
    {
        string IDescribable.GetDisplayText() => Name;

        string IDescribable.GetChildrenSummary() => Description;

        string IDescribable.GetPath() => FileName;
    }

    public partial class ColumnMapping
    {
        public int IndexColumn { get; set; }

        public int QuantityColumn { get; set; }

        public int FactorColumn { get; set; }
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
    }

    public partial class TreeNodeData
    {
        // Whether the page is checked in the page tree.
        public bool IsChecked { get; set; }
    }

    public partial class ReportInfo
    {
        // The option the report editor shows as a check box and saves with the content.
        public bool IsOptionChecked { get; set; }
    }
}
