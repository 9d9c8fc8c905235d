using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace App
{
    /// <summary>
    /// What a value of a group or item is: the measures, the item and product codes the pickers
    /// offer, and the spreadsheet functions that read a group.
    /// </summary>
    public enum CommandKind
    {
        None,
        eNull,
        Count,
        Length,
        Area,
        Volume,
        Perimeter,
        Width,
        Height,
        Depth,
        Weight,
        Extra1,
        Extra2,
        Extra3,
        Extra4,
        Extra5,
        WaterPipe,
        ProductId,
        Thread,
        ItemNo,
        PartNo,
        SystemName,
        Size,
        TotalWeight,
        UnitWeight,
        FrontType,
        FrontLength,
        TailType,
        TailLength,
        KeywayType,
        KeywayLength,
        CustomFunction03,
        CustomFunction04,
        CustomFunction05,
        CustomFunction06,
        CustomFunction07,
        CustomFunction08,
        Result,
        OptionalArguments,
        OptionalArgumentsList,
        SingleValue,
        SingleText,
        SingleNumber,
        SingleDate,
        SingleBoolean,
    }

    /// <summary>
    /// What a drawing or item is taken as.
    /// </summary>
    public enum BulkOptionKind
    {
        Sheet,
        Drawing,
        Report,
        Document,
    }

    /// <summary>
    /// One choice of the kind list of the drawing dialog.
    /// </summary>
    public partial class BulkOption
    {
        public BulkOption(BulkOptionKind value)
        {
            Value = value;
        }

        public BulkOptionKind Value { get; }

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    /// <summary>
    /// A colour choice of the group editor, named by its theme code.
    /// </summary>
    public partial class ColorPickValue
    {
        public ColorPickValue(ThemeCode code)
        {
            Code = code;
        }

        public ThemeCode Code { get; }

        public override string ToString()
        {
            return Code.ToString();
        }
    }

    /// <summary>
    /// A named set of expansion slots: which value goes into each slot of the expand tool.
    /// </summary>
    public partial class ExpansionSetting
    {
        public string Name { get; set; }

        public Dictionary<int, CommandKind> Entries { get; set; } = new Dictionary<int, CommandKind>();
    }

    /// <summary>
    /// Values of a source looked up by number.
    /// </summary>
    public partial class ItemSource
    {
        public Dictionary<int, object> Values { get; set; } = new Dictionary<int, object>();

        public object GetValue(int key)
        {
            object value;
            return Values.TryGetValue(key, out value) ? value : null;
        }
    }

    public partial class RangeSegment
    {
    }

    /// <summary>
    /// Selects a cell range on a sheet for a document.
    /// </summary>
    public partial interface ISelectRangeRule
    {
        void SelectRange(DevExpress.XtraSpreadsheet.SpreadsheetControl control, DocumentModel document);
    }

    /// <summary>
    /// Helpers for the keys, folders and positions of the drawing tree.
    /// </summary>
    public partial class TreeNodeBuilder
    {
        /// <summary>
        /// A key from a caption, by the same rule as the drawing's edit dialog fills its id.
        /// </summary>
        public static string BuildKey(string caption, bool unique) => Localizer.MakeId(caption, unique);

        public static string Normalize(string text)
        {
            return (text ?? string.Empty).Trim();
        }

        public static void CreateFolder(string folder)
        {
            Directory.CreateDirectory(folder);
        }

        public static void DeleteIfExists(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        public static IList<int> GetNodeIndices(IEnumerable<PageItem> items)
        {
            return Localizer.GetIndices(items);
        }
    }

    /// <summary>
    /// Keeps the window's handlers told of what its views report; the views share it.
    /// </summary>
    public partial class PageCache
    {
        private object owner;

        public event Action<object, ActionKind> ActionRequested;

        public event Action<object, SessionState> RangeChanged;

        public event Action<object, int> PageChanged;

        public event Action<object, List<List<string>>> RowsLoaded;

        public event Action<object, bool> BusyChanged;

        public event Action<object, bool> ModifiedChanged;

        /// <summary>
        /// Takes the window and asks it to start in the given action.
        /// </summary>
        public void Initialize(object owner, ActionKind kind)
        {
            this.owner = owner;
            ActionRequested?.Invoke(owner, kind);
        }

        internal void OnPageChanged(int pageIndex)
        {
            PageChanged?.Invoke(owner, pageIndex);
        }

        internal void OnRowsLoaded(List<List<string>> rows)
        {
            RowsLoaded?.Invoke(owner, rows);
        }

        internal void OnModifiedChanged(bool modified)
        {
            ModifiedChanged?.Invoke(owner, modified);
        }
    }
}
