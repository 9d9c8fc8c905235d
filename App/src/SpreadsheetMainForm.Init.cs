using System.Windows.Forms;

namespace App
{
    public sealed partial class SpreadsheetMainForm
    {
        /// <summary>
        /// The ribbon (save, close, reset and open), the link panel above the sheet (sheet and
        /// columns, data range, help), the formula bar and the sheet, and the buttons below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.mainPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.quickPrintButton = new DevExpress.XtraBars.BarButtonItem();
            this.printItem = new DevExpress.XtraBars.BarButtonItem();
            this.newButton = new DevExpress.XtraBars.BarButtonItem();
            this.openButton = new DevExpress.XtraBars.BarButtonItem();
            this.formulaPanel = new DevExpress.XtraEditors.PanelControl();
            this.hintLabel = new DevExpress.XtraEditors.LabelControl();
            this.helpLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.contactLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.firstLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.skipLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.feedbackLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.formulaBar = new DevExpress.XtraSpreadsheet.SpreadsheetFormulaBar();
            this.spreadsheet = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.Dock = DockStyle.Top;
            this.ribbon.Height = 32;
            this.ribbon.Items.Add(this.quickPrintButton);
            this.ribbon.Items.Add(this.printItem);
            this.ribbon.Items.Add(this.newButton);
            this.ribbon.Items.Add(this.openButton);
            this.ribbon.Pages.Add(this.mainPage);
            this.mainPage.Groups.Add(this.ribbonGroup);
            this.quickPrintButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSaveItemClick);
            this.printItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCloseItemClick);
            this.newButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ResetSpreadsheet);
            this.openButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWorkbook);
            // 
            // formulaPanel: the steps of the editor, one link each
            // 
            this.formulaPanel.Dock = DockStyle.Top;
            this.formulaPanel.Height = 48;
            this.hintLabel.Location = new System.Drawing.Point(8, 6);
            this.hintLabel.AutoSize = true;
            this.helpLink.Location = new System.Drawing.Point(8, 26);
            this.helpLink.AutoSize = true;
            this.helpLink.Click += new System.EventHandler(this.PopulateSheetList);
            this.contactLink.Location = new System.Drawing.Point(160, 26);
            this.contactLink.AutoSize = true;
            this.contactLink.Click += new System.EventHandler(this.ApplySelectionRange);
            this.firstLink.Location = new System.Drawing.Point(312, 26);
            this.firstLink.AutoSize = true;
            this.firstLink.Click += new System.EventHandler(this.ExportSelectedRange);
            this.skipLink.Location = new System.Drawing.Point(464, 26);
            this.skipLink.AutoSize = true;
            this.skipLink.Click += new System.EventHandler(this.ShowAboutDialog);
            this.statusLabel.Location = new System.Drawing.Point(312, 6);
            this.statusLabel.AutoSize = true;
            this.feedbackLink.Location = new System.Drawing.Point(616, 26);
            this.feedbackLink.AutoSize = true;
            this.feedbackLink.Click += new System.EventHandler(this.ResetDocument);
            this.formulaPanel.Controls.Add(this.hintLabel);
            this.formulaPanel.Controls.Add(this.helpLink);
            this.formulaPanel.Controls.Add(this.contactLink);
            this.formulaPanel.Controls.Add(this.firstLink);
            this.formulaPanel.Controls.Add(this.skipLink);
            this.formulaPanel.Controls.Add(this.statusLabel);
            this.formulaPanel.Controls.Add(this.feedbackLink);
            // 
            // formulaBar and spreadsheet
            // 
            this.formulaBar.Dock = DockStyle.Top;
            this.formulaBar.SpreadsheetControl = this.spreadsheet;
            this.spreadsheet.Dock = DockStyle.Fill;
            this.spreadsheet.CustomDrawCellBackground += new DevExpress.XtraSpreadsheet.CustomDrawCellBackgroundEventHandler(this.DrawCellBackground);
            this.spreadsheet.CustomDrawCell += new DevExpress.XtraSpreadsheet.CustomDrawCellEventHandler(this.DrawCellForeground);
            this.spreadsheet.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.DrawColumnHeader);
            // 
            // bottomPanel: save and close, or close
            // 
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Height = 40;
            this.okButton.Dock = DockStyle.Right;
            this.okButton.Click += new System.EventHandler(this.CloseForm);
            this.cancelButton.Dock = DockStyle.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            // 
            // SpreadsheetMainForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.spreadsheet);
            this.Controls.Add(this.formulaBar);
            this.Controls.Add(this.formulaPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.ribbon);
            this.Ribbon = this.ribbon;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
