/*
 * Shows a modal dialog that asks for one value, either free text or a masked number, together with
 * a checkbox flag, and returns both through its public properties. The caller sets the properties
 * before showing the form, because OnShown copies them into the controls at display time.
 * btnOK_Click validates the entry, writes the value and the checkbox state back into the same
 * properties, and sets DialogResult to OK. When ControlTextBoxEnable is on, the checkbox state
 * decides whether the text box is enabled, both at display time and on every change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using System.Diagnostics;

namespace App
{
    public sealed class ValueInputForm2 : DevExpress.XtraEditors.XtraForm
    {
        #region Propriedades

        private string textLabel = string.Empty;
        private bool isNumeric = false;
        /// <summary>
        /// Applied as the EditMask only when isNumeric is true; text mode ignores it.
        /// </summary>
        private string numberMask = "";
        private string textValue = string.Empty;
        /// <summary>
        /// When false, OK refuses an entry that is empty after trimming, so an entry of only spaces
        /// is also refused.
        /// </summary>
        private bool textAllowEmpty = false;
        private double doubleValue = 0;
        private string boolLabel = string.Empty;
        private bool boolValue = false;
        /// <summary>
        /// When true, the text box is enabled only while the checkbox state equals
        /// enableOrDisableOnChecked; for example, with enableOrDisableOnChecked true and the box
        /// unchecked, the text box is disabled.
        /// </summary>
        private bool controlTextBoxEnable = false;
        private bool enableOrDisableOnChecked = false;
        private string otherActionLabel = string.Empty;
        private bool otherActionVisible = false;
        #endregion

        #region Construtor
        public ValueInputForm2()
        {
            InitializeComponent();

            this.Icon = global::App.Properties.Resources.AppIcon;
            this.DialogResult = DialogResult.Cancel;
            LocalizeButtons();
        }
        #endregion

        #region Métodos

            /// <summary>
            /// Runs after InitializeComponent in the constructor, because the buttons must already
            /// exist; it replaces the captions set in the designer.
            /// </summary>
            protected void LocalizeButtons()
        {
            this.btnOK.Text = Translate("OK");
            this.btnCancel.Text = Translate("Cancelar");
               
        }
        /// <summary>
        /// Delegates every caption and message to the shared Localizer instance.
        /// </summary>
        private static string Translate(string text) => Localizer.Instance.Translate(text);
        #endregion

        #region Propriedades
        public string TextLabel
        {
            get { return textLabel; }
            set { textLabel = value; }
        }

        public bool IsNumeric
        {
            get { return isNumeric; }
            set { isNumeric = value; }
        }

        public string NumberMask
        {
            get { return numberMask; }
            set { numberMask = value; }
        }

        public string TextValue
        {
            get { return textValue; }
            set { textValue = value; }
        }

        public bool TextAllowEmpty
        {
            get { return textAllowEmpty; }
            set { textAllowEmpty = value; }
        }

        public double DoubleValue
        {
            get { return doubleValue; }
            set { doubleValue = value; }
        }

        public string BoolLabel
        {
            get { return boolLabel; }
            set { boolLabel = value; }
        }

        public bool BoolValue
        {
            get { return boolValue; }
            set { boolValue = value; }
        }

        public bool ControlTextBoxEnable
        {
            get { return controlTextBoxEnable; }
            set { controlTextBoxEnable = value; }
        }

        public bool EnableOrDisableOnChecked
        {
            get { return enableOrDisableOnChecked; }
            set { enableOrDisableOnChecked = value; }
        }

        public string OtherActionLabel
        {
            get { return otherActionLabel; }
            set { otherActionLabel = value; }
        }

        public bool OtherActionVisible
        {
            get { return otherActionVisible; }
            set { otherActionVisible = value; }
        }
        #endregion

        #region Eventos

        protected override void OnShown(EventArgs e)
        {
            //Preenchendo o label com o titulo
            base.OnShown(e);

            this.labelControl1.Text = this.TextLabel;
            //Define se o data type é string ou número

            if (this.IsNumeric)
            {
                this.textBoxAvancado.Properties.Mask.MaskType = MaskType.Numeric;
                this.textBoxAvancado.Properties.Mask.EditMask = this.NumberMask;
                this.textBoxAvancado.Properties.Mask.UseMaskAsDisplayFormat = true;
                // The numeric editor is seeded from DoubleValue, and the help button is shown only
                // in this mode.
                this.textBoxAvancado.EditValue = this.DoubleValue;
                this.buttonHelp.Visible = true;
            }
            else
            {
                // A null TextValue is shown as an empty box.
                this.textBoxAvancado.EditValue = this.TextValue ?? string.Empty;
            }

            this.chkChecked.Text = this.BoolLabel;
            this.chkChecked.Checked = this.BoolValue;

            if (this.ControlTextBoxEnable)
            {
                // The starting state is compared with BoolValue, which matches the checkbox value
                // set just above.
                this.textBoxAvancado.Enabled = (this.EnableOrDisableOnChecked == this.BoolValue);
            }

            // The assignment both sets Visible and tests the new value, so the text and position
            // are adjusted only when the link is shown.
            if (this.linkLabelOrLocal.Visible = this.OtherActionVisible)
            {
                var linkLocation = this.linkLabelOrLocal.Location;
                // Keeps the link's right edge fixed. With X 186 and width 37 the right edge is
                // 223; if the new text makes the width 60, X becomes 163.
                var linkRight = linkLocation.X + this.linkLabelOrLocal.Size.Width;
                this.linkLabelOrLocal.Text = this.OtherActionLabel;
                this.linkLabelOrLocal.Location = new Point(linkRight - this.linkLabelOrLocal.Size.Width, this.linkLabelOrLocal.Location.Y);
            }

            // Focus goes to the value box so the user can type at once.
            this.textBoxAvancado.Focus();

        }

        private void chkChecked_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.ControlTextBoxEnable)
            {
                this.textBoxAvancado.Enabled = (this.EnableOrDisableOnChecked == this.chkChecked.Checked);
            }
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The target path is the working directory joined to a resource string. Any
                // failure is shown in a message box, and the dialog stays open.
                Process.Start(Environment.CurrentDirectory + ResourceStrings.GetString(233379));
            }
            catch (Exception Ex)
            {
                var result = MessageBox.Show(Ex.Message, Translate("Erro"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void linkLabelOrLocal_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so the link dismisses the dialog as
            // a cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The trimmed text is used only for the empty check; the stored value is read from
            // EditValue.
            string controlTextBox = this.textBoxAvancado.Text.Trim();

            if (!this.TextAllowEmpty)
            {
                if (string.IsNullOrEmpty(controlTextBox))
                {
                   DialogResult result = MessageBox.Show(string.Format(Translate("{0} não pode ser vazio!"), this.TextLabel), Translate("Erro"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // Returning without setting DialogResult keeps the dialog open so the user can
                    // correct the entry. btnOK has no DialogResult of its own, so only this
                    // handler closes the form with OK.
                    return;
                }
            }

            if (this.IsNumeric)
            {
                var isChecked = this.chkChecked.Checked;
                // In numeric mode the mask keeps EditValue numeric (or empty, read as zero); it
                // was seeded from DoubleValue in OnShown.
                this.DoubleValue = Convert.ToDouble(this.textBoxAvancado.EditValue);
                // The checkbox state is returned in both modes, even when the box only controls
                // whether the text box is enabled.
                this.BoolValue = isChecked;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
               var isChecked = this.chkChecked.Checked;
               // Text is stored trimmed, for example "  abc " becomes "abc".
               this.TextValue = ((string)this.textBoxAvancado.EditValue).Trim();
               this.BoolValue = isChecked;
               this.DialogResult = DialogResult.OK;
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer container, if one was created, and then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(this.components!=null)
                {
                     this.components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }

        
        /// <summary>
        /// Builds the fixed-size layout. btnCancel carries DialogResult Cancel and is the form's
        /// CancelButton, so Esc also cancels. btnOK is the AcceptButton, so Enter runs btnOK_Click
        /// and its validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxAvancado = new DevExpress.XtraEditors.TextEdit();
            this.chkChecked = new DevExpress.XtraEditors.CheckEdit();
            this.buttonHelp = new DevExpress.XtraEditors.SimpleButton();
            this.linkLabelOrLocal = new DevExpress.XtraEditors.HyperlinkLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAvancado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChecked.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(316, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(232, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancelar";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(339, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Nome do campo:";
            // 
            // textBoxAvancado
            // 
            this.textBoxAvancado.Location = new System.Drawing.Point(13, 35);
            this.textBoxAvancado.Name = "textBoxAvancado";
            this.textBoxAvancado.Properties.Appearance.Options.UseTextOptions = true;
            this.textBoxAvancado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textBoxAvancado.Size = new System.Drawing.Size(339, 20);
            this.textBoxAvancado.TabIndex = 3;
            // 
            // chkChecked
            // 
            this.chkChecked.Location = new System.Drawing.Point(13, 62);
            this.chkChecked.Name = "chkChecked";
            this.chkChecked.Properties.Caption = "Checkbox";
            this.chkChecked.Size = new System.Drawing.Size(339, 20);
            this.chkChecked.TabIndex = 6;
            this.chkChecked.CheckedChanged += new System.EventHandler(this.chkChecked_CheckedChanged);
            // 
            // buttonHelp
            // 
            this.buttonHelp.ImageOptions.Image = global::App.Properties.Resources.help16x16;
            this.buttonHelp.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.buttonHelp.Location = new System.Drawing.Point(13, 119);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(24, 23);
            this.buttonHelp.TabIndex = 7;
            this.buttonHelp.Visible = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // linkLabelOrLocal
            // 
            this.linkLabelOrLocal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelOrLocal.Location = new System.Drawing.Point(186, 95);
            this.linkLabelOrLocal.Name = "linkLabelOrLocal";
            this.linkLabelOrLocal.Size = new System.Drawing.Size(37, 13);
            this.linkLabelOrLocal.TabIndex = 8;
            this.linkLabelOrLocal.Text = ResourceStrings.GetString(233468);
            this.linkLabelOrLocal.Visible = false;
            this.linkLabelOrLocal.Click += new System.EventHandler(this.linkLabelOrLocal_Click);
            // 
            // ValueInputForm2
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(406, 155);
            this.Controls.Add(this.linkLabelOrLocal);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.chkChecked);
            this.Controls.Add(this.textBoxAvancado);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValueInputForm2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(74196);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAvancado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChecked.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textBoxAvancado;
        private DevExpress.XtraEditors.CheckEdit chkChecked;
        private DevExpress.XtraEditors.SimpleButton buttonHelp;
        private DevExpress.XtraEditors.HyperlinkLabelControl linkLabelOrLocal;
    }
}
