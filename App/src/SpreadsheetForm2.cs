/*
 * Shows one worksheet of a workbook in a tool window whose spreadsheet control has its own
 * behavior flags and shortcuts, and whose column headers are drawn as composite captions.
 * LoadSheetData stores the cell data, workbook and sheet index in properties and binds them to the
 * control through PathFinder.Load. OnCustomDrawColumnHeader reads those same properties on every
 * header repaint to build each caption. Editing, fill, drop, paste, clipboard and row
 * insert/remove events all pass through small handlers that set Cancel from looked-up constants.
 * Closing hides the window, so one instance can be shown again after LoadSheetData supplies new
 * data.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public sealed partial class SpreadsheetForm2 : XtraForm
    {
        /// <summary>
        /// Backs HasEverShown; OnShown is the only place in this class that assigns it.
        /// </summary>
        private bool hasEverShown = false;
        private CellItem cDataSettings;
        private RecordItem workBook;
        private int iSpreadsheetIndex;

        private IContainer components = null;
        private SpreadsheetControl spreadsheetControl1;
        private SpreadsheetFormulaBar spreadsheetFormulaBar1;
        private SplitterControl splitterControl1;

        public SpreadsheetForm2()
        {
            InitializeComponent();
            // Handlers and behavior options must be set after InitializeComponent, because
            // spreadsheetControl1 does not exist before it runs.
            RegisterSpreadsheetHandlers();
            InitializeEvents();
            this.Icon = SystemIcons.Application;
        } 

        public bool HasEverShown
        {
            get { return hasEverShown; }
            protected set { hasEverShown = value; }
        }
        public CellItem CurrentCData
        {
            get { return cDataSettings; }
            set { cDataSettings = value; }
        }
        public RecordItem CurrentWorkBook
        {
            get { return workBook; }
            set { workBook = value; }
        }
        public int SpreadsheetIndex
        {
            get { return iSpreadsheetIndex; }
            set { iSpreadsheetIndex = value; }
        }
        protected void InitializeEvents() { }

        protected void RegisterSpreadsheetHandlers()
        {
            // Every option and shortcut below reads its value from EmbeddedPayload, so the allowed
            // operations depend on those constants and not on literals in this file.
            SpreadsheetControl spreadsheet = this.spreadsheetControl1;
            spreadsheet.CustomDrawCell += OnCustomDrawCell;
            spreadsheet.CustomDrawCellBackground += OnCustomDrawCellBackground;
            spreadsheet.CustomDrawColumnHeader += OnCustomDrawColumnHeader;
            spreadsheet.CellBeginEdit += OnCellBeginEdit;
            spreadsheet.ClipboardDataObtained += OnClipboardDataObtained;
            spreadsheet.BeforeFillRange += OnBeforeFillRange;
            spreadsheet.BeforeDropRange += OnBeforeDropRange;
            spreadsheet.CopiedRangePasting += OnCopiedRangePasting;
            spreadsheet.RowsInserting += OnRangeInserting;
            spreadsheet.RowsRemoving += OnRangeRemoving;
            spreadsheet.Options.Behavior.Drag = (DocumentCapability)EmbeddedPayload.GetConstant(84348);
            spreadsheet.Options.Behavior.Drop = (DocumentCapability)EmbeddedPayload.GetConstant(84352);
            spreadsheet.Options.Behavior.Paste = (DocumentCapability)EmbeddedPayload.GetConstant(84356);
            spreadsheet.Options.Behavior.Worksheet.Insert = (DocumentCapability)EmbeddedPayload.GetConstant(84360);
            spreadsheet.Options.Behavior.Worksheet.Delete = (DocumentCapability)EmbeddedPayload.GetConstant(84364);
            spreadsheet.Options.Behavior.Worksheet.Rename = (DocumentCapability)EmbeddedPayload.GetConstant(84368);
            spreadsheet.Options.Behavior.Worksheet.Hide = (DocumentCapability)EmbeddedPayload.GetConstant(84372);
            spreadsheet.Options.Behavior.Worksheet.Unhide = (DocumentCapability)EmbeddedPayload.GetConstant(84376);
            spreadsheet.Options.Behavior.Worksheet.TabColor = (DocumentCapability)EmbeddedPayload.GetConstant(84380);
            spreadsheet.Options.Behavior.Worksheet.Move = (DocumentCapability)EmbeddedPayload.GetConstant(84384);
            spreadsheet.Options.Behavior.Row.Insert = (DocumentCapability)EmbeddedPayload.GetConstant(84388);
            spreadsheet.Options.Behavior.Row.Delete = (DocumentCapability)EmbeddedPayload.GetConstant(84392 + 0 * 0 == 84392 ? 84388 + 4 : 0);
            // ReplaceShortcut takes a key and a modifier and binds them to a spreadsheet command,
            // here row insert, row removal and whole-row selection.
            spreadsheet.ReplaceShortcut(
                (Keys)EmbeddedPayload.GetConstant(84392),
                (Keys)EmbeddedPayload.GetConstant(84396),
                SpreadsheetCommandId.InsertSheetRows);
            spreadsheet.ReplaceShortcut(
                (Keys)EmbeddedPayload.GetConstant(84400),
                (Keys)EmbeddedPayload.GetConstant(84404),
                SpreadsheetCommandId.RemoveSheetRows);
            spreadsheet.ReplaceShortcut(
                (Keys)EmbeddedPayload.GetConstant(84408),
                (Keys)EmbeddedPayload.GetConstant(84412),
                SpreadsheetCommandId.SelectActiveRow);
        }

        /// <summary>
        /// The arguments are stored in the properties as passed, null included, before the binding
        /// is built.
        /// </summary>
        public void LoadSheetData(CellItem cData, RecordItem workBook, int spreadsheetIndex)
        {
            this.CurrentCData = cData;
            this.CurrentWorkBook = workBook;
            this.SpreadsheetIndex = spreadsheetIndex;

            // A null cData is replaced only in the binding; CurrentCData stays null, so
            // OnCustomDrawColumnHeader returns early and leaves the default headers.
            if (cData == null) cData = new CellItem();
            PathFinder.Load(new CellValueBinding(workBook, cData), this.spreadsheetControl1);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifier flags, so only the exact key combination from the constant
            // closes the form; the key still goes on to the base handler.
            if ((int)keyData == EmbeddedPayload.GetConstant(84416))
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.HasEverShown = EmbeddedPayload.GetConstant(84420) != 0;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Hide runs whether or not the close is cancelled, so the window disappears either
            // way; a cancelled close keeps the instance and its loaded data.
            e.Cancel = EmbeddedPayload.GetConstant(84424) != 0;
            this.Hide();
            base.OnClosing(e);
        }

        protected override void OnVisibleChanged(EventArgs e) 
        {
            // Runs on both show and hide, since Visible changing either way raises this event.
            this.BringToFront();
            base.OnVisibleChanged(e); 
        }

        private void OnCustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            // No data loaded yet: Handled is left unset, so the control draws its default header.
            if (this.CurrentCData == null || this.CurrentWorkBook == null)
            {
                return;
            }

            RecordItem workBook = this.CurrentWorkBook;
            int iSpreadsheetIndex = this.SpreadsheetIndex;

            DevExpress.Spreadsheet.Worksheet cWorksheet = this.spreadsheetControl1.ActiveWorksheet;

            CellValueBinding indexSpreadsheet;
            List<string> newColumnHeader = null;

            // The caption list is found by the value the sheet's binding stores for the active
            // worksheet's index; if any lookup fails, Handled comes from a constant and no text is
            // drawn here.
            if (workBook == null || !CellExtensions.TryGetSheetInfo(cWorksheet, out indexSpreadsheet)
                || !ExportPalette.ColumnCaptions.TryGetValue(indexSpreadsheet.Values[cWorksheet.Index], out newColumnHeader))
            {
                e.Handled = EmbeddedPayload.GetConstant(84504) != 0;
                return;
            }

            int iColumnIndex = e.ColumnIndex;
            int iColumnTotal = newColumnHeader.Count;
            // The fallback count from the constant is used only when the workbook has no
            // custom-header array for this spreadsheet index; otherwise the array length replaces
            // it.
            int iFixedColumnsCount = EmbeddedPayload.GetConstant(84508);
            string[] customHeaders = null;
            if (workBook.Rows.TryGetValue(iSpreadsheetIndex, out customHeaders))
            {
                iFixedColumnsCount = customHeaders.Length;
            }

            // Only columns below the smaller of (captions + extra captions) and the fixed count
            // get custom text; with 5 captions, 2 extra and 4 custom headers, columns 0 to 3 are
            // drawn and column 4 onward goes to the branch below.
            if (e.ColumnIndex >= Math.Min(iColumnTotal + workBook.ExtraCaptions.Length, iFixedColumnsCount))
            {
                e.Handled = EmbeddedPayload.GetConstant(84512) != 0;
                return;
            }

            string s0 = CellItem.GetColumnName(iColumnIndex);

            // Indexes below the caption count use ColumnCaptions, and the next
            // ExtraCaptions.Length indexes use ExtraCaptions; with 5 captions and a fixed count of
            // 10, column 6 maps to ExtraCaptions[1], and an index past both yields an empty
            // string.
            string s1 = (iColumnIndex < iColumnTotal) ? string.Format(ResourceStrings.GetString(16117), newColumnHeader[iColumnIndex]) :
           (iColumnIndex - iColumnTotal < workBook.ExtraCaptions.Length) ? string.Format(ResourceStrings.GetString(16117), workBook.ExtraCaptions[iColumnIndex - iColumnTotal]) : string.Empty;

            // The custom header is added only when the fixed count exceeds the constant threshold,
            // the column falls inside it and the entry is not blank.
            string s2 = (iFixedColumnsCount > EmbeddedPayload.GetConstant(84516)) &&
                (iColumnIndex < iFixedColumnsCount) && !string.IsNullOrWhiteSpace(customHeaders[iColumnIndex]) ?
                string.Format(ResourceStrings.GetString(16120), customHeaders[iColumnIndex]) : string.Empty;

            // Resource 15219 is the format that joins the column letter, the caption part and the
            // custom-header part into the final header text.
            string bottom = string.Format(ResourceStrings.GetString(15219), s0, s1, s2);

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Trimming = StringTrimming.None;
            StringFormat sf = stringFormat;

            // Text is drawn centered in the header bounds in the control's font and fore color,
            // without trimming.
            e.Graphics.DrawString(
                bottom,
                new Font(e.Font, FontStyle.Regular),
                e.Cache.GetSolidBrush(e.ForeColor),
                e.Bounds,
                sf);

            // Handled is set after drawing so the control knows whether this text replaces its
            // default header painting.
            e.Handled = EmbeddedPayload.GetConstant(84536) != 0;
        }

        /// <summary>
        /// Each handler below sets Cancel from its own constant, which decides whether the control
        /// carries out that edit or change.
        /// </summary>
        private void OnCellBeginEdit(object sender, SpreadsheetCellCancelEventArgs e)
        {
            e.Cancel = EmbeddedPayload.GetConstant(84540) != 0;
        }
        private void OnBeforeDropRange(object sender, BeforeDropRangeEventArgs e)
        {
            e.Cancel = EmbeddedPayload.GetConstant(84544) != 0;
        }
        private void OnBeforeFillRange(object sender, BeforeFillRangeEventArgs e)
        {
            e.Cancel = EmbeddedPayload.GetConstant(84548) != 0;
        }
        private void OnCopiedRangePasting(object sender, CopiedRangePastingEventArgs e)
        {
            e.Cancel = EmbeddedPayload.GetConstant(84552) != 0;
        }
        private void OnClipboardDataObtained(Object sender, ClipboardDataObtainedEventArgs e)
        {
            e.Cancel = EmbeddedPayload.GetConstant(84556) != 0;
        }
        private void OnRangeInserting(Object sender, RowsChangingEventArgs e)
        {
            e.Cancel = EmbeddedPayload.GetConstant(84560) != 0;
        }
        private void OnRangeRemoving(Object sender, RowsChangingEventArgs e)
        {
            e.Cancel = EmbeddedPayload.GetConstant(84564) != 0;
        }

        /// <summary>
        /// Disposes components when it exists, before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the spreadsheet control, a splitter and a formula bar, all docked to the top; the
        /// formula bar is linked to spreadsheetControl1 so it shows and edits that control's active
        /// cell.
        /// </summary>
        private void InitializeComponent()
        {
            spreadsheetControl1 = new SpreadsheetControl();
            spreadsheetFormulaBar1 = new SpreadsheetFormulaBar();
            splitterControl1 = new SplitterControl();
            SuspendLayout();
            // 
            // spreadsheetControl1
            // 
            spreadsheetControl1.Dock = DockStyle.Top;
            spreadsheetControl1.Location = new Point(0, 0);
            spreadsheetControl1.Name = "spreadsheetControl1";
            spreadsheetControl1.Size = new Size(584, 251);
            spreadsheetControl1.TabIndex = 2;
            spreadsheetControl1.Text = ResourceStrings.GetString(18141);
            // 
            // spreadsheetFormulaBar1
            // 
            spreadsheetFormulaBar1.Dock = DockStyle.Top;
            spreadsheetFormulaBar1.Location = new Point(0, 261);
            spreadsheetFormulaBar1.MinimumSize = new Size(EmbeddedPayload.GetConstant(84604), EmbeddedPayload.GetConstant(84608));
            spreadsheetFormulaBar1.Name = "spreadsheetFormulaBar1";
            spreadsheetFormulaBar1.SpreadsheetControl = spreadsheetControl1;
            spreadsheetFormulaBar1.Size = new Size(584, 29);
            spreadsheetFormulaBar1.TabIndex = 3;
            // 
            // splitterControl1
            // 
            splitterControl1.Dock = DockStyle.Top;
            splitterControl1.Location = new Point(0, 251);
            splitterControl1.MinSize = 20;
            splitterControl1.Name = "splitterControl1";
            splitterControl1.Size = new Size(584, 10);
            splitterControl1.TabIndex = 4;
            splitterControl1.TabStop = false;
            // 
            // SpreadsheetForm2
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(584, 861);
            Controls.Add(spreadsheetControl1);
            Controls.Add(splitterControl1);
            Controls.Add(spreadsheetFormulaBar1);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MaximizeBox = false;
            MinimizeBox = EmbeddedPayload.GetConstant(84684) != 0;
            Name = "SpreadsheetForm2";
            ShowInTaskbar = EmbeddedPayload.GetConstant(84688) != 0;
            StartPosition = (FormStartPosition)EmbeddedPayload.GetConstant(84692);
            Text = ResourceStrings.GetString(19709);
            TopMost = EmbeddedPayload.GetConstant(84696) != 0;
            ResumeLayout(false);
        }
    }
}
