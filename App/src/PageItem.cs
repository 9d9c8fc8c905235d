using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// One measured item of a group: the points picked on one page of a drawing. One point counts
    /// one piece, an open run of points is a length and a run that ends where it starts is an
    /// area. Measures are in drawing units times the drawing's scale.
    /// </summary>
    public partial class PageItem : BindingInfo
    {
        /// <summary>
        /// The settings used to save and restore an item's state.
        /// </summary>
        internal static readonly JsonSerializerSettings StateSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
        };

        private const char TagMark = '#';

        private List<Cell2> points = new List<Cell2>();

        public PageItem()
        {
            Id = Guid.NewGuid().ToString("N");
            Enabled = true;
        }

        public string Id { get; set; }

        public string Key { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        public string Label { get; set; }

        public string Category { get; set; }

        public string GroupKey { get; set; }

        public string DrawingName { get; set; }

        public string DrawingKey { get; set; }

        public string LayoutName { get; set; }

        public int PageIndex { get; set; }

        public BulkOptionKind Kind { get; set; }

        public int State { get; set; }

        public bool Enabled { get; set; }

        public double Depth { get; set; }

        public double UnitWeight { get; set; }

        /// <summary>
        /// Values the user sets on items through the value dialog.
        /// </summary>
        public double Value { get; set; }

        public double PrimaryValue { get; set; }

        public double SecondaryValue { get; set; }

        public double DetailValue { get; set; }

        public double Description { get; set; }

        public double Level1 { get; set; }

        public double Level2 { get; set; }

        public double Level3 { get; set; }

        public double Level4 { get; set; }

        public double Extra1 { get; set; }

        public double Extra2 { get; set; }

        public double Extra3 { get; set; }

        public double Extra4 { get; set; }

        public double Extra5 { get; set; }

        public List<string> Tags { get; set; } = new List<string>();

        public List<string> DataNames { get; set; } = new List<string>();

        [JsonIgnore]
        public List<string> ColumnNames => Tags;

        public List<PageItem> SubItems { get; set; } = new List<PageItem>();

        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public List<Cell2> Points
        {
            get { return points; }
            set { points = value ?? new List<Cell2>(); }
        }

        [JsonIgnore]
        public List<Cell2> Cells
        {
            get { return points; }
        }

        /// <summary>
        /// The group that holds the item; set when the item is added to a group.
        /// </summary>
        [JsonIgnore]
        public NodeItem Parent { get; set; }

        [JsonIgnore]
        public NodeItem Group
        {
            get { return Parent; }
        }

        [JsonIgnore]
        public NodeItem ParentGroup
        {
            get { return Parent; }
        }

        [JsonIgnore]
        public NodeItem ParentNode
        {
            get { return Parent; }
        }

        [JsonIgnore]
        public NodeItem Node
        {
            get { return Parent; }
        }

        [JsonIgnore]
        public NodeItem Record
        {
            get { return Parent; }
        }

        [JsonIgnore]
        public NodeItem Column
        {
            get { return Parent; }
        }

        [JsonIgnore]
        public NodeItem Folder
        {
            get { return Parent; }
        }

        [JsonIgnore]
        public NodeItem Code
        {
            get { return Parent; }
        }

        [JsonIgnore]
        public NodeItem Entity
        {
            get { return Parent; }
        }

        [JsonIgnore]
        public string ParentId
        {
            get { return Parent?.Id; }
        }

        /// <summary>
        /// The drawing the item lies on, when it is loaded; the item itself keeps its name and key.
        /// </summary>
        [JsonIgnore]
        public Drawing2 Drawing { get; set; }

        [JsonIgnore]
        public Drawing2 Cell
        {
            get { return Drawing; }
        }

        [JsonIgnore]
        public Drawing2 TheDrawing
        {
            get { return Drawing; }
        }

        [JsonIgnore]
        public Drawing2 Page
        {
            get { return Drawing; }
        }

        [JsonIgnore]
        public string DxItemName
        {
            get { return Name; }
        }

        [JsonIgnore]
        public string HashTag
        {
            get { return FormatTags(Tags); }
        }

        /// <summary>
        /// The custom titles of the item's group.
        /// </summary>
        [JsonIgnore]
        public List<string> CustomTitles
        {
            get { return Parent == null ? new List<string>() : new List<string> { Parent.CustomTitle1, Parent.CustomTitle2, Parent.CustomTitle3 }; }
        }

        [JsonIgnore]
        public List<string> HashTagList
        {
            get { return Tags; }
        }

        [JsonIgnore]
        public List<string> Path
        {
            get { return Tags; }
        }

        [JsonIgnore]
        public double Amount
        {
            get { return GetMeasure(true); }
        }

        [JsonIgnore]
        public double ActionValue1
        {
            get { return GetCount(); }
        }

        [JsonIgnore]
        public double ActionValue2
        {
            get { return GetMeasure(true); }
        }

        [JsonIgnore]
        public double ActionValue3
        {
            get { return GetMeasure(true); }
        }

        [JsonIgnore]
        public double ActionValue4
        {
            get { return GetMeasure(true); }
        }

        [JsonIgnore]
        public double ActionValue5
        {
            get { return GetMeasure(true); }
        }

        public double GetCount()
        {
            return points.Count == 0 ? 0.0 : 1.0;
        }

        public double GetLength()
        {
            return PathLength(GetScaledPoints(), false);
        }

        public double GetPerimeter()
        {
            return PathLength(GetScaledPoints(), true);
        }

        /// <summary>
        /// Enclosed area by the shoelace rule; an open run encloses its closing chord.
        /// </summary>
        public double GetArea()
        {
            List<DataPoint> run = GetScaledPoints();
            double twice = 0.0;
            for (int i = 0; i < run.Count; i++)
            {
                DataPoint a = run[i];
                DataPoint b = run[(i + 1) % run.Count];
                twice += a.X * b.Y - b.X * a.Y;
            }
            return Math.Abs(twice) / 2.0;
        }

        public double GetWidth()
        {
            List<DataPoint> run = GetScaledPoints();
            return run.Count == 0 ? 0.0 : run.Max(p => p.X) - run.Min(p => p.X);
        }

        public double GetWidth(bool scaled)
        {
            List<DataPoint> run = scaled ? GetScaledPoints() : points.OfType<DataPoint>().ToList();
            return run.Count == 0 ? 0.0 : run.Max(p => p.X) - run.Min(p => p.X);
        }

        public double GetHeight()
        {
            List<DataPoint> run = GetScaledPoints();
            return run.Count == 0 ? 0.0 : run.Max(p => p.Y) - run.Min(p => p.Y);
        }

        public double GetDepth()
        {
            return Depth;
        }

        public double GetVolume()
        {
            return GetArea() * Depth;
        }

        public double GetWeight()
        {
            return GetVolume() * UnitWeight;
        }

        /// <summary>
        /// The main measure: a count for one point, a length for an open run, an area for a closed
        /// one. Unscaled it is in drawing units.
        /// </summary>
        public double GetMeasure(bool scaled)
        {
            List<DataPoint> run = scaled ? GetScaledPoints() : points.OfType<DataPoint>().ToList();
            if (run.Count < 2)
            {
                return run.Count;
            }
            if (IsClosed(run))
            {
                double twice = 0.0;
                for (int i = 0; i < run.Count - 1; i++)
                {
                    twice += run[i].X * run[i + 1].Y - run[i + 1].X * run[i].Y;
                }
                return Math.Abs(twice) / 2.0;
            }
            return PathLength(run, false);
        }

        public double GetAmount(bool scaled)
        {
            return GetMeasure(scaled);
        }

        public double GetValue(CommandKind kind, bool scaled)
        {
            switch (kind)
            {
                case CommandKind.Count:
                    return GetCount();
                case CommandKind.Length:
                    return GetLength();
                case CommandKind.Area:
                    return GetArea();
                case CommandKind.Volume:
                    return GetVolume();
                case CommandKind.Perimeter:
                    return GetPerimeter();
                case CommandKind.Width:
                    return GetWidth();
                case CommandKind.Height:
                    return GetHeight();
                case CommandKind.Depth:
                    return GetDepth();
                case CommandKind.Weight:
                    return GetWeight();
                case CommandKind.Extra1:
                    return Extra1;
                case CommandKind.Extra2:
                    return Extra2;
                case CommandKind.Extra3:
                    return Extra3;
                case CommandKind.Extra4:
                    return Extra4;
                case CommandKind.Extra5:
                    return Extra5;
                default:
                    return GetMeasure(scaled);
            }
        }

        public double Evaluate(CommandKind kind, bool scaled)
        {
            return GetValue(kind, scaled);
        }

        /// <summary>
        /// The name the item is shown under.
        /// </summary>
        public string GetValue()
        {
            return string.IsNullOrEmpty(Title) ? Name : Title;
        }

        public double GetParamValue(EntryCode kind, bool scaled)
        {
            return GetValue(NodeItem.ToCommandKind(kind), scaled);
        }

        public double GetNumericValue(CommandKind kind, bool scaled)
        {
            return GetValue(kind, scaled);
        }

        public string GetValueText(CommandKind kind)
        {
            return GetValue(kind, true).ToString("0.###", CultureInfo.CurrentCulture);
        }

        public string GetTagText(CommandKind kind)
        {
            return FormatTags(Tags);
        }

        public string GetStatus(bool withUnit)
        {
            string value = GetMeasure(true).ToString("0.###", CultureInfo.CurrentCulture);
            return withUnit ? string.Concat(value, " ", GetUnitText()).Trim() : value;
        }

        public string GetTypeText()
        {
            if (points.Count < 2)
            {
                return nameof(CommandKind.Count);
            }
            return IsClosed(points.OfType<DataPoint>().ToList()) ? nameof(CommandKind.Area) : nameof(CommandKind.Length);
        }

        public string GetTitle()
        {
            return GetValue();
        }

        public string GetCategoryText()
        {
            return string.IsNullOrEmpty(Category) ? string.Empty : Category;
        }

        public string GetUnitText()
        {
            string unit = Parent?.Unit;
            if (points.Count < 2)
            {
                return string.Empty;
            }
            return NodeItem.UnitOf(IsClosed(points.OfType<DataPoint>().ToList()) ? CommandKind.Area : CommandKind.Length, unit);
        }

        public string GetWidthText()
        {
            return Parent?.Unit ?? string.Empty;
        }

        public string UnitAbbreviation(EntryCode kind)
        {
            return NodeItem.UnitOf(NodeItem.ToCommandKind(kind), Parent?.Unit);
        }

        public string UnitFullName(EntryCode kind)
        {
            return UnitAbbreviation(kind);
        }

        /// <summary>
        /// Weight for ordering: the main measure, or the point count when the measure is not
        /// scaled.
        /// </summary>
        public double ComputeScore(bool scaled)
        {
            return scaled ? GetMeasure(true) : points.Count;
        }

        public override string GetFileName()
        {
            return Name;
        }

        /// <summary>
        /// The group id and the item id, where the expand tool reads them.
        /// </summary>
        public override string[] CreateFields()
        {
            return Fields(At(EmbeddedPayload.ReadInt32(3620), Parent?.Id), At(EmbeddedPayload.ReadInt32(3624), Id));
        }

        public override string GetDefaultName()
        {
            return ResourceStrings.GetString(10514);
        }

        public override IEnumerable<string> GetKeys()
        {
            return new[] { Id, Name };
        }

        /// <summary>
        /// The saved form of the item. The history keeps it to put the item back as it was.
        /// </summary>
        public string GetState()
        {
            return JsonConvert.SerializeObject(this, StateSettings);
        }

        public void SetState(string state)
        {
            JsonConvert.PopulateObject(state, this, StateSettings);
        }

        public string GetId()
        {
            return GetState();
        }

        public string GetKey()
        {
            return GetState();
        }

        public string GetFullPath()
        {
            return GetState();
        }

        /// <summary>
        /// Compares with the copy taken before an edit: names and tags change the layout of the
        /// tree, anything else the data.
        /// </summary>
        public bool ApplyChanges(PageItem original, ref bool updateLayout, ref bool updateData)
        {
            if (Name != original.Name || Title != original.Title || string.Join("", Tags) != string.Join("", original.Tags))
            {
                updateLayout = true;
            }
            PageItem current = Clone();
            current.Name = original.Name;
            current.Title = original.Title;
            current.Tags = original.Tags;
            current.Id = original.Id;
            if (current.GetState() != original.GetState())
            {
                updateData = true;
            }
            return updateLayout || updateData;
        }

        /// <summary>
        /// A copy in the same group, with its own points and lists.
        /// </summary>
        public PageItem Clone()
        {
            PageItem copy = new PageItem();
            copy.SetState(GetState());
            copy.Parent = Parent;
            copy.Drawing = Drawing;
            return copy;
        }

        /// <summary>
        /// A copy under a new id for another group.
        /// </summary>
        public PageItem Clone(NodeItem group)
        {
            PageItem copy = Clone();
            copy.Id = Guid.NewGuid().ToString("N");
            copy.Parent = group;
            return copy;
        }

        public PageItem CloneFor(NodeItem group)
        {
            return Clone(group);
        }

        public PageItem CloneTo(NodeItem group)
        {
            return Clone(group);
        }

        public override string ToString()
        {
            return GetValue() ?? string.Empty;
        }

        /// <summary>
        /// Splits tag text into its tags, each kept with its '#', so that the tags joined again
        /// give tag text. Tags may follow each other with or without spaces. Text outside a tag,
        /// an empty tag or a tag with a space in it is an error.
        /// </summary>
        public static bool TryParseTags(string text, out List<string> tags, out string error)
        {
            tags = new List<string>();
            error = null;
            string trimmed = (text ?? string.Empty).Trim();
            if (trimmed.Length == 0)
            {
                return true;
            }
            if (trimmed[0] != TagMark)
            {
                error = string.Format(CultureInfo.CurrentCulture, "'{0}': a tag starts with '{1}'.", trimmed, TagMark);
                return false;
            }
            foreach (string part in trimmed.Split(TagMark).Skip(1))
            {
                string tag = TagMark + part.Trim();
                if (tag.Length == 1 || tag.Any(char.IsWhiteSpace))
                {
                    error = string.Format(CultureInfo.CurrentCulture, "'{0}{1}' is not a tag.", TagMark, part);
                    tags.Clear();
                    return false;
                }
                if (!tags.Contains(tag))
                {
                    tags.Add(tag);
                }
            }
            return true;
        }

        public static bool TryParse(string text, out List<string> parts, out string error)
        {
            return TryParseTags(text, out parts, out error);
        }

        public static bool TryParseRequirements(string text, out List<string> requirements, out string error)
        {
            return TryParseTags(text, out requirements, out error);
        }

        /// <summary>
        /// Like TryParseTags; the label is the tags written back in one form.
        /// </summary>
        public static bool TryParseHashTags(string text, out List<string> tags, out string label)
        {
            string error;
            bool parsed = TryParseTags(text, out tags, out error);
            label = parsed ? FormatTags(tags) : error;
            return parsed;
        }

        public static bool ParseInput(string text, out List<string> codes, out string label)
        {
            return TryParseHashTags(text, out codes, out label);
        }

        /// <summary>
        /// Checks tag text as the tag dialog takes it.
        /// </summary>
        public static bool Validate(string text, out List<string> tags, out string message)
        {
            return TryParseTags(text, out tags, out message);
        }

        internal static string FormatTags(IEnumerable<string> tags)
        {
            return string.Concat(tags);
        }

        /// <summary>
        /// Whether the item lies on the drawing; any drawing matches a null one.
        /// </summary>
        internal bool IsOn(Drawing2 drawing)
        {
            if (drawing == null)
            {
                return true;
            }
            return !string.IsNullOrEmpty(DrawingKey) ? DrawingKey == drawing.Key : DrawingName == drawing.Name;
        }

        internal bool HasTags(List<string> requirements)
        {
            return requirements == null || requirements.All(Tags.Contains);
        }

        /// <summary>
        /// The plane points scaled by the drawing, or as they are when no drawing is loaded.
        /// </summary>
        internal List<DataPoint> GetScaledPoints()
        {
            double scaleX = Drawing == null ? 1.0 : Drawing.GetScaleX(PageIndex);
            double scaleY = Drawing == null ? 1.0 : Drawing.GetScaleY(PageIndex);
            return points.OfType<DataPoint>().Select(p => new DataPoint(p.X * scaleX, p.Y * scaleY, p.Z)).ToList();
        }

        private static bool IsClosed(List<DataPoint> run)
        {
            return run.Count > 2 && run[0].X == run[run.Count - 1].X && run[0].Y == run[run.Count - 1].Y;
        }

        private static double PathLength(List<DataPoint> run, bool closed)
        {
            double length = 0.0;
            for (int i = 1; i < run.Count; i++)
            {
                length += DataPoint.Distance(run[i - 1], run[i]);
            }
            if (closed && run.Count > 2)
            {
                length += DataPoint.Distance(run[run.Count - 1], run[0]);
            }
            return length;
        }
    }
}
