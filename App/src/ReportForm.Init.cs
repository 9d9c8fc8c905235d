using System.Windows.Forms;

namespace App
{
    public sealed partial class ReportForm
    {
        /// <summary>
        /// The project and data folder edits, the file name, the six section lists (one button
        /// each) with the import of templates, the three preset filters, the generated
        /// description, and generate/close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainGroup = new DevExpress.XtraEditors.GroupControl();
            this.titleLabel = new DevExpress.XtraEditors.LabelControl();
            this.projectEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.firstLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.secondLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.thirdLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.pathLabel = new DevExpress.XtraEditors.LabelControl();
            this.dataPathEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.hintLabel = new DevExpress.XtraEditors.LabelControl();
            this.filterEdit = new DevExpress.XtraEditors.TextEdit();
            this.versionLabel = new DevExpress.XtraEditors.LabelControl();
            this.optionsGroup = new DevExpress.XtraEditors.GroupControl();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.copyButton = new DevExpress.XtraEditors.SimpleButton();
            this.renameButton = new DevExpress.XtraEditors.SimpleButton();
            this.importButton = new DevExpress.XtraEditors.SimpleButton();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.exportButton = new DevExpress.XtraEditors.SimpleButton();
            this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.separator = new DevExpress.XtraEditors.SeparatorControl();
            this.descriptionMemo = new DevExpress.XtraEditors.MemoEdit();
            this.memoOutput = new DevExpress.XtraEditors.MemoEdit();
            this.footerLabel = new DevExpress.XtraEditors.LabelControl();
            this.applyButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // mainGroup: project filter, preset filters, data folder and file name
            // 
            this.mainGroup.Dock = DockStyle.Top;
            this.mainGroup.Height = 150;
            this.titleLabel.Location = new System.Drawing.Point(8, 28);
            this.titleLabel.AutoSize = true;
            this.projectEdit.Location = new System.Drawing.Point(120, 24);
            this.projectEdit.Width = 440;
            this.projectEdit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.projectEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ValidateAndLoadClick);
            this.firstLink.Location = new System.Drawing.Point(120, 52);
            this.firstLink.AutoSize = true;
            this.firstLink.Click += new System.EventHandler(this.OnImportClick);
            this.secondLink.Location = new System.Drawing.Point(260, 52);
            this.secondLink.AutoSize = true;
            this.secondLink.Click += new System.EventHandler(this.OnExportClick);
            this.thirdLink.Location = new System.Drawing.Point(400, 52);
            this.thirdLink.AutoSize = true;
            this.thirdLink.Click += new System.EventHandler(this.OnShowHelp);
            this.pathLabel.Location = new System.Drawing.Point(8, 82);
            this.pathLabel.AutoSize = true;
            this.dataPathEdit.Location = new System.Drawing.Point(120, 78);
            this.dataPathEdit.Width = 440;
            this.dataPathEdit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.dataPathEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BrowseFolderClick);
            this.hintLabel.Location = new System.Drawing.Point(8, 112);
            this.hintLabel.AutoSize = true;
            this.filterEdit.Location = new System.Drawing.Point(120, 108);
            this.filterEdit.Width = 300;
            this.filterEdit.TextChanged += new System.EventHandler(this.OnRefreshClick);
            this.versionLabel.Location = new System.Drawing.Point(430, 112);
            this.versionLabel.AutoSize = true;
            this.mainGroup.Controls.Add(this.titleLabel);
            this.mainGroup.Controls.Add(this.projectEdit);
            this.mainGroup.Controls.Add(this.firstLink);
            this.mainGroup.Controls.Add(this.secondLink);
            this.mainGroup.Controls.Add(this.thirdLink);
            this.mainGroup.Controls.Add(this.pathLabel);
            this.mainGroup.Controls.Add(this.dataPathEdit);
            this.mainGroup.Controls.Add(this.hintLabel);
            this.mainGroup.Controls.Add(this.filterEdit);
            this.mainGroup.Controls.Add(this.versionLabel);
            // 
            // optionsGroup: the templates and the section lists
            // 
            this.optionsGroup.Dock = DockStyle.Top;
            this.optionsGroup.Height = 64;
            this.AddOptionButton(this.saveButton, 0, this.ImportReport);
            this.AddOptionButton(this.copyButton, 1, this.ImportSections);
            this.AddOptionButton(this.renameButton, 2, this.LoadActiveRecords);
            this.AddOptionButton(this.importButton, 3, this.LoadArchivedRecords);
            this.AddOptionButton(this.browseButton, 4, this.LoadPendingRecords);
            this.AddOptionButton(this.exportButton, 5, this.LoadClosedRecords);
            this.AddOptionButton(this.deleteButton, 6, this.LoadDraftRecords);
            // 
            // the generated description and the output
            // 
            this.separator.Dock = DockStyle.Top;
            this.descriptionMemo.Dock = DockStyle.Fill;
            this.descriptionMemo.Properties.ReadOnly = true;
            this.memoOutput.Dock = DockStyle.Bottom;
            this.memoOutput.Height = 60;
            this.footerLabel.Dock = DockStyle.Bottom;
            // 
            // applyButton, closeButton
            // 
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            this.applyButton.Dock = DockStyle.Right;
            this.applyButton.Click += new System.EventHandler(this.GenerateReport);
            this.closeButton.Dock = DockStyle.Right;
            this.closeButton.DialogResult = DialogResult.Cancel;
            buttons.Controls.Add(this.applyButton);
            buttons.Controls.Add(this.closeButton);
            // 
            // ReportForm
            // 
            this.ClientSize = new System.Drawing.Size(720, 560);
            this.Controls.Add(this.descriptionMemo);
            this.Controls.Add(this.separator);
            this.Controls.Add(this.optionsGroup);
            this.Controls.Add(this.mainGroup);
            this.Controls.Add(this.memoOutput);
            this.Controls.Add(this.footerLabel);
            this.Controls.Add(buttons);
            this.CancelButton = this.closeButton;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private void AddOptionButton(DevExpress.XtraEditors.SimpleButton button, int index, System.EventHandler click)
        {
            button.Location = new System.Drawing.Point(8 + index * 100, 28);
            button.Width = 94;
            button.Click += click;
            this.optionsGroup.Controls.Add(button);
        }
    }
}
