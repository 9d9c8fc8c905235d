namespace App {
    using System;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;

    /// <summary>
    /// Dialog for entering a text or numeric value.
    /// </summary>
    public sealed class TextInputForm : DevExpress.XtraEditors.XtraForm {

		/// Flag for IsNumeric parameter - validation enabling.
		private bool isNumeric;
		/// Flag for TextAllowEmpty parameter - validation enabling.
		private bool textAllowEmpty;
		/// Value if IsNumeric is true.
		private double doubleValue;
		/// Function for checking validity for string values.
		private System.Func<string, bool> checkTextFunc;
		/// Function for checking validity for numeric values.
		private System.Func<double, bool> checkNumberFunc;
		/// Flag for OtherActionVisible.
		private bool otherActionVisible;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton okButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.LabelControl captionLabel;
		private DevExpress.XtraEditors.TextEdit valueTextEdit;
		private DevExpress.XtraEditors.SimpleButton helpButton;
		private DevExpress.XtraEditors.HyperlinkLabelControl otherActionLink;

		/// Parameter for the TextLabel property public.
		private string textLabel = string.Empty;
		/// Parameter for the TextValue property public.
		private string textValue = string.Empty;
		/// Format of the NumberMask property.
		private string numberMask = ResourceStrings.GetString(48599);
		/// Text of other action button.
		private string otherActionLabel = string.Empty;

		/// Initialize the component.
		public TextInputForm() {
            this.InitializeComponent();
			this.Icon = Properties.Resources.AppIcon;
			// None keeps the form open until a handler sets a result; cancelButton closes with
			// Cancel through its own DialogResult.
			this.DialogResult = DialogResult.None;
			this.ApplyButtonTexts();
		}

		/// Set captions of buttons.
		protected void ApplyButtonTexts() {
            this.okButton.Text = Localize(ResourceStrings.GetString(19062));
            this.cancelButton.Text = Localize(ResourceStrings.GetString(19071));
		}

        private static string Localize(string text)
        {
            return LocalCatalog.Translate(Localizer.Ru, text);
        }

		/// Label above text input control.
		public string TextLabel {
			get {
				return this.textLabel;
			}
			set {
				this.textLabel = value;
			}
		}

		/// Flag if value is numeric and have to be validated.
		public bool IsNumeric {
			get {
				return this.isNumeric;
			}
			set {
				this.isNumeric = value;
			}
		}

		/// A property to get or set a text value in input control.
		public string TextValue {
			get {
				return this.textValue;
			}
			set {
				this.textValue = value;
			}
		}

		/// Flag indicates whether empty text is allowed.
		public bool TextAllowEmpty {
			get {
				return this.textAllowEmpty;
			}
			set {
				this.textAllowEmpty = value;
			}
		}

		/// A property to get or set a numeric value when IsNumeric is true.
		public double DoubleValue {
			get {
				return this.doubleValue;
			}
			set {
				this.doubleValue = value;
			}
		}

		/// Format mask of the numeric value.
		public string NumberMask {
			get {
				return this.numberMask;
			}
			set {
				this.numberMask = value;
			}
		}

		/// A function for checking a text value allowence.
		public System.Func<string, bool> CheckTextFunc {
			get {
				return this.checkTextFunc;
			}
			set {
				this.checkTextFunc = value;
			}
		}

		/// A function for checking a numeric value allowence.
		public System.Func<double, bool> CheckNumberFunc {
			get {
				return this.checkNumberFunc;
			}
			set {
				this.checkNumberFunc = value;
			}
		}

		/// If action is activated it can return input value to the main program (i.e. get size from Autocad).
		public string OtherActionLabel {
			get {
				return this.otherActionLabel;
			}
			set {
				this.otherActionLabel = value;
			}
		}

		/// Visibility of other action button.
		public bool OtherActionVisible {
			get {
				return this.otherActionVisible;
			}
			set {
				this.otherActionVisible = value;
			}
		}

		/// Callback for showing form.
		/// <param name="e">Not used.</param>
		protected override void OnShown(System.EventArgs e) {
			base.OnShown(e);
			// Settings are applied here rather than in the constructor, so every property may be
			// set after construction but before the form is shown; changes made later have no
			// effect.
			this.captionLabel.Text = this.TextLabel;
			if (this.IsNumeric) {
				this.valueTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
				// NumberMask must be a valid DevExpress numeric edit mask; the default comes from
				// the resource table.
				this.valueTextEdit.Properties.Mask.EditMask = this.NumberMask;
				this.valueTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
				this.valueTextEdit.EditValue = (object)this.DoubleValue;
				// The help button is shown only for numeric input.
				this.helpButton.Visible = true;
			} else {
				// A null TextValue is shown as an empty box.
				this.valueTextEdit.EditValue = this.TextValue ?? string.Empty;
			}
			this.otherActionLink.Visible = this.OtherActionVisible;
			if (this.OtherActionVisible) {
				System.Drawing.Point location = this.otherActionLink.Location;
				int otherX = location.X;
				System.Drawing.Size size = this.otherActionLink.Size;
				otherX += size.Width;
				this.otherActionLink.Text = this.OtherActionLabel;
				int secondColWidth;
				secondColWidth = otherX;
                size = this.otherActionLink.Size;
				secondColWidth -= size.Width;
                location = this.otherActionLink.Location;
				this.otherActionLink.Location = new System.Drawing.Point(secondColWidth, location.Y);
			}
			bool b = this.valueTextEdit.Focus();
        }

        void helpButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file path is relative to the application startup folder; a failure to
                // open it is reported, not thrown.
                System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, ResourceStrings.GetString(233379)));
            }
            catch (Exception ex)
            {
                DialogResult res = MessageBox.Show(ex.Message, Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// Callback for other action.
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void otherActionLink_Click(object sender, System.EventArgs e) {
			// Closes with OK without running the empty-input or caller checks; the value
			// properties keep whatever they held when the form opened, so the caller must tell
			// this close apart from okButton by its own means.
			this.DialogResult = DialogResult.OK;
		}

		/// Callback for OK action.
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void okButton_Click(object sender, System.EventArgs e) {
			string rightStr = this.valueTextEdit.Text.Trim();
			// Empty means empty after trimming, so input of only spaces is refused too.
			if (!this.TextAllowEmpty) {
				if (string.IsNullOrEmpty(rightStr)) {
					// The message ends with the label text, so TextLabel should read as the name
					// of the missing value.
					DialogResult res = MessageBox.Show(Localize(ResourceStrings.GetString(171438)) + this.TextLabel, Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			if (this.IsNumeric) {
				// Reads EditValue, not Text, because the numeric mask makes Text the formatted
				// display string. The mask may hold a decimal, and a cleared box holds null,
				// which reads as 0.
				this.DoubleValue = Convert.ToDouble(this.valueTextEdit.EditValue);
				if (this.CheckNumberFunc != null) {
					// A false result from the caller's check leaves the dialog open with no
					// message, so the check must tell the user itself.
					if (!this.CheckNumberFunc(this.DoubleValue))
						return;
				}
				this.DialogResult = DialogResult.OK;
			} else {
				// The stored value is trimmed, so surrounding spaces never reach the caller or
				// CheckTextFunc.
				this.TextValue = ((string)this.valueTextEdit.EditValue).Trim();
				if (this.CheckTextFunc != null) {
					if (!this.CheckTextFunc(this.TextValue))
						return;
				}
				this.DialogResult = DialogResult.OK;
			}
		}

        /// Clean resources.
        /// <param name="disposing">Clean resources.</param>
        protected override void Dispose(bool disposing) {
			if (disposing) {
				if ((this.components != null)) {
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent() {
			this.okButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.captionLabel = new DevExpress.XtraEditors.LabelControl();
			this.valueTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.helpButton = new DevExpress.XtraEditors.SimpleButton();
			this.otherActionLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.valueTextEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.okButton.Location = new System.Drawing.Point(173, 88);
			this.okButton.Name = ResourceStrings.GetString(14969);
			this.okButton.Size = new System.Drawing.Size(76, 23);
			this.okButton.TabIndex = 35;
			this.okButton.Text = ResourceStrings.GetString(19190);
            this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(92, 88);
			this.cancelButton.Name = ResourceStrings.GetString(19197);
			this.cancelButton.Size = new System.Drawing.Size(76, 23);
			this.cancelButton.TabIndex = 34;
			this.cancelButton.Text = ResourceStrings.GetString(19222);
			// 
			// captionLabel
			// 
			this.captionLabel.Location = new System.Drawing.Point(92, 2);
			this.captionLabel.Name = ResourceStrings.GetString(65585);
			this.captionLabel.Size = new System.Drawing.Size(104, 13);
			this.captionLabel.TabIndex = 15;
			this.captionLabel.Text = ResourceStrings.GetString(171498);
			// 
			// valueTextEdit
			// 
			this.valueTextEdit.Location = new System.Drawing.Point(10, 20);
			this.valueTextEdit.Name = ResourceStrings.GetString(74372);
			this.valueTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.valueTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.valueTextEdit.Size = new System.Drawing.Size(239, 20);
			this.valueTextEdit.TabIndex = 33;
			// 
			// helpButton
			// 
			this.helpButton.ImageOptions.Image = Properties.Resources.Help;
			this.helpButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.helpButton.Location = new System.Drawing.Point(10, 88);
			this.helpButton.Name = ResourceStrings.GetString(233396);
			this.helpButton.Size = new System.Drawing.Size(76, 23);
			this.helpButton.TabIndex = 36;
			this.helpButton.Visible = false;
			this.helpButton.Click += new EventHandler(this.helpButton_Click);
			// 
			// otherActionLink
			// 
			this.otherActionLink.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.otherActionLink.Location = new System.Drawing.Point(138, 91);
			this.otherActionLink.Name = ResourceStrings.GetString(233417);
			this.otherActionLink.Size = new System.Drawing.Size(34, 13);
			this.otherActionLink.TabIndex = 37;
			this.otherActionLink.Text = ResourceStrings.GetString(233468);
			this.otherActionLink.Visible = false;
			this.otherActionLink.Click += new EventHandler(this.otherActionLink_Click);
			// 
			// TextInputForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(257, 118);
			this.Controls.Add(this.otherActionLink);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.valueTextEdit);
			this.Controls.Add(this.captionLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = ResourceStrings.GetString(15083);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = ResourceStrings.GetString(74196);
			((System.ComponentModel.ISupportInitialize)(this.valueTextEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
