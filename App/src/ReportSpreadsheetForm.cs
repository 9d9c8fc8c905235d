/*
 * Shows a document in a DevExpress spreadsheet. The user can assign worksheet columns to roles
 * through a mapping dialog and then save the document. OnShown creates a fresh columnMapping,
 * loads the document through the object returned by Holder033.Invoke(this), and then rebuilds
 * columnIndexMap and the info label from that mapping. Three custom-draw handlers read
 * columnMapping and columnIndexMap on every paint. They tint mapped columns, label their headers
 * and colour status cells, so the map has to be rebuilt whenever the mapping changes. The save
 * button and OnClosing both go through SaveDocument, which stores the save result in WorkingData.
 * The document's Modified flag is mirrored into IsModified, which keeps the window title in step.
 */
namespace App
{

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraSpreadsheet;
    using DevExpress.Spreadsheet;

    /// <summary>
    /// Dialog form that owns the spreadsheet control and the column mapping. It is sealed, so the
    /// protected members are reached only through this class and its WinForms overrides.
    /// </summary>
    public sealed class ReportSpreadsheetForm : DevExpress.XtraEditors.XtraForm
    {

        private LibraryItem libraryItem;

        /// <summary>
        /// Starts as an empty ReportData and is replaced by each SaveDocument call. After a save
        /// whose result is not a ReportData it holds null.
        /// </summary>
        private ReportData workingData;

        private ColumnMapping columnMapping;

        /// <summary>
        /// Background colours for mapped columns, picked by the values stored in columnIndexMap. It
        /// has seven entries, matching the seven captions in columnCaptions, and entries repeat, so
        /// several roles can share one colour.
        /// </summary>
        private System.Drawing.Color[] columnColors = new System.Drawing.Color[]
                {
                    InstanceHolder0655.Invoke(),
                    SingletonHolder0033.Invoke(),
                    SingletonHolder0033.Invoke(),
                    InstanceHolder1404.Invoke(),
                    SingletonHolder0033.Invoke(),
                    InstanceHolder1404.Invoke(),
                    InstanceHolder1404.Invoke()};

        private System.Drawing.Color headerRowColor = SingletonHolder0342.Invoke();

        private System.Drawing.Color emptyRowColor = SingletonHolder0033.Invoke();

        /// <summary>
        /// Header captions, indexed by the same columnIndexMap values as columnColors. Each is
        /// translated once, when the form is constructed.
        /// </summary>
        private string[] columnCaptions = new string[] {
                Translate(ResourceStrings.GetString(64351)),
                Translate(ResourceStrings.GetString(9369)),
                Translate(ResourceStrings.GetString(64360)),
                Translate(ResourceStrings.GetString(9378)),
                Translate(ResourceStrings.GetString(9525)),
                Translate(ResourceStrings.GetString(9508)),
                Translate(ResourceStrings.GetString(9848))};

        /// <summary>
        /// Maps a worksheet column index to an index into columnColors and columnCaptions. It stays
        /// empty until BuildColumnIndexMap first runs in OnShown.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> columnIndexMap = new System.Collections.Generic.Dictionary<int, int>();

        /// <summary>
        /// Changed only through IsModified, so the title text stays in step with it.
        /// </summary>
        private bool modified = false;

        /// <summary>
        /// The three status texts are compared, after trimming, with the text of cells in three
        /// mapped columns by OnSpreadsheetCustomDrawCell. Each matching text gets its own paint
        /// call and tooltip-style text.
        /// </summary>
        private string firstStatusText = Translate(ResourceStrings.GetString(64375));

        private string secondStatusText = Translate(ResourceStrings.GetString(64392));

        private string thirdStatusText = Translate(ResourceStrings.GetString(64403));

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.PanelControl bottomPanel;

        private DevExpress.XtraEditors.HyperlinkLabelControl mappingLink;

        private DevExpress.XtraEditors.LabelControl infoLabel;

        private DevExpress.XtraSpreadsheet.SpreadsheetFormulaBar formulaBar;

        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl;

        private DevExpress.XtraEditors.SimpleButton saveButton;

        private DevExpress.XtraEditors.CheckEdit optionCheckEdit;


        /// <summary>
        /// InitializeComponent must run before any control field is touched, because those fields
        /// are null until then. workingData is created first, so WorkingData is never null before a
        /// save.
        /// </summary>
        public ReportSpreadsheetForm()
        {
            this.workingData = new ReportData();
            this.InitializeComponent();
            SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
            this.DialogResult = (DialogResult)EmbeddedPayload.GetConstant(31712);
            bool visible = EmbeddedPayload.GetConstant(31716) != 0;
            this.formulaBar.Visible = visible;
            this.spreadsheetControl.Visible = visible;
            this.bottomPanel.Visible = visible;
            // Replaces the designer's literal texts with translated ones.
            this.ApplyTexts();
        }


