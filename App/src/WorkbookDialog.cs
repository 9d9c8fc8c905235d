/*
 * Shows a record's workbook in a spreadsheet panel, with an optional bottom bar of OK and Cancel
 * buttons. Callers set TheWorkBook, ShowButtons and HideOnClose before showing the form. OnLoad
 * applies ShowButtons, and OnShown then calls LoadWorkbook. Formula changes raised by the panel
 * are passed to the shared Localizer instance when it accepts the record's key. On closing, the
 * form may hide instead of closing, and any open cell editor is closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia;

namespace App
{
    public sealed class WorkbookDialog : DevExpress.XtraEditors.XtraForm
    {
        bool _hideOnClose = false;
        bool _showButton = false;
        private System.ComponentModel.IContainer components = null;
        private SpreadsheetPanel AxSpreadsheetControl1;
        private DevExpress.XtraEditors.PanelControl ePanel;
        private DevExpress.XtraEditors.SimpleButton SimpleButton2;
        private DevExpress.XtraEditors.SimpleButton SimpleButton3;
        public WorkbookDialog()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.AppIcon;
            InitLayout();
        }
        public Localizer Session
        {
            get { return Localizer.Instance; }
        }
        public bool HideOnClose
        {
            get { return _hideOnClose; }
            set { _hideOnClose = value; }
        }
        public bool ShowButtons
        {
            get { return _showButton; }
            set { _showButton = value; }
        }
        RecordItem _TheWorkBook;
        public RecordItem TheWorkBook
        {
            get { return _TheWorkBook; }
            set { _TheWorkBook = value; }
        }
        /// <summary>
        /// 设置按钮的本地化文本
        /// </summary>
        private void InitLayout()
        {
            SimpleButton2.Text = GetText("Yes");
            SimpleButton3.Text = GetText("Cancel");
        }
        /// <summary>
        /// 取本地化文本
        /// </summary>
        private static string GetText(string key)
        {
            return Localizer.ResourceManager.GetString(key);
        }

        protected override void OnLoad(EventArgs e)
        {
            // ShowButtons is read only here, so changing it after the form has loaded does not
            // change the panel. The designer starts the panel hidden.
            this.ePanel.Visible = this.ShowButtons;
            base.OnLoad(e);
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Loading waits until the form has been shown. A null TheWorkBook leaves the
            // spreadsheet untouched.
            if (this.TheWorkBook != null)
            {
                LoadWorkbook(this.TheWorkBook);
            }
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.HideOnClose)
            {
                // Only a user close is turned into a hide. Closes for other reasons still go ahead
                // even when HideOnClose is set.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    this.Hide();
                }
            }

            // This runs on both paths, whether the close was cancelled for a hide or is a real
            // close.
            if (AxSpreadsheetControl1.Spreadsheet.IsCellEditorActive)
            {
                AxSpreadsheetControl1.Spreadsheet.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
            }
            base.OnFormClosing(e);
        }

        public void LoadWorkbook(RecordItem book)
        {
            SplashScreenController splash = new SplashScreenController();
            try
            {
                splash.TryInitializeSplash();
                // A null book throws here, and the finally block still disposes the splash
                // controller.
                splash.SendLogMessage(string.Format(GetText("LoadWorkbook.Message"), book.FilePath));
                this.AxSpreadsheetControl1.SelectPath(book);
            }
            finally
            {
                if (splash != null)
                {
                    ((IDisposable)splash).Dispose();
                }
            }
        }

        private void AxSpreadsheetControl1_FormulaChanged(object sender, RecordItem e)
        {
            // Records whose key the session does not accept are ignored. The four flags are always
            // passed as false.
            if (Session.CanHandle(e.Key))
            {
                Session.Handle(sender, e, false, false, false, false);
            }
        }
       
        private void SimpleButton3_Click(object sender, EventArgs e)
        {            
            // Setting DialogResult on a modal form closes it with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    ((IDisposable)(components)).Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// SimpleButton2 closes the form with OK through its DialogResult property. SimpleButton3
        /// is also the CancelButton, so pressing Escape ends the dialog with Cancel as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.ePanel = new DevExpress.XtraEditors.PanelControl();
            this.SimpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.AxSpreadsheetControl1 = new SpreadsheetPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ePanel)).BeginInit();
            this.ePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ePanel
            // 
            this.ePanel.Controls.Add(this.SimpleButton2);
            this.ePanel.Controls.Add(this.SimpleButton3);
            this.ePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ePanel.Location = new System.Drawing.Point(0, 472);
            this.ePanel.Name = "ePanel";
            this.ePanel.Size = new System.Drawing.Size(567, 52);
            this.ePanel.TabIndex = 3;
            this.ePanel.Visible = false;
            // 
            // SimpleButton2
            // 
            this.SimpleButton2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.SimpleButton2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SimpleButton2.Location = new System.Drawing.Point(283, 11);
            this.SimpleButton2.Name = "SimpleButton2";
            this.SimpleButton2.Size = new System.Drawing.Size(90, 30);
            this.SimpleButton2.TabIndex = 1;
            this.SimpleButton2.Text = "OK";
            // 
            // SimpleButton3
            // 
            this.SimpleButton3.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.SimpleButton3.Location = new System.Drawing.Point(377, 11);
            this.SimpleButton3.Name = "SimpleButton3";
            this.SimpleButton3.Size = new System.Drawing.Size(90, 30);
            this.SimpleButton3.TabIndex = 2;
            this.SimpleButton3.Text = "Cancel";
            this.SimpleButton3.Click += SimpleButton3_Click;
            // 
            // AxSpreadsheetControl1
            // 
            this.AxSpreadsheetControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AxSpreadsheetControl1.Location = new System.Drawing.Point(0, 0);
            this.AxSpreadsheetControl1.Padding = new System.Windows.Forms.Padding(2);
            this.AxSpreadsheetControl1.Name = "AxSpreadsheetControl1";
            this.AxSpreadsheetControl1.Size = new System.Drawing.Size(567, 472);
            this.AxSpreadsheetControl1.TabIndex = 0;
            this.AxSpreadsheetControl1.ActiveRibbon = null;
            this.AxSpreadsheetControl1.FormulaChanged += new System.EventHandler<RecordItem>(AxSpreadsheetControl1_FormulaChanged);
            // 
            // WorkbookDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.SimpleButton3;
            this.ClientSize = new System.Drawing.Size(567, 524);
            this.Controls.Add(this.AxSpreadsheetControl1);
            this.Controls.Add(this.ePanel);
            this.Icon = Properties.Resources.AppIcon;
            this.Name = "FrmFixtureManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MainExcel";
            ((System.ComponentModel.ISupportInitialize)(this.ePanel)).EndInit();
            this.ePanel.ResumeLayout(false);
            this.ResumeLayout(false);


        }
        #endregion

    }
}
