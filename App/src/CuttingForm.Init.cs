using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace App
{
    public sealed partial class CuttingForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Plain designer part: the ribbon with the open and print buttons, a header with the
        /// column-mapping link, the current mapping and the two margins, the formula bar over the
        /// sheet, and the accepting button at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            openButton = new BarButtonItem();
            exportButton = new BarButtonItem();
            mainPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            workspaceGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            headerPanel = new PanelControl();
            helpLink = new HyperlinkLabelControl();
            statusLabel = new LabelControl();
            searchLabel = new LabelControl();
            columnEdit = new TextEdit();
            nameBoxLabel = new LabelControl();
            nameBoxEdit = new TextEdit();
            formulaBar = new DevExpress.XtraSpreadsheet.SpreadsheetFormulaBar();
            spreadsheet = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            bottomPanel = new PanelControl();
            actionButton = new SimpleButton();
            SuspendLayout();
            openButton.ItemClick += new ItemClickEventHandler(OnOpenFileClicked);
            exportButton.ItemClick += new ItemClickEventHandler(OnExportClicked);
            ribbon.Items.AddRange(new BarItem[] { openButton, exportButton });
            mainPage.Groups.Add(workspaceGroup);
            ribbon.Pages.Add(mainPage);
            ribbon.Dock = DockStyle.Top;
            ribbon.Height = 30;
            helpLink.Click += new EventHandler(RefreshWorksheets);
            columnEdit.Properties.Mask.MaskType = MaskType.Numeric;
            nameBoxEdit.Properties.Mask.MaskType = MaskType.Numeric;
            FormLayout.AddRows(headerPanel,
                new Control[] { helpLink, statusLabel },
                new Control[] { searchLabel, columnEdit, nameBoxLabel, nameBoxEdit });
            headerPanel.Dock = DockStyle.Top;
            formulaBar.Dock = DockStyle.Top;
            formulaBar.Height = 24;
            formulaBar.SpreadsheetControl = spreadsheet;
            spreadsheet.Dock = DockStyle.Fill;
            spreadsheet.CustomDrawCellBackground += OnCustomDrawCellBackground;
            spreadsheet.CustomDrawCell += OnCustomDrawCell;
            spreadsheet.CustomDrawColumnHeader += OnCustomDrawColumnHeader;
            actionButton.Text = "OK";
            actionButton.Click += new EventHandler(OnOkClicked);
            FormLayout.AddRows(bottomPanel, new Control[] { actionButton });
            bottomPanel.Dock = DockStyle.Bottom;
            // Docking goes from the last control added to the first, so the sheet that fills the
            // rest comes first and the ribbon, docked at the very top, last.
            Controls.Add(spreadsheet);
            Controls.Add(formulaBar);
            Controls.Add(headerPanel);
            Controls.Add(bottomPanel);
            Controls.Add(ribbon);
            Ribbon = ribbon;
            AcceptButton = actionButton;
            ClientSize = new Size(1000, 700);
            Name = "CuttingForm";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
