using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// A group of measured items (a take-off position). The group gives its items their kind and
    /// unit and adds up what they measure; the spreadsheet functions read their values from here.
    /// Values can be limited to the items on one drawing and to items that carry all of a list of
    /// tags (the requirements).
    /// </summary>
    public partial class NodeItem : BindingInfo, IRecord, IKeyed<string>
    {
        private List<PageItem> items = new List<PageItem>();

        public NodeItem()
        {
            Id = Guid.NewGuid().ToString("N");
            Color = Color.Black;
        }

        public string Id { get; set; }

        public string Key { get; set; }

        public string SecondKey { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        public string Caption { get; set; }

        /// <summary>
        /// What the group measures; its items are shown and summed by it.
        /// </summary>
        public EntryCode Code { get; set; }

        public ChoiceCode Choice { get; set; }

        public int Kind { get; set; }

        public EntryCode Mode { get; set; }

        public int Icon { get; set; }

        public int DisplayMode { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Unit of length the items are measured in.
        /// </summary>
        public string Unit { get; set; }

        public string Path { get; set; }

        public string Folder { get; set; }

        public string FilePath { get; set; }

        public string Group { get; set; }

        public string Subgroup { get; set; }

        public string PageName { get; set; }

        public string Hint { get; set; }

        public string Note { get; set; }

        public string Options { get; set; }

        public string SourcePath { get; set; }

        public string SourceColumn { get; set; }

        public string EbsSo { get; set; }

        public string EbsCode { get; set; }

        public string EbsText { get; set; }

        public string ImSo { get; set; }

        public string ImCode { get; set; }

        public string ImText { get; set; }

        public string LCode { get; set; }

        public string LText { get; set; }

        public string CustomTitle1 { get; set; }

        public string CustomTitle2 { get; set; }

        public string CustomTitle3 { get; set; }

        public string PrimaryLabel { get; set; }

        public string SecondaryLabel { get; set; }

        public double PrimaryValue { get; set; }

        public double SecondaryValue { get; set; }

        public string BatchNo { get; set; }

        public string Text1 { get; set; }

        public string Text2 { get; set; }

        public string Text3 { get; set; }

        public string Text4 { get; set; }

        public double Value1 { get; set; }

        public double Value2 { get; set; }

        public double Value3 { get; set; }

        public double Value4 { get; set; }

        /// <summary>
        /// The values the group's print preview, page setup and export start from.
        /// </summary>
        public double PreviewValue { get; set; }

        public double PageSetupValue { get; set; }

        public double ExportValue { get; set; }

        /// <summary>
        /// The single value the group stands for, as number, text, date and flag; each is read as
        /// a number by the spreadsheet. NumberValue is also the X (or Y) looked up by the
        /// interpolation functions.
        /// </summary>
        public double Value { get; set; }

        public double NumberValue { get; set; }

        public double TextValue { get; set; }

        public double DateValue { get; set; }

        public double BooleanValue { get; set; }

        public Color Color { get; set; }

        public Color MarkColor { get; set; }

        public bool IsMarked { get; set; }

        public bool IsLocked { get; set; }

        public bool Exist { get; set; }

        public List<PageItem> Items
        {
            get { return items; }
            set
            {
                items = value ?? new List<PageItem>();
                LinkItems();
            }
        }

        [JsonIgnore]
        public List<PageItem> Pages
        {
            get { return items; }
        }

        [JsonIgnore]
        public List<PageItem> Children
        {
            get { return items; }
        }

        [JsonIgnore]
        public List<PageItem> TheDxItemList
        {
            get { return items; }
        }

        [JsonIgnore]
        public List<PageItem> ReportLinkRow
        {
            get { return items; }
        }

        [JsonIgnore]
        public EntryCode Style
        {
            get { return Code; }
        }

        [JsonIgnore]
        public EntryCode Entry
        {
            get { return Code; }
        }

        [JsonIgnore]
        public int Type
        {
            get { return Kind; }
        }

        [JsonIgnore]
        public int IconType
        {
            get { return Icon; }
        }

        [JsonIgnore]
        public string DisplayName
        {
            get { return string.IsNullOrEmpty(Title) ? Name : Title; }
        }

        [JsonIgnore]
        public double Amount
        {
            get { return GetAmount(null, null); }
        }

        [JsonIgnore]
        public double ActionValue1
        {
            get { return ComputeFunction04(null, null); }
        }

        [JsonIgnore]
        public double ActionValue2
        {
            get { return ComputeFunction05(null, null); }
        }

        [JsonIgnore]
        public double ActionValue3
        {
            get { return ComputeFunction06(null, null); }
        }

        [JsonIgnore]
        public double ActionValue4
        {
            get { return ComputeFunction07(null, null); }
        }

        [JsonIgnore]
        public double ActionValue5
        {
            get { return ComputeFunction08(null, null); }
        }

        /// <summary>
        /// Items on the drawing (any drawing when null) that carry every required tag.
        /// </summary>
        internal List<PageItem> GetMatchingItems(Drawing2 drawing, List<string> requirements)
        {
            return items.Where(item => item.Enabled && item.IsOn(drawing) && item.HasTags(requirements)).ToList();
        }

        /// <summary>
        /// The value of one measure summed over the matching items.
        /// </summary>
        public double Evaluate(CommandKind kind, Drawing2 drawing, List<string> requirements)
        {
            return GetMatchingItems(drawing, requirements).Sum(item => item.GetValue(kind, true));
        }

        public double GetParamValue(EntryCode kind, Drawing2 drawing, List<string> requirements)
        {
            return Evaluate(ToCommandKind(kind), drawing, requirements);
        }

        /// <summary>
        /// The group total: the main measure of every matching item, scaled.
        /// </summary>
        public double GetAmount(Drawing2 drawing, List<string> requirements)
        {
            return GetMatchingItems(drawing, requirements).Sum(item => item.GetMeasure(true));
        }

        public double ComputeScore(Drawing2 drawing, List<string> requirements)
        {
            return GetAmount(drawing, requirements);
        }

        public double GetResult(Drawing2 drawing, List<string> requirements)
        {
            return GetAmount(drawing, requirements);
        }

        public double GetNum(Drawing2 drawing, List<string> requirements)
        {
            return GetAmount(drawing, requirements);
        }

        /// <summary>
        /// Sum of the third component (the value) of the matching items' points.
        /// </summary>
        public double GetNum_3st(Drawing2 drawing, List<string> requirements)
        {
            return GetMatchingItems(drawing, requirements).SelectMany(item => item.Points.OfType<DataPoint>()).Sum(point => point.Z);
        }

        public double GetWidth(Drawing2 drawing, List<string> requirements)
        {
            return Evaluate(CommandKind.Width, drawing, requirements);
        }

        /// <summary>
        /// The five group actions: number of items, then sum, smallest, largest and mean of their
        /// main measure. An empty group gives 0.
        /// </summary>
        public double ComputeFunction04(Drawing2 drawing, List<string> requirements)
        {
            return GetMatchingItems(drawing, requirements).Count;
        }

        public double ComputeFunction05(Drawing2 drawing, List<string> requirements)
        {
            return GetAmount(drawing, requirements);
        }

        public double ComputeFunction06(Drawing2 drawing, List<string> requirements)
        {
            List<double> measures = GetMeasures(drawing, requirements);
            return measures.Count == 0 ? 0.0 : measures.Min();
        }

        public double ComputeFunction07(Drawing2 drawing, List<string> requirements)
        {
            List<double> measures = GetMeasures(drawing, requirements);
            return measures.Count == 0 ? 0.0 : measures.Max();
        }

        public double ComputeFunction08(Drawing2 drawing, List<string> requirements)
        {
            List<double> measures = GetMeasures(drawing, requirements);
            return measures.Count == 0 ? 0.0 : measures.Average();
        }

        /// <summary>
        /// Y at X = NumberValue along the points of the matching items, in their order. The first
        /// segment that spans X is used; an X outside every segment gives NaN.
        /// </summary>
        public double InterpolateYX(Drawing2 drawing, List<string> requirements)
        {
            return Interpolate(GetCurve(drawing, requirements), NumberValue, false);
        }

        /// <summary>
        /// X at Y = NumberValue, by the same rule.
        /// </summary>
        public double InterpolateXY(Drawing2 drawing, List<string> requirements)
        {
            return Interpolate(GetCurve(drawing, requirements), NumberValue, true);
        }

        public string GetStatus(Drawing2 drawing, List<string> requirements)
        {
            return string.Concat(GetAmount(drawing, requirements).ToString("0.###", CultureInfo.CurrentCulture), " ", UnitAbbreviation(Code)).Trim();
        }

        public string GetTypeText()
        {
            return Code.ToString();
        }

        public string GetTitle()
        {
            return DisplayName;
        }

        public string GetValueText(CommandKind kind)
        {
            return Evaluate(kind, null, null).ToString("0.###", CultureInfo.CurrentCulture);
        }

        public string GetDescription(CommandKind kind)
        {
            return string.Concat(GetTitle(), ": ", GetValueText(kind), " ", UnitOf(kind, Unit)).Trim();
        }

        /// <summary>
        /// The tags found on the group's items, each once, in the form they are written in.
        /// </summary>
        public string GetTagText(CommandKind kind)
        {
            return PageItem.FormatTags(items.SelectMany(item => item.Tags).Distinct());
        }

        public string GetUnitText()
        {
            return UnitAbbreviation(Code);
        }

        public string GetWidthText()
        {
            return Unit ?? string.Empty;
        }

        /// <summary>
        /// Unit of a measure: the length unit for lengths, squared for areas and cubed for
        /// volumes; counts and other measures have none.
        /// </summary>
        public string UnitAbbreviation(EntryCode kind)
        {
            return UnitOf(ToCommandKind(kind), Unit);
        }

        public string UnitFullName(EntryCode kind)
        {
            return UnitAbbreviation(kind);
        }

        public override string GetFileName()
        {
            return Name;
        }

        /// <summary>
        /// The group id, where the expand tool reads it.
        /// </summary>
        public override string[] CreateFields()
        {
            return Fields(At(EmbeddedPayload.ReadInt32(3616), Id));
        }

        public override string GetDefaultName()
        {
            return ResourceStrings.GetString(10499);
        }

        public override IEnumerable<string> GetKeys()
        {
            return new[] { Id, Name };
        }

        /// <summary>
        /// A copy under a new id; with items, each item is copied into the new group.
        /// </summary>
        public NodeItem Clone(bool withItems = true)
        {
            NodeItem copy = (NodeItem)MemberwiseClone();
            copy.Id = Guid.NewGuid().ToString("N");
            copy.items = new List<PageItem>();
            if (withItems)
            {
                foreach (PageItem item in items)
                {
                    copy.items.Add(item.Clone(copy));
                }
            }
            return copy;
        }

        /// <summary>
        /// A snapshot of the group with the same id, for comparing after an edit.
        /// </summary>
        public NodeItem CopyNode(bool withItems)
        {
            NodeItem copy = (NodeItem)MemberwiseClone();
            copy.items = withItems ? new List<PageItem>(items) : new List<PageItem>();
            return copy;
        }

        /// <summary>
        /// Takes every setting of another group; the id and the items stay.
        /// </summary>
        public void CopyFrom(NodeItem other)
        {
            string id = Id;
            List<PageItem> own = items;
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(other, PageItem.StateSettings), this, PageItem.StateSettings);
            Id = id;
            items = own;
        }

        /// <summary>
        /// Compares with the snapshot taken before an edit. isChanged: name or title; index: the
        /// order; option1: the folder path; option2: code or unit, which change the values;
        /// option3: colour or icon; option4: any other setting.
        /// </summary>
        public bool TryGetChanges(NodeItem copy, out bool isChanged, out int index, out bool option1, out bool option2, out bool option3, out bool option4)
        {
            isChanged = Name != copy.Name || Title != copy.Title;
            index = Order;
            option1 = Path != copy.Path;
            option2 = !Equals(Code, copy.Code) || Unit != copy.Unit;
            option3 = Color != copy.Color || Icon != copy.Icon || MarkColor != copy.MarkColor;
            option4 = JsonConvert.SerializeObject(this, PageItem.StateSettings) != JsonConvert.SerializeObject(copy, PageItem.StateSettings);
            return isChanged || Order != copy.Order || option1 || option2 || option3 || option4;
        }

        public override string ToString()
        {
            return DisplayName ?? string.Empty;
        }

        internal static CommandKind ToCommandKind(EntryCode kind)
        {
            CommandKind command;
            return Enum.TryParse(kind.ToString(), out command) ? command : CommandKind.None;
        }

        internal static string UnitOf(CommandKind kind, string unit)
        {
            switch (kind)
            {
                case CommandKind.Length:
                case CommandKind.Perimeter:
                case CommandKind.Width:
                case CommandKind.Height:
                case CommandKind.Depth:
                    return unit ?? string.Empty;
                case CommandKind.Area:
                    return string.IsNullOrEmpty(unit) ? string.Empty : unit + "\u00B2";
                case CommandKind.Volume:
                    return string.IsNullOrEmpty(unit) ? string.Empty : unit + "\u00B3";
                default:
                    return string.Empty;
            }
        }

        private List<double> GetMeasures(Drawing2 drawing, List<string> requirements)
        {
            return GetMatchingItems(drawing, requirements).Select(item => item.GetMeasure(true)).ToList();
        }

        private List<DataPoint> GetCurve(Drawing2 drawing, List<string> requirements)
        {
            return GetMatchingItems(drawing, requirements).SelectMany(item => item.GetScaledPoints()).ToList();
        }

        private static double Interpolate(List<DataPoint> curve, double at, bool byY)
        {
            for (int i = 1; i < curve.Count; i++)
            {
                double a0 = byY ? curve[i - 1].Y : curve[i - 1].X;
                double a1 = byY ? curve[i].Y : curve[i].X;
                double b0 = byY ? curve[i - 1].X : curve[i - 1].Y;
                double b1 = byY ? curve[i].X : curve[i].Y;
                if (at < Math.Min(a0, a1) || at > Math.Max(a0, a1))
                {
                    continue;
                }
                return a0 == a1 ? b0 : b0 + (b1 - b0) * (at - a0) / (a1 - a0);
            }
            return double.NaN;
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            LinkItems();
        }

        private void LinkItems()
        {
            foreach (PageItem item in items)
            {
                item.Parent = this;
            }
        }
    }
}
