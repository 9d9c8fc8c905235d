using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
    /// <summary>
    /// Lets the user pick a value from a list, or type one when the list is editable. Callers set
    /// the label, list and current value before showing it and read ListValue after OK.
    /// </summary>
    public sealed class ComboLookupForm : XtraForm
    {
        private readonly LabelControl lblList = new LabelControl();
        private readonly ComboBoxEdit cbList = new ComboBoxEdit();
        private readonly SimpleButton btnOk = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        public ComboLookupForm()
        {
            lblList.Location = new System.Drawing.Point(12, 15);
            cbList.Location = new System.Drawing.Point(120, 12);
            cbList.Size = new System.Drawing.Size(220, 20);
            btnOk.Location = new System.Drawing.Point(184, 46);
            btnOk.Text = Localizer.Current.Translate(ResourceStrings.GetString(19062));
            btnOk.Click += OnOkClick;
            btnCancel.Location = new System.Drawing.Point(265, 46);
            btnCancel.Text = Localizer.Current.Translate(ResourceStrings.GetString(19071));
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new System.Drawing.Size(352, 81);
            Controls.AddRange(new Control[] { lblList, cbList, btnOk, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public string ListLabel { get; set; } = string.Empty;

        public object ListValue { get; set; }

        public IList BindingList { get; set; }

        public bool DropdownEditable { get; set; } = true;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            lblList.Text = ListLabel;
            if (BindingList != null)
            {
                foreach (object item in BindingList)
                {
                    cbList.Properties.Items.Add(item);
                }
            }
            cbList.EditValue = ListValue;
            cbList.Properties.TextEditStyle = DropdownEditable ? DevExpress.XtraEditors.Controls.TextEditStyles.Standard : DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbList.Focus();
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            ListValue = cbList.EditValue;
            DialogResult = DialogResult.OK;
        }
    }
}
