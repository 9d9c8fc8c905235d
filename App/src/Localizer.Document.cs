using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace App
{
    /// <summary>
    /// The open project and the changes made to it. Each change updates the project and raises
    /// the event the windows refresh their trees from; sender is the tree or form the change
    /// came from.
    /// </summary>
    public partial class Localizer
    {
        #region Events

        // The main window: opening, closing and saving the project.
        public event EventHandler<CancelEventArgs> DesignerCloseRequested;
        public event EventHandler<CancelEventArgs> DesignerClosing;
        public event EventHandler<bool> DesignerOpened;
        public event EventHandler<bool> DesignerHidden;
        public event EventHandler<bool> BackgroundTaskRequested;
        public event EventHandler<string> FileTouched;

        // The sheet window's trees.
        public event EventHandler<bool> WatchPathChanged;
        public event EventHandler<NodeItem> FileNodeExpanded;
        public event EventHandler<NodeItem> FileNodeCollapsed;
        public event EventHandler<NodeItem> FileNodeLoading;
        public event EventHandler<NodeItem> PageLoadRequested;
        public event EventHandler<List<NodeItem>> FileTreeRefreshing;
        public event EventHandler<ItemInfo> SyncRequested;
        public event EventHandler<ItemInfo> PrintRequested;
        public event EventHandler<RecordItem> PageNodeAdded;
        public event EventHandler<RecordItem> PageNodeRemoved;
        public event EventHandler<RecordItem> PageNodeCreated;
        public event EventHandler<RecordItem> SelectedNodeDeselected;
        public event EventHandler<RecordItem> SelectedNodeFocused;
        public event EventHandler<TreeNodeData> FocusedNodeAdded;
        public event EventHandler<TreeNodeData> FocusedNodeChecked;
        public event EventHandler<TreeNodeData> FocusedNodeLoaded;
        public event EventHandler<TreeNodeData> FocusedNodeChanged;
        public event EventHandler<EntryRoot> MessageNodeStateChanged;
        public event EventHandler<EntryRoot> MessageNodeChanged;
        public event EventHandler<EntryRoot> MessageNodeCreated;
        public event EventHandler<EntryRoot> MessageAdded;
        public event EventHandler<EntryRoot> MessageDeleting;
        public event EventHandler<LibraryItem> LibraryItemAdded;
        public event EventHandler<LibraryItem> LibraryItemRemoved;
        public event EventHandler<LibraryItem> LibraryItemUpdated;
        public event EventHandler<LibraryItem> StatusChanged;
        public event EventHandler<ValueTuple<string, string>> RenameRequested;
        public event EventHandler<CalculatedFields> FieldAdded;
        public event EventHandler<CalculatedFields> FieldRemoved;
        public event EventHandler<CalculatedFields> FieldUpdated;
        public event EventHandler<CalculatedFields> FieldCopied;

        #endregion

        #region The open project

        public Building CurrentBuilding { get; private set; }

        /// <summary>
        /// The project file; empty when no project is open or it was never saved.
        /// </summary>
        public string FilePath { get; private set; } = string.Empty;

        public bool IsModified { get; set; }

        /// <summary>
        /// Set while a project is open, so it can be saved.
        /// </summary>
        public bool IsSynchronized => CurrentBuilding != null;

        public string ProjectPath => FilePath;

        /// <summary>
        /// The folder of the project file; the project's own files are kept below it.
        /// </summary>
        public string DataFolder => string.IsNullOrEmpty(FilePath) ? string.Empty : Path.GetDirectoryName(FilePath);

        public string DownloadFolder => DataFolder;

        public string WorkingDirectory => DataFolder;

        /// <summary>
        /// The file the last export wrote.
        /// </summary>
        public string OutputPath { get; private set; } = string.Empty;

        // The project's settings, criteria and expansion presets live in the project itself.
        public Building Settings => CurrentBuilding;

        public Building Project => CurrentBuilding;

        public Building Data => CurrentBuilding;

        /// <summary>
        /// The transformers of the project, as the criteria editor edits them.
        /// </summary>
        public FolderItem Document { get; } = new FolderItem();

        public List<RecordItem> Records => Values(CurrentBuilding?.Records);

        public List<TreeNodeData> References => Values(CurrentBuilding?.TreeNodes);

        public List<EntryRoot> Entries => Values(CurrentBuilding?.Entries);

        public List<CalculatedFields> Fields => Values(CurrentBuilding?.Calculations);

        public List<NodeItem> GetModuleItems() => Values(CurrentBuilding?.Nodes);

        // Defaults offered for a new project.
        public static NamedValue Unit { get; set; } = new NamedValue(string.Empty, string.Empty);

        public static NamedValue TemplateName { get; set; } = new NamedValue(string.Empty, string.Empty);

        public static NamedValue TemplatePath { get; set; } = new NamedValue(string.Empty, string.Empty);

        public static Localizer GetCurrentWorkbook() => Instance;

        /// <summary>
        /// Opens a project read from path (a new project when isNew is set). A project that is
        /// already open is closed first; when it refuses to close, nothing changes.
        /// </summary>
        public void OpenBuilding(string path, Building building, bool isNew)
        {
            if (CurrentBuilding != null && !Close())
            {
                return;
            }
            CurrentBuilding = building;
            FilePath = path ?? string.Empty;
            CreateWorkFolder();
            IsModified = isNew;
            // A read project's items know their drawing only by name and key; they measure with
            // its scale once linked to it.
            foreach (PageItem item in building.Nodes.Values.SelectMany(node => node.Items))
            {
                Place(item);
            }
            Document.Items.Clear();
            Document.Items.AddRange(building.Criteria);
            LayoutChanged?.Invoke(this, isNew);
            DesignerOpened?.Invoke(this, isNew);
            WatchPathChanged?.Invoke(this, true);
            FileTouched?.Invoke(this, FilePath);
        }

        /// <summary>
        /// Writes the open project to path and makes path the project's file. An existing file
        /// is backed up first.
        /// </summary>
        public void Save(string path)
        {
            BackgroundTaskRequested?.Invoke(this, true);
            try
            {
                if (File.Exists(path))
                {
                    backupFile?.Invoke(path);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, CurrentBuilding.ToText());
            }
            finally
            {
                BackgroundTaskRequested?.Invoke(this, false);
            }
            FilePath = path;
            CreateWorkFolder();
            IsModified = false;
            FileTouched?.Invoke(this, path);
        }

        /// <summary>
        /// Downloads and converted pages go to the work folder (82561) below the project file,
        /// which the windows expect to exist.
        /// </summary>
        private void CreateWorkFolder()
        {
            if (!string.IsNullOrEmpty(FilePath))
            {
                Directory.CreateDirectory(Path.Combine(DataFolder, ResourceStrings.GetString(82561)));
            }
        }

        /// <summary>
        /// Saves with the protection options the form set on the project's header.
        /// </summary>
        public void Save(SaveOptionsForm options) => Save((object)options);

        /// <summary>
        /// Saves an edit made by a form; a project that has no file yet stays modified.
        /// </summary>
        public void Save(object sender)
        {
            IsModified = true;
            if (!string.IsNullOrEmpty(FilePath))
            {
                Save(FilePath);
            }
        }

        public void SaveAs(string path) => Save(path);

        /// <summary>
        /// Whether the open project's edits are saved.
        /// </summary>
        public bool EditSaved() => !IsModified;

        /// <summary>
        /// Closes the open project when the windows agree. Returns false when a window
        /// cancelled.
        /// </summary>
        public bool Close()
        {
            CancelEventArgs e = new CancelEventArgs();
            DesignerCloseRequested?.Invoke(this, e);
            if (!e.Cancel)
            {
                DesignerClosing?.Invoke(this, e);
            }
            if (e.Cancel)
            {
                return false;
            }
            CurrentBuilding = null;
            FilePath = string.Empty;
            IsModified = false;
            Document.Items.Clear();
            CacheCleared?.Invoke(this, true);
            DesignerHidden?.Invoke(this, true);
            return true;
        }

        public void Toggle() => Close();

        /// <summary>
        /// Asked before the program exits: closes the open project. False keeps the program
        /// running.
        /// </summary>
        public bool ConfirmExit() => CurrentBuilding == null || Close();

        /// <summary>
        /// Takes over the edits of the project properties dialog; a changed kind reopens the
        /// project in the windows.
        /// </summary>
        public void ChangeBuilding(BuildingDialog dialog, Building building, bool refresh, bool sameKind)
        {
            IsModified = true;
            if (!sameKind || refresh)
            {
                DesignerOpened?.Invoke(this, false);
            }
        }

        /// <summary>
        /// Exports the groups of the project to a workbook next to the project file.
        /// </summary>
        public bool TryExport(ref string path)
        {
            if (CurrentBuilding == null || string.IsNullOrEmpty(FilePath))
            {
                return false;
            }
            path = Path.ChangeExtension(FilePath, ".xlsx");
            SpreadsheetExporter.ExportRecords(GetModuleItems(), path);
            OutputPath = path;
            return true;
        }

        private static List<T> Values<T>(Dictionary<string, T> table) => table == null ? new List<T>() : table.Values.ToList();


        #endregion

        #region Lookups

        public bool TryFindNode(string name, out NodeItem node) => TryGetNode(name, out node);

        public bool TryFindEntry(string name, out EntryRoot entry)
        {
            entry = Entries.FirstOrDefault(e => e.Name == name || e.Key == name);
            return entry != null;
        }

        public bool TryGetEntry(string key, out EntryRoot entry) => TryFindEntry(key, out entry);

        public bool TryGetSource(string key, ref TreeNodeData source)
        {
            TreeNodeData found = References.FirstOrDefault(node => node.Key == key || node.Name == key);
            source = found ?? source;
            return found != null;
        }

        public bool TryGetDataSource(string key, ref RecordItem record)
        {
            RecordItem found = Records.FirstOrDefault(item => item.Key == key || item.Name == key);
            record = found ?? record;
            return found != null;
        }

        /// <summary>
        /// Whether a workbook of the project has this name.
        /// </summary>
        public bool IsKnown(string name) => Records.Any(record => record.Name == name);

        public bool ContainsSheet(string name) => IsKnown(name);

        /// <summary>
        /// Whether a workbook, spreadsheet file, library or report of the project has this key.
        /// </summary>
        public bool HasKey(string key)
        {
            return Records.Any(item => item.Key == key) || References.Any(item => item.Key == key)
                || Entries.Any(item => item.Key == key) || Fields.Any(item => item.Key == key);
        }

        /// <summary>
        /// Whether a workbook, spreadsheet file, library or report of the project has this name.
        /// </summary>
        public bool IsDefined(string name)
        {
            return IsKnown(name) || References.Any(item => item.Name == name)
                || Entries.Any(item => item.Name == name) || Fields.Any(item => item.Name == name);
        }

        /// <summary>
        /// Whether a report of the project has this report name.
        /// </summary>
        public bool ContainsName(string reportName) => Fields.Any(field => field.ReportName == reportName);

        /// <summary>
        /// Whether a group of the project has this path.
        /// </summary>
        public bool PathExists(string path) => GetModuleItems().Any(node => node.FilePath == path);

        /// <summary>
        /// Whether a new report may take this name.
        /// </summary>
        public bool IsAllowed(string name) => !Fields.Any(field => field.Name == name);

        /// <summary>
        /// Whether a workbook of the project has this key and so belongs to the project.
        /// </summary>
        public bool CanHandle(string key) => CurrentBuilding != null && CurrentBuilding.Records.ContainsKey(key);

        /// <summary>
        /// A workbook changed in a preview window; it is updated like an edit in the tree.
        /// </summary>
        public void Handle(object sender, RecordItem record, bool nameChanged, bool layoutChanged, bool textChanged, bool other)
        {
            UpdateNode(sender, record, nameChanged, layoutChanged, textChanged, other);
        }

        /// <summary>
        /// Looks in a folder of the project for a file with the same name as filePath.
        /// </summary>
        public bool FindSimilarFile(string folder, string filePath, out string existingFile)
        {
            existingFile = Path.Combine(DataFolder, folder, Path.GetFileName(filePath));
            return File.Exists(existingFile);
        }

        /// <summary>
        /// The title a new library of the kind starts with.
        /// </summary>
        public string NextTitle(RecordState kind) => KeyWrapper.ToText(kind);

        /// <summary>
        /// The folder the libraries of the kind are kept in.
        /// </summary>
        public string ResolvePath(RecordState kind) => Path.Combine(DataFolder, kind.ToString());

        #endregion

        #region Workbooks

        public RecordItem AddNode(object sender, RecordItem record)
        {
            CurrentBuilding.Records[record.Key] = record;
            IsModified = true;
            PageNodeAdded?.Invoke(sender, record);
            return record;
        }

        public RecordItem AddRecord(object sender, RecordItem record) => AddNode(sender, record);

        public void RemoveNode(object sender, RecordItem record)
        {
            CurrentBuilding.Records.Remove(record.Key);
            IsModified = true;
            PageNodeRemoved?.Invoke(sender, record);
            SelectedNodeDeselected?.Invoke(sender, record);
        }

        /// <summary>
        /// A workbook was edited; its node is redrawn and, when its layout changed, the sheet
        /// showing it is reloaded.
        /// </summary>
        public void UpdateNode(object sender, RecordItem record, bool nameChanged, bool layoutChanged, bool textChanged, bool other)
        {
            IsModified = true;
            PageNodeCreated?.Invoke(sender, record);
            if (layoutChanged)
            {
                SelectedNodeFocused?.Invoke(sender, record);
            }
        }

        /// <summary>
        /// The text format of a workbook changed; the sheet showing it is reloaded.
        /// </summary>
        public void ApplyFormat(object sender, RecordItem record, bool bold, bool italic, bool underline, bool other)
        {
            IsModified = true;
            SelectedNodeFocused?.Invoke(sender, record);
        }

        /// <summary>
        /// The report parameters of a workbook changed; the sheet showing it is reloaded.
        /// </summary>
        public void ApplyParameters(object sender, RecordItem record, bool a, bool b, bool c, bool d)
        {
            IsModified = true;
            SelectedNodeFocused?.Invoke(sender, record);
        }

        #endregion

        #region Spreadsheet files

        public void AddNode(object sender, TreeNodeData node)
        {
            CurrentBuilding.TreeNodes[node.Key] = node;
            IsModified = true;
            FocusedNodeAdded?.Invoke(sender, node);
        }

        public void RemoveNode(object sender, TreeNodeData node)
        {
            CurrentBuilding.TreeNodes.Remove(node.Key);
            IsModified = true;
            FocusedNodeChecked?.Invoke(sender, node);
        }

        /// <summary>
        /// A spreadsheet file's entry was edited; with fileChanged its editor reloads the file.
        /// </summary>
        public void UpdateNode(object sender, TreeNodeData node, bool fileChanged, bool nameChanged, bool other)
        {
            IsModified = true;
            FocusedNodeLoaded?.Invoke(sender, node);
            if (fileChanged)
            {
                FocusedNodeChanged?.Invoke(sender, node);
            }
        }

        public void RefreshTreeNode(object sender, TreeNodeData node, bool fileChanged, bool nameChanged, bool other)
        {
            FocusedNodeLoaded?.Invoke(sender, node);
        }

        /// <summary>
        /// The file of a spreadsheet entry changed on disk: its node and its editor reload.
        /// </summary>
        public void ReloadNode(object sender, TreeNodeData node, bool fileChanged, bool nameChanged, bool other)
        {
            FocusedNodeLoaded?.Invoke(sender, node);
            FocusedNodeChanged?.Invoke(sender, node);
        }

        /// <summary>
        /// The format of the open spreadsheet files changed; the editors reload them.
        /// </summary>
        public void RefreshView(object sender)
        {
            IsModified = true;
            foreach (TreeNodeData node in References)
            {
                FocusedNodeChanged?.Invoke(sender, node);
            }
        }

        /// <summary>
        /// Rebuilds the sheet window's trees from the project.
        /// </summary>
        public void RefreshTree(object sender)
        {
            WatchPathChanged?.Invoke(sender, true);
        }

        #endregion

        #region Libraries

        public void AddNode(object sender, EntryRoot entry)
        {
            CurrentBuilding.Entries[entry.Key] = entry;
            IsModified = true;
            MessageNodeStateChanged?.Invoke(sender, entry);
        }

        public void AddItem(object sender, EntryRoot entry) => AddNode(sender, entry);

        public void DeleteNode(object sender, EntryRoot entry)
        {
            CurrentBuilding.Entries.Remove(entry.Key);
            IsModified = true;
            MessageNodeChanged?.Invoke(sender, entry);
        }

        public void UpdateNode(object sender, EntryRoot entry, bool changed, bool fileChanged)
        {
            IsModified = true;
            MessageNodeCreated?.Invoke(sender, entry);
        }

        /// <summary>
        /// Writes a library's file and redraws its node.
        /// </summary>
        public void SaveEntry(object sender, EntryRoot entry)
        {
            entry.Save();
            IsModified = true;
            MessageNodeCreated?.Invoke(sender, entry);
        }

        public void RenameEntry(object sender, EntryRoot entry, bool changed, bool fileChanged)
        {
            IsModified = true;
            MessageNodeCreated?.Invoke(sender, entry);
        }

        /// <summary>
        /// Shows a library whose items just changed: the sheet window saves it and rebuilds its
        /// item nodes.
        /// </summary>
        public void OpenEntry(object sender, EntryRoot entry)
        {
            MessageAdded?.Invoke(sender, entry);
        }

        public void AddItem(object sender, LibraryItem item)
        {
            item.Owner.Items.Add(item);
            IsModified = true;
            LibraryItemAdded?.Invoke(sender, item);
        }

        public void RemoveItem(object sender, LibraryItem item)
        {
            item.Owner.Items.Remove(item);
            IsModified = true;
            LibraryItemRemoved?.Invoke(sender, item);
        }

        public void DeleteNode(object sender, LibraryItem item) => RemoveItem(sender, item);

        public void RefreshNode(object sender, LibraryItem item, bool refreshAll)
        {
            IsModified = true;
            LibraryItemUpdated?.Invoke(sender, item);
        }

        /// <summary>
        /// Saves a library item after its editor closed.
        /// </summary>
        public void SaveFromEditor(Form editor, LibraryItem item)
        {
            item.Owner.Save();
            IsModified = true;
            LibraryItemUpdated?.Invoke(editor, item);
        }

        /// <summary>
        /// Saves the entries just added to a library item.
        /// </summary>
        public void ExportReport(object sender, LibraryItem item)
        {
            item.Owner.Save();
            LibraryItemUpdated?.Invoke(sender, item);
        }

        #endregion

        #region Reports

        public void AddNode(object sender, CalculatedFields field)
        {
            CurrentBuilding.Calculations[field.Key] = field;
            IsModified = true;
            FieldAdded?.Invoke(sender, field);
        }

        public void InsertRecord(object sender, CalculatedFields field) => AddNode(sender, field);

        public void RemoveNode(object sender, CalculatedFields field)
        {
            CurrentBuilding.Calculations.Remove(field.Key);
            IsModified = true;
            FieldRemoved?.Invoke(sender, field);
        }

        public void RemoveRecord(object sender, CalculatedFields field) => RemoveNode(sender, field);

        public void UpdateNode(object sender, CalculatedFields field, bool changed, bool designChanged)
        {
            field.UpdateTime = DateTime.Now;
            IsModified = true;
            FieldUpdated?.Invoke(sender, field);
        }

        /// <summary>
        /// Adds a copy of a report under a new name; withStats keeps the copy checked for
        /// preview.
        /// </summary>
        public void CreateRecord(object sender, CalculatedFields field, bool withStats, string name)
        {
            CalculatedFields copy = field.Clone();
            copy.Key = Guid.NewGuid().ToString();
            copy.Name = name;
            // The copy is a report of its own: its own name in the report storage and its own
            // layout file, so saving one layout leaves the other's alone.
            copy.ReportName = GenerateId(name, true);
            copy.FilePath = string.Empty;
            if (File.Exists(field.FilePath))
            {
                copy.FilePath = LayoutPath(copy.Key);
                Directory.CreateDirectory(Path.GetDirectoryName(copy.FilePath));
                File.Copy(field.FilePath, copy.FilePath);
            }
            copy.IsChecked = withStats;
            CurrentBuilding.Calculations[copy.Key] = copy;
            IsModified = true;
            FieldCopied?.Invoke(sender, copy);
        }

        /// <summary>
        /// Stores a report's layout from the designer in its layout file.
        /// </summary>
        public static void SaveLayout(string id, string layout)
        {
            CalculatedFields field = Instance.Fields.Find(item => item.Key == id);
            if (field == null)
            {
                return;
            }
            field.Layout = layout;
            if (string.IsNullOrEmpty(field.FilePath))
            {
                field.FilePath = LayoutPath(field.Key);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(field.FilePath));
            File.WriteAllText(field.FilePath, layout);
            Instance.IsModified = true;
        }

        private static string LayoutPath(string key) => Path.Combine(Instance.DataFolder, ResourceStrings.GetString(76298), key + ".repx");

        /// <summary>
        /// Stores a report saved from the designer under a new name in the report folder.
        /// </summary>
        public void CopyFileInReportsTemplatePath(XtraReport report, string name)
        {
            string path = Path.Combine(DataFolder, ResourceStrings.GetString(76298), name + ".repx");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, ReportBinder.SaveReportLayout(report));
        }

        #endregion

        #region Criteria editor

        /// <summary>
        /// The criteria editor added to the project's transformers; the editor's list follows.
        /// </summary>
        public void NotifyChanged(object sender)
        {
            Document.Items.Clear();
            Document.Items.AddRange(CurrentBuilding.Criteria);
            IsModified = true;
        }

        /// <summary>
        /// The criteria editor removed from its list; the project's transformers follow.
        /// </summary>
        public void UpdateView(object sender)
        {
            CurrentBuilding.Criteria = Document.Items.ToList();
            IsModified = true;
        }

        #endregion
    }
}
