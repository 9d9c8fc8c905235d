using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// A report definition of the project: a report layout bound to a calculation workbook
    /// (ItemId), kept as a layout file in the project's report folder. An inherited report takes
    /// the layout of its base report (BaseId).
    /// </summary>
    public partial class CalculatedFields : IRecord, IKeyed<string>
    {
        public string Key { get; set; } = Guid.NewGuid().ToString();

        [JsonIgnore]
        public string Id => Key;

        public string GetId() => Key;

        /// <summary>
        /// The key of the workbook the report belongs to.
        /// </summary>
        public string ItemId { get; set; } = string.Empty;

        public string BaseId { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public string Code { get; set; } = string.Empty;

        public string ReportName { get; set; } = string.Empty;

        public string Comment { get; set; } = string.Empty;

        public string Expression { get; set; } = string.Empty;

        // The menu text that keys the report storage, whose designer lists reports by ReportName.
        [JsonIgnore]
        public string Caption => ReportName;

        // The report is shown and compared under these names too.
        [JsonIgnore]
        public string Text => Name;

        [JsonIgnore]
        public string DisplayName => Name;

        [JsonIgnore]
        public string ColumnName => Code;

        [JsonIgnore]
        public string Description { get => Comment; set => Comment = value; }

        /// <summary>
        /// The report's layout file.
        /// </summary>
        public string FilePath { get; set; } = string.Empty;

        private string fileName;

        /// <summary>
        /// The report's file name, edited apart from the layout file's path; a report given no
        /// name takes its layout file's name.
        /// </summary>
        public string FileName
        {
            get => string.IsNullOrEmpty(fileName) ? Path.GetFileName(FilePath) : fileName;
            set => fileName = value;
        }

        /// <summary>
        /// The serialized layout, as last saved from the designer.
        /// </summary>
        public string Layout { get; set; } = string.Empty;

        public FileKind Kind { get; set; }

        public RecordState State { get; set; }

        [JsonIgnore]
        public RecordState Mode => State;

        public DateTime CreateTime { get; set; } = DateTime.Now;

        public DateTime UpdateTime { get; set; } = DateTime.Now;

        /// <summary>
        /// Set for a report shipped with the program; it has no file in the project and cannot
        /// be edited.
        /// </summary>
        public bool IsBuiltIn { get; set; }

        [JsonIgnore]
        public bool IsUserDefined => !IsBuiltIn;

        [JsonIgnore]
        public bool IsLocked => IsBuiltIn;

        public bool IsHidden { get; set; }

        [JsonIgnore]
        public bool IsEnabled => !IsHidden;

        public bool IsChecked { get; set; } = true;

        [JsonIgnore]
        public bool CanOpen => File.Exists(FilePath) || State == RecordState.Inherited;

        [JsonIgnore]
        public bool CanCopy => CanOpen;

        [JsonIgnore]
        public bool IsModified { get; set; }

        [JsonIgnore]
        public string LastError { get; set; } = string.Empty;

        public CalculatedFields Clone() => JsonConvert.DeserializeObject<CalculatedFields>(JsonConvert.SerializeObject(this, ModelJson.Settings), ModelJson.Settings);

        /// <summary>
        /// Compares with a copy taken before editing; layoutChanged tells whether the layout
        /// file or the base report changed.
        /// </summary>
        public bool IsChangedFrom(CalculatedFields original, out bool layoutChanged)
        {
            layoutChanged = FilePath != original.FilePath || BaseId != original.BaseId;
            return layoutChanged || Name != original.Name || ReportName != original.ReportName || FileName != original.FileName
                || Comment != original.Comment || Kind != original.Kind;
        }

        /// <summary>
        /// Loads the report from its layout file, or from the base report's for an inherited
        /// report; a report without a file takes the layout it holds, if any.
        /// </summary>
        public XtraReport CreateReport()
        {
            CalculatedFields source = this;
            if (State == RecordState.Inherited)
            {
                source = Localizer.Instance.Fields.Find(field => field.Key == BaseId) ?? this;
            }
            if (File.Exists(source.FilePath))
            {
                return XtraReport.FromFile(source.FilePath, true);
            }
            XtraReport report = new XtraReport();
            if (!string.IsNullOrEmpty(source.Layout))
            {
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(source.Layout)))
                {
                    report.LoadLayout(stream);
                }
            }
            return report;
        }

        public XtraReport LoadRerportDefinitionByName() => CreateReport();

        /// <summary>
        /// Whether a dropped file is a report layout.
        /// </summary>
        public static bool IsMatch(string name, string key)
        {
            return string.Equals(Path.GetExtension(name), ".repx", StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// One entry of a report section: an item (by code) of a template project with its text.
    /// </summary>
    public partial class EntryRecord
    {
        public EntryRecord(string name, string expression)
        {
            Name = name;
            Expression = expression;
        }

        public string Name { get; set; }

        public string Expression { get; set; }

        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// The key of the item the entry was taken from.
        /// </summary>
        public string Source { get; set; } = string.Empty;

        [JsonIgnore]
        public string Code => Name;

        [JsonIgnore]
        public string Caption => Expression;
    }

    /// <summary>
    /// A section of a generated project: for each template project (by key) the entry taken
    /// from it.
    /// </summary>
    public partial class ExpressionItem
    {
        public ExpressionItem(Dictionary<string, EntryRecord> entries, string name)
        {
            Entries = entries;
            Name = name;
        }

        public Dictionary<string, EntryRecord> Entries { get; set; }

        [JsonIgnore]
        public Dictionary<string, EntryRecord> Columns => Entries;

        public string Name { get; set; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// A report parameter and its value.
    /// </summary>
    public partial class ParamItem
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }
}
