using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
    /// <summary>
    /// Asks for a text value and a choice from a list. Callers set the labels, values and list
    /// before showing it and read the values back after it returns OK.
    /// </summary>
    public sealed class ValueInputForm : XtraForm
    {
        private readonly LabelControl lblValue = new LabelControl();
        private readonly TextEdit txtValue = new TextEdit();
        private readonly LabelControl lblList = new LabelControl();
        private readonly ComboBoxEdit cbList = new ComboBoxEdit();
        private readonly SimpleButton btnOk = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        public ValueInputForm()
        {
            lblValue.Location = new System.Drawing.Point(12, 15);
            txtValue.Location = new System.Drawing.Point(120, 12);
            txtValue.Size = new System.Drawing.Size(220, 20);
            lblList.Location = new System.Drawing.Point(12, 41);
            cbList.Location = new System.Drawing.Point(120, 38);
            cbList.Size = new System.Drawing.Size(220, 20);
            btnOk.Location = new System.Drawing.Point(184, 72);
            btnOk.Text = Localizer.Current.Translate(ResourceStrings.GetString(19062));
            btnOk.Click += OnOkClick;
            btnCancel.Location = new System.Drawing.Point(265, 72);
            btnCancel.Text = Localizer.Current.Translate(ResourceStrings.GetString(19071));
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new System.Drawing.Size(352, 107);
            Controls.AddRange(new Control[] { lblValue, txtValue, lblList, cbList, btnOk, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public string TextLabel { get; set; } = string.Empty;

        public string TextValue { get; set; } = string.Empty;

        public string ListLabel { get; set; } = string.Empty;

        public object ListValue { get; set; }

        public IList BindingList { get; set; }

        public bool DropdownEditable { get; set; } = true;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            lblValue.Text = TextLabel;
            lblList.Text = ListLabel;
            txtValue.EditValue = TextValue ?? string.Empty;
            if (BindingList != null)
            {
                foreach (object item in BindingList)
                {
                    cbList.Properties.Items.Add(item);
                }
            }
            cbList.EditValue = ListValue;
            cbList.Properties.TextEditStyle = DropdownEditable ? DevExpress.XtraEditors.Controls.TextEditStyles.Standard : DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            txtValue.Focus();
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // The values are written back only on OK, so a cancelled dialog leaves them as set.
            TextValue = txtValue.Text.Trim();
            ListValue = cbList.EditValue;
            DialogResult = DialogResult.OK;
        }
    }
}
