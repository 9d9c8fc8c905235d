using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace App
{
    /// <summary>
    /// A library of the project: a file of items (price lists, lookup tables, report templates)
    /// the calculation sheets refer to. A library file is JSON like a project file: header,
    /// summary and content.
    /// </summary>
    public partial class EntryRoot : IRecord, IKeyed<string>
    {
        public EntryRoot()
        {
        }

        public EntryRoot(PageMode mode)
        {
            Mode = mode;
        }

        public string Key { get; set; } = Guid.NewGuid().ToString();

        [JsonIgnore]
        public string Id => Key;

        /// <summary>
        /// The key formulas use to refer to the library.
        /// </summary>
        [JsonIgnore]
        public string Path => Key;

        public string Name { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public string Caption { get; set; } = string.Empty;

        public string Code { get; set; } = string.Empty;

        public string Version { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        [JsonIgnore]
        public string ColumnName => Code;

        [JsonIgnore]
        public string DisplayName => Name;

        public RecordState Kind { get; set; }

        public PageMode Mode { get; set; }

        public EntryKind EntryType { get; set; }

        /// <summary>
        /// The folder the library's item files are kept in.
        /// </summary>
        public string Location { get; set; } = string.Empty;

        public string FilePath { get; set; } = string.Empty;

        [JsonIgnore]
        public string FileName
        {
            get => System.IO.Path.GetFileName(FilePath);
            set => FilePath = string.IsNullOrEmpty(FilePath) ? value : System.IO.Path.Combine(System.IO.Path.GetDirectoryName(FilePath), value);
        }

        /// <summary>
        /// The password the library is opened with when it is remembered.
        /// </summary>
        public string AccessKey { get; set; } = string.Empty;

        public bool IsActive { get; set; } = true;

        public bool IsEnabled { get; set; } = true;

        public bool IsVisible { get; set; } = true;

        public bool IsRemovable { get; set; } = true;

        public bool IsGroup { get; set; }

        /// <summary>
        /// The library this one is grouped under; null for a top-level library.
        /// </summary>
        [JsonIgnore]
        public EntryRoot Owner { get; set; }

        /// <summary>
        /// Set once the library's file has been read.
        /// </summary>
        [JsonIgnore]
        public bool IsOpen { get; private set; }

        /// <summary>
        /// A library is linked to the project's sheets while its file is open.
        /// </summary>
        [JsonIgnore]
        public bool IsLinked => IsOpen;

        [JsonIgnore]
        public NameCollection Workbook { get; set; } = new NameCollection();

        public ItemList Items { get; set; } = new ItemList();

        [JsonIgnore]
        public ItemList Source => Items;

        public int NextId { get; set; } = 1;

        public string GetTitle() => Title;

        public string GetSubtitle() => Caption;

        /// <summary>
        /// Returns a new item id; ids are never reused within the library.
        /// </summary>
        public int GetNextId() => NextId++;

        /// <summary>
        /// Reads the library's file. A protected file read without the right password throws
        /// ItemCollection; with keep set an accepted password is kept to save the file again.
        /// </summary>
        public void Open(string password, bool keep)
        {
            JObject file = JObject.Parse(File.ReadAllText(FilePath));
            NameCollection header = file[HeaderName]?.ToObject<NameCollection>() ?? new NameCollection();
            if (!header.Verify(password, keep))
            {
                throw new ItemCollection(header, file[SummaryName]?.ToObject<EntryRoot>());
            }
            JToken content = file[DataName];
            if (content.Type == JTokenType.String)
            {
                content = JToken.Parse(header.Unpack((string)content));
            }
            string path = FilePath;
            JsonConvert.PopulateObject(content.ToString(), this, ModelJson.Settings);
            FilePath = path;
            Workbook = header;
            foreach (LibraryItem item in Items)
            {
                item.Owner = this;
            }
            IsOpen = true;
        }

        /// <summary>
        /// Writes the library's file, protected as its header says.
        /// </summary>
        public void Save()
        {
            string json = JsonConvert.SerializeObject(this, ModelJson.Settings);
            JObject file = new JObject
            {
                [HeaderName] = JObject.FromObject(Workbook),
                [SummaryName] = new JObject { [nameof(Name)] = Name, [nameof(Kind)] = (int)Kind },
                [DataName] = Workbook.IsPacked ? (JToken)Workbook.Pack(json) : JToken.Parse(json)
            };
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, file.ToString());
        }

        /// <summary>
        /// Writes the file again after its protection options changed.
        /// </summary>
        public void Refresh() => Save();

        /// <summary>
        /// Gives the library's file a new name in its folder; the file moves if it exists.
        /// </summary>
        public void Rename(string fileName)
        {
            string previous = FilePath;
            FileName = fileName;
            if (FilePath != previous && File.Exists(previous))
            {
                File.Move(previous, FilePath);
            }
        }

        public EntryRoot Clone()
        {
            EntryRoot copy = JsonConvert.DeserializeObject<EntryRoot>(JsonConvert.SerializeObject(this, ModelJson.Settings), ModelJson.Settings);
            foreach (LibraryItem item in copy.Items)
            {
                item.Owner = copy;
            }
            return copy;
        }

        public EntryRoot CreateCopy() => Clone();

        /// <summary>
        /// Compares with a copy taken before editing; fileChanged tells whether the file or its
        /// password changed. Returns true when anything changed.
        /// </summary>
        public bool ApplyChanges(EntryRoot original, ref bool fileChanged)
        {
            fileChanged = FilePath != original.FilePath || AccessKey != original.AccessKey;
            return fileChanged || Name != original.Name || Title != original.Title || Caption != original.Caption
                || Version != original.Version || Description != original.Description || Mode != original.Mode;
        }

        /// <summary>
        /// Whether a file is a library file: a JSON object with a header and content.
        /// </summary>
        public static bool IsMatch(string path)
        {
            try
            {
                JObject file = JObject.Parse(File.ReadAllText(path));
                return file[HeaderName] != null && file[DataName] != null;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is JsonException)
            {
                return false;
            }
        }

        private const string HeaderName = "Header";
        private const string SummaryName = "Summary";
        private const string DataName = "Data";

        /// <summary>
        /// The items of a library; an item is found by its document code.
        /// </summary>
        public partial class ItemList : List<LibraryItem>
        {
            public bool ContainsKey(string code) => this.Any(item => item.Document.Code == code);
        }
    }

    /// <summary>
    /// One item of a library: its document (the item's description and files) and, for a price
    /// list, its entries by text.
    /// </summary>
    public partial class LibraryItem
    {
        public LibraryItem()
        {
        }

        public LibraryItem(EntryRoot owner, DocumentInfo document)
        {
            Owner = owner;
            Document = document;
        }

        [JsonIgnore]
        public EntryRoot Owner { get; set; }

        [JsonIgnore]
        public EntryRoot Entry => Owner;

        public DocumentInfo Document { get; set; }

        [JsonIgnore]
        public DocumentInfo Info => Document;

        public bool IsEnabled { get; set; } = true;

        [JsonIgnore]
        public bool IsOpen => Owner != null && Owner.IsOpen;

        [JsonIgnore]
        public bool IsEditable => IsOpen;

        [JsonIgnore]
        public bool CanExport => IsOpen && Entries.Count > 0;

        public Dictionary<string, EntryItem> Entries { get; set; } = new Dictionary<string, EntryItem>();

        /// <summary>
        /// Counts the given entries the item also holds.
        /// </summary>
        public int CountMatches(Dictionary<string, EntryItem> entries)
        {
            return entries.Keys.Count(Entries.ContainsKey);
        }

        /// <summary>
        /// Adds the entries the item does not hold yet and returns how many were added.
        /// </summary>
        public int AddEntries(Dictionary<string, EntryItem> entries)
        {
            int added = 0;
            foreach (KeyValuePair<string, EntryItem> entry in entries)
            {
                if (!Entries.ContainsKey(entry.Key))
                {
                    Entries.Add(entry.Key, entry.Value);
                    added++;
                }
            }
            return added;
        }

        /// <summary>
        /// Marks the item changed by what its editor produced.
        /// </summary>
        public void LoadContent(DocumentContent content)
        {
            Document.ModifyTime = DateTime.Now;
        }
    }

    /// <summary>
    /// The description of a library item; the subclasses add what each kind of item needs.
    /// </summary>
    public partial class DocumentInfo
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public string Code { get; set; } = string.Empty;

        public string Remark { get; set; } = string.Empty;

        public string Version { get; set; } = string.Empty;

        public int Order { get; set; }

        public RecordState Kind { get; set; }

        /// <summary>
        /// The folder of the item's files.
        /// </summary>
        public string Folder { get; set; } = string.Empty;

        public DateTime CreateTime { get; set; } = DateTime.Now;

        public DateTime ModifyTime { get; set; } = DateTime.Now;
    }

    /// <summary>
    /// A price-list item: a workbook of prices.
    /// </summary>
    public partial class PriceService : DocumentInfo
    {
        public string FilePath { get; set; } = string.Empty;

        /// <summary>
        /// The workbook the prices were taken from.
        /// </summary>
        public string SourcePath { get; set; } = string.Empty;
    }

    /// <summary>
    /// A lookup-table item: a sheet range with its key, value and optional columns.
    /// </summary>
    public partial class SpreadsheetSource : DocumentInfo
    {
        public string FilePath { get; set; } = string.Empty;

        public string ExportPath { get; set; } = string.Empty;

        public string SheetName { get; set; } = string.Empty;

        public int KeyColumnIndex { get; set; }

        public int ValueColumnIndex { get; set; }

        public int OptionalColumnIndex { get; set; }

        public string DataRange { get; set; } = string.Empty;
    }

    /// <summary>
    /// A report item: its template, data and output folders. Also used for one entry of the
    /// report file kinds list. The report editor calls it LibraryContent.
    /// </summary>
    public partial class ReportInfo : DocumentInfo
    {
        public ReportInfo()
        {
        }

        public ReportInfo(FileKind fileKind)
        {
            FileKind = fileKind;
        }

        public FileKind FileKind { get; set; }

        public string TemplatePath { get; set; } = string.Empty;

        public string DataPath { get; set; } = string.Empty;

        public string OutputPath { get; set; } = string.Empty;
    }

    /// <summary>
    /// What an item editor hands back when it closes.
    /// </summary>
    public abstract partial class DocumentContent
    {
    }

    /// <summary>
    /// An entry of a price list, or one choice of the entry-kind combo.
    /// </summary>
    public partial class EntryItem
    {
        public EntryItem()
        {
        }

        public EntryItem(EntryCode code)
        {
            Code = code;
        }

        public EntryCode Code { get; set; }

        public string Name { get; set; } = string.Empty;

        public object Value { get; set; }

        public override string ToString() => string.IsNullOrEmpty(Name) ? KeyWrapper.ToText(Code) : Name;
    }
}
