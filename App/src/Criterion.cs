using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// A transformer the report builder applies to the rows read from a calculation sheet: a row
    /// filter, a text filter, a value replacement or a grouping. Transformers are kept with the
    /// project and exported to and imported from JSON files.
    /// </summary>
    public abstract partial class Criterion : IDescribable
    {
        // The editor's files also call a transformer ColumnInfo2 (see ModelNames.cs).

        public string Key { get; set; } = Guid.NewGuid().ToString();

        public string Name { get; set; } = string.Empty;

        public string Value { get; set; } = string.Empty;

        public string Category { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        [JsonIgnore]
        public string Caption => Name;

        /// <summary>
        /// Set for a transformer that extends a built-in one.
        /// </summary>
        public bool IsExtend { get; set; }

        /// <summary>
        /// The kind of transformer; it also picks the transformer's image.
        /// </summary>
        [JsonIgnore]
        public abstract int Kind { get; }

        [JsonIgnore]
        public int PropertyType => Kind;

        public string GetDisplayText() => Name;

        public string GetChildrenSummary() => Description;

        public string GetPath() => Category;

        public Criterion Clone() => Read<Criterion>(ToJson());

        public string ToJson() => JsonConvert.SerializeObject(this, typeof(Criterion), ModelJson.Settings);

        protected static T Read<T>(string json) where T : Criterion => (T)JsonConvert.DeserializeObject<Criterion>(json, ModelJson.Settings);
    }

    /// <summary>
    /// Keeps the rows whose details match a criteria expression.
    /// </summary>
    public partial class FilterDefinition : Criterion
    {
        public FilterDefinition(string name, string criteria)
        {
            Name = name;
            Criteria = criteria;
        }

        public string Criteria { get; set; }

        [JsonIgnore]
        public string Expression => Criteria;

        public override int Kind => 0;
    }

    /// <summary>
    /// Compares a text with the transformer's value: equal, contains, starts with, ends with, or
    /// split at a separator.
    /// </summary>
    public partial class Filter : Criterion
    {
        public FilterMode Mode { get; set; }

        public char Separator { get; set; }

        public override int Kind => 1;

        public static Filter Parse(string name, char separator)
        {
            return new Filter { Name = name, Mode = FilterMode.Split, Separator = separator };
        }

        public static Filter FromJson(string json) => Read<Filter>(json);

        public static class Equals
        {
            public static Criterion Create() => new Filter { Name = nameof(Equals), Mode = FilterMode.Equal };
        }

        public static class Contains2
        {
            public static Criterion Create() => new Filter { Name = nameof(Contains2), Mode = FilterMode.Contain };
        }

        public static class StartsWith
        {
            public static Criterion Create() => new Filter { Name = nameof(StartsWith), Mode = FilterMode.Start };
        }

        public static class EndsWith
        {
            public static Criterion Create() => new Filter { Name = nameof(EndsWith), Mode = FilterMode.End };
        }

        public enum FilterMode
        {
            Equal,
            Contain,
            Start,
            End,
            Split
        }
    }

    /// <summary>
    /// Replaces values of a report table: the replacement and value mapping expressions work on
    /// the cell details.
    /// </summary>
    public partial class ArchiveNode : Criterion
    {
        public string RptBaseTableId { get; set; } = string.Empty;

        public string Replace { get; set; } = string.Empty;

        public string ValueMapping { get; set; } = string.Empty;

        public bool IsMapping { get; set; }

        public bool ReplaceAll { get; set; }

        [JsonIgnore]
        public string TextExpression => Replace;

        [JsonIgnore]
        public string DescriptionExpression => ValueMapping;

        public override int Kind => 2;

        public static ArchiveNode Create(string replace, string valueMapping)
        {
            return new ArchiveNode { Replace = replace, ValueMapping = valueMapping };
        }

        public static ArchiveNode FromJson(string json) => Read<ArchiveNode>(json);
    }

    /// <summary>
    /// Groups rows: the expression reads each row's group value, the target expression writes
    /// it, and the detail and column expressions build the group rows by column index.
    /// </summary>
    public partial class ReportCategorizer : Criterion
    {
        public ReportCategorizer(string name)
        {
            Name = name;
        }

        public static ReportCategorizer Default { get; } = new ReportCategorizer(string.Empty);

        public string Condition { get; set; } = string.Empty;

        public string Expression { get; set; } = string.Empty;

        public string TargetExpression { get; set; } = string.Empty;

        public Dictionary<int, string> DetailItems { get; set; } = new Dictionary<int, string>();

        public Dictionary<int, string> ColumnItems { get; set; } = new Dictionary<int, string>();

        [JsonIgnore]
        public Dictionary<int, string> KeyExpressions => DetailItems;

        [JsonIgnore]
        public Dictionary<int, string> ValueExpressions => ColumnItems;

        /// <summary>
        /// Texts the grouping writes into the report, by position.
        /// </summary>
        public Dictionary<int, string> Settings { get; set; } = new Dictionary<int, string>();

        public override int Kind => 3;
    }

    /// <summary>
    /// Puts a document's name and a text into the report.
    /// </summary>
    public partial class DocumentItem2 : Criterion
    {
        public DocumentItem2(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public override int Kind => 4;

        public static DocumentItem2 FromJson(string json) => Read<DocumentItem2>(json);
    }

    /// <summary>
    /// A file of exported transformers.
    /// </summary>
    public partial class FolderItem
    {
        public List<Criterion> Items { get; set; } = new List<Criterion>();

        public string ToJson() => JsonConvert.SerializeObject(this, ModelJson.Settings);

        public static FolderItem FromJson(string json) => JsonConvert.DeserializeObject<FolderItem>(json, ModelJson.Settings);
    }
}
