using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// What the sheet window shows for a node of its page tree: a calculation workbook
    /// (RecordItem) or a referenced spreadsheet file (TreeNodeData).
    /// </summary>
    public abstract partial class DocumentSession : IRecord, IKeyed<string>
    {
        public string Key { get; set; } = Guid.NewGuid().ToString();

        [JsonIgnore]
        public string Id => Key;

        public string Name { get; set; } = string.Empty;

        public string Code { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// Which sheet commands the document allows.
        /// </summary>
        public FileDetails Details { get; set; } = new FileDetails();

        /// <summary>
        /// The text format the sheet window applies to the document.
        /// </summary>
        public TextFormat Format { get; set; } = new TextFormat();
    }

    /// <summary>
    /// A calculation workbook of the project: a tree of cells (Root) with its layout and the
    /// options shown in its properties dialog.
    /// </summary>
    public partial class RecordItem : DocumentSession
    {
        /// <summary>
        /// The root table of the workbook's cells.
        /// </summary>
        public CellItem Root { get; set; } = new CellItem();

        // The code reaches the root table under these names too.
        [JsonIgnore]
        public CellItem Cell { get => Root; set => Root = value; }

        [JsonIgnore]
        public CellItem CellInfo { get => Root; set => Root = value; }

        [JsonIgnore]
        public CellItem Data { get => Root; set => Root = value; }

        [JsonIgnore]
        public CellItem Result => Root;

        public string Title { get; set; } = string.Empty;

        public string Caption { get; set; } = string.Empty;

        public string Value { get; set; } = string.Empty;

        public string Comment { get; set; } = string.Empty;

        public double Category { get; set; }

        public string FontName { get; set; } = string.Empty;

        public string DefaultFontName { get; set; } = string.Empty;

        public float DefaultFontSize { get; set; }

        public string FilePath { get; set; } = string.Empty;

        public FileKind Kind { get; set; }

        [JsonIgnore]
        public FileKind FileKind => Kind;

        public int Count { get; set; }

        public string[] Tags { get; set; } = new string[0];

        [JsonIgnore]
        public FileDetails Settings { get => Details; set => Details = value; }

        public int Index { get; set; }

        public int Level { get; set; }

        public int Position { get; set; }

        public int Offset { get; set; }

        public int FirstIndex { get; set; }

        public int LastIndex { get; set; }

        /// <summary>
        /// The header texts of the workbook's tables, by table index.
        /// </summary>
        public Dictionary<int, string[]> Rows { get; set; } = new Dictionary<int, string[]>();

        /// <summary>
        /// The captions of the columns after the named ones.
        /// </summary>
        public string[] ExtraCaptions { get; set; } = new string[0];

        /// <summary>
        /// Set when the workbook's last evaluation failed.
        /// </summary>
        public bool HasError { get; set; }

        public void SetRange(int first, int last)
        {
            FirstIndex = first;
            LastIndex = last;
        }

        /// <summary>
        /// Sets the sharing mode and, for a shared workbook, the number of users.
        /// </summary>
        public void SetMode(FileKind kind, int count)
        {
            Kind = kind;
            Count = count;
        }

        public RecordItem Clone() => Clone(false);

        /// <summary>
        /// A deep copy; with newKey set the copy gets a key of its own.
        /// </summary>
        public RecordItem Clone(bool newKey)
        {
            RecordItem copy = Deserialize(Serialize());
            if (newKey)
            {
                copy.Key = Guid.NewGuid().ToString();
            }
            return copy;
        }

        /// <summary>
        /// Compares with an earlier copy: whether the name, the layout (mode, count, fonts) or
        /// the descriptive texts changed. Returns true when anything changed.
        /// </summary>
        public bool GetChanges(RecordItem original, ref bool nameChanged, ref bool layoutChanged, ref bool textChanged)
        {
            nameChanged = Name != original.Name;
            layoutChanged = Kind != original.Kind || Count != original.Count || FontName != original.FontName;
            textChanged = Title != original.Title || Code != original.Code || Description != original.Description
                || Category != original.Category || !Tags.SequenceEqual(original.Tags);
            return nameChanged || layoutChanged || textChanged;
        }

        public string Serialize() => JsonConvert.SerializeObject(this, ModelJson.Settings);

        public static RecordItem Deserialize(string text) => JsonConvert.DeserializeObject<RecordItem>(text, ModelJson.Settings);

        /// <summary>
        /// Whether a file is a saved workbook record, by its extension.
        /// </summary>
        public static bool IsMatch(string path)
        {
            return string.Equals(Path.GetExtension(path).TrimStart('.'), ResourceStrings.GetString(86873).TrimStart('.'), StringComparison.OrdinalIgnoreCase);
        }

        public static bool CanOpen(string path) => IsMatch(path);
    }

    /// <summary>
    /// A spreadsheet file the project refers to.
    /// </summary>
    public partial class TreeNodeData : DocumentSession
    {
        public string FilePath { get; set; } = string.Empty;

        [JsonIgnore]
        public string FileName => Path.GetFileName(FilePath);

        /// <summary>
        /// The file's path below the project folder, where the project keeps its copy.
        /// </summary>
        [JsonIgnore]
        public string RelativePath => Path.Combine(ResourceStrings.GetString(76665), FileName);

        public string Author { get; set; } = string.Empty;

        public string Version { get; set; } = string.Empty;

        [JsonIgnore]
        public string Caption => Name;

        [JsonIgnore]
        public string DisplayName => Name;

        [JsonIgnore]
        public string ColumnName => Code;

        public DateTime SavedAt { get; set; }

        [JsonIgnore]
        public bool IsDirty { get; set; }

        /// <summary>
        /// Set when the file lies outside the project folder and is only linked.
        /// </summary>
        public bool IsLinked { get; set; }

        /// <summary>
        /// Set when the file lies in the project folder.
        /// </summary>
        [JsonIgnore]
        public bool IsLocal => !IsLinked;

        public string GetFilePath() => FilePath;

        public string GetFullPath() => string.IsNullOrEmpty(FilePath) ? FilePath : Path.GetFullPath(FilePath);

        public string GetPath() => FilePath;

        public DateTime GetCreateTime() => File.Exists(FilePath) ? File.GetCreationTime(FilePath) : DateTime.MinValue;

        public DateTime GetUpdateTime() => File.Exists(FilePath) ? File.GetLastWriteTime(FilePath) : DateTime.MinValue;

        public TreeNodeData Clone() => JsonConvert.DeserializeObject<TreeNodeData>(JsonConvert.SerializeObject(this, ModelJson.Settings), ModelJson.Settings);

        /// <summary>
        /// Compares with an earlier copy; changed tells whether the file itself changed.
        /// </summary>
        public bool HasChanges(TreeNodeData original, ref bool changed)
        {
            changed = FilePath != original.FilePath;
            return changed || Name != original.Name || Code != original.Code || Author != original.Author
                || Version != original.Version || Description != original.Description;
        }

        /// <summary>
        /// Whether a file is a spreadsheet workbook, by its extension.
        /// </summary>
        public static bool IsMatch(string path)
        {
            string extension = Path.GetExtension(path);
            return string.Equals(extension, ".xlsx", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".xls", StringComparison.OrdinalIgnoreCase);
        }

        public static bool CanOpen(string path) => IsMatch(path);
    }

    /// <summary>
    /// The text format of a sheet, switched by the sheet window's format buttons.
    /// </summary>
    public partial class TextFormat
    {
        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public bool Underline { get; set; }

        public bool Strikethrough { get; set; }

        public bool WrapText { get; set; }

        public bool Subscript { get; set; }

        public bool Superscript { get; set; }

        public bool AlignRight { get; set; }

        public bool Marked { get; set; }
    }
}
