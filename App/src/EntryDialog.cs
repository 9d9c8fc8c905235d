/*
 * Shows a fixed-size DevExpress dialog where the user types a key and two codes and can switch one
 * stored on/off preference. The constructor builds the controls, and ApplyResources then replaces
 * their captions with translated text. OnShown fills the product and date labels and loads the
 * stored flag into both lastChecked and the checkbox. ok_Click either saves only the preference,
 * when all three boxes are empty, or checks the entries in a fixed order and calls
 * AppConstants.ValidateLicense. Both save paths compare the checkbox with lastChecked, so the
 * config is written only when the flag actually changed.
 */
using System;
using DevExpress.XtraEditors;//用于控件
using DevExpress.XtraEditors.Controls;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace App
{
    public sealed class EntryDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the option value last loaded from the user config. Stays false when no config
        /// could be loaded.
        /// </summary>
        protected bool lastChecked;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit optionCheckEdit;
        private DevExpress.XtraEditors.TextEdit keyTextEdit;
        private DevExpress.XtraEditors.LabelControl optionLabel;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.LabelControl infoLabel;
        private DevExpress.XtraEditors.LabelControl dateLabel;
        private DevExpress.XtraEditors.LabelControl noteLabel;
        private DevExpress.XtraEditors.LabelControl keyLabel;
        private DevExpress.XtraEditors.TextEdit machineCodeTextEdit;
        private DevExpress.XtraEditors.LabelControl machineCodeLabel;
        private DevExpress.XtraEditors.TextEdit confirmCodeTextEdit;
        private DevExpress.XtraEditors.SeparatorControl separator;

        public EntryDialog()
        {
            InitializeComponent();
            // Called after InitializeComponent, so Apply receives a form whose controls already
            // exist.
            SingletonHolder682.Apply(this, SingletonHolder0036.Get());
            // Default to Cancel so that closing the window or any early return in ok_Click reports
            // Cancel. Only the two successful paths set OK, which also closes a modal dialog.
            DialogResult = DialogResult.Cancel;
            ApplyResources();
        }

        #region 初始化加载

        protected void ApplyResources()
        {
            // Runs after InitializeComponent and replaces the designer captions with translated
            // text. Calling it earlier would hit null controls.
            Text = Answer(ResourceStrings.GetString(108828));
            noteLabel.Text = Answer(ResourceStrings.GetString(108865));
            optionLabel.Text = Answer(ResourceStrings.GetString(108894));
            keyLabel.Text = Answer(ResourceStrings.GetString(108917));
            machineCodeLabel.Text = Answer(ResourceStrings.GetString(108940));
            optionCheckEdit.Text = Answer(ResourceStrings.GetString(108971));
            okButton.Text = Answer(ResourceStrings.GetString(19062));
            cancelButton.Text = Answer(ResourceStrings.GetString(19071));
        }

        /// <summary>
        /// Every user-visible string goes through the current Localizer language.
        /// </summary>
        private static string Answer(string text)
        {
            // Localizer.Language is read on every call, so each string is translated into the
            // language current at the moment it is fetched.
            return InstanceHolder0735.Translate(Localizer.Language, text);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // These labels are filled when the form is first shown rather than in ApplyResources.
            // Only the prefix is translated; the product title and the formatted release date are
            // appended unchanged.
            infoLabel.Text = Answer(ResourceStrings.GetString(108990)) + Startup.ProductTitle;
            dateLabel.Text = Answer(ResourceStrings.GetString(109011)) + AppConstants.ReleaseDate.ToString(ResourceStrings.GetString(109032));

            // These locals exist only because TryLoadUserConfig returns all of its values through
            // out parameters.
            string method, equip;
            bool canUse, ver;
            // The other out values are read only to satisfy the signature. Only the stored on/off
            // flag is shown here.
            if (UserConfigStore.TryLoadUserConfig(ResourceStrings.GetString(109065), out method, out equip, out canUse, out ver))
            {
                // When loading fails, both lastChecked and the checkbox keep their defaults of
                // false, so ticking the box counts as a change.
                lastChecked = ver;
                optionCheckEdit.Checked = ver;
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// The checks run in a fixed order: the preference-only shortcut, key present, code
        /// comparison, code length, then validation. Each failed check shows an error and returns
        /// without setting DialogResult.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            string key = keyTextEdit.Text;
            string mach = machineCodeTextEdit.Text;
            string mach2 = confirmCodeTextEdit.Text;

            // An empty key with both code boxes empty means the user only wants to change the
            // preference, so the dialog closes without any validation.
            if (string.IsNullOrEmpty(key))
            {
                if (string.IsNullOrEmpty(mach) && string.IsNullOrEmpty(mach2))
                {
                    var use = optionCheckEdit.Checked;
                    // The config is rewritten only when the checkbox differs from the loaded
                    // value. The other fields are re-read first so that saving keeps them
                    // unchanged.
                    if (use != lastChecked)
                    {
                        var key1 = ResourceStrings.GetString(109065);
                        string method, equip;
                        bool canUse, ver;
                        // If no stored config exists, nothing is saved, but the dialog still
                        // closes with OK.
                        if (UserConfigStore.TryLoadUserConfig(key1, out method, out equip, out canUse, out ver))
                        {
                            // The method, equip and canUse values just loaded are written back
                            // unchanged, and only the flag takes the checkbox value. For example,
                            // if lastChecked is false and the box is ticked, the config is saved
                            // with true. lastChecked itself is not updated, because the dialog
                            // closes next.
                            UserConfigStore.SaveUserConfig(key1, method, equip, canUse, use);
                        }
                    }
                    DialogResult = DialogResult.OK;
                    return;
                }
            }

            // Reaching here with an empty key means at least one code box was filled in, so a key
            // is required.
            if (string.IsNullOrEmpty(key))
            {
                XtraMessageBox.Show(
                    Answer(ResourceStrings.GetString(109094)),
                    Answer(ResourceStrings.GetString(11312)),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Any two equal code texts are rejected here, including two empty boxes that come with
            // a non-empty key, before the length check runs.
            if (mach == mach2)
            {

                XtraMessageBox.Show(
                    Answer(ResourceStrings.GetString(109141)),
                    Answer(ResourceStrings.GetString(11312)),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            // The minimum length of 24 is checked only on the first code. ValidateLicense pairs
            // the key with that code alone.
            if (mach.Length < 24)
            {
                XtraMessageBox.Show(
                    Answer(ResourceStrings.GetString(109194)),
                    Answer(ResourceStrings.GetString(11312)),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Any exception from validation or from saving the config is shown as a formatted
            // message. DialogResult stays Cancel, so the dialog remains open.
            try
            {
                // The confirmation code does not reach validation. It only takes part in the
                // comparison above.
                if (!AppConstants.ValidateLicense(key, mach))
                {
                    XtraMessageBox.Show(
                        Answer(ResourceStrings.GetString(109243)),
                        Answer(ResourceStrings.GetString(11312)),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // The result message is shown before the preference is saved. The user sees it
                    // even if the save that follows throws.
                    XtraMessageBox.Show(
                        Answer(ResourceStrings.GetString(109280)),
                        Answer(ResourceStrings.GetString(11312)),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    // The same preference-save rule as the empty-entry path applies here, and it
                    // runs only after the key has validated.
                    var use = optionCheckEdit.Checked;
                    if (use != lastChecked)
                    {
                        var key1 = ResourceStrings.GetString(109065);
                        string method, equip;
                        bool canUse, ver;
                        if (UserConfigStore.TryLoadUserConfig(key1, out method, out equip, out canUse, out ver))
                        {
                            UserConfigStore.SaveUserConfig(key1, method, equip, canUse, use);
                        }
                    }

                    // OK is set only after the save has finished. If SaveUserConfig throws,
                    // control jumps to the catch and this line is skipped.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // The message body comes from ExceptionFormatter and is not translated. Only the
                // caption goes through Answer.
                XtraMessageBox.Show(
                    ExceptionFormatter.Format(ex),
                    Answer(ResourceStrings.GetString(109323)),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 自动生成

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The child controls are released by
            // base.Dispose, since they were added to Controls.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control names and default captions come from ResourceStrings. ApplyResources and OnShown
        /// later overwrite the visible text. BeginInit/EndInit and SuspendLayout/ResumeLayout wrap
        /// the setup so that properties and layout are applied once, at the end. AcceptButton makes
        /// Enter raise ok_Click. CancelButton, together with the button's own DialogResult of
        /// Cancel, lets Escape or the Cancel button close a modal dialog without any handler.
        /// </summary>
        private void InitializeComponent()
        {
            optionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            keyTextEdit = new DevExpress.XtraEditors.TextEdit();
            optionLabel = new DevExpress.XtraEditors.LabelControl();
            cancelButton = new DevExpress.XtraEditors.SimpleButton();
            okButton = new DevExpress.XtraEditors.SimpleButton();
            infoLabel = new DevExpress.XtraEditors.LabelControl();
            dateLabel = new DevExpress.XtraEditors.LabelControl();
            noteLabel = new DevExpress.XtraEditors.LabelControl();
            keyLabel = new DevExpress.XtraEditors.LabelControl();
            machineCodeTextEdit = new DevExpress.XtraEditors.TextEdit();
            machineCodeLabel = new DevExpress.XtraEditors.LabelControl();
            confirmCodeTextEdit = new DevExpress.XtraEditors.TextEdit();
            separator = new DevExpress.XtraEditors.SeparatorControl();
            #region 初始化参数
            ((System.ComponentModel.ISupportInitialize)(optionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(keyTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(machineCodeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(confirmCodeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(separator)).BeginInit();
            this.SuspendLayout();
            //
            // optionCheckEdit
            //
            optionCheckEdit.Location = new System.Drawing.Point(152, 162);
            optionCheckEdit.Name = ResourceStrings.GetString(109370);
            optionCheckEdit.Properties.Caption = ResourceStrings.GetString(109405);
            optionCheckEdit.Size = new System.Drawing.Size(100, 20);
            optionCheckEdit.TabIndex = 9;
            //
            // keyTextEdit
            //
            keyTextEdit.Location = new System.Drawing.Point(152, 200);
            keyTextEdit.Name = ResourceStrings.GetString(109432);
            keyTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            keyTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            keyTextEdit.Properties.AutoHeight = false;
            keyTextEdit.Size = new System.Drawing.Size(485, 20);
            keyTextEdit.TabIndex = 11;
            //
            // optionLabel
            //
            optionLabel.Location = new System.Drawing.Point(21, 162);
            optionLabel.Name = ResourceStrings.GetString(109469);
            optionLabel.Size = new System.Drawing.Size(92, 14);
            optionLabel.TabIndex = 8;
            optionLabel.Text = ResourceStrings.GetString(109516);
            //
            // cancelButton
            //
            cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(376, 290);
            cancelButton.Name = ResourceStrings.GetString(19197);
            cancelButton.Size = new System.Drawing.Size(83, 24);
            cancelButton.TabIndex = 17;
            cancelButton.Text = ResourceStrings.GetString(19222);
            //
            // okButton
            //
            okButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            okButton.Location = new System.Drawing.Point(470, 290);
            okButton.Name = ResourceStrings.GetString(14969);
            okButton.Size = new System.Drawing.Size(107, 24);
            okButton.TabIndex = 18;
            okButton.Text = ResourceStrings.GetString(19190);
            okButton.Click += new System.EventHandler(ok_Click);
            //
            // infoLabel
            //
            infoLabel.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(55927), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            infoLabel.Appearance.Options.UseFont = true;
            infoLabel.Location = new System.Drawing.Point(152, 20);
            infoLabel.Name = ResourceStrings.GetString(109539);
            infoLabel.Size = new System.Drawing.Size(360, 19);
            infoLabel.TabIndex = 1;
            infoLabel.Text = ResourceStrings.GetString(109580);
            //
            // dateLabel
            //
            dateLabel.Location = new System.Drawing.Point(152, 59);
            dateLabel.Name = ResourceStrings.GetString(109617);
            dateLabel.Size = new System.Drawing.Size(360, 19);
            dateLabel.TabIndex = 3;
            dateLabel.Text = ResourceStrings.GetString(109656);
            //
            // noteLabel
            //
            noteLabel.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(55927), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            noteLabel.Appearance.Options.UseFont = true;
            noteLabel.Location = new System.Drawing.Point(152, 98);
            noteLabel.Name = ResourceStrings.GetString(109701);
            noteLabel.Size = new System.Drawing.Size(360, 19);
            noteLabel.TabIndex = 5;
            noteLabel.Text = ResourceStrings.GetString(109764);
            //
            // keyLabel
            //
            keyLabel.Location = new System.Drawing.Point(21, 200);
            keyLabel.Name = ResourceStrings.GetString(109799);
            keyLabel.Size = new System.Drawing.Size(36, 14);
            keyLabel.TabIndex = 10;
            keyLabel.Text = ResourceStrings.GetString(109846);
            //
            // machineCodeTextEdit
            //
            machineCodeTextEdit.Location = new System.Drawing.Point(152, 238);
            machineCodeTextEdit.Name = ResourceStrings.GetString(109871);
            machineCodeTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            machineCodeTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            machineCodeTextEdit.Properties.AutoHeight = false;
            machineCodeTextEdit.Size = new System.Drawing.Size(485, 20);
            machineCodeTextEdit.TabIndex = 13;
            //
            // machineCodeLabel
            //
            machineCodeLabel.Location = new System.Drawing.Point(21, 238);
            machineCodeLabel.Name = ResourceStrings.GetString(109908);
            machineCodeLabel.Size = new System.Drawing.Size(113, 14);
            machineCodeLabel.TabIndex = 12;
            machineCodeLabel.Text = ResourceStrings.GetString(109963);
            //
            // confirmCodeTextEdit
            //
            confirmCodeTextEdit.Location = new System.Drawing.Point(152, 276);
            confirmCodeTextEdit.Name = ResourceStrings.GetString(109998);
            confirmCodeTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            confirmCodeTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            confirmCodeTextEdit.Properties.AutoHeight = false;
            confirmCodeTextEdit.Size = new System.Drawing.Size(485, 20);
            confirmCodeTextEdit.TabIndex = 15;
            //
            // separator
            //
            separator.Location = new System.Drawing.Point(21, 124);
            separator.Name = ResourceStrings.GetString(69555);
            separator.Size = new System.Drawing.Size(616, 23);
            separator.TabIndex = 7;
            //
            // EntryDialog
            //
            this.AcceptButton = okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = cancelButton;
            this.ClientSize = new System.Drawing.Size(675, 330);
            this.Controls.Add(separator);
            this.Controls.Add(optionCheckEdit);
            this.Controls.Add(confirmCodeTextEdit);
            this.Controls.Add(machineCodeTextEdit);
            this.Controls.Add(keyTextEdit);
            this.Controls.Add(infoLabel);
            this.Controls.Add(machineCodeLabel);
            this.Controls.Add(dateLabel);
            this.Controls.Add(keyLabel);
            this.Controls.Add(noteLabel);
            this.Controls.Add(optionLabel);
            this.Controls.Add(cancelButton);
            this.Controls.Add(okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.GetString(15083);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ResourceStrings.GetString(110043);
            ((System.ComponentModel.ISupportInitialize)(optionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(keyTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(machineCodeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(confirmCodeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(separator)).EndInit();
            this.ResumeLayout(true);
            this.PerformLayout();
            #endregion
        }

        #endregion
    }
}