        public LibraryItem DxDmcLibItem
        {
            get
            {
                return this.libraryItem;
            }

            set
            {
                this.libraryItem = value;
            }
        }


        /// <summary>
        /// The setter is private; only SaveDocument assigns it.
        /// </summary>
        public ReportData WorkingData
        {
            get
            {
                return this.workingData;
            }

            private set
            {
                this.workingData = value;
            }
        }


        /// <summary>
        /// Mirrors the document's Modified flag and rebuilds the window title when the flag
        /// changes.
        /// </summary>
        private bool IsModified
        {
            get
            {
                return this.modified;
            }

            set
            {

                // Skips redundant work: the title is rebuilt only when the value actually flips.
                if (this.modified != value)
                {
                    this.modified = value;
                    EntryRoot entry = ItemOwnerGetter.Invoke(Holder033.Invoke(this));
                    LibraryContent content = (LibraryContent)ItemDocumentGetter.Invoke(Holder033.Invoke(this));
                    // The title is built from the same format and arguments as in OnShown. One
                    // resource string is appended when the flag is set and nothing when it is
                    // cleared, so the marker appears and disappears with the flag.
                    this.Text = SingletonHolder0885.Create(
                        string.Format(
                            Translate(ResourceStrings.GetString(46381)),
                            entry.Caption,
                            SingletonHolder813.Invoke(content)),
                        this.modified ? ResourceStrings.GetString(13372) : string.Empty);
                }
            }
        }


        /// <summary>
        /// Sets the visible texts of the bottom-panel controls, including a second text for the
        /// check box passed through LinkStateSetter.
        /// </summary>
        protected void ApplyTexts()
        {
            this.saveButton.Text = Translate(ResourceStrings.GetString(46459));
            this.mappingLink.Text = Translate(ResourceStrings.GetString(19777));
            this.optionCheckEdit.Text = Translate(ResourceStrings.GetString(63652));
            LinkStateSetter.Invoke(this.optionCheckEdit, Translate(ResourceStrings.GetString(63697)));
        }


        /// <summary>
        /// Every user-facing caption in this form goes through Localizer.Current here.
        /// </summary>
        private static string Translate(string text)
        {
            return InstanceHolder0735.Invoke(Localizer.Current, text);
        }


        /// <summary>
        /// The user is asked about unsaved changes only when the document is modified and the item
        /// can be edited. Otherwise e.Cancel is set straight from a constant.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!this.IsModified || !Holder033.Invoke(this).CanEdit)
            {
                e.Cancel = EmbeddedPayload.GetConstant(31124) != 0;
            }
            else
            {
                DialogResult answer = InstanceHolder1263.Show(
                    Translate(ResourceStrings.GetString(46482)),
                    Translate(ResourceStrings.GetString(11312)),
                    (MessageBoxButtons)EmbeddedPayload.GetConstant(31128),
                    (MessageBoxIcon)EmbeddedPayload.GetConstant(31132));
                // For the answer that requests a save, the form closes with a new DialogResult
                // only if SaveDocument succeeds. A failed save sets e.Cancel from a different
                // constant, and SaveDocument has already shown its own message.
                if ((int)answer == EmbeddedPayload.GetConstant(31136))
                {
                    if (this.SaveDocument())
                    {
                        this.DialogResult = (DialogResult)EmbeddedPayload.GetConstant(31140);
                        e.Cancel = EmbeddedPayload.GetConstant(31144) != 0;
                    }
                    else
                    {
                        e.Cancel = EmbeddedPayload.GetConstant(31148) != 0;
                    }
                }
                else if ((int)answer == EmbeddedPayload.GetConstant(31152))
                {
                    e.Cancel = EmbeddedPayload.GetConstant(31156) != 0;
                }
            }
            // The base call comes last, so Closing subscribers see the decision made above.
            base.OnClosing(e);
        }


