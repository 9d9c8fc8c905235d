using System.Collections.Generic;
using System.IO;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace App
{
    /// <summary>
    /// Where the data of a library workbook lies (its sheet, range and columns), as the workbook
    /// editors set it; Read takes the data from a loaded workbook.
    /// </summary>
    public abstract class DocumentModel
    {
        internal abstract DocumentContent Read(SpreadsheetControl control);

        /// <summary>
        /// One entry per row of the range: the first cell's text and the row's other values.
        /// </summary>
        protected static List<EntryItem> ReadEntries(CellRange range)
        {
            List<EntryItem> entries = new List<EntryItem>();
            for (int row = 0; row < range.RowCount; row++)
            {
                Cell first = range[row, 0];
                if (first.Value.IsEmpty)
                {
                    continue;
                }
                object[] values = new object[range.ColumnCount - 1];
                for (int column = 1; column < range.ColumnCount; column++)
                {
                    values[column - 1] = range[row, column].Value.ToObject();
                }
                entries.Add(new EntryItem { Name = first.DisplayText, Value = values });
            }
            return entries;
        }

        protected static Worksheet FindSheet(SpreadsheetControl control, string name)
        {
            return string.IsNullOrEmpty(name) || !control.Document.Worksheets.Contains(name) ? null : control.Document.Worksheets[name];
        }
    }

    /// <summary>
    /// The lookup table of a spreadsheet library item: its sheet, data range and key, value and
    /// optional columns, taken from the item and changed in the editor.
    /// </summary>
    public sealed class SpreadsheetStateManager : DocumentModel
    {
        public SpreadsheetStateManager(SpreadsheetSource source)
        {
            if (source != null)
            {
                FilePath = source.FilePath;
                SheetName = source.SheetName;
                KeyColumnIndex = source.KeyColumnIndex;
                ValueColumnIndex = source.ValueColumnIndex;
                OptionalColumnIndex = source.OptionalColumnIndex;
                DataRange = source.DataRange;
            }
        }

        public string FilePath { get; set; } = string.Empty;

        public string SheetName { get; set; } = string.Empty;

        public int KeyColumnIndex { get; set; }

        public int ValueColumnIndex { get; set; }

        /// <summary>
        /// -1 when the table has no optional column.
        /// </summary>
        public int OptionalColumnIndex { get; set; } = -1;

        public string DataRange { get; set; } = string.Empty;

        /// <summary>
        /// The rows of the data range by key: the value and, with an optional column, the
        /// optional value as well.
        /// </summary>
        internal override DocumentContent Read(SpreadsheetControl control)
        {
            SpreadsheetDocumentLoader loader = new SpreadsheetDocumentLoader();
            Worksheet sheet = FindSheet(control, SheetName);
            if (sheet == null || string.IsNullOrEmpty(DataRange))
            {
                return loader;
            }
            CellRange range = sheet.Range[DataRange];
            for (int row = range.TopRowIndex; row <= range.BottomRowIndex; row++)
            {
                Cell key = sheet.Cells[row, KeyColumnIndex];
                if (key.Value.IsEmpty)
                {
                    continue;
                }
                object value = sheet.Cells[row, ValueColumnIndex].Value.ToObject();
                if (OptionalColumnIndex >= 0)
                {
                    value = new object[] { value, sheet.Cells[row, OptionalColumnIndex].Value.ToObject() };
                }
                loader.Entries[key.DisplayText] = new EntryItem { Name = key.DisplayText, Value = value };
            }
            return loader;
        }
    }

    /// <summary>
    /// What the lookup table editor hands back: the table's entries by key.
    /// </summary>
    public sealed class SpreadsheetDocumentLoader : DocumentContent
    {
        public Dictionary<string, EntryItem> Entries { get; } = new Dictionary<string, EntryItem>();
    }

    public partial class DocumentPathHolder : DocumentModel
    {
        internal override DocumentContent Read(SpreadsheetControl control)
        {
            PriceWorkingData data = new PriceWorkingData();
            Worksheet sheet = FindSheet(control, SheetName);
            if (sheet != null)
            {
                data.Entries = ReadEntries(sheet.Range.FromLTRB(LeftColumn, TopRow, RightColumn, BottomRow));
            }
            return data;
        }
    }

    public partial class DocumentLocation : DocumentModel
    {
        internal override DocumentContent Read(SpreadsheetControl control)
        {
            PriceWorkingData data = new PriceWorkingData();
            Worksheet sheet = FindSheet(control, SheetName);
            if (sheet != null && !string.IsNullOrEmpty(RangeAddress))
            {
                data.Entries = ReadEntries(sheet.Range[RangeAddress]);
            }
            return data;
        }
    }

    public partial class ColumnMapping : DocumentModel
    {
        /// <summary>
        /// A report workbook hands back no rows: the report reads the saved workbook itself.
        /// </summary>
        internal override DocumentContent Read(SpreadsheetControl control)
        {
            return new ReportData();
        }
    }

    /// <summary>
    /// Opens and saves the workbook of a price list and picks its range.
    /// </summary>
    public sealed class WorkbookSaveDialog : IWorkbookLoader, ISelectRangeRule
    {
        public void Load(SpreadsheetControl control, DocumentPathHolder path)
        {
            control.LoadDocument(path.FilePath);
        }

        /// <summary>
        /// Shows the document's workbook (a new one when it has no file yet) on its sheet, with
        /// its range selected.
        /// </summary>
        public void SelectRange(SpreadsheetControl control, DocumentModel document)
        {
            DocumentPathHolder path = document as DocumentPathHolder;
            if (path != null && File.Exists(path.FilePath))
            {
                control.LoadDocument(path.FilePath);
            }
            else
            {
                control.CreateNewDocument();
            }
            if (path == null || string.IsNullOrEmpty(path.SheetName))
            {
                return;
            }
            Worksheet sheet = DocumentSheet(control, path.SheetName);
            control.ActiveWorksheet = sheet;
            control.SetSelectedRanges(new List<CellRange> { sheet.Range.FromLTRB(path.LeftColumn, path.TopRow, path.RightColumn, path.BottomRow) });
        }

        /// <summary>
        /// The data the document picks from the workbook; with saveFile the workbook is written to
        /// its file first.
        /// </summary>
        public object Save(SpreadsheetControl control, DocumentModel document, bool saveFile)
        {
            DocumentPathHolder path = document as DocumentPathHolder;
            if (saveFile && path != null && !string.IsNullOrEmpty(path.FilePath))
            {
                control.SaveDocument(path.FilePath);
            }
            return document.Read(control);
        }

        private static Worksheet DocumentSheet(SpreadsheetControl control, string name)
        {
            WorksheetCollection sheets = control.Document.Worksheets;
            if (sheets.Contains(name))
            {
                return sheets[name];
            }
            // A new workbook's only sheet takes the document's name.
            if (sheets.Count == 1 && !control.Document.Modified)
            {
                sheets[0].Name = name;
                return sheets[0];
            }
            return sheets.Add(name);
        }
    }

    public partial class LibraryItem
    {
        public bool CanEdit
        {
            get { return IsEditable; }
        }

        public bool AllowEdit
        {
            get { return IsEditable; }
        }

        public DocumentInfo Source
        {
            get { return Document; }
        }

        /// <summary>
        /// The workbook file of the item.
        /// </summary>
        private string WorkbookPath
        {
            get
            {
                SpreadsheetSource table = Document as SpreadsheetSource;
                if (table != null)
                {
                    return table.FilePath;
                }
                PriceService prices = Document as PriceService;
                if (prices != null)
                {
                    return prices.FilePath;
                }
                ReportInfo report = Document as ReportInfo;
                return report != null ? report.DataPath : null;
            }
        }

        /// <summary>
        /// Shows the item's workbook in the control and gives the data the model picks from it.
        /// The table editor saves through the same call: a control holding unsaved edits writes
        /// them to the item's file instead.
        /// </summary>
        public DocumentContent LoadDocument(SpreadsheetControl control, DocumentModel model)
        {
            if (control.Modified)
            {
                if (!string.IsNullOrEmpty(WorkbookPath))
                {
                    control.SaveDocument(WorkbookPath);
                }
            }
            else if (File.Exists(WorkbookPath))
            {
                control.LoadDocument(WorkbookPath);
            }
            else
            {
                control.CreateNewDocument();
            }
            return model.Read(control);
        }

        /// <summary>
        /// Writes the control's workbook to the item's file and gives the data the model picks
        /// from it.
        /// </summary>
        public DocumentContent SaveFrom(SpreadsheetControl control, DocumentModel model)
        {
            if (!string.IsNullOrEmpty(WorkbookPath))
            {
                control.SaveDocument(WorkbookPath);
            }
            return model.Read(control);
        }
    }
}
