/*
 * Shows a dialog that, when the form loads, builds one captioned text field for each entry in Data
 * and, on OK, writes the field texts back into Data. A hidden template label and edit set the
 * position and size of the first row. Each later row is shifted down by its index times a row
 * height derived from those templates. The edits dictionary links each key to its field between
 * OnLoad and OkButtonClick, so Data must be filled before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
    public sealed class KeyValueDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            okButton = new DevExpress.XtraEditors.SimpleButton();
            cancelButton = new DevExpress.XtraEditors.SimpleButton();
            templateEdit = new DevExpress.XtraEditors.TextEdit();
            templateLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(templateEdit.Properties)).BeginInit();
            SuspendLayout();
            // 
            // simpleButton1
            // 
            okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            okButton.Location = new System.Drawing.Point(25, 267);
            okButton.Name = "simpleButton1";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 0;
            okButton.Text = "OK";
            okButton.Click += new System.EventHandler(OkButtonClick);
            // 
            // simpleButton2
            // 
            cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(124, 267);
            cancelButton.Name = "simpleButton2";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 1;
            cancelButton.Text = "Отмена";
            // 
            // textEdit1
            // 
            templateEdit.Location = new System.Drawing.Point(70, 12);
            templateEdit.Name = "textEdit1";
            templateEdit.Properties.Appearance.Options.UseTextOptions = true;
            templateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            templateEdit.Size = new System.Drawing.Size(209, 20);
            templateEdit.TabIndex = 2;
            templateEdit.Visible = false;
            // 
            // labelControl1
            // 
            templateLabel.Location = new System.Drawing.Point(18, 15);
            templateLabel.Name = "labelControl1";
            templateLabel.Size = new System.Drawing.Size(50, 13);
            templateLabel.TabIndex = 3;
            templateLabel.Text = "Описание";
            templateLabel.Visible = false;
            // 
            // KeyValueDialog
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(291, 302);
            Controls.Add(templateEdit);
            Controls.Add(templateLabel);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "KeyValueDialog";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Юр.лица";
            ((System.ComponentModel.ISupportInitialize)(templateEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.TextEdit templateEdit;
        private DevExpress.XtraEditors.LabelControl templateLabel;
        /// <summary>
        /// Values supplied by the caller and, after OK, the texts the user entered under the same
        /// keys.
        /// </summary>
        private Dictionary<string, object> data = new Dictionary<string, object>();
        /// <summary>
        /// Filled in OnLoad and read in OkButtonClick; maps each Data key to the field created for
        /// it.
        /// </summary>
        private Dictionary<string, DevExpress.XtraEditors.TextEdit> edits = new Dictionary<string, DevExpress.XtraEditors.TextEdit>();

        public KeyValueDialog()
        {
            InitializeComponent();

            this.Data = new Dictionary<string, object>();
            // Stays Cancel unless OkButtonClick runs, so closing the form any other way reports
            // Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            ApplyButtonTexts();
        }

        public Dictionary<string, object> Data
        {
            get { return data; }
            private set { data = value; }
        }

        protected void ApplyButtonTexts()
        {
            okButton.Text = Localize("OK");
            cancelButton.Text = Localize("Отмена");
        }

        private static string Localize(string text)
        {
            return Localizer.Translate(Localizer.Section, text);
        }

        protected override void OnLoad(EventArgs e)
        {
            // With the designer values, the row height is (12 - 15) + 20 + 13 * 3 / 2 = -3 + 20 +
            // 19 = 36 pixels; the integer division drops the half.
            int rowHeight = templateEdit.Location.Y - templateLabel.Location.Y;
            rowHeight += templateEdit.Size.Height;
            rowHeight += templateLabel.Size.Height * 3 / 2;

            int index = 0;

            foreach (KeyValuePair<string, object> kvp in Data)
            {
                string key = kvp.Key;
                object value = kvp.Value;

                // The index increases once per entry, so the fields get tab indices 0 to n-1 in
                // the order the dictionary enumerates.
                edits[key] = CreateEdit(string.Concat(key, ResourceStrings.GetString(173251)), value, index++);
            }

            // The first row reuses the template space, so only n - 1 extra rows add height; with
            // three entries the minimum height grows by 72.
            MinimumSize = new System.Drawing.Size(Width, Height + (index - 1) * rowHeight);
            // The buttons follow the fields in tab order, at n and n + 1.
            okButton.TabIndex = index++;
            cancelButton.TabIndex = index++;

            base.OnLoad(e);

            DevExpress.XtraEditors.TextEdit CreateEdit(string caption, object value, int tabIndex)
            {
                DevExpress.XtraEditors.LabelControl captionLabel = new DevExpress.XtraEditors.LabelControl();
                DevExpress.XtraEditors.TextEdit vInputField = new DevExpress.XtraEditors.TextEdit();
                captionLabel.Location = templateLabel.Location;
                captionLabel.Size = templateLabel.Size;
                captionLabel.Text = caption;
                vInputField.Location = templateEdit.Location;
                vInputField.Properties.Appearance.Options.UseTextOptions = true;
                vInputField.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                vInputField.Size = templateEdit.Size;
                vInputField.TabIndex = tabIndex;
                vInputField.EditValue = value;
                // Only int, long and double values get a numeric mask; "n" permits decimals and
                // "n0" does not.
                if ((value is int) || (value is long) || (value is double))
                {
                    vInputField.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    vInputField.Properties.Mask.EditMask = value is double ? "n" : "n0";
                    vInputField.Properties.Mask.UseMaskAsDisplayFormat = true;
                }
                // Row 0 stays at the template position; row 2 moves down by 72 pixels.
                if (tabIndex > 0)
                {
                    OffsetControl(captionLabel, 0, tabIndex * rowHeight);
                    OffsetControl(vInputField, 0, tabIndex * rowHeight);
                }
                Controls.Add(vInputField);
                Controls.Add(captionLabel);
                return vInputField;
            }
        }

        private void OkButtonClick(object sender, EventArgs e)
        {
            // Each field's Text is stored as a string, so a numeric value in Data comes back as
            // text.
            foreach (KeyValuePair<string, DevExpress.XtraEditors.TextEdit> kvp in edits)
            {
                string key = kvp.Key;
                DevExpress.XtraEditors.TextEdit value = kvp.Value;
                if (Data.ContainsKey(key))
                    Data[key] = value.Text;
            }

            // Setting DialogResult on a form shown modally closes it with OK.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shifts the control by the given offsets relative to its current location, so repeated
        /// calls add up.
        /// </summary>
        internal static void OffsetControl(Control control, int dx, int dy)
        {
            control.Location = new System.Drawing.Point(
                control.Location.X + dx, control.Location.Y + dy
            );
        }
    }
}
