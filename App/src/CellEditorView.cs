/*
 * Holds one spreadsheet cell together with the control that shows it, the record and tree data
 * tied to it, and the kind used to display it. The constructor with arguments stores the cell and
 * control, then looks up the cell's sheet binding; if one is found, its context and primary value
 * replace the record and the display kind. Outside code can only set FullTitle and Droppable.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using ExControl = DevExpress.XtraSpreadsheet.SpreadsheetControl;

namespace App
{
    public sealed class CellEditorView
    {
        Cell currentCell;

        public Cell CurrentCell
        {
            get { return currentCell; }
            private set { currentCell = value; }
        }

        ExControl spControl;

        public ExControl SpControl
        {
            get { return spControl; }
            private set { spControl = value; }
        }

        RecordItem theWorkBook;

        public RecordItem TheWorkBook
        {
            get { return theWorkBook; }
            private set { theWorkBook = value; }
        }

        TreeNodeData theExcelWorkBook;

        public TreeNodeData TheExcelWorkBook
        {
            get { return theExcelWorkBook; }
            private set { theExcelWorkBook = value; }
        }

        /// <summary>
        /// The initializer runs before any constructor body, so the parameterless constructor keeps
        /// this value, while the other constructor overwrites it at once with a different payload
        /// value.
        /// </summary>
        BindingKind mainDisplayType = (BindingKind)EmbeddedPayload.ReadInt32(3604);

        public BindingKind MainDisplayType
        {
            get { return mainDisplayType; }
            private set { mainDisplayType = value; }
        }

        bool fullTitle;

        public bool FullTitle
        {
            get { return fullTitle; }
            set { fullTitle = value; }
        }

        bool droppable;

        public bool Droppable
        {
            get { return droppable; }
            set { droppable = value; }
        }

        public CellEditorView()
        {

        }

        public CellEditorView(Cell cell, ExControl spreadsheetControl, TreeNodeData excelWorkBook = null)
        {
            mainDisplayType = (BindingKind)EmbeddedPayload.ReadInt32(3608);
            CurrentCell = cell;
            SpControl = spreadsheetControl;
            CellValueBinding e;
            // Sheet metadata, when present, gives the record and the display kind; otherwise the
            // stored default stays and Droppable keeps false.
            if (CellExtensions.TryGetRangeSheetInfo(CurrentCell, out e))
            {
                TheWorkBook = e.Context;
                MainDisplayType = e.PrimaryValue;
            }
            // This is stored whether or not the binding lookup succeeded; null is allowed and is
            // the default.
            TheExcelWorkBook = excelWorkBook;
        }
    }
}
