/*
 * Shows a spreadsheet control that stays hidden until the form's first display has run a
 * range-selection dialog and copied the selected values into the active worksheet. The constructor
 * prepares the highlight palette, the header texts and an empty column map, then localizes the
 * captions. OnShown builds the view state, fills the column map, sets the status texts and does
 * the loading inside a splash screen; the spreadsheet panels are shown only if that whole sequence
 * finishes without an exception. Two draw handlers tint and outline cells in the mapped columns on
 * every sheet except the one named in the view state.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace App {
    public sealed partial class SpreadsheetMainForm : DevExpress.XtraBars.Ribbon.RibbonForm {
        /// <summary>
        /// Gets or sets the updated cell range for the available size.
        /// </summary>
        /// <returns>The modified cell range reflecting the current size constraints.</returns>
        public CellRange OuterCellRange {
            get { return outerCellRange; }
            set { outerCellRange = value; }
        }
        /// <summary>
        /// Gets the current data for work in progress.
        /// </summary>
        /// <value>
        /// The current working data.
        /// </value>
        public PriceWorkingData WorkingData {
            // Backed by workbookModel, which the constructor assigns before any other setup.
            get { return workbookModel; }
            private set { workbookModel = value; }
        }
        private Localizer Logger {
            get {
                return Localizer.Instance;
            }
        }

        public SpreadsheetMainForm() {
            workbookModel = new PriceWorkingData();
            // DrawCellBackground indexes this palette with the values stored in columnWidths, so
            // those values must stay in the range 0 to 3 or the lookup throws.
            highlightColors = new Color[] { Color.FromArgb(254, 253, 220), Color.FromArgb(236, 240, 255), Color.FromArgb(254, 253, 220), Color.FromArgb(236, 240, 255) };
            headerTexts = new string[] { ResolveText("plan_color_analysis_platform.v1"), ResolveText("plan_color_analysis_platform.v2"), ResolveText("plan_color_analysis_platform.v3"), ResolveText("plan_color_analysis_platform.v4") };
            columnWidths = new Dictionary<int, int>();
            // The fields above are assigned before InitializeComponent, so they already exist when
            // the designer wires up the controls and their handlers.
            InitializeComponent();
            this.Icon = Properties.Resources.AppIcon;
            // Cancel is the default result, so closing the form without an explicit action reports
            // cancellation.
            this.DialogResult = DialogResult.Cancel;
            // The panels stay hidden until OnShown has loaded data successfully.
            this.formulaPanel.Visible = this.spreadsheet.Visible = this.formulaBar.Visible = false;

            // This runs after InitializeComponent because it writes to controls that the designer
            // code creates.
            ApplyLocalizedText();
        }
        protected void ApplyLocalizedText() {
            this.ribbonGroup.Text = ResolveText("main");

            this.okButton.Text = ResolveText("btn_saveAll");
            this.quickPrintButton.Caption = ResolveText("btn_saveAll");
            this.cancelButton.Text = ResolveText("btn_closeAll");
            this.printItem.Caption = ResolveText("btn_closeAll");

            this.newButton.Caption = ResolveText("btn_add_control");
            this.openButton.Caption = ResolveText("btn_default_format");

            // These keys are first looked up by number in ResourceStrings, and only then
            // translated.
            this.hintLabel.Text = ResolveText(ResourceStrings.GetString(19758));
            this.helpLink.Text = ResolveText(ResourceStrings.GetString(19777));
            this.contactLink.Text = ResolveText(ResourceStrings.GetString(19790));
            this.firstLink.Text = ResolveText(ResourceStrings.GetString(19797));
            this.skipLink.Text = ResolveText(ResourceStrings.GetString(19808));
        }
        private static string ResolveText(string key) {
            // Uses Localizer.Default, whereas the Logger property uses Localizer.Instance.
            return Localizer.Default.TranslateText(key);
        }
        /// <summary>
        /// Handles the Shown event of the form.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);

            var state = new ViewState();
            state.SheetName = "plan_even_area_draw";
            // The row and column counts are read as 32-bit integers at fixed offsets in the
            // embedded payload.
            state.RowCount = EmbeddedPayload.ReadInt32(12552);
            state.ColumnCount = EmbeddedPayload.ReadInt32(12556);
            this.documentPath = state;
            // documentPath is assigned before LoadColumnWidths runs and before the status texts
            // below read its bounds.
            LoadColumnWidths();

            this.statusLabel.Text = string.Format(ResolveText("do_you_want_to_select_cells_outside_the_area"), documentPath.SheetName, CellItem.FormatIndex(documentPath.TopRow), CellItem.FormatIndex(documentPath.LeftColumn), CellItem.FormatIndex(documentPath.BottomRow), CellItem.FormatIndex(documentPath.RightColumn));
            // An empty or null FilePath shows a fixed translated text; otherwise the path is
            // formatted into a second resource string.
            this.feedbackLink.Text = string.IsNullOrEmpty(documentPath.FilePath) ? ResolveText(ResourceStrings.GetString(19928)) : string.Format(ResourceStrings.GetString(19917), documentPath.FilePath);

            // Becomes true only once the dialog and the copy have both completed, and the finally
            // block uses it to decide whether to show the panels.
            bool loaded = false;
            try {
                using (var splash = new SplashScreenController()) {
                    splash.TryInitializeSplash();
                    splash.SendLogMessage(ResolveText(ResourceStrings.GetString(19959)));
                    ((ISelectRangeRule)new WorkbookSaveDialog()).SelectRange(this.spreadsheet, (DocumentModel)documentPath);

                    // If no range is set, nothing is copied, but loading still counts as
                    // successful.
                    if (this.OuterCellRange != null) {
                        // The BeginUpdate and EndUpdate calls batch the writes into one refresh,
                        // and the finally block ends the update even if a copy step throws.
                        spreadsheet.BeginUpdate();
                        try {
                            var worksheet = spreadsheet.ActiveWorksheet;

                            int _targetRowIndex = this.OuterCellRange.TopRowIndex;
                            int _targetColumnIndex = this.OuterCellRange.LeftColumnIndex;

                            int _rowIndex_begin = this.OuterCellRange.TopRowIndex;
                            int _rowIndex_end = this.OuterCellRange.BottomRowIndex;
                            int _columnIndex_begin = this.OuterCellRange.LeftColumnIndex;
                            int _columnIndex_end = this.OuterCellRange.RightColumnIndex;

                            // The indexes are made relative to the range's top-left cell, so the
                            // data lands at the worksheet's origin. For example, rows 3 to 5 of
                            // the range give _bx values 0, 1 and 2, which are written to worksheet
                            // rows 0 to 2.
                            for (int ri = _rowIndex_begin; ri <= _rowIndex_end; ri++) {
                                for (int ci = _columnIndex_begin; ci <= _columnIndex_end; ci++) {
                                    int _bx = ri - _targetRowIndex;
                                    int _by = ci - _targetColumnIndex;

                                    // The value goes through ToObject and FromObject, so only the
                                    // plain value is copied and the cell's formatting is not.
                                    object value = this.OuterCellRange[_bx, _by].Value.ToObject();

                                    worksheet[_bx, _by].Value = CellValue.FromObject(value);
                                }
                            }
                        }
                        finally {
                            spreadsheet.EndUpdate();
                        }
                    }
                    loaded = true;
                }
            }
            catch (Exception ex) {
                // After an error, the exception is logged and shown to the user, and the panels
                // stay hidden because loaded is still false.
                Logger.CatchError(ex, ResourceStrings.GetString(19976));
                XtraMessageBox.Show(ex.Message, ResolveText(ResourceStrings.GetString(20025)), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                if (loaded) {
                    this.formulaPanel.Visible = this.spreadsheet.Visible = this.formulaBar.Visible = true;
                }
                // These three shortcuts are removed whether loading succeeded or failed, so
                // Ctrl+N, Ctrl+O and Ctrl+S no longer reach the spreadsheet's own commands.
                spreadsheet.RemoveShortcutKey(Keys.N, Keys.Control);
                spreadsheet.RemoveShortcutKey(Keys.O, Keys.Control);
                spreadsheet.RemoveShortcutKey(Keys.S, Keys.Control);
            }
        }

        #region ------------------ Creating the events ------------------
        void DrawCellBackground(object sender, CustomDrawCellBackgroundEventArgs e) {
            // The state's own sheet is never custom-painted.
            if (e.Cell.Worksheet.Name == documentPath.SheetName)
                return;

            bool _defaultDrawCell = true;
            Color color = Color.White;
            int _cpvOut;
            // Mapped columns take their fill from the palette entry at the mapped value; for
            // example, a value of 1 fills with (236, 240, 255). Unmapped columns are filled white.
            if (columnWidths.TryGetValue(e.Cell.ColumnIndex, out _cpvOut)) {
                color = highlightColors[_cpvOut];
                _defaultDrawCell = true;

                // A cell that already has a non-default color is left unfilled, so it keeps its
                // own color.
                if (e.Cell.HasNonDefaultColor()) {
                    _defaultDrawCell = false;
                }
            }

            if (_defaultDrawCell) {
                Brush brush = new SolidBrush(color);
                e.Graphics.FillRectangle(brush, e.Bounds);
                e.Handled = false;
            }
        }

        private void DrawCellForeground(object sender, CustomDrawCellEventArgs e) {
            if (e.Cell.Worksheet.Name == documentPath.SheetName)
                return;

            int _cpvOut = e.Cell.ColumnIndex;
            if (columnWidths.ContainsKey(_cpvOut)) {
                // The outline is mid-grey in the light theme and near-white in any other theme,
                // and it is drawn only for columns that are present in the map.
                Color _color = ThemeSettings.Current.Mode == ThemeMode.Light ? Color.FromArgb(131, 131, 131) : Color.FromArgb(251, 251, 251);
                e.Graphics.DrawRectangle(new Pen(_color), e.Bounds);
            }
        }
        #endregion
    }
}
