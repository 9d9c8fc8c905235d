using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// One drawing of the project: a drawing file or one page of a PDF. It holds its calibration
    /// zones and text labels; the measured items that lie on it refer to it by name and key.
    /// Zone 0 is the drawing itself, so its own offset, scale and range act as the default zone.
    /// </summary>
    public partial class Drawing2 : IRecord, IKeyed<string>
    {
        private List<CalibrationZone> zones = new List<CalibrationZone>();
        private List<ItemRecord> items = new List<ItemRecord>();

        public Drawing2()
        {
            Id = Guid.NewGuid().ToString("N");
            ScaleX = 1.0;
            ScaleY = 1.0;
            Settings = new DocumentSettings();
        }

        // The tabs and trees find a drawing by its key under this name.
        [JsonIgnore]
        public string Id { get => Key; set => Key = value; }

        public string Key { get; set; }

        public string Name { get; set; }

        public string Caption { get; set; }

        public string Code { get; set; }

        public string Category { get; set; }

        public string Group { get; set; }

        public string ParentName { get; set; }

        /// <summary>
        /// Folder path of the drawing inside the project tree.
        /// </summary>
        public string Path { get; set; }

        public string FileName { get; set; }

        public string Location { get; set; }

        public string Position { get; set; }

        public string Expression { get; set; }

        public string Options { get; set; }

        public string Value { get; set; }

        public double Weight { get; set; }

        public BulkOptionKind Kind { get; set; }

        [JsonIgnore]
        public BulkOptionKind Layout
        {
            get { return Kind; }
            set { Kind = value; }
        }

        /// <summary>
        /// The drawing's type and the settings of the drawing dialog.
        /// </summary>
        public RuleKind Format { get; set; }

        public string Title { get; set; }

        public string Notes { get; set; }

        public string OutputPath { get; set; }

        public bool IsReadOnly { get; set; }

        public double ScaleFactor { get; set; }

        public double Scale { get; set; }

        public double Depth { get; set; }

        public double Height { get; set; }

        public double Bottom { get; set; }

        public bool IsLocked { get; set; }

        public bool IsFlagged { get; set; }

        /// <summary>
        /// The page shown from the source file.
        /// </summary>
        public int PageIndex { get; set; }

        public int StartRow { get; set; }

        public int EndRow { get; set; }

        public int StartColumn { get; set; }

        public int EndColumn { get; set; }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        public double Minimum { get; set; }

        public double Maximum { get; set; }

        public double OffsetX { get; set; }

        public double OffsetY { get; set; }

        public double ScaleX { get; set; }

        public double ScaleY { get; set; }

        /// <summary>
        /// Id of the calibration zone in use; 0 is the drawing itself.
        /// </summary>
        public int ZoneId { get; set; }

        public int PointIndex
        {
            get { return ZoneId; }
            set { ZoneId = value; }
        }

        public string ActiveLayout { get; set; }

        public string PageSetting1 { get; set; }

        public string PageSetting2 { get; set; }

        public string PageSetting3 { get; set; }

        public string PageSetting4 { get; set; }

        public string PageSetting5 { get; set; }

        public string PageSetting6 { get; set; }

        public string PageSetting7 { get; set; }

        public string PageSetting8 { get; set; }

        public string PageSetting9 { get; set; }

        public string PageSetting10 { get; set; }

        public List<string> ColumnNames { get; set; } = new List<string>();

        public List<string> VisibleColumns { get; set; } = new List<string>();

        public List<string> HiddenNames { get; set; } = new List<string>();

        /// <summary>
        /// Pages of the drawing left out of the view.
        /// </summary>
        public List<string> ExcludedPages { get; set; } = new List<string>();

        /// <summary>
        /// Layout sizes by layout name, as read from the drawing file.
        /// </summary>
        public Dictionary<string, SizeF> Layouts { get; set; } = new Dictionary<string, SizeF>();

        public DocumentSettings Settings { get; set; }

        public NodeInfo Properties { get; set; }

        public NodeInfo Bounds { get; set; }

        public BackgroundColor Background { get; set; } = new BackgroundColor();

        /// <summary>
        /// Page details of a PDF page; null for a drawing file.
        /// </summary>
        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        public IRowValue Details { get; set; }

        /// <summary>
        /// What the drawing was made from: a file entry or the name of the source file.
        /// </summary>
        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        public object Source { get; set; }

        [JsonIgnore]
        public object Entry
        {
            get { return (object)Details ?? Source; }
        }

        [JsonIgnore]
        public object Data
        {
            get { return Entry; }
        }

        [JsonIgnore]
        public object Content
        {
            get { return Entry; }
        }

        public List<CalibrationZone> Zones
        {
            get { return zones; }
            set { zones = value ?? new List<CalibrationZone>(); }
        }

        /// <summary>
        /// The zones by id.
        /// </summary>
        [JsonIgnore]
        public Dictionary<int, CalibrationZone> Points
        {
            get { return zones.ToDictionary(zone => zone.Id); }
        }

        /// <summary>
        /// Text labels placed on the drawing.
        /// </summary>
        public List<ItemRecord> Items
        {
            get { return items; }
            set { items = value ?? new List<ItemRecord>(); }
        }

        [JsonIgnore]
        public List<ItemRecord> Documents
        {
            get { return items; }
        }

        [JsonIgnore]
        public string DisplayName
        {
            get { return string.IsNullOrEmpty(Caption) ? Name : Caption; }
        }

        [JsonIgnore]
        public string FilePath
        {
            get { return GetFilePath(); }
        }

        [JsonIgnore]
        public string FolderPath
        {
            get { return System.IO.Path.GetDirectoryName(GetFullPath()); }
        }

        /// <summary>
        /// The file behind the drawing: the PDF of a page, otherwise the drawing file.
        /// </summary>
        public string GetFilePath()
        {
            ConfirmableItem page = Details as ConfirmableItem;
            if (page != null && !string.IsNullOrEmpty(page.SourceFile))
            {
                return page.SourceFile;
            }
            return GetFullPath();
        }

        /// <summary>
        /// A relative file name is taken from the project's work folder.
        /// </summary>
        public string GetFullPath()
        {
            string fileName = FileName ?? Source as string ?? string.Empty;
            if (fileName.Length == 0 || System.IO.Path.IsPathRooted(fileName))
            {
                return fileName;
            }
            string folder = Localizer.Instance?.WorkFolder;
            return string.IsNullOrEmpty(folder) ? fileName : System.IO.Path.Combine(folder, fileName);
        }

        /// <summary>
        /// One Drawing2 is one page, so the page index only selects between this page's scale and
        /// the neutral scale of any other page.
        /// </summary>
        public double GetScaleX(int pageIndex)
        {
            return pageIndex == PageIndex ? GetZone().ScaleX : 1.0;
        }

        public double GetScaleY(int pageIndex)
        {
            return pageIndex == PageIndex ? GetZone().ScaleY : 1.0;
        }

        /// <summary>
        /// Width of a layout; an unknown layout has no width.
        /// </summary>
        public double GetWidth(string layout)
        {
            SizeF size;
            return layout != null && Layouts.TryGetValue(layout, out size) ? size.Width : 0.0;
        }

        public double GetHeight(string layout)
        {
            SizeF size;
            return layout != null && Layouts.TryGetValue(layout, out size) ? size.Height : 0.0;
        }

        public Dictionary<int, CalibrationZone> GetIndexedItems()
        {
            return Points;
        }

        public CalibrationZone FindZone(int id)
        {
            return zones.Find(zone => zone.Id == id);
        }

        /// <summary>
        /// The zone in use. Without a stored zone of that id, a zone built from the drawing's own
        /// values stands for the drawing itself (index and level 0).
        /// </summary>
        public CalibrationZone GetZone()
        {
            CalibrationZone zone = ZoneId > 0 ? FindZone(ZoneId) : null;
            if (zone != null)
            {
                return zone;
            }
            return new CalibrationZone
            {
                Name = Name,
                OffsetX = OffsetX,
                OffsetY = OffsetY,
                ScaleX = ScaleX,
                ScaleY = ScaleY,
                Minimum = Minimum,
                Maximum = Maximum,
            };
        }

        /// <summary>
        /// A copy with its own zones and labels, under a new id.
        /// </summary>
        public Drawing2 Clone()
        {
            Drawing2 copy = (Drawing2)MemberwiseClone();
            copy.Id = Guid.NewGuid().ToString("N");
            copy.zones = zones.Select(zone => zone.Clone()).ToList();
            copy.items = items.Select(item => item.Clone()).ToList();
            copy.ColumnNames = new List<string>(ColumnNames);
            copy.VisibleColumns = new List<string>(VisibleColumns);
            copy.HiddenNames = new List<string>(HiddenNames);
            copy.ExcludedPages = new List<string>(ExcludedPages);
            copy.Layouts = new Dictionary<string, SizeF>(Layouts);
            return copy;
        }

        /// <summary>
        /// A path can be taken as a drawing source when it names an existing file or folder.
        /// </summary>
        public static bool IsValidPath(string path)
        {
            return !string.IsNullOrWhiteSpace(path) && (File.Exists(path) || Directory.Exists(path));
        }

        public override string ToString()
        {
            return DisplayName ?? string.Empty;
        }

        /// <summary>
        /// The colour behind the drawing and whether text on it should be dark.
        /// </summary>
        public sealed class BackgroundColor
        {
            public Color Color { get; set; } = Color.White;

            [JsonIgnore]
            public bool IsLight
            {
                get { return Color.GetBrightness() >= 0.5f; }
            }
        }
    }
}
