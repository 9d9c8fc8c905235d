using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraSpreadsheet;

namespace App
{
    /// <summary>
    /// How the model's files are written: the JSON keeps the type of an item stored under a base
    /// type (transformers, library documents) and a reread replaces lists instead of adding to
    /// them. A file may name only the program's own types.
    /// </summary>
    internal static class ModelJson
    {
        internal static readonly Newtonsoft.Json.JsonSerializerSettings Settings = new Newtonsoft.Json.JsonSerializerSettings
        {
            TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Auto,
            ObjectCreationHandling = Newtonsoft.Json.ObjectCreationHandling.Replace,
            SerializationBinder = new OwnTypes()
        };

        private sealed class OwnTypes : Newtonsoft.Json.Serialization.DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = base.BindToType(assemblyName, typeName);
                if (type.Assembly != typeof(ModelJson).Assembly)
                {
                    throw new Newtonsoft.Json.JsonSerializationException(typeName);
                }
                return type;
            }
        }
    }

    /// <summary>
    /// An object the trees find their node for by its key (see IKeyed).
    /// </summary>
    public interface IRecord
    {
    }

    public interface IKeyed<T>
    {
        T Id { get; }
    }

    /// <summary>
    /// One row the report builder produced: its text, number and values by column.
    /// </summary>
    public interface IRecordSource
    {
        string GetText();

        int GetNumber();

        SortedDictionary<int, object> GetTable();
    }

    /// <summary>
    /// A rule with a lower and an upper bound.
    /// </summary>
    public interface IValueSource
    {
        object GetMinValue();

        object GetMaxValue();
    }

    /// <summary>
    /// Loads a workbook file into a spreadsheet control.
    /// </summary>
    public interface IWorkbookLoader
    {
        void Load(SpreadsheetControl control, DocumentPathHolder path);
    }

    /// <summary>
    /// A sheet template item whose content is a collection of attributes.
    /// </summary>
    public interface ValueProvider
    {
        TemplateAttributes GetCollection();
    }

    /// <summary>
    /// The kind of a library entry.
    /// </summary>
    public enum EntryKind
    {
        Spreadsheet
    }

    /// <summary>
    /// A drawing's entry that stands for a file.
    /// </summary>
    public partial class FileNode
    {
    }

    /// <summary>
    /// The view options of a drawing page. The drawing window's six check buttons show the
    /// first six; its menu files call them by number (FirstOption ... SixthOption).
    /// </summary>
    public partial class DocumentSettings
    {
        public bool ShowText { get; set; }

        public bool ShowImage { get; set; }

        public bool Selectable { get; set; }

        public bool ShowHeader { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowGrid { get; set; }

        public bool AllowDelete { get; set; }

        public bool IsLocked { get; set; }

        public bool ReadOnly { get; set; }

        public bool CompactMode { get; set; }

        public bool FitWidth { get; set; }

        public bool WrapText { get; set; }

        public bool SortEnabled { get; set; }

        public bool Highlight { get; set; }

        public double Zoom { get; set; } = 1.0;

        public bool PageSetupActive { get; set; }

        public bool ToggleState { get; set; }

        public bool LabelsVisible { get; set; }

        public bool PromptOnImport { get; set; }

        public bool FirstOption => ShowText;

        public bool SecondOption => ShowImage;

        public bool ThirdOption => Selectable;

        public bool FourthOption => ShowHeader;

        public bool FifthOption => ShowFooter;

        public bool SixthOption => ShowGrid;

        public bool IsEnabled => AllowDelete;

        public bool IsReadOnly => ReadOnly;

        public bool ShowMargins => CompactMode;

        public bool SelectionMode => WrapText;

        public bool HelpSearchMode => FitWidth;

        public bool ShowPrintPreview => Highlight;
    }

    /// <summary>
    /// Rows about to be imported; a handler may cancel the import.
    /// </summary>
    public partial class DocumentSet : CancelEventArgs
    {
        public List<PageItem> Items { get; set; } = new List<PageItem>();
    }

    /// <summary>
    /// A connection about to be made; a handler may cancel it.
    /// </summary>
    public partial class ConnectionArgs : CancelEventArgs
    {
    }

    /// <summary>
    /// A drawing finished loading.
    /// </summary>
    public partial class DocumentType : EventArgs
    {
    }

    /// <summary>
    /// The output paths the project's drawings write to.
    /// </summary>
    public partial class OutputRegistry
    {
        public static OutputRegistry Instance { get; } = new OutputRegistry();

        public bool Exists(string path)
        {
            return Localizer.Instance.Drawings.Any(drawing => string.Equals(drawing.OutputPath, path, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// One choice of a choice-code combo box.
    /// </summary>
    public partial class ChoiceItem
    {
        public ChoiceItem(ChoiceCode code)
        {
            Code = code;
        }

        public ChoiceCode Code { get; }

        public override string ToString() => KeyWrapper.ToText(Code);
    }

    /// <summary>
    /// One command of the spreadsheet expand tool's pick lists.
    /// </summary>
    public partial class FactorItem
    {
        public FactorItem(CommandKind kind)
        {
            Kind = kind;
        }

        public CommandKind Kind { get; }

        public override string ToString() => KeyWrapper.ToText(Kind);
    }

    /// <summary>
    /// A piece of a cutting list: its code, length and count.
    /// </summary>
    public partial class CuttingStorage
    {
        public string Code { get; set; }

        public double Length { get; set; }

        public int Count { get; set; }
    }

    /// <summary>
    /// One stock bar of a cutting plan and the pieces cut from it.
    /// </summary>
    public partial class CutResult
    {
        public double Length { get; set; }

        public List<CuttingStorage> Pieces { get; set; } = new List<CuttingStorage>();
    }

    /// <summary>
    /// What the price-list editors hand back.
    /// </summary>
    public partial class PriceWorkingData : DocumentContent
    {
    }

    /// <summary>
    /// What the report workbook editor hands back.
    /// </summary>
    public partial class ReportData : DocumentContent
    {
    }

    /// <summary>
    /// The sheet and columns of a report workbook.
    /// </summary>
    public partial class ColumnMapping
    {
    }

    /// <summary>
    /// Where a price list lies in its workbook: the sheet, the range and the columns of price
    /// unit, carton count, tracking code and serial number, with the counts of the last read.
    /// </summary>
    public partial class DocumentLocation
    {
        /// <summary>
        /// Starts from where the price list was last read.
        /// </summary>
        public DocumentLocation(PriceService service)
        {
            SheetName = service.SheetName;
            RangeAddress = service.RangeAddress;
            PriceUnitColumn = service.PriceUnitColumn;
            CartonCountColumn = service.CartonCountColumn;
            TrackingCodeColumn = service.TrackingCodeColumn;
            SerialNumberColumn = service.SerialNumberColumn;
        }

        public string SheetName { get; set; } = string.Empty;

        public string RangeAddress { get; set; } = string.Empty;

        public int PriceUnitColumn { get; set; }

        public int CartonCountColumn { get; set; }

        public int TrackingCodeColumn { get; set; }

        public int SerialNumberColumn { get; set; }

        public string Contact { get; set; } = string.Empty;

        public double FirstCount { get; set; }

        public double SecondCount { get; set; }

        public double ThirdCount { get; set; }

        public double FourthCount { get; set; }
    }

    /// <summary>
    /// An entry of the formula library: built-in or saved by the user.
    /// </summary>
    public partial class FormulaItem
    {
        public string Name { get; set; }

        public string IconPath { get; set; }

        public string Formula { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsBuiltIn { get; set; }

        public static string Serialize(List<FormulaItem> items) => Newtonsoft.Json.JsonConvert.SerializeObject(items);

        /// <summary>
        /// Reads saved formulas; nothing saved gives an empty list.
        /// </summary>
        public static List<FormulaItem> Deserialize(string text)
        {
            return string.IsNullOrEmpty(text) ? new List<FormulaItem>() : Newtonsoft.Json.JsonConvert.DeserializeObject<List<FormulaItem>>(text);
        }
    }
}
