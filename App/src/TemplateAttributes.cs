using System.Collections.Generic;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// The attributes of a sheet template item, kept as JSON in the item's content. Writing the
    /// item into a sheet puts each attribute into its column of the row being written.
    /// </summary>
    public partial class TemplateAttributes
    {
        public List<TemplateAttribute> Properties { get; set; } = new List<TemplateAttribute>();

        public double ColumnWidth { get; set; }

        /// <summary>
        /// The sheet row the attributes are being written to.
        /// </summary>
        [JsonIgnore]
        public int RowIndex { get; private set; }

        public void SetRowIndex(int row) => RowIndex = row;

        public string Serialize() => JsonConvert.SerializeObject(this);

        public static TemplateAttributes Parse(string content)
        {
            return string.IsNullOrEmpty(content) ? null : JsonConvert.DeserializeObject<TemplateAttributes>(content);
        }
    }

    public partial class TemplateAttribute
    {
        public ValueKind2.AttributeKind Kind { get; set; }

        public object Value { get; set; }

        public int ColumnIndex { get; set; }

        public string NameKey { get; set; }

        public bool Access { get; set; } = true;

        /// <summary>
        /// The text written into the cell of a chart attribute.
        /// </summary>
        public string DisplayText { get; set; }

        public bool ShowGrid { get; set; }
    }

    /// <summary>
    /// The kinds of template attributes and how they show on a cell.
    /// </summary>
    public static partial class ValueKind2
    {
        public enum AttributeKind
        {
            Text,
            Chart
        }

        /// <summary>
        /// The cell name an attribute's name key gives.
        /// </summary>
        public static string ToName(string nameKey) => nameKey;

        /// <summary>
        /// Whether a cell of an attribute with this access stays editable.
        /// </summary>
        public static bool ToEnabled(bool access) => access;
    }

    public partial class ListItemSource : ValueProvider
    {
        public TemplateAttributes GetCollection() => TemplateAttributes.Parse(Content);
    }
}
