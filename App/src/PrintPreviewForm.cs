using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace App
{
    /// <summary>
    /// The print preview of a report. The report engine is not part of the program, so the
    /// window names the report it would show.
    /// </summary>
    public sealed class PrintPreviewForm : XtraForm
    {
        private LabelControl documentLabel;

        public PrintPreviewForm()
        {
            documentLabel = new LabelControl();
            documentLabel.Dock = DockStyle.Fill;
            ClientSize = new System.Drawing.Size(640, 480);
            Controls.Add(documentLabel);
            StartPosition = FormStartPosition.CenterParent;
        }

        public XtraReport Document { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            documentLabel.Text = Document?.Name ?? string.Empty;
        }
    }
}
