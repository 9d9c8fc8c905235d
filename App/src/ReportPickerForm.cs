using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
    /// <summary>
    /// Asks for the name of a new report: a combo box over the reports there are (a new name may
    /// be typed) and OK/Cancel.
    /// </summary>
    public sealed class ReportPickerForm : XtraForm
    {
        private readonly ComboBoxEdit nameEdit;

        public ReportPickerForm()
        {
            nameEdit = new ComboBoxEdit { Dock = DockStyle.Top };
            SimpleButton okButton = new SimpleButton { Text = Localizer.Current.Translate(ResourceStrings.GetString(19062)), DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            SimpleButton cancelButton = new SimpleButton { Text = Localizer.Current.Translate(ResourceStrings.GetString(19071)), DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            Controls.Add(nameEdit);
            Controls.Add(buttons);
            ClientSize = new System.Drawing.Size(320, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// The name chosen or typed.
        /// </summary>
        public string ReportName
        {
            get { return nameEdit.Text.Trim(); }
        }

        public void Initialize(Dictionary<string, CalculatedFields> reports)
        {
            nameEdit.Properties.Items.Clear();
            foreach (string name in reports.Keys)
            {
                nameEdit.Properties.Items.Add(name);
            }
        }
    }
}
