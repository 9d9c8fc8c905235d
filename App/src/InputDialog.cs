/*
 * Modal editor that collects a value (text or number), an id that can be derived from that value
 * or typed by hand, and a choice from a combo list. Callers fill the public properties, OnShown
 * copies them into the controls, and txtValue_EditValueChanged updates the id from the value while
 * auto-id is checked. btnOk_Click checks in order: the value is not empty, the id is not empty,
 * Localizer.CheckId passes, then Validator passes. On the first failure it shows a message and
 * keeps the dialog open; otherwise it copies the controls back into the properties and sets
 * DialogResult.OK. Button captions and messages are looked up in ResourceStrings and passed
 * through Localizer.Current.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace App
{
    /// <summary>
    /// Modal input dialog. Callers set the public properties before showing it and read them back
    /// only after it returns DialogResult.OK.
    /// </summary>
    public sealed class InputDialog : XtraForm
    {
        /// <summary>
        /// Chooses the numeric path (DoubleValue shown with NumberMask) or the text path
        /// (TextValue) in both OnShown and btnOk_Click.
        /// </summary>
        private bool isNumeric;
        private string numberMask;
        private string textLabel;
        private string textValue;
        private bool textAllowEmpty;
        private double doubleValue;
        private string idLabel;
        /// <summary>
        /// Callers cannot set this. btnOk_Click fills it from txtId before any check runs, so after
        /// a refused OK it can hold an id that was rejected.
        /// </summary>
        private string textId;
        private bool dropdownEditable;
        private string listLabel;
        private object listValue;
        /// <summary>
        /// Items for cbList. It starts as an empty list, so OnShown adds nothing unless a caller
        /// supplies a list.
        /// </summary>
        private System.Collections.IList bindingList;
        /// <summary>
        /// Receives the id only after the built-in empty and CheckId tests pass. Returning false
        /// keeps the dialog open with a message.
        /// </summary>
        public Func<string, bool> Validator;
        private System.ComponentModel.IContainer components;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private LabelControl lblValue;
        private TextEdit txtValue;
        private ComboBoxEdit cbList;
        private LabelControl lblList;
        private TextEdit txtId;
        private LabelControl lblId;
        private CheckEdit chkAutoId;
        public InputDialog()
        {
            // Default edit mask, used only when IsNumeric is true.
            numberMask = ResourceStrings.GetString(48599);
            textLabel = string.Empty;
            textValue = string.Empty;
            idLabel = string.Empty;
            textId = string.Empty;
            dropdownEditable = true;
            listLabel = string.Empty;
            listValue = string.Empty;
            bindingList = new System.Collections.Generic.List<object>();
            // The controls must exist before the icon is set and before ApplyResources writes
            // their captions.
            InitializeComponent();
            Icon = Properties.Resources.AppIcon;
            // The form starts with no result. Only btnOk_Click sets OK, which closes the dialog,
            // and Cancel comes from btnCancel.
            DialogResult = DialogResult.None;
            ApplyResources();
        }
        protected void ApplyResources()
        {
            // Runs after InitializeComponent, so these translated captions replace the texts the
            // designer code set.
            btnOk.Text = Translate(ResourceStrings.GetString(19062));
            btnCancel.Text = Translate(ResourceStrings.GetString(19071));
            chkAutoId.Text = Translate(ResourceStrings.GetString(233151));
        }
        private static string Translate(string text)
        {
            // Every user-visible string in the dialog's logic goes through Localizer.Current
            // before display.
            return Localizer.Current.Translate(text);
        }
        public bool IsNumeric
        {
            get
            {
                return isNumeric;
            }
            set
            {
                isNumeric = value;
            }
        }
        public string NumberMask
        {
            get
            {
                return numberMask;
            }
            set
            {
                numberMask = value;
            }
        }
        public string TextLabel
        {
            get
            {
                return textLabel;
            }
            set
            {
                textLabel = value;
            }
        }
        public string TextValue
        {
            get
            {
                return textValue;
            }
            set
            {
                textValue = value;
            }
        }
        public bool TextAllowEmpty
        {
            get
            {
                return textAllowEmpty;
            }
            set
            {
                textAllowEmpty = value;
            }
        }
        public double DoubleValue
        {
            get
            {
                return doubleValue;
            }
            set
            {
                doubleValue = value;
            }
        }
        public string IdLabel
        {
            get
            {
                return idLabel;
            }
            set
            {
                idLabel = value;
            }
        }
        public string TextId
        {
            get
            {
                return textId;
            }
            // Private so the id can only come from the dialog's own OK handling.
            private set
            {
                textId = value;
            }
        }
        public bool DropdownEditable
        {
            get
            {
                return dropdownEditable;
            }
            set
            {
                dropdownEditable = value;
            }
        }
        public string ListLabel
        {
            get
            {
                return listLabel;
            }
            set
            {
                listLabel = value;
            }
        }
        public object ListValue
        {
            get
            {
                return listValue;
            }
            set
            {
                listValue = value;
            }
        }
        public System.Collections.IList BindingList
        {
            get
            {
                return bindingList;
            }
            set
            {
                bindingList = value;
            }
        }
        /// <summary>
        /// Labels, mask, values and list items are copied into the controls only here, so
        /// properties must be set before the dialog is shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // An empty label property gives an empty label, because each field starts as
            // string.Empty.
            lblValue.Text = TextLabel;
            lblId.Text = IdLabel;
            lblList.Text = ListLabel;
            if (IsNumeric)
            {
                // UseMaskAsDisplayFormat makes the field show NumberMask's format even when it is
                // not being edited.
                txtValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                txtValue.Properties.Mask.EditMask = NumberMask;
                txtValue.Properties.Mask.UseMaskAsDisplayFormat = true;
                txtValue.EditValue = DoubleValue;
            }
            else
            {
                // A null TextValue is shown as an empty field instead of passing null to the
                // editor.
                txtValue.EditValue = TextValue ?? string.Empty;
            }
            // The initial id is always built from TextValue, even in numeric mode, where
            // DoubleValue fills the field instead.
            txtId.EditValue = Localizer.MakeId(TextValue ?? string.Empty, false);
            if (BindingList != null)
            {
                // A null BindingList leaves the combo empty, and ListValue is then not
                // preselected.
                cbList.Properties.Items.AddRange(BindingList);
                cbList.EditValue = ListValue;
            }
            // Standard lets the user type text that is not in the list. DisableTextEditor limits
            // the choice to list items.
            cbList.Properties.TextEditStyle = (DropdownEditable ? DevExpress.XtraEditors.Controls.TextEditStyles.Standard : DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor);
            // Focus goes to the value field, so the user can start typing without clicking.
            txtValue.Focus();
        }
        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            // Regenerates the id only while auto-id is checked, so a hand-typed id survives edits
            // while it is unchecked. The box starts unchecked.
            if (chkAutoId.Checked)
            {
                txtId.EditValue = Localizer.MakeId(txtValue.Text, false);
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The trimmed text is used only for the emptiness test, so a value of only spaces
            // counts as empty.
            string value = txtValue.Text.Trim();
            // A non-string EditValue gives null here, which the empty-id check below then rejects.
            TextId = (txtId.EditValue as string);
            if (!TextAllowEmpty)
            {
                if (string.IsNullOrEmpty(value))
                {
                    // The message is a translated prefix followed by TextLabel, so the user sees
                    // which field is missing.
                    MessageBox.Show(Translate(ResourceStrings.GetString(171438)) + TextLabel, Translate(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            if (string.IsNullOrEmpty(TextId))
            {
                // Same prefix as the value message, but followed by IdLabel to point at the id
                // field.
                MessageBox.Show(Translate(ResourceStrings.GetString(171438)) + IdLabel, Translate(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string error;
            // CheckId reports a problem as a message. A null or empty result means the id passed,
            // and any message is shown to the user.
            bool isValid = string.IsNullOrEmpty(error = Localizer.CheckId(TextId));
            if (!isValid)
            {
                // The translated format string gets IdLabel and the CheckId message as its two
                // arguments.
                MessageBox.Show(string.Format(Translate(ResourceStrings.GetString(233170)), IdLabel, error), Translate(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // With no Validator assigned, OK never succeeds, so every caller must supply one that
            // returns true for acceptable ids.
            if (Validator == null || !Validator(TextId))
            {
                MessageBox.Show(Translate(ResourceStrings.GetString(233203)) + IdLabel, Translate(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Results are written back only after every check passes, so a rejected or cancelled
            // dialog leaves the caller's values untouched.
            if (IsNumeric)
            {
                // In numeric mode the masked editor's EditValue is read back as a double.
                DoubleValue = (double)txtValue.EditValue;
            }
            else
            {
                // The stored text is trimmed, so leading and trailing spaces never reach the
                // caller.
                TextValue = ((string)txtValue.EditValue).Trim();
            }
            // With an editable dropdown this can be typed text that is not in BindingList.
            ListValue = cbList.EditValue;
            // Setting OK on a modal form closes it. The earlier returns leave DialogResult at
            // None, so the dialog stays open.
            DialogResult = DialogResult.OK;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is only assigned if the designer created a container, so it can be
                // null here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out the controls. BeginInit/EndInit and SuspendLayout/ResumeLayout
        /// surround the settings so each editor applies them together. Enter triggers btnOk_Click
        /// through AcceptButton. Esc and btnCancel close the form with Cancel through CancelButton
        /// and the button's DialogResult. txtId uses a regular-expression mask, so typed ids must
        /// match its pattern. chkAutoId starts unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            btnOk = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            lblValue = new DevExpress.XtraEditors.LabelControl();
            txtValue = new DevExpress.XtraEditors.TextEdit();
            cbList = new DevExpress.XtraEditors.ComboBoxEdit();
            lblList = new DevExpress.XtraEditors.LabelControl();
            txtId = new DevExpress.XtraEditors.TextEdit();
            lblId = new DevExpress.XtraEditors.LabelControl();
            chkAutoId = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(txtValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkAutoId.Properties)).BeginInit();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnOk.Location = new System.Drawing.Point(592, 82);
            btnOk.Name = ResourceStrings.GetString(14969);
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = ResourceStrings.GetString(19190);
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(672, 82);
            btnCancel.Name = ResourceStrings.GetString(19197);
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = ResourceStrings.GetString(19222);
            // 
            // lblValue
            // 
            lblValue.Location = new System.Drawing.Point(12, 12);
            lblValue.Name = ResourceStrings.GetString(65585);
            lblValue.Size = new System.Drawing.Size(37, 13);
            lblValue.TabIndex = 2;
            lblValue.Text = ResourceStrings.GetString(171498);
            // 
            // txtValue
            // 
            txtValue.Location = new System.Drawing.Point(177, 12);
            txtValue.Name = ResourceStrings.GetString(74372);
            txtValue.Properties.Appearance.Options.UseTextOptions = true;
            txtValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtValue.Size = new System.Drawing.Size(206, 20);
            txtValue.TabIndex = 8;
            txtValue.EditValueChanged += new System.EventHandler(txtValue_EditValueChanged);
            // 
            // cbList
            // 
            cbList.Location = new System.Drawing.Point(177, 34);
            cbList.Name = ResourceStrings.GetString(19229);
            DevExpress.XtraEditors.Controls.EditorButtonCollection listButtons
                = cbList.Properties.Buttons;
            DevExpress.XtraEditors.Controls.EditorButton[] buttons
                = new DevExpress.XtraEditors.Controls.EditorButton[1];
            buttons[0] = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            listButtons.AddRange(buttons);
            cbList.Properties.DropDownRows = 10;
            cbList.Size = new System.Drawing.Size(206, 20);
            cbList.TabIndex = 1;
            // 
            // lblList
            // 
            lblList.Location = new System.Drawing.Point(12, 15);
            lblList.Name = ResourceStrings.GetString(19262);
            lblList.Size = new System.Drawing.Size(28, 13);
            lblList.TabIndex = 0;
            lblList.Text = ResourceStrings.GetString(171498);
            // 
            // txtId
            // 
            txtId.Location = new System.Drawing.Point(177, 56);
            txtId.Name = ResourceStrings.GetString(53187);
            txtId.Properties.Mask.EditMask = ResourceStrings.GetString(53206);
            txtId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtId.Size = new System.Drawing.Size(206, 20);
            txtId.TabIndex = 4;
            // 
            // lblId
            // 
            lblId.Location = new System.Drawing.Point(12, 37);
            lblId.Name = ResourceStrings.GetString(233274);
            lblId.Size = new System.Drawing.Size(29, 13);
            lblId.TabIndex = 3;
            lblId.Text = ResourceStrings.GetString(53248);
            // 
            // chkAutoId
            // 
            chkAutoId.EditValue = false;
            chkAutoId.Location = new System.Drawing.Point(177, 79);
            chkAutoId.Name = ResourceStrings.GetString(233321);
            chkAutoId.Properties.Caption = ResourceStrings.GetString(233358);
            chkAutoId.Size = new System.Drawing.Size(206, 20);
            chkAutoId.TabIndex = 5;
            // 
            // InputDialog
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(764, 133);
            Controls.Add(chkAutoId);
            Controls.Add(txtId);
            Controls.Add(lblId);
            Controls.Add(cbList);
            Controls.Add(txtValue);
            Controls.Add(lblList);
            Controls.Add(lblValue);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = ResourceStrings.GetString(15083);
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = ResourceStrings.GetString(74196);
            ((System.ComponentModel.ISupportInitialize)(txtValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkAutoId.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
