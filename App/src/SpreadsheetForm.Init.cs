using System.Windows.Forms;

namespace App
{
    public sealed partial class SpreadsheetForm
    {
        /// <summary>
        /// The ribbon with the file group, the link panel above the sheet (sheet and columns,
        /// data range, help), the formula bar and the sheet, and the close panel below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.fileGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barSaveItem = new DevExpress.XtraBars.BarButtonItem();
            this.barUndoItem = new DevExpress.XtraBars.BarButtonItem();
            this.barCustomizeItem = new DevExpress.XtraBars.BarButtonItem();
            this.openButton = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            this.printButton = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            this.topPanel = new DevExpress.XtraEditors.PanelControl();
            this.titleLabel = new DevExpress.XtraEditors.LabelControl();
            this.helpLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.feedbackLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.documentationLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.linkCopy = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.fileLinkLabel = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.formulaBar = new DevExpress.XtraSpreadsheet.SpreadsheetFormulaBar();
            this.spreadsheet = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.Dock = DockStyle.Top;
            this.ribbonControl.Height = 32;
            this.ribbonControl.Items.Add(this.barSaveItem);
            this.ribbonControl.Items.Add(this.barUndoItem);
            this.ribbonControl.Items.Add(this.barCustomizeItem);
            this.ribbonControl.Items.Add(this.openButton);
            this.ribbonControl.Items.Add(this.printButton);
            this.ribbonControl.Pages.Add(this.ribbonPage);
            this.ribbonPage.Groups.Add(this.fileGroup);
            this.barSaveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSaveItemClick);
            this.openButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOpenFileClick);
            this.printButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintClick);
            // 
            // topPanel: the steps of the editor, one link each
            // 
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Height = 48;
            this.titleLabel.Location = new System.Drawing.Point(8, 6);
            this.titleLabel.AutoSize = true;
            this.helpLink.Location = new System.Drawing.Point(8, 26);
            this.helpLink.AutoSize = true;
            this.helpLink.Click += new System.EventHandler(this.OnLoadSheetNames);
            this.feedbackLink.Location = new System.Drawing.Point(160, 26);
            this.feedbackLink.AutoSize = true;
            this.feedbackLink.Click += new System.EventHandler(this.ExportSelection);
            this.documentationLink.Location = new System.Drawing.Point(312, 26);
            this.documentationLink.AutoSize = true;
            this.documentationLink.Click += new System.EventHandler(this.OnSaveClick);
            this.linkCopy.Location = new System.Drawing.Point(464, 26);
            this.linkCopy.AutoSize = true;
            this.linkCopy.Click += new System.EventHandler(this.ShowAbout);
            this.statusLabel.Location = new System.Drawing.Point(312, 6);
            this.statusLabel.AutoSize = true;
            this.fileLinkLabel.Location = new System.Drawing.Point(616, 26);
            this.fileLinkLabel.AutoSize = true;
            this.fileLinkLabel.Click += new System.EventHandler(this.ClearFileName);
            this.topPanel.Controls.Add(this.titleLabel);
            this.topPanel.Controls.Add(this.helpLink);
            this.topPanel.Controls.Add(this.feedbackLink);
            this.topPanel.Controls.Add(this.documentationLink);
            this.topPanel.Controls.Add(this.linkCopy);
            this.topPanel.Controls.Add(this.statusLabel);
            this.topPanel.Controls.Add(this.fileLinkLabel);
            // 
            // formulaBar and spreadsheet
            // 
            this.formulaBar.Dock = DockStyle.Top;
            this.formulaBar.SpreadsheetControl = this.spreadsheet;
            this.spreadsheet.Dock = DockStyle.Fill;
            this.spreadsheet.CustomDrawCellBackground += new DevExpress.XtraSpreadsheet.CustomDrawCellBackgroundEventHandler(this.OnCustomDrawCellBackground);
            this.spreadsheet.CustomDrawCell += new DevExpress.XtraSpreadsheet.CustomDrawCellEventHandler(this.OnCustomDrawCell);
            this.spreadsheet.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.OnCustomDrawColumnHeader);
            this.spreadsheet.CellBeginEdit += new DevExpress.XtraSpreadsheet.CellBeginEditEventHandler(this.OnBeforeCellEdit);
            this.spreadsheet.ModifiedChanged += new System.EventHandler(this.OnDocumentModifiedChanged);
            // 
            // bottomPanel: shown for items that cannot be edited
            // 
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Height = 40;
            this.bottomPanel.Visible = false;
            this.closeButton.Dock = DockStyle.Right;
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.bottomPanel.Controls.Add(this.closeButton);
            // 
            // SpreadsheetForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.spreadsheet);
            this.Controls.Add(this.formulaBar);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.ribbonControl);
            this.Ribbon = this.ribbonControl;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
