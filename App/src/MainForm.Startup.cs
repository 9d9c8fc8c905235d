/*
 * Shows a price document from the form's host in a spreadsheet, tints listed rows, and asks about
 * saving on close. The constructor sets up the colour table, page titles and an empty
 * row-to-colour map, then hides the spreadsheet panels. OnShown checks the host entry, builds
 * colorScheme from the document, fills the status labels and loads the sheet under a splash
 * screen. The panels are shown only if that load succeeds. The custom-draw handler reads
 * colorScheme, cellHighlightIndex and highlightColors. OnClosing reads IsModified to decide
 * whether to prompt.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace App
{
    public sealed partial class MainForm : RibbonForm
    {
        public MainForm()
        {
            formatSettings = new PriceWorkingData();
            // Values stored in cellHighlightIndex index this array, so each must be 0 to 3 or the
            // draw handler throws IndexOutOfRangeException.
            highlightColors = new Color[]
            {
                Color.LightBlue, Color.FromArgb(255, 255, 224),
                Color.LightBlue, Color.FromArgb(255, 255, 224)
            };
            pageTitles = new string[]
            {
                Localize(ResourceStrings.GetString(46362)),
                Localize(ResourceStrings.GetString(9378)),
                Localize(ResourceStrings.GetString(9525)),
                Localize(ResourceStrings.GetString(20694))
            };
            // Maps a worksheet row index to an index into highlightColors.
            cellHighlightIndex = new Dictionary<int, int>();
            InitializeComponent();
            SingletonHolder682.Apply(this, SingletonHolder0036.Get());
            // Cancel is the default result; only a successful save in OnClosing changes it to OK.
            DialogResult = DialogResult.Cancel;
            // Kept hidden until OnShown finishes loading the document.
            contentPanel.Visible = spreadsheet.Visible = formulaBar.Visible = false;
            ApplyLocalizedText();

        }

        public LibraryItem DxPriceLibItem
        {
            get { return documentState; }
            set { documentState = value; }
        }

        public PriceWorkingData WorkingData
        {
            get { return formatSettings; }
            private set { formatSettings = value; }
        }

        private Localizer Logger => Localizer.Instance;

        /// <summary>
        /// The flag is stored in isInitialized. The setter does nothing when the value is
        /// unchanged, so repeated sets do not query the host again or reformat the title.
        /// </summary>
        private bool IsModified
        {
            get { return isInitialized; }
            set
            {
                if (isInitialized != value)
                {
                    isInitialized = value;
                    EntryRoot entry = SingletonHolder0525.GetHost(this).Entry;
                    PriceService service = (PriceService)SingletonHolder0525.GetHost(this).Document;
                    // Uses the same format as OnShown, so clearing the flag restores the plain
                    // title and setting it appends the marker string.
                    Text = string.Format(Localize(ResourceStrings.GetString(46381)), entry.FileName, service.Name) + (isInitialized ? ResourceStrings.GetString(13372) : string.Empty);
                }
            }
        }

        protected void ApplyLocalizedText()
        {
            //----------------------Group Text---------------------------------//
            pageGroup2.Text = Localize(ResourceStrings.GetString(14597));
            //----------------------Group Item---------------------------------//
            barButtonItem3.Caption = Localize(ResourceStrings.GetString(46436));
            actionButton.Text = Localize(ResourceStrings.GetString(46459));
            barButtonItem4.Caption = closeButton.Text = Localize(ResourceStrings.GetString(19709));
            barButtonItem1.Caption = Localize(ResourceStrings.GetString(19724));
            barButtonItem2.Caption = Localize(ResourceStrings.GetString(19745));

            //----------------------label Text---------------------------------//
            statusLabel.Text = Localize(ResourceStrings.GetString(19758));

            helpLink.Text = Localize(ResourceStrings.GetString(19777));
            aboutLink.Text = Localize(ResourceStrings.GetString(19790));
            linkLabelOne.Text = Localize(ResourceStrings.GetString(19797));
            linkLabelThree.Text = Localize(ResourceStrings.GetString(19808));
        }

        /// <summary>
        /// The argument is a resource key, usually taken from ResourceStrings, and is looked up in
        /// Localizer's ResourceManager; a missing key yields null.
        /// </summary>
        private static string Localize(string text)
        {
            return Localizer.ResourceManager.GetString(text);
        }

        private void OnCustomDrawCellBackground(object sender, CustomDrawCellBackgroundEventArgs e)
        {
            // Only the sheet named by colorScheme is tinted; cells on other sheets keep default
            // drawing.
            if (e.Cell.Worksheet.Name != colorScheme.SheetName)
            {
                return;
            }
            bool customColorEnabled = false;
            Color backgroundColor = Color.White;
            int row = e.Cell.RowIndex;
            int colorIndex;
            // For example, if row 5 maps to 1, its background becomes (255,255,224). Rows not in
            // the map, or cells that already carry a non-default colour, are left to normal
            // drawing.
            if (cellHighlightIndex.TryGetValue(row, out colorIndex))
            {
                backgroundColor = highlightColors[colorIndex];
                customColorEnabled = true;
                if (CellExtensions.HasNonDefaultColor(e.Cell))
                {
                    customColorEnabled = false;
                }
            }
            if (customColorEnabled)
            {
                Brush brush = new SolidBrush(backgroundColor);
                e.Graphics.FillRectangle(brush, e.Bounds);
                // Marking the event handled stops the control from painting its own background
                // over the fill.
                e.Handled = true;
            }
        }

        /// <summary>
        /// The prompt appears only when the document is modified and the host is editable. Yes
        /// saves through LoadDocument, closing with OK on success and staying open on failure. No
        /// closes with DialogResult still Cancel. Cancel keeps the form open.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (IsModified && SingletonHolder0525.GetHost(this).IsEditable)
            {
                DialogResult result = XtraMessageBox.Show(Localize(ResourceStrings.GetString(46482)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (LoadDocument())
                    {
                        DialogResult = DialogResult.OK;
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = false;
            }
            // Called last so handlers of Closing see the final Cancel value.
            base.OnClosing(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            EntryRoot entry = SingletonHolder0525.GetHost(this).Entry;
            // Any other entry kind throws before the form builds its state.
            if ((int)entry.Kind != 1500)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(46579));
            }
            PriceService service = (PriceService)SingletonHolder0525.GetHost(this).Document;
            // For a read-only host, footerPanel is disabled; the rest of the form still loads.
            if (!SingletonHolder0525.GetHost(this).IsEditable)
            {
                footerPanel.Enabled = false;
            }
            Text = string.Format(Localize(ResourceStrings.GetString(46381)), entry.FileName, service.Name);
            // Must be built before RebuildStyleIndexes and the status text below, which read it.
            colorScheme = new DocumentLocation(service);
            RebuildStyleIndexes();
            string statusFormat = Localize(ResourceStrings.GetString(19828));
            // Takes the sheet name plus four counts, each formatted with CellItem.FormatValue.
            object[] statusArgs = new object[5];
            statusArgs[0] = colorScheme.SheetName;
            statusArgs[1] = CellItem.FormatValue(colorScheme.FirstCount);
            statusArgs[2] = CellItem.FormatValue(colorScheme.SecondCount);
            statusArgs[3] = CellItem.FormatValue(colorScheme.ThirdCount);
            statusArgs[4] = CellItem.FormatValue(colorScheme.FourthCount);
            statusLabel2.Text = string.Format(statusFormat, statusArgs);
            // An empty or null contact shows localized fallback text; otherwise the contact is
            // placed in an unlocalized format string.
            contactLink.Text = string.IsNullOrEmpty(colorScheme.Contact)
                ? Localize(ResourceStrings.GetString(19928))
                : string.Format(ResourceStrings.GetString(19917), colorScheme.Contact);
            // Set only after LoadDocument returns. On an exception the error is logged and shown,
            // and the panels stay hidden.
            bool loaded = false;
            try
            {
                using (SplashScreenController splash = new SplashScreenController())
                {
                    splash.TryInitializeSplash();
                    splash.SendLogMessage(string.Format(Localize(ResourceStrings.GetString(46706)), entry.FileName, service.Name));
                    SingletonHolder0525.GetHost(this).LoadDocument(spreadsheet, (DocumentModel)colorScheme);
                    loaded = true;
                }
            }
            catch (Exception error)
            {
                Logger.Error(error, ResourceStrings.GetString(153100));
                XtraMessageBox.Show(error.Message, Localize(ResourceStrings.GetString(20025)),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (loaded)
                {
                    contentPanel.Visible = spreadsheet.Visible = formulaBar.Visible = true;
                }
                // Placed in finally so that Ctrl+O, Ctrl+N and Ctrl+S are removed from the
                // spreadsheet whether or not the load succeeded.
                spreadsheet.RemoveShortcut(Keys.O, Keys.Control);
                spreadsheet.RemoveShortcut(Keys.N, Keys.Control);
                spreadsheet.RemoveShortcut(Keys.S, Keys.Control);
            }
        }

    }
}
