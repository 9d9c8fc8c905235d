using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace App
{
    /// <summary>
    /// A project ("building"): its summary, its drawings, groups, calculation workbooks, file
    /// references, libraries and report definitions. A project file is JSON: the header, the
    /// summary and the content, which the header may compress and encrypt.
    /// </summary>
    public partial class Building
    {
        public BuildingContent Content { get; set; } = new BuildingContent();

        [JsonIgnore]
        public string Name { get => Content.Name; set => Content.Name = value; }

        [JsonIgnore]
        public string Code { get => Content.Code; set => Content.Code = value; }

        [JsonIgnore]
        public RuleKind Kind { get => Content.Kind; set => Content.Kind = value; }

        [JsonIgnore]
        public string Version { get => Content.Version; set => Content.Version = value; }

        [JsonIgnore]
        public string Description { get => Content.Description; set => Content.Description = value; }

        [JsonIgnore]
        public string Notes { get => Content.Notes; set => Content.Notes = value; }

        public string Key { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// The file name, set when the project was found by a file search.
        /// </summary>
        [JsonIgnore]
        public string FileName { get; set; }

        public double Dimension1 { get; set; }

        public double Dimension2 { get; set; }

        public double Dimension3 { get; set; }

        public int Unit { get; set; }

        [JsonIgnore]
        public UnitCode Units => (UnitCode)Unit;

        public string CultureName { get; set; }

        /// <summary>
        /// The default template (name and path) of each unit.
        /// </summary>
        public Dictionary<int, NamedValue> Templates { get; set; } = new Dictionary<int, NamedValue>();

        /// <summary>
        /// Set when the project was created by the full edition; other editions refuse it.
        /// </summary>
        public bool CreatedWithFullEdition { get; set; }

        [JsonIgnore]
        public bool HasError => CreatedWithFullEdition && !Startup.IsFullEdition();

        public DateTime LastSaved { get; set; }

        [JsonIgnore]
        public ScriptList Rules { get; set; } = new ScriptList();

        public Dictionary<string, Drawing2> Drawings { get; set; } = new Dictionary<string, Drawing2>();

        public Dictionary<string, NodeItem> Nodes { get; set; } = new Dictionary<string, NodeItem>();

        public Dictionary<string, RecordItem> Records { get; set; } = new Dictionary<string, RecordItem>();

        public Dictionary<string, TreeNodeData> TreeNodes { get; set; } = new Dictionary<string, TreeNodeData>();

        public Dictionary<string, EntryRoot> Entries { get; set; } = new Dictionary<string, EntryRoot>();

        public Dictionary<string, CalculatedFields> Calculations { get; set; } = new Dictionary<string, CalculatedFields>();

        public List<Criterion> Criteria { get; set; } = new List<Criterion>();

        public List<ExpansionSetting> ExpansionSettings { get; set; } = new List<ExpansionSetting>();

        /// <summary>
        /// The place of each group in the drawing window's tree, as the user last arranged it.
        /// </summary>
        public Dictionary<string, string> NodeIndexMap { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// One line per kind of content with its count.
        /// </summary>
        public string GetSummary()
        {
            return string.Join(Environment.NewLine,
                Drawings.Count + " " + Localizer.Current.Translate(nameof(Drawings)),
                Nodes.Count + " " + Localizer.Current.Translate(nameof(Nodes)),
                Records.Count + " " + Localizer.Current.Translate(nameof(Records)),
                TreeNodes.Count + " " + Localizer.Current.Translate(nameof(TreeNodes)),
                Entries.Count + " " + Localizer.Current.Translate(nameof(Entries)),
                Calculations.Count + " " + Localizer.Current.Translate(nameof(Calculations)));
        }

        /// <summary>
        /// Reads a project file's text. A protected file read without its password (null) or
        /// with a wrong one throws ItemCollection carrying the header and the summary.
        /// </summary>
        public static Building Parse(string text, string password)
        {
            JObject file = JObject.Parse(text);
            ScriptList header = file[HeaderName]?.ToObject<ScriptList>() ?? new ScriptList();
            if (!header.Verify(password, true))
            {
                throw new ItemCollection(header, file[SummaryName]?.ToObject<BuildingContent>());
            }
            JToken content = file[DataName];
            if (content.Type == JTokenType.String)
            {
                content = JToken.Parse(header.Unpack((string)content));
            }
            Building building = content.ToObject<Building>(JsonSerializer.Create(ModelJson.Settings));
            building.Rules = header;
            return building;
        }

        /// <summary>
        /// The project file's text, protected as the header says.
        /// </summary>
        public string ToText()
        {
            string json = JsonConvert.SerializeObject(this, ModelJson.Settings);
            JObject file = new JObject
            {
                [HeaderName] = JObject.FromObject(Rules),
                [SummaryName] = JObject.FromObject(Content),
                [DataName] = Rules.IsPacked ? (JToken)Rules.Pack(json) : JToken.Parse(json)
            };
            return file.ToString();
        }

        private const string HeaderName = "Header";
        private const string SummaryName = "Summary";
        private const string DataName = "Data";
    }

    /// <summary>
    /// The part of a project that can be read without its password.
    /// </summary>
    public partial class BuildingContent
    {
        public string Name { get; set; } = string.Empty;

        public string Code { get; set; } = string.Empty;

        public RuleKind Kind { get; set; }

        public string Version { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public string Notes { get; set; } = string.Empty;
    }

    /// <summary>
    /// A named value, such as a unit's default template and its path.
    /// </summary>
    public partial class NamedValue
    {
        public NamedValue(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public string Value { get; set; }

        public int Code { get; set; }
    }

    /// <summary>
    /// One project kind offered in the kind combo boxes of the project dialogs.
    /// </summary>
    public partial class Template
    {
        public Template(RuleKind kind)
        {
            Value = kind;
        }

        public RuleKind Value { get; }

        public override string ToString() => KeyWrapper.ToText(Value);
    }
}
