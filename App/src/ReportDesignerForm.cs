using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace App
{
    /// <summary>
    /// The window a report layout is designed in. The report engine is not part of the program,
    /// so the window shows which report is open and hands it back unchanged.
    /// </summary>
    public sealed class ReportDesignerForm : XtraForm
    {
        private LabelControl reportLabel;
        private SimpleButton okButton;
        private SimpleButton cancelButton;

        public ReportDesignerForm()
        {
            reportLabel = new LabelControl();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            reportLabel.Location = new System.Drawing.Point(12, 12);
            okButton.Location = new System.Drawing.Point(254, 60);
            okButton.DialogResult = DialogResult.OK;
            okButton.Text = Localizer.Translate(ResourceStrings.GetString(47685), false);
            cancelButton.Location = new System.Drawing.Point(335, 60);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Text = Localizer.Translate(ResourceStrings.GetString(47698), false);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(422, 95);
            Controls.Add(reportLabel);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            StartPosition = FormStartPosition.CenterParent;
        }

        public XtraReport Report { get; set; }

        /// <summary>
        /// Whether the layout was changed in the designer; nothing here edits it.
        /// </summary>
        public bool IsModified { get; private set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            reportLabel.Text = Report?.Name ?? string.Empty;
        }
    }
}
