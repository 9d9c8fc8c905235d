/*
 * Hosts a ribbon window that opens one spreadsheet entry, shows it in a spreadsheet control and
 * tracks unsaved changes. The constructor builds the color table, the page names and an empty
 * color-index map, and it leaves the top panel, spreadsheet and formula bar disabled. OnShown
 * checks the entry kind, builds the state manager and status texts, and loads the document behind
 * a splash screen. It enables those controls only if loading finished. IsDirty keeps the window
 * title in step with the unsaved state, and OnClosing reads it to decide whether to ask about
 * saving. The two custom-draw handlers use colorIndexMap and chartColors to paint cells on the
 * sheet the state manager names.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public sealed partial class SpreadsheetForm : RibbonForm
    {
        /// <summary>
        /// 属性
        /// </summary>
        public LibraryItem DxXlsFsLibItem
        {
            get { return commandHandler; }
            set { commandHandler = value; }
        }

        /// <summary>
        /// Set in the constructor; the private setter keeps outside code from replacing the loader.
        /// </summary>
        public SpreadsheetDocumentLoader WorkingData
        {
            get { return documentLoader; }
            private set { documentLoader = value; }
        }

        public SpreadsheetForm()
        {
            WorkingData = new SpreadsheetDocumentLoader();
            // Three entries, with the first and third from the same source. Values stored in
            // colorIndexMap index this array, so they must lie in 0 to 2.
            chartColors = new System.Drawing.Color[]{
                SingletonHolder0033.Invoke(),
                InstanceHolder1404.Invoke(),
                SingletonHolder0033.Invoke(),
            };
            pageNames = new string[]
            {
                Localize(ResourceStrings.GetString(9369)),
                Localize(ResourceStrings.GetString(9378)),
                Localize(ResourceStrings.GetString(15096))
            };
            // Starts empty, so the draw handlers leave every cell to default drawing until entries
            // are added.
            colorIndexMap = new System.Collections.Generic.Dictionary<int, int>();
            InitializeComponent();
            SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
            // The default result is OK; OnClosing sets OK again after a successful save.
            DialogResult = DialogResult.OK;
            PanelControl panel = topPanel;
            SpreadsheetControl spr = spreadsheet;
            SpreadsheetFormulaBar sfbar = formulaBar;
            // These stay disabled until OnShown finishes loading, so the grid cannot be used
            // before or after a failed load.
            panel.Enabled = spr.Enabled = sfbar.Enabled = false;
            InitializeRibbon();
        }

        #region
        private static string Localize(string key)
        {
            // Every caption in the form goes through this, resolving the resource text against the
            // default localizer.
            return InstanceHolder0735.Invoke(Localizer.Default, key);
        }
        #endregion
        #region
        private Localizer Logger
        {
            get { return InstanceHolder007.Invoke(); }
        }
        private bool IsDirty
        {
            get { return isDirty; }
            set
            {
                // Only a real change rebuilds the title, so assigning the current value again does
                // nothing.
                if (isDirty != value)
                {
                    isDirty = value;
                    EntryRoot wdname = ItemOwnerGetter.Invoke(InstanceHolder0875.Invoke(this));
                    DocumentInfo fileObj = ItemDocumentGetter.Invoke(InstanceHolder0875.Invoke(this));
                    SpreadsheetForm br = this;
                    // Uses the same title format and arguments as OnShown, so the clean title
                    // matches the one set at load.
                    string wtile = string.Format(Localize(ResourceStrings.GetString(46381)), wdname.Name, SingletonHolder813.Invoke(fileObj));
                    string lab;
                    // A dirty state appends a fixed marker string; a clean state appends the empty
                    // string, restoring the bare title.
                    if (isDirty == true)
                    {
                        lab = ResourceStrings.GetString(13372);
                    }
                    else
                    {
                        lab = string.Empty;
                    }
                    br.Text = wtile + lab;
                }
            }

        }
        #endregion

        #region
        protected void InitializeRibbon()
        {
            fileGroup.Text = Localize(ResourceStrings.GetString(14597));
            barCustomizeItem.Caption = Localize(ResourceStrings.GetString(46436));
            closeButton.Text = Localize(ResourceStrings.GetString(46459));
            barSaveItem.Caption = Localize(ResourceStrings.GetString(19724));
            barUndoItem.Caption = Localize(ResourceStrings.GetString(19745));

            titleLabel.Text = Localize(ResourceStrings.GetString(19758));
            helpLink.Text = Localize(ResourceStrings.GetString(19777));
            feedbackLink.Text = Localize(ResourceStrings.GetString(19790));

            documentationLink.Text = Localize(ResourceStrings.GetString(19797));
            linkCopy.Text = Localize(ResourceStrings.GetString(19808));
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The prompt appears only when there are unsaved changes and the entry may be edited;
            // otherwise closing is allowed without asking.
            if (IsDirty && InstanceHolder0875.Invoke(this).CanEdit == true)
            {
                DialogResult r = InstanceHolder1263.Show(Localize(ResourceStrings.GetString(46482)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Yes saves first and cancels the close if SaveWithPrompt returns false. Cancel
                // keeps the form open. No leaves e.Cancel as it arrived, so the form closes
                // without saving unless something else cancelled it.
                if (r == DialogResult.Yes)
                {
                    if (SaveWithPrompt())
                    {
                        DialogResult = DialogResult.OK;
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else if (r == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = false;
            }
            // Called last so Closing subscribers see the decision made above.
            base.OnClosing(e);
        }
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            EntryRoot wdname = ItemOwnerGetter.Invoke(InstanceHolder0875.Invoke(this));
            // Only spreadsheet entries are accepted; any other kind throws before anything is
            // loaded or enabled.
            if (wdname.EntryType != EntryKind.Spreadsheet)
            {
                throw InstanceHolder0523.Invoke(ResourceStrings.GetString(46579));
            }
            // The as cast yields null if the document is not a SpreadsheetSource, and that value
            // is passed on to the title and the state manager.
            SpreadsheetSource ffiGeData = ItemDocumentGetter.Invoke(InstanceHolder0875.Invoke(this)) as SpreadsheetSource;

            // Read-only entries get the bottom panel shown.
            if (InstanceHolder0875.Invoke(this).CanEdit == false)
            {
                bottomPanel.Visible = true;
            }

            Text = string.Format(Localize(ResourceStrings.GetString(46381)), wdname.Name, SingletonHolder813.Invoke(ffiGeData));
            // The state manager must exist before BuildPageIndex, the status label and the
            // custom-draw handlers, which all read it.
            document = new SpreadsheetStateManager(ffiGeData);
            BuildPageIndex();
            DevExpress.XtraEditors.LabelControl label = statusLabel;
            string format = Localize(ResourceStrings.GetString(46624));
            // A negative fourth value is replaced by a fixed resource string instead of being
            // formatted. For example, -1 shows that text, while 3 goes through
            // CellItem.FormatIndex.
            object[] eg = new object[4]{
                        InstanceHolder1036.Invoke(document),
                        CellItem.FormatIndex(SingletonHolder1011.Invoke(document)),
                        CellItem.FormatIndex(SingletonHolder1287.Invoke(document)),
                        InstanceHolder0772.Invoke(document)>=0?CellItem.FormatIndex( InstanceHolder0772.Invoke(document)): ResourceStrings.GetString(46703),
                    };
            label.Text = string.Format(format, eg);
            // An empty or null value falls back to a localized placeholder text.
            fileLinkLabel.Text =
                string.IsNullOrEmpty(SingletonHolder22.Invoke(document)) ? Localize(ResourceStrings.GetString(19928)) : SingletonHolder22.Invoke(document);

            bool flag4 = false;
            // flag4 turns true only after LoadDocument returns inside the splash scope, so an
            // exception leaves it false.
            try
            {
                using (SplashScreenController excel = new SplashScreenController())
                {
                    excel.TryInitializeSplash();
                    excel.SendLogMessage(string.Format(Localize(ResourceStrings.GetString(46706)), wdname.Name, SingletonHolder813.Invoke(ffiGeData)));
                    InstanceHolder0875.Invoke(this).LoadDocument(spreadsheet, document);
                    flag4 = true;

                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown, not rethrown, so the form stays open with its
                // controls disabled.
                Logger.LogError(ex, ResourceStrings.GetString(46745));
                InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), Localize(ResourceStrings.GetString(20025)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Controls are enabled only after a completed load.
                if (flag4)
                {
                    PanelControl panel = topPanel;
                    SpreadsheetControl spr = spreadsheet;
                    SpreadsheetFormulaBar sfbar = formulaBar;
                    panel.Enabled = spr.Enabled = sfbar.Enabled = true;
                }
                // These three calls on the spreadsheet run whether or not loading succeeded.
                SingletonHolder0434.Invoke(spreadsheet, Keys.Control, Keys.Alt | Keys.Shift);
                SingletonHolder0434.Invoke(spreadsheet, Keys.Alt, Keys.None);
                SingletonHolder0434.Invoke(spreadsheet, Keys.Shift, Keys.None);
            }
        }
        #endregion
    }
    partial class SpreadsheetForm
    {
        /// <summary>
        /// 行列样式修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCustomDrawCellBackground(object sender, DevExpress.XtraSpreadsheet.CustomDrawCellBackgroundEventArgs e)
        {
            // Cells on any sheet other than the one this document value names are left to
            // default drawing.
            if (TextInequality.Invoke(e.Cell.Worksheet.Name, InstanceHolder1036.Invoke(document)))
                return;

            // A mapped cell gets chartColors[value] unless it already has a non-default color,
            // which then takes precedence. For example, a map entry 5→1 fills cell index 5 with
            // the second color only when the cell has no color of its own.
            bool IsCustomDraw = false;

            Color fillQuotedPrefixCells = Control.DefaultBackColor;
            int index = SingletonHolder048.Invoke(e.Cell);
            int value;
            if (colorIndexMap.TryGetValue(index, out value))
            {
                fillQuotedPrefixCells = chartColors[value];
                IsCustomDraw = true;
                if (CellExtensions.HasNonDefaultColor(e.Cell))
                {
                    IsCustomDraw = false;
                }
            }
            if (IsCustomDraw == true)
            {
                //set the cell background
                System.Drawing.Brush brush = new SolidBrush(fillQuotedPrefixCells);
                // Setting Handled stops default background drawing for this cell; unmapped or
                // already-colored cells leave it false.
                e.Graphics.FillRectangle(brush, e.Bounds);
                ///标识已绘制
                e.Handled = true;
            }
        }


        private void OnCustomDrawCell(object sender, DevExpress.XtraSpreadsheet.CustomDrawCellEventArgs e)
        {
            // Same sheet filter as the background handler: only the sheet named by the state
            // manager is affected.
            if (TextInequality.Invoke(e.Cell.Worksheet.Name, InstanceHolder1036.Invoke(document)))
                return;

            // Unlike the background handler, this ignores the cell's own color and does not set
            // Handled.
            int index = SingletonHolder048.Invoke(e.Cell);
            if (colorIndexMap.ContainsKey(index) == true)
            {
                // A dark skin uses 64,64,64; every other skin uses 212,208,200.
                Color cellfcolor = AlignmentLabelsSource.Invoke().Style == SkinStyle.DefaultDark ?
                    Color.FromArgb(64, 64, 64) : Color.FromArgb(212, 208, 200);
                SingletonHolder1132.Invoke(e.Graphics, InstanceHolder0432.Invoke(cellfcolor), e.Bounds);
            }
        }
    }

}