        /// <summary>
        /// Loads the document when the form is first shown, while a splash screen is displayed. A
        /// new ColumnMapping is created each time, so any mapping from an earlier show is
        /// discarded.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            EntryRoot entry = ItemOwnerGetter.Invoke(Holder033.Invoke(this));
            LibraryContent content = (LibraryContent)ItemDocumentGetter.Invoke(Holder033.Invoke(this));
            this.columnMapping = new ColumnMapping();
            // For an item that cannot be edited, saving and remapping are switched off.
            // OnSpreadsheetCellBeginEdit also blocks cell edits in that case.
            if (!Holder033.Invoke(this).CanEdit)
            {
                bool enabled = EmbeddedPayload.GetConstant(31160) != 0;
                this.saveButton.Enabled = enabled;
                this.mappingLink.Enabled = enabled;
            }
            // The map is built before the load, so paint events raised during loading find a
            // filled columnIndexMap.
            this.BuildColumnIndexMap();
            // This sets Text directly rather than through IsModified, so no modified marker
            // appears.
            this.Text = string.Format(Translate(ResourceStrings.GetString(46381)), entry.Caption, SingletonHolder813.Invoke(content));
            // The check box starts from the content's flag. SaveDocument writes the check box
            // value back into that flag.
            this.optionCheckEdit.Checked = ContentFlagReader.Invoke(content);
            using (SplashScreenController splash = new SplashScreenController())
            {
                splash.TryInitializeSplash();
                splash.SendLogMessage(string.Format(Translate(ResourceStrings.GetString(46706)), entry.Caption, SingletonHolder813.Invoke(content)));
                // The mapping object is passed to LoadDocument together with the control.
                Holder033.Invoke(this).LoadDocument(this.spreadsheetControl, (DocumentModel)this.columnMapping);
                // The load may have changed the mapping, so the map and label follow it.
                this.BuildColumnIndexMap();
                this.UpdateInfoLabel();
                bool visible = EmbeddedPayload.GetConstant(31200) != 0;
                this.formulaBar.Visible = visible;
                this.spreadsheetControl.Visible = visible;
                this.bottomPanel.Visible = visible;
                // Three calls to SingletonHolder0434 on the control, each with a pair of Keys
                // values taken from constants.
                SingletonHolder0434.Invoke(this.spreadsheetControl, (Keys)EmbeddedPayload.GetConstant(31204), (Keys)EmbeddedPayload.GetConstant(31208));
                SingletonHolder0434.Invoke(this.spreadsheetControl, (Keys)EmbeddedPayload.GetConstant(31212), (Keys)EmbeddedPayload.GetConstant(31216));
                SingletonHolder0434.Invoke(this.spreadsheetControl, (Keys)EmbeddedPayload.GetConstant(31220), (Keys)EmbeddedPayload.GetConstant(31224));
            }
        }


        /// <summary>
        /// Fills the info label with the mapped sheet name and seven column letters. Each column
        /// index is turned into a letter by CellItem.ToColumnLetter, in the same role order the
        /// mapping dialog uses.
        /// </summary>
        private void UpdateInfoLabel()
        {
            this.infoLabel.Text = string.Format(
                Translate(ResourceStrings.GetString(63758)),
                SingletonHolder0106.Invoke(this.columnMapping),
                CellItem.ToColumnLetter(SingletonHolder0132.Invoke(this.columnMapping)),
                CellItem.ToColumnLetter(InstanceHolder0654.Invoke(this.columnMapping)),
                CellItem.ToColumnLetter(SingletonHolder117.Invoke(this.columnMapping)),
                CellItem.ToColumnLetter(BirchVault.Invoke(this.columnMapping)),
                CellItem.ToColumnLetter(MappedColumnReader.Invoke(this.columnMapping)),
                CellItem.ToColumnLetter(SingletonHolder067.Invoke(this.columnMapping)),
                CellItem.ToColumnLetter(InstanceHolder114.Invoke(this.columnMapping)));
        }


        /// <summary>
        /// Draws status text only in the three columns read by BirchVault, SingletonHolder067 and
        /// MappedColumnReader.
        /// </summary>
        private void OnSpreadsheetCustomDrawCell(object sender, DevExpress.XtraSpreadsheet.CustomDrawCellEventArgs e)
        {
            int row = e.Cell.RowIndex;
            int col = e.Cell.ColumnIndex;
            if (col == BirchVault.Invoke(this.columnMapping) ||
                col == SingletonHolder067.Invoke(this.columnMapping) ||
                col == MappedColumnReader.Invoke(this.columnMapping))
            {
                if (SingletonHolder0727.Invoke(e.Cell))
                {
                    DevExpress.Spreadsheet.Worksheet ws = e.Cell.Worksheet;
                    // A row is skipped when SingletonHolder0727 holds for its cell in either of
                    // the two columns read by InstanceHolder0654 and SingletonHolder117.
                    if (SingletonHolder0727.Invoke(ws[row, InstanceHolder0654.Invoke(this.columnMapping)]) ||
                        SingletonHolder0727.Invoke(ws[row, SingletonHolder117.Invoke(this.columnMapping)]))
                    {
                        return;
                    }
                    // Non-text cell values become an empty string. The text is trimmed and
                    // compared exactly (ordinal, case-sensitive), so a cell holding "  X  "
                    // matches a status text "X", but "x" does not.
                    string s = e.Cell.Value.IsText ? e.Cell.Value.TextValue : string.Empty;
                    s = s.Trim();
                    if (string.Equals(s, this.firstStatusText))
                    {
                        InstanceHolder08.Invoke(e, SingletonHolder0294.Invoke());
                        SingletonHolder153.Invoke(e, SingletonHolder0885.Create(ResourceStrings.GetString(63881), Translate(ResourceStrings.GetString(9927))));
                    }
                    else if (string.Equals(s, this.secondStatusText))
                    {
                        InstanceHolder08.Invoke(e, Holder62.Invoke());
                        SingletonHolder153.Invoke(e, SingletonHolder0885.Create(ResourceStrings.GetString(63881), Translate(ResourceStrings.GetString(9946))));
                    }
                    else if (string.Equals(s, this.thirdStatusText))
                    {
                        InstanceHolder08.Invoke(e, SingletonHolder0674.Invoke());
                        SingletonHolder153.Invoke(e, SingletonHolder0885.Create(ResourceStrings.GetString(63881), Translate(ResourceStrings.GetString(9959))));
                    }
                }
            }
        }


        /// <summary>
        /// Paints backgrounds only on the worksheet whose name equals the mapped sheet name, and
        /// only up to the highest mapped column index.
        /// </summary>
        private void OnSpreadsheetCustomDrawCellBackground(object sender, DevExpress.XtraSpreadsheet.CustomDrawCellBackgroundEventArgs e)
        {
            if (e.Cell.Worksheet.Name != SingletonHolder0106.Invoke(this.columnMapping))
            {
                return;
            }
            // Max() is taken over the map keys on every call. Columns to the right of the last
            // mapped column are left to default drawing.
            int lastColumn = this.columnIndexMap.Keys.Max();
            if (e.Cell.ColumnIndex > lastColumn)
            {
                return;
            }
            int col = e.Cell.ColumnIndex;
            int row = e.Cell.RowIndex;
            bool fill = EmbeddedPayload.GetConstant(31228) != 0;
            System.Drawing.Color color = InstanceHolder0993.Invoke();
            bool inset = EmbeddedPayload.GetConstant(31232) != 0;
            DevExpress.Spreadsheet.Worksheet ws = e.Cell.Worksheet;
            int colorIndex;
            // The tests run in priority order. A row where SingletonHolder0727 holds for the first
            // mapped column gets the header colour. Otherwise a qualifying cell in the BirchVault
            // column gets the empty-row colour. Otherwise a mapped column gets its own colour.
            if (SingletonHolder0727.Invoke(ws[row, SingletonHolder0132.Invoke(this.columnMapping)]))
            {
                color = this.headerRowColor;
                fill = EmbeddedPayload.GetConstant(31236) != 0;
                inset = EmbeddedPayload.GetConstant(31240) != 0;
            }
            else if (col == BirchVault.Invoke(this.columnMapping) &&
                SingletonHolder0727.Invoke(e.Cell) &&
                !SingletonHolder0727.Invoke(ws[row, SingletonHolder0132.Invoke(this.columnMapping)]) &&
                !SingletonHolder0727.Invoke(ws[row, InstanceHolder0654.Invoke(this.columnMapping)]) &&
                !SingletonHolder0727.Invoke(ws[row, SingletonHolder117.Invoke(this.columnMapping)]))
            {
                color = this.emptyRowColor;
                fill = EmbeddedPayload.GetConstant(31244) != 0;
                inset = EmbeddedPayload.GetConstant(31248) != 0;
            }
            else if (this.columnIndexMap.TryGetValue(col, out colorIndex))
            {
                color = this.columnColors[colorIndex];
                fill = EmbeddedPayload.GetConstant(31252) != 0;
                // Inset is chosen by comparing 1 or 0, depending on whether this is the
                // SingletonHolder0132 column, with a constant. The first mapped column is
                // therefore inset differently from the others.
                inset = (col == SingletonHolder0132.Invoke(this.columnMapping) ? 1 : 0) == EmbeddedPayload.GetConstant(31256);
            }
            // When fill stays false, e.Handled is not set and the control draws the cell itself.
            if (fill)
            {
                System.Drawing.Brush brush = SingletonHolder08.Invoke(color);
                System.Drawing.Rectangle bounds = CellBoundsReader.Invoke(e);
                if (inset)
                {
                    // Shrinks the rectangle by two constant amounts before filling it.
                    SingletonHolder41.Invoke(ref bounds, EmbeddedPayload.GetConstant(31260), EmbeddedPayload.GetConstant(31264));
                }
                SingletonHolder284.Invoke(GraphicsReader.Invoke(e), brush, bounds);
                e.Handled = EmbeddedPayload.GetConstant(31268) != 0;
            }
        }


        /// <summary>
        /// Relabels the column headers of the mapped sheet, using the active worksheet's name
        /// rather than the sheet being drawn.
        /// </summary>
        private void OnSpreadsheetCustomDrawColumnHeader(object sender, DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventArgs e)
        {
            if (SingletonHolder1311.Invoke(e).Document.Worksheets.ActiveWorksheet.Name != SingletonHolder0106.Invoke(this.columnMapping))
            {
                return;
            }
            bool fill = EmbeddedPayload.GetConstant(31272) != 0;
            var value = "";
            var format = new StringFormat();
            InstanceHolder0645.Invoke(format, (StringAlignment)EmbeddedPayload.GetConstant(31276));
            InstanceHolder0724.Invoke(format, (StringAlignment)EmbeddedPayload.GetConstant(31280));
            format.Trimming = (StringTrimming)EmbeddedPayload.GetConstant(31284);
            var c = e.ColumnIndex;
            int i;
            // Only mapped columns get custom text. The text joins the column letter with the
            // caption chosen by the map value, for example the letter for index 2 and
            // columnCaptions[i].
            if (this.columnIndexMap.TryGetValue(c, out i))
            {
                value = string.Format(ResourceStrings.GetString(20064), CellItem.ToColumnLetter(c), this.columnCaptions[i]);
                fill = EmbeddedPayload.GetConstant(31288) != 0;
            }
            // Unmapped headers keep fill from its first constant, and then draw an empty value if
            // that constant is non-zero.
            if (fill)
            {
                SingletonHolder0282.Invoke(
                    GraphicsReader.Invoke(e),
                    value,
                    new Font(SingletonHolder1358.Invoke(e), (FontStyle)EmbeddedPayload.GetConstant(31292)),
                    SingletonHolder1325.Invoke(InstanceHolder0866.Invoke(e), Marker072.Invoke(e)),
                    SingletonHolder13510.Invoke(BoundsProvider.Invoke(e)),
                    format);
                e.Handled = EmbeddedPayload.GetConstant(31296) != 0;
            }
        }


        /// <summary>
        /// Blocks cell editing for an item that cannot be edited, matching the disabled buttons set
        /// in OnShown.
        /// </summary>
        private void OnSpreadsheetCellBeginEdit(object sender, DevExpress.XtraSpreadsheet.SpreadsheetCellCancelEventArgs e)
        {
            if (!Holder033.Invoke(this).CanEdit)
            {
                e.Cancel = EmbeddedPayload.GetConstant(31300) != 0;
            }
        }


        /// <summary>
        /// The changed handler is attached in InitializeComponent through InstanceHolder11.
        /// </summary>
        private void OnSpreadsheetChanged(object sender, System.EventArgs e)
        {
            this.IsModified = this.spreadsheetControl.Document.Modified;
        }


        /// <summary>
        /// Rebuilds columnIndexMap from the current mapping, one key per mapped column. The values
        /// are fixed indexes into columnColors and columnCaptions.
        /// </summary>
        private void BuildColumnIndexMap()
        {
            var dict = new Dictionary<int, int>();
            int cols = SingletonHolder0132.Invoke(this.columnMapping);
            // Dictionary.Add throws ArgumentException on a repeated key. If any two of the first
            // six mapped columns share an index, the rebuild stops with that exception.
            dict.Add(cols, EmbeddedPayload.GetConstant(31304));
            cols = BirchVault.Invoke(this.columnMapping);
            dict.Add(cols, EmbeddedPayload.GetConstant(31308));
            cols = MappedColumnReader.Invoke(this.columnMapping);
            dict.Add(cols, EmbeddedPayload.GetConstant(31312));
            cols = SingletonHolder067.Invoke(this.columnMapping);
            dict.Add(cols, EmbeddedPayload.GetConstant(31316));
            cols = InstanceHolder114.Invoke(this.columnMapping);
            dict.Add(cols, EmbeddedPayload.GetConstant(31320));
            // The field is switched to the new dictionary before the last two adds. If the next
            // Add throws, the field keeps the partly filled map.
            this.columnIndexMap = dict;
            this.columnIndexMap.Add(InstanceHolder0654.Invoke(this.columnMapping), EmbeddedPayload.GetConstant(31324));
            // Only the seventh column is checked for a clash. If it equals an earlier column, that
            // key keeps its earlier value; for example, if both read 3, key 3 keeps the first
            // index added for it.
            if (!this.columnIndexMap.ContainsKey(SingletonHolder117.Invoke(this.columnMapping)))
            {
                this.columnIndexMap.Add(SingletonHolder117.Invoke(this.columnMapping), EmbeddedPayload.GetConstant(31328));
            }
        }


        /// <summary>
        /// Opens the mapping dialog pre-filled with the sheet names and every current mapping
        /// value. It copies the eight values back only for the dialog result matching a constant.
        /// </summary>
        private void OnMappingLinkClick(object sender, System.EventArgs e)
        {
            DevExpress.Spreadsheet.WorksheetCollection worksheets = this.spreadsheetControl.Document.Worksheets;
            // Sheet names are listed in worksheet collection order for the dialog's sheet choice.
            var names = worksheets.Select(worksheet => worksheet.Name).ToList();
            var dlg = new ColumnMappingForm2();
            Marker085.Invoke(dlg, SingletonHolder0106.Invoke(this.columnMapping));
            SingletonHolder0916.Invoke(dlg, names);
            InstanceHolder1255.Invoke(dlg, SingletonHolder0132.Invoke(this.columnMapping));
            MappingDialogColumnSetter.Invoke(dlg, InstanceHolder0654.Invoke(this.columnMapping));
            InstanceHolder1334.Invoke(dlg, SingletonHolder117.Invoke(this.columnMapping));
            Holder92.Invoke(dlg, BirchVault.Invoke(this.columnMapping));
            SingletonHolder1185.Invoke(dlg, SingletonHolder067.Invoke(this.columnMapping));
            InstanceHolder0943.Invoke(dlg, InstanceHolder114.Invoke(this.columnMapping));
            SingletonHolder0663.Invoke(dlg, MappedColumnReader.Invoke(this.columnMapping));
            using (dlg)
            {
                if ((int)dlg.ShowDialog() == EmbeddedPayload.GetConstant(31360))
                {
                    InstanceHolder1393.Invoke(this.columnMapping, MappingDialogSheetReader.Invoke(dlg));
                    IconCellMarker.Invoke(this.columnMapping, MappingDialogFirstColumnReader.Invoke(dlg));
                    SingletonHolder1168.Invoke(this.columnMapping, MappingDialogSecondColumnReader.Invoke(dlg));
                    StateHolder052.Invoke(this.columnMapping, SingletonHolder1357.Invoke(dlg));
                    InstanceHolder042.Invoke(this.columnMapping, SingletonHolder081.Invoke(dlg));
                    MappedColumnWriter.Invoke(this.columnMapping, Marker035.Invoke(dlg));
                    InstanceHolder1232.Invoke(this.columnMapping, InstanceHolder033.Invoke(dlg));
                    SingletonHolder464.Invoke(this.columnMapping, StaticSelfHolder002.Invoke(dlg));
                    // The rebuild must follow the copy-back, or painting would use the old column
                    // indexes. The label is updated to match, and then InstanceHolder0346 is
                    // called on the control.
                    this.BuildColumnIndexMap();
                    this.UpdateInfoLabel();
                    InstanceHolder0346.Invoke(this.spreadsheetControl);
                    // IsModified is set from a constant rather than from the document's Modified
                    // flag.
                    this.IsModified = EmbeddedPayload.GetConstant(31400) != 0;
                }
            }
        }


        /// <summary>
        /// DialogResult is set only after a successful save. A failed save leaves the form open.
        /// </summary>
        private void OnSaveButtonClick(object sender, System.EventArgs e)
        {
            if (this.SaveDocument())
            {
                this.DialogResult = (DialogResult)EmbeddedPayload.GetConstant(31404);
            }
        }


        /// <summary>
        /// Writes the check box flag into the content and saves through SaveFrom with the current
        /// mapping. It returns true only when SaveFrom returns a ReportData.
        /// </summary>
        private bool SaveDocument()
        {
            // When StaticSelfHolder034 fails for the worksheet collection and the mapped sheet
            // name, a message naming that sheet is shown and nothing is saved.
            if (!StaticSelfHolder034.Invoke(this.spreadsheetControl.Document.Worksheets, SingletonHolder0106.Invoke(this.columnMapping)))
            {
                InstanceHolder1263.Show(
                    string.Format(Translate(ResourceStrings.GetString(20287)), SingletonHolder0106.Invoke(this.columnMapping)),
                    Translate(ResourceStrings.GetString(11312)),
                    (MessageBoxButtons)EmbeddedPayload.GetConstant(31408),
                    (MessageBoxIcon)EmbeddedPayload.GetConstant(31412));
                return EmbeddedPayload.GetConstant(31416) != 0;
            }
            LibraryContent content = (LibraryContent)ItemDocumentGetter.Invoke(Holder033.Invoke(this));
            bool previousFlag = ContentFlagReader.Invoke(content);
            try
            {
                // The flag is written before SaveFrom so the save includes it.
                ContentFlagWriter.Invoke(content, this.optionCheckEdit.Checked);
                object result = Holder033.Invoke(this).SaveFrom(this.spreadsheetControl, (DocumentModel)this.columnMapping);
                // Runs after SaveFrom returns, whether or not the result is a ReportData.
                this.IsModified = EmbeddedPayload.GetConstant(31420) != 0;
                ReportData data = result as ReportData;
                // Assigned even when the cast gives null, so WorkingData then becomes null.
                WorkingData = data;
                return data != null;
            }
            catch (Exception ex)
            {
                // On any exception the content flag is put back to its earlier value. The message
                // shows the sheet name and ExceptionFormatter's text.
                ContentFlagWriter.Invoke(content, previousFlag);
                InstanceHolder1263.Show(
                    string.Format(Translate(ResourceStrings.GetString(20637)), SingletonHolder0106.Invoke(this.columnMapping), ExceptionFormatter.Invoke(ex)),
                    Translate(ResourceStrings.GetString(11312)),
                    (MessageBoxButtons)EmbeddedPayload.GetConstant(31424),
                    (MessageBoxIcon)EmbeddedPayload.GetConstant(31428));
                return EmbeddedPayload.GetConstant(31432) != 0;
            }
        }


        /// <summary>
        /// Disposes the designer container only on an explicit dispose; finalizer calls skip it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        /// <summary>
        /// Creates the controls and wires the spreadsheet's draw, edit and change events, so they
        /// are live before the constructor continues. BeginInit and SuspendLayout calls are paired
        /// with the EndInit and ResumeLayout calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.optionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.mappingLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.infoLabel = new DevExpress.XtraEditors.LabelControl();
            this.formulaBar = new DevExpress.XtraSpreadsheet.SpreadsheetFormulaBar();
            this.spreadsheetControl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            ((System.ComponentModel.ISupportInitialize)this.bottomPanel).BeginInit();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.optionCheckEdit.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.optionCheckEdit);
            this.bottomPanel.Controls.Add(this.saveButton);
            this.bottomPanel.Controls.Add(this.mappingLink);
            this.bottomPanel.Controls.Add(this.infoLabel);
            this.bottomPanel.Dock = (System.Windows.Forms.DockStyle)EmbeddedPayload.GetConstant(31436);
            this.bottomPanel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(31440), EmbeddedPayload.GetConstant(31444));
            this.bottomPanel.Name = ResourceStrings.GetString(20768);
            this.bottomPanel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(31448), EmbeddedPayload.GetConstant(31452));
            this.bottomPanel.TabIndex = EmbeddedPayload.GetConstant(31456);
            // 
            // optionCheckEdit
            // 
            this.optionCheckEdit.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.GetConstant(31460);
            this.optionCheckEdit.EditValue = EmbeddedPayload.GetConstant(31464) != 0;
            this.optionCheckEdit.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(31468), EmbeddedPayload.GetConstant(31472));
            this.optionCheckEdit.Name = ResourceStrings.GetString(63886);
            this.optionCheckEdit.Properties.Caption = ResourceStrings.GetString(63947);
            this.optionCheckEdit.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(31476), EmbeddedPayload.GetConstant(31480));
            this.optionCheckEdit.TabIndex = EmbeddedPayload.GetConstant(31484);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.GetConstant(31488);
            ItemImageHelper.Invoke(ControlAnchorGetter.Invoke(this.saveButton), SingletonHolder0305.Invoke());
            this.saveButton.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(31492), EmbeddedPayload.GetConstant(31496));
            this.saveButton.Name = ResourceStrings.GetString(14969);
            this.saveButton.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(31500), EmbeddedPayload.GetConstant(31504));
            this.saveButton.TabIndex = EmbeddedPayload.GetConstant(31508);
            this.saveButton.Text = ResourceStrings.GetString(47056);
            this.saveButton.Click += new System.EventHandler(this.OnSaveButtonClick);
            // 
            // mappingLink
            // 
            this.mappingLink.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(31512), EmbeddedPayload.GetConstant(31516));
            this.mappingLink.Name = ResourceStrings.GetString(21393);
            this.mappingLink.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(31520), EmbeddedPayload.GetConstant(31524));
            this.mappingLink.TabIndex = EmbeddedPayload.GetConstant(31528);
            this.mappingLink.Text = ResourceStrings.GetString(21466);
            this.mappingLink.Click += new System.EventHandler(this.OnMappingLinkClick);
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(31532), EmbeddedPayload.GetConstant(31536));
            this.infoLabel.Name = ResourceStrings.GetString(20840);
            this.infoLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(31540), EmbeddedPayload.GetConstant(31544));
            this.infoLabel.TabIndex = EmbeddedPayload.GetConstant(31548);
            this.infoLabel.Text = ResourceStrings.GetString(64044);
            // 
            // formulaBar
            // 
            this.formulaBar.Dock = (System.Windows.Forms.DockStyle)EmbeddedPayload.GetConstant(31552);
            this.formulaBar.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(31556), EmbeddedPayload.GetConstant(31560));
            MetaCellMarker.Invoke(this.formulaBar, new System.Drawing.Size(EmbeddedPayload.GetConstant(31564), EmbeddedPayload.GetConstant(31568)));
            this.formulaBar.Name = ResourceStrings.GetString(21673);
            this.formulaBar.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(31572), EmbeddedPayload.GetConstant(31576));
            this.formulaBar.SpreadsheetControl = this.spreadsheetControl;
            this.formulaBar.TabIndex = EmbeddedPayload.GetConstant(31580);
            // 
            // spreadsheetControl
            // 
            this.spreadsheetControl.Dock = (System.Windows.Forms.DockStyle)EmbeddedPayload.GetConstant(31584);
            this.spreadsheetControl.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(31588), EmbeddedPayload.GetConstant(31592));
            this.spreadsheetControl.Name = ResourceStrings.GetString(21716);
            this.spreadsheetControl.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(31596), EmbeddedPayload.GetConstant(31600));
            this.spreadsheetControl.TabIndex = EmbeddedPayload.GetConstant(31604);
            this.spreadsheetControl.Text = ResourceStrings.GetString(18141);
            this.spreadsheetControl.CustomDrawCell += new DevExpress.XtraSpreadsheet.CustomDrawCellEventHandler(this.OnSpreadsheetCustomDrawCell);
            this.spreadsheetControl.CustomDrawCellBackground += new DevExpress.XtraSpreadsheet.CustomDrawCellBackgroundEventHandler(this.OnSpreadsheetCustomDrawCellBackground);
            this.spreadsheetControl.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.OnSpreadsheetCustomDrawColumnHeader);
            InstanceHolder11.Invoke(this.spreadsheetControl, new System.EventHandler(this.OnSpreadsheetChanged));
            this.spreadsheetControl.CellBeginEdit += new DevExpress.XtraSpreadsheet.CellBeginEditEventHandler(this.OnSpreadsheetCellBeginEdit);
            // 
            // ReportSpreadsheetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedPayload.ResolveFloat(31608), EmbeddedPayload.ResolveFloat(31612));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedPayload.GetConstant(31616);
            this.ClientSize = new System.Drawing.Size(EmbeddedPayload.GetConstant(31620), EmbeddedPayload.GetConstant(31624));
            this.Controls.Add(this.spreadsheetControl);
            this.Controls.Add(this.formulaBar);
            this.Controls.Add(this.bottomPanel);
            InstanceHolder030.Invoke(this, EmbeddedPayload.GetConstant(31628) != 0);
            this.Name = ResourceStrings.GetString(15083);
            StateHolder020.Invoke(this, EmbeddedPayload.GetConstant(31632) != 0);
            this.StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedPayload.GetConstant(31636);
            this.Text = ResourceStrings.GetString(64296);
            ((System.ComponentModel.ISupportInitialize)this.bottomPanel).EndInit();
            this.bottomPanel.ResumeLayout(EmbeddedPayload.GetConstant(31640) != 0);
            this.bottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.optionCheckEdit.Properties).EndInit();
            this.ResumeLayout(EmbeddedPayload.GetConstant(31644) != 0);
        }

        #endregion
    }
}
