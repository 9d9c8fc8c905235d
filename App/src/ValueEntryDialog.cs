/*
 * A modal dialog for editing one number with an optional checkbox. The caller sets the public
 * properties before showing it, and OnShown copies them into the DevExpress editors, with the
 * original value shown read-only beside the unit text. On OK, a non-blank result is converted and
 * written back to DoubleValueMain, together with the checkbox state in BoolValue, and the dialog
 * returns OK. A blank result shows a warning and keeps the dialog open. On Cancel the properties
 * keep the values the caller gave.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    /// <summary>Форма для изменения числового значения</summary>
    public sealed class ValueEntryDialog : XtraForm
    {
        private IContainer components;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private LabelControl lbInfo;
        private TextEdit textEditMain;
        private CheckEdit chBool;
        private LabelControl _первоначальныйLabel;
        private TextEdit textEditOrg;
        private LabelControl _измененныеLabel;
        private LabelControl lbUOM;
        private string _textLabelindored;

        /// <summary>Конструктор</summary>
        public ValueEntryDialog()
        {
            this._textLabelindored = string.Empty;
            this.Uom = "";
            this.BoolLabel = string.Empty;
            this.BoolVisible = false;
            this.InitializeComponent();
            this.Icon = SystemIcons.Question;
            // Only OnBtnOkClick sets this to OK, so any other way of closing reports Cancel.
            this.DialogResult = DialogResult.Cancel;
            // Runs after InitializeComponent because the buttons exist only then, and it replaces
            // their designer captions with localized text.
            this.ApplyButtonTexts();
        }
        protected void ApplyButtonTexts()
        {
            this.btnOk.Text = ValueEntryDialog.ResOfShared("Ok");
            this.btnCancel.Text = ValueEntryDialog.ResOfShared("Cancel");
        }
        /// <summary>
        /// Looks the key up in Localizer's ResourceManager, which returns null for a key it does
        /// not hold.
        /// </summary>
        private static string ResOfShared(string key)
        {
            return Localizer.ResourceManager.GetString(key);
        }

        /// <summary>Первоначальный заголовок</summary>
        public string TextLabelOrg
        {
            get
            {
                return this._textLabelindored;
            }
            set
            {
                this._textLabelindored = value;
            }
        }
        /// <summary>Первоначальное значение</summary>
        public double DoubleValueOrg { get; set; }
        /// <summary>Заголовок результата</summary>
        public string TextLabelMain { get; set; }
        /// <summary>Результирующее значение</summary>
        public double DoubleValueMain { get; set; }
        /// <summary>Текст единицы измерения</summary>
        public string Uom { get; set; }
        /// <summary>Текст CheckBox</summary>
        public string BoolLabel { get; set; }
        /// <summary>Значение CheckBox</summary>
        public bool BoolValue { get; set; }
        /// <summary>Видимость CheckBox</summary>
        public bool BoolVisible { get; set; }
        /// <summary>
        /// Properties are read only here, so changes made to them after the form is shown do not
        /// reach the controls.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.lbInfo.Text = this.TextLabelOrg;
            // A numeric mask with an empty EditMask is also used as the display format, so both
            // editors show plain numbers.
            this.textEditOrg.Properties.Mask.MaskType = MaskType.Numeric;
            this.textEditOrg.Properties.Mask.EditMask = "";
            this.textEditOrg.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditMain.Properties.Mask.MaskType = MaskType.Numeric;
            this.textEditMain.Properties.Mask.EditMask = "";
            this.textEditMain.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.lbInfo.Text = this.TextLabelOrg;
            this.lbUOM.Text = this.Uom;
            this.textEditOrg.EditValue = this.DoubleValueOrg;
            this.textEditMain.EditValue = this.DoubleValueMain;
            string text;
            // Both caption labels show TextLabelMain, while TextLabelOrg goes to lbInfo.
            this._измененныеLabel.Text = text = this.TextLabelMain;
            this._первоначальныйLabel.Text = text;
            this.chBool.Text = this.BoolLabel;
            this.chBool.Checked = this.BoolValue;
            this.chBool.Visible = this.BoolVisible;
            this.textEditMain.Focus();
        }

        /// <summary>
        /// Runs on the OK button and on Enter, because btnOk is also the AcceptButton.
        /// </summary>
        private void OnBtnOkClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textEditMain.Text.Trim()))
            {
                // The return leaves DialogResult unchanged, so the dialog stays open for another
                // try.
                MessageBox.Show(ValueEntryDialog.ResOfShared("Результирующее_значение_пустое") + this.TextLabelOrg, ValueEntryDialog.ResOfShared("Предупреждение"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            bool result = this.chBool.Checked;
            // If this conversion throws, neither DoubleValueMain nor BoolValue is changed.
            this.DoubleValueMain = Convert.ToDouble(this.textEditMain.EditValue);
            this.BoolValue = result;
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnCancel carries DialogResult.Cancel and is the CancelButton, so both a click and Esc
        /// close the dialog without running OnBtnOkClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.lbInfo = new LabelControl();
            this.textEditOrg = new TextEdit();
            this.chBool = new CheckEdit();
            this.lbUOM = new LabelControl();
            this.textEditMain = new TextEdit();
            this._первоначальныйLabel = new LabelControl();
            this._измененныеLabel = new LabelControl();
            ((ISupportInitialize)this.textEditOrg.Properties).BeginInit();
            ((ISupportInitialize)this.chBool.Properties).BeginInit();
            ((ISupportInitialize)this.textEditMain.Properties).BeginInit();
            this.SuspendLayout();
            this.btnOk.Anchor = AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(388, 82);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(73, 28);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += this.OnBtnOkClick;
            this.btnCancel.Anchor = AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(467, 82);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.lbInfo.Location = new System.Drawing.Point(12, 149);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(530, 13);
            this.lbInfo.TabIndex = 8;
            this.lbInfo.Text = "Text:";
            this.textEditOrg.Location = new System.Drawing.Point(12, 31);
            this.textEditOrg.Name = "textEditOrg";
            this.textEditOrg.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditOrg.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEditOrg.Properties.Mask.MaskType = MaskType.Numeric;
            this.textEditOrg.Properties.ReadOnly = true;
            this.textEditOrg.Size = new System.Drawing.Size(332, 21);
            this.textEditOrg.TabIndex = 10;
            this.chBool.Location = new System.Drawing.Point(12, 82);
            this.chBool.Name = "chBool";
            this.chBool.Properties.Caption = "checkEdit1";
            this.chBool.Size = new System.Drawing.Size(92, 20);
            this.chBool.TabIndex = 11;
            this.lbUOM.Location = new System.Drawing.Point(350, 34);
            this.lbUOM.Name = "lbUOM";
            this.lbUOM.Size = new System.Drawing.Size(24, 13);
            this.lbUOM.TabIndex = 13;
            this.lbUOM.Text = "Text:";
            this.textEditMain.Location = new System.Drawing.Point(12, 108);
            this.textEditMain.Name = "textEditMain";
            this.textEditMain.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditMain.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEditMain.Properties.Mask.MaskType = MaskType.Numeric;
            this.textEditMain.Size = new System.Drawing.Size(332, 21);
            this.textEditMain.TabIndex = 14;
            this._первоначальныйLabel.Location = new System.Drawing.Point(12, 12);
            this._первоначальныйLabel.Name = "_первоначальныйLabel";
            this._первоначальныйLabel.Size = new System.Drawing.Size(96, 13);
            this._первоначальныйLabel.TabIndex = 16;
            this._первоначальныйLabel.Text = "";
            this._измененныеLabel.Location = new System.Drawing.Point(12, 89);
            this._измененныеLabel.Name = "_измененныеLabel";
            this._измененныеLabel.Size = new System.Drawing.Size(52, 13);
            this._измененныеLabel.TabIndex = 17;
            this._измененныеLabel.Text = "";
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(554, 119);
            this.Controls.Add(this.chBool);
            this.Controls.Add(this.textEditMain);
            this.Controls.Add(this._измененныеLabel);
            this.Controls.Add(this._первоначальныйLabel);
            this.Controls.Add(this.lbUOM);
            this.Controls.Add(this.textEditOrg);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QSMessageBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "QSMessageBox";
            ((ISupportInitialize)this.textEditOrg.Properties).EndInit();
            ((ISupportInitialize)this.chBool.Properties).EndInit();
            ((ISupportInitialize)this.textEditMain.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
