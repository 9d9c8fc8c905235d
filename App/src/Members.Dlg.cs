using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    // Members the dialog, tree and list forms use on the program's own types.

    public partial class NodeItem
    {
        // The group's computed text expressions and their switches (ButtonsForm).
        public string PageNumber { get; set; }

        public string Keywords { get; set; }

        public string Port { get; set; }

        public string Author { get; set; }

        public string Date { get; set; }

        public string Header { get; set; }

        public string Footer { get; set; }

        public string FileType { get; set; }

        public string DbPath { get; set; }

        public string ExportName { get; set; }

        public string ExportDir { get; set; }

        public string BackupPath { get; set; }

        public string LastPath { get; set; }

        public bool AutoStart { get; set; }

        public bool Compress { get; set; }

        public bool Backup { get; set; }

        public bool Log { get; set; }

        public bool Sort { get; set; }

        // The group's display settings edited in EditorLayoutForm.
        public string EntryType { get; set; } = string.Empty;

        public string HeightText { get; set; } = string.Empty;

        public List<string> AllowedValues { get; set; } = new List<string>();

        public UnitCode BorderImage { get; set; }

        public UnitCode FillImage { get; set; }

        public ThemeCode SecondaryBorder { get; set; }

        public ThemeCode SecondaryFill { get; set; }

        public double LinkValue { get; set; }

        public double CaptionValue { get; set; }

        public double TitleValue { get; set; }

        public double HeightValue { get; set; }

        public double MarginValue { get; set; }

        /// <summary>
        /// Builds the title of an item added to the group (ImportForm fills an empty title with
        /// it); null when the items take the group's own title.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Func<PageItem, string> TitleLookup { get; set; }

        /// <summary>
        /// Takes the page settings (page name, keys, hint, note and the EBS, IM and L codes) of a
        /// working copy; a null copy changes nothing.
        /// </summary>
        public void SetCurrentPage(NodeItem page)
        {
            if (page == null)
            {
                return;
            }
            PageName = page.PageName;
            Key = page.Key;
            SecondKey = page.SecondKey;
            Hint = page.Hint;
            Note = page.Note;
            EbsSo = page.EbsSo;
            EbsCode = page.EbsCode;
            EbsText = page.EbsText;
            ImSo = page.ImSo;
            ImCode = page.ImCode;
            ImText = page.ImText;
            LCode = page.LCode;
            LText = page.LText;
        }

        /// <summary>
        /// Takes the expression settings (ButtonsForm) of a working copy; a null copy changes
        /// nothing.
        /// </summary>
        public void SetEntries(NodeItem entries)
        {
            if (entries == null)
            {
                return;
            }
            PageNumber = entries.PageNumber;
            Title = entries.Title;
            Keywords = entries.Keywords;
            Port = entries.Port;
            Author = entries.Author;
            Date = entries.Date;
            Header = entries.Header;
            Footer = entries.Footer;
            FileType = entries.FileType;
            DbPath = entries.DbPath;
            Folder = entries.Folder;
            ExportName = entries.ExportName;
            ExportDir = entries.ExportDir;
            BackupPath = entries.BackupPath;
            LastPath = entries.LastPath;
            AutoStart = entries.AutoStart;
            Compress = entries.Compress;
            Backup = entries.Backup;
            Log = entries.Log;
            Sort = entries.Sort;
        }
    }

    public partial class Building
    {
        // The project's history and references shown in BuildingDialog.
        public DateTime CreatedAt { get; set; } = DateTime.Now;

        public int CreatedBy { get; set; }

        public DateTime ModifiedAt { get; set; } = DateTime.Now;

        public int ModifiedBy { get; set; }

        public ProjectOrigin Origin { get; set; }

        public string Reference { get; set; } = string.Empty;

        /// <summary>
        /// Where the project is used, each with its text.
        /// </summary>
        public Dictionary<string, NamedValue> Usages { get; set; } = new Dictionary<string, NamedValue>();
    }

    /// <summary>
    /// How a project came about; its values are read from the project file.
    /// </summary>
    public enum ProjectOrigin
    {
    }

    public partial class NamedValue
    {
        public string GetText() => string.IsNullOrEmpty(Value) ? Text : Text + " (" + Value + ")";
    }

    public partial class RecordItem
    {
        // The record's settings edited in DocumentPropertiesForm.
        public string Alias { get; set; } = string.Empty;

        public DateTime Date { get; set; } = DateTime.Today;

        public DateTime DateCreated { get; set; } = DateTime.Now;

        public DateTime DateUpdated { get; set; } = DateTime.Now;
    }

    public partial class SpreadsheetPanel
    {
        // WorkbookDialog's designer part: the panel shows no ribbon of its own there, and the
        // dialog listens to the panel's change of the sheet's record.
        public DevExpress.XtraBars.Ribbon.RibbonControl ActiveRibbon { get; set; }

        public event EventHandler<RecordItem> FormulaChanged
        {
            add { cellsChanged += value; }
            remove { cellsChanged -= value; }
        }
    }

    public partial class TreeListEditorForm
    {
        /// <summary>
        /// Shows the check column that marks the items an action applies to.
        /// </summary>
        public bool ShowCheckBoxes
        {
            get { return colChecked.Visible; }
            set { colChecked.Visible = value; }
        }
    }

    // The trees find a zone's node by its number (TreeListHelper.FindNodeByRecord).
    public partial class CalibrationZone : IRecord, IKeyed<int>
    {
    }

    public partial class PageItem
    {
        // The item's settings edited in ImportForm: values that can follow a default instead of
        // the item's own value, the item's height, its target path and dates, and the two counts
        // of its summary line.
        public bool UseDefaultPrimary { get; set; }

        public double DefaultPrimaryValue { get; set; }

        public bool UseDefaultText { get; set; }

        public double DefaultTextValue { get; set; }

        public double TextValue { get; set; }

        public bool HeightEditable { get; set; }

        public double HeightValue { get; set; }

        public bool UseDefaultThird { get; set; }

        public double DefaultThirdValue { get; set; }

        public double ThirdValue { get; set; }

        public bool UseDefaultFourth { get; set; }

        public double DefaultFourthValue { get; set; }

        public double FourthValue { get; set; }

        public bool UseDefaultFifth { get; set; }

        public double DefaultFifthValue { get; set; }

        public double FifthValue { get; set; }

        public string TargetPath { get; set; } = string.Empty;

        public DateTime FirstDate { get; set; } = DateTime.Now;

        public DateTime SecondDate { get; set; } = DateTime.Now;

        [Newtonsoft.Json.JsonIgnore]
        public int SummaryFirst => Points.Count;

        [Newtonsoft.Json.JsonIgnore]
        public int SummarySecond => SubItems.Count;

        /// <summary>
        /// The item as edited within the given group.
        /// </summary>
        public PageItem Resolve(NodeItem group)
        {
            Parent = group;
            return this;
        }
    }

    public partial class Localizer
    {
        /// <summary>
        /// The program keeps no directory of user numbers, so no name is found (BuildingDialog
        /// then shows the date alone).
        /// </summary>
        public string GetUserName(int userId, bool fullName)
        {
            return string.Empty;
        }

        /// <summary>
        /// Whether a record of the open project already uses the alias (DocumentPropertiesForm
        /// refuses it then).
        /// </summary>
        public bool IsMissing(string alias)
        {
            return Records.Any(record => record.Alias == alias);
        }

        /// <summary>
        /// Whether a workbook of the open project already has the code (WorkbookEditForm refuses it
        /// then).
        /// </summary>
        public bool ContainsCode(string code)
        {
            return References.Any(workbook => workbook.Code == code);
        }

        // The search panels' lookups (ItemPickerControl, PageListControl, SearchGridPanel). The
        // item picker finds the open project's library rows whose code and name hold its two
        // filters (case aside; an empty filter takes any). The program ships no catalogue of sheet
        // pages, their rules, warehouse items or their pictures, so the others find none.
        public List<GridRowItem> FindItems(string code, string name)
        {
            bool Holds(string text, string filter) => (text ?? string.Empty).IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0;
            return Logger.FindRows(document => Holds(document.Code, code) && Holds(document.Name, name)).ToList();
        }

        public List<CellItem2> FindPages(string code, string name)
        {
            return new List<CellItem2>();
        }

        public IList<CellRule> GetCellRules(string code, string sheetKey, string pageKey, bool showAll)
        {
            return new List<CellRule>();
        }

        public List<ListItemSource> GetItems(string storageType, string warehouse)
        {
            return new List<ListItemSource>();
        }

        public bool TryGetLayout(int count, string material, string document, out ImageLayout layout)
        {
            layout = null;
            return false;
        }
    }
}
