using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
    /// <summary>
    /// Asks for the name a new report is stored under; the names already in use are listed and
    /// refused.
    /// </summary>
    public sealed class ReportPickerForm : XtraForm
    {
        private Dictionary<string, CalculatedFields> reports = new Dictionary<string, CalculatedFields>();
        private ListBox reportList;
        private TextEdit nameEdit;
        private SimpleButton okButton;
        private SimpleButton cancelButton;

        public ReportPickerForm()
        {
            reportList = new ListBox();
            nameEdit = new TextEdit();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            reportList.Dock = DockStyle.Fill;
            nameEdit.Dock = DockStyle.Bottom;
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 40;
            okButton.Location = new System.Drawing.Point(134, 8);
            okButton.Text = Localizer.Translate(ResourceStrings.GetString(47685), false);
            okButton.Click += new EventHandler(OnOkClick);
            cancelButton.Location = new System.Drawing.Point(215, 8);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Text = Localizer.Translate(ResourceStrings.GetString(47698), false);
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(302, 300);
            Controls.Add(reportList);
            Controls.Add(nameEdit);
            Controls.Add(buttons);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The entered name; set when the dialog is confirmed.
        /// </summary>
        public string ReportName { get; private set; } = string.Empty;

        public void Initialize(Dictionary<string, CalculatedFields> availableReports)
        {
            reports = availableReports ?? new Dictionary<string, CalculatedFields>();
            reportList.Items.Clear();
            foreach (string name in reports.Keys)
            {
                reportList.Items.Add(name);
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            string name = nameEdit.Text.Trim();
            if (name.Length == 0 || reports.ContainsKey(name))
            {
                nameEdit.Focus();
                return;
            }
            ReportName = name;
            DialogResult = DialogResult.OK;
        }
    }
}
