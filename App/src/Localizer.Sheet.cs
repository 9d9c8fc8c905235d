using System.Collections.Generic;
using System.Drawing;

namespace App
{
    /// <summary>
    /// The lookups the drop handlers make: the items a dragged entry names. The project keeps no
    /// catalogue of library fields, catalogue rows or template sources, so an item is made from
    /// the ids the drag carried, and a source file yields no items.
    /// </summary>
    public partial class Localizer
    {
        /// <summary>
        /// A library field from its code, name and table; false without a name.
        /// </summary>
        public bool TryCreateItem(string code, string name, string tableName, out CellItem2 item)
        {
            item = string.IsNullOrEmpty(name) ? null : new CellItem2 { Code = code, Name = name, TableName = tableName };
            return item != null;
        }

        /// <summary>
        /// A catalogue row from its type, organisation and name; false without a name.
        /// </summary>
        public bool TryFindRecord(string type, string orgName, string name, ref GridRowItem row)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            row = new GridRowItem { Type = type, OrgName = orgName, Name = name };
            return true;
        }

        /// <summary>
        /// A template source from its material, warehouse and document numbers; false without a
        /// material number.
        /// </summary>
        public bool TryCreateSource(string material, string warehouse, string document, ref ListItemSource source)
        {
            if (string.IsNullOrEmpty(material))
            {
                return false;
            }
            source = new ListItemSource { MATNR = material, LGNUM = warehouse, VBELN = document };
            return true;
        }

        /// <summary>
        /// The library fields read from a column of a source file: none are kept.
        /// </summary>
        public List<CellItem2> FindCellItems(string sourcePath, string sourceColumn)
        {
            return new List<CellItem2>();
        }

        /// <summary>
        /// The catalogue rows read from a column of a source file: none are kept.
        /// </summary>
        public List<GridRowItem> FindRowItems(string sourcePath, string sourceColumn)
        {
            return new List<GridRowItem>();
        }

        /// <summary>
        /// Charts are drawn by scripts the program does not carry, so no chart is made.
        /// </summary>
        public bool TryRenderChart(int width, string script, string parameters, out ImageLayout layout)
        {
            layout = null;
            return false;
        }
    }

    /// <summary>
    /// A picture and the block of cells it covers on a sheet.
    /// </summary>
    public sealed class ImageLayout
    {
        private readonly Image image;

        public ImageLayout(Image image, int columnCount, int rowCount, bool lockAspectRatio)
        {
            this.image = image;
            ColumnCount = columnCount;
            RowCount = rowCount;
            LockAspectRatio = lockAspectRatio;
        }

        public int ColumnCount { get; }

        public int RowCount { get; }

        public bool LockAspectRatio { get; }

        public Image GetImage()
        {
            return image;
        }

        /// <summary>
        /// The cell block the picture covers.
        /// </summary>
        public ImageLayout GetSource()
        {
            return this;
        }
    }
}

namespace App
{
    public partial class Localizer
    {
        /// <summary>
        /// The rules of a library field: none are kept.
        /// </summary>
        public IList<CellRule> GetRules(string name, string kind, string tableName, bool showAll)
        {
            return new List<CellRule>();
        }

        /// <summary>
        /// The grid definitions with the given names: none are kept.
        /// </summary>
        public List<CellRule> GetGridRows(List<string> names)
        {
            return new List<CellRule>();
        }

        /// <summary>
        /// Reads a library field again from the catalogue: there is none, so nothing is read.
        /// </summary>
        public bool TryUpdate(string code, string libraryId, string itemId, ref CellItem2 item)
        {
            return false;
        }
    }
}
