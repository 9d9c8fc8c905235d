/*
 * Shows a modal dialog with two labeled combo boxes and carries the user's two choices back to the
 * caller. The caller sets the label texts, the item lists and the starting values through the
 * properties before showing the form. OnShown copies those into the controls, and the OK handler
 * writes both combo boxes' EditValue back into ListValue and ListValue2 before setting
 * DialogResult. Cancel takes its result from the designer setup and leaves the values as the
 * caller passed them.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Collections;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;

namespace App
{
    public sealed class SelectionForm2 : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.ComboBoxEdit firstComboBox;
        private DevExpress.XtraEditors.LabelControl firstLabel;
        private DevExpress.XtraEditors.LabelControl secondLabel;
        private DevExpress.XtraEditors.ComboBoxEdit secondComboBox;

        private string listLabel = string.Empty;
        private string listLabel2 = string.Empty;
        private object listValue = string.Empty;
        private object listValue2 = string.Empty;
        /// <summary>
        /// A null list is allowed: OnShown then skips that combo box, so it gets no items and no
        /// starting value.
        /// </summary>
        private IList bindingList = new List<object>();
        private IList bindingList2 = new List<object>();

        public SelectionForm2()
        {
            InitializeComponent();
            SingletonHolder682.Apply(this, SingletonHolder0036.Get());
            DialogResult = (System.Windows.Forms.DialogResult)EmbeddedPayload.ReadInt32(90108);
            // Runs after InitializeComponent, so the localized captions replace the button texts
            // the designer set.
            ApplyButtonCaptions();
        }

        protected void ApplyButtonCaptions()
        {
            okButton.Text = Localize(ResourceStrings.GetString(19062));
            cancelButton.Text = Localize(ResourceStrings.GetString(19071));
        }

        private static string Localize(string key)
        {
            return InstanceHolder0735.Translate(
                Localizer.Instance,
                key);
        }

        public string ListLabel
        {
            get { return listLabel; }
            set { listLabel = value; }
        }

        public string ListLabel2
        {
            get { return listLabel2; }
            set { listLabel2 = value; }
        }

        public object ListValue
        {
            get { return listValue; }
            set { listValue = value; }
        }

        public object ListValue2
        {
            get { return listValue2; }
            set { listValue2 = value; }
        }

        public IList BindingList
        {
            get { return bindingList; }
            set { bindingList = value; }
        }

        public IList BindingList2
        {
            get { return bindingList2; }
            set { bindingList2 = value; }
        }

        /// <summary>
        /// The properties take effect only if they are set before the form is shown, because this
        /// is where they reach the controls.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            firstLabel.Text = ListLabel;
            secondLabel.Text = ListLabel2;
            if (BindingList != null)
            {
                firstComboBox.Properties.Items.AddRange(BindingList);
                // The starting value is set after the items are added, and only when a list
                // exists.
                firstComboBox.EditValue = ListValue;
            }
            if (BindingList2 != null)
            {
                secondComboBox.Properties.Items.AddRange(BindingList2);
                secondComboBox.EditValue = ListValue2;
            }
            DevExpress.XtraEditors.Repository.RepositoryItemComboBox text = firstComboBox.Properties;
            DevExpress.XtraEditors.Repository.RepositoryItemComboBox text2 = secondComboBox.Properties;
            // One stored value sets TextEditStyle on both combo boxes, so they behave alike.
            int textStyle = EmbeddedPayload.ReadInt32(89896);
            DevExpress.XtraEditors.Controls.TextEditStyles textStyle2 = (DevExpress.XtraEditors.Controls.TextEditStyles)textStyle;
            text2.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)textStyle;
            text.TextEditStyle = textStyle2;
            firstComboBox.Focus();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Holds whatever the editor contains, which may be null if nothing was chosen.
            ListValue = firstComboBox.EditValue;
            ListValue2 = secondComboBox.EditValue;
            DialogResult = (System.Windows.Forms.DialogResult)EmbeddedPayload.ReadInt32(89900);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both labels start with the same text, which OnShown replaces with ListLabel and
        /// ListLabel2. AcceptButton makes Enter run OkButton_Click, and CancelButton makes Escape
        /// close the form through cancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            okButton = new DevExpress.XtraEditors.SimpleButton();
            cancelButton = new DevExpress.XtraEditors.SimpleButton();
            firstComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            firstLabel = new DevExpress.XtraEditors.LabelControl();
            secondLabel = new DevExpress.XtraEditors.LabelControl();
            secondComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)firstComboBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)secondComboBox.Properties).BeginInit();
            SuspendLayout();
            okButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(89904);
            okButton.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(89908), EmbeddedPayload.ReadInt32(89912));
            okButton.Name = ResourceStrings.GetString(14969);
            okButton.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(89916), EmbeddedPayload.ReadInt32(89920));
            okButton.TabIndex = EmbeddedPayload.ReadInt32(89924);
            okButton.Text = ResourceStrings.GetString(19190);
            okButton.Click += new System.EventHandler(OkButton_Click);
            cancelButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(89928);
            cancelButton.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedPayload.ReadInt32(89932);
            cancelButton.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(89936), EmbeddedPayload.ReadInt32(89940));
            cancelButton.Name = ResourceStrings.GetString(19197);
            cancelButton.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(89944), EmbeddedPayload.ReadInt32(89948));
            cancelButton.TabIndex = EmbeddedPayload.ReadInt32(89952);
            cancelButton.Text = ResourceStrings.GetString(19222);
            firstComboBox.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(89956), EmbeddedPayload.ReadInt32(89960));
            firstComboBox.Name = ResourceStrings.GetString(19229);
            DevExpress.XtraEditors.Controls.EditorButtonCollection properties = firstComboBox.Properties.Buttons;
            DevExpress.XtraEditors.Controls.EditorButton[] value = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(89964)];
            value[EmbeddedPayload.ReadInt32(89968)] = new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(89972));
            properties.AddRange(value);
            firstComboBox.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(89976), EmbeddedPayload.ReadInt32(89980));
            firstComboBox.TabIndex = EmbeddedPayload.ReadInt32(89984);
            firstLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(89988), EmbeddedPayload.ReadInt32(89992));
            firstLabel.Name = ResourceStrings.GetString(19262);
            firstLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(89996), EmbeddedPayload.ReadInt32(90000));
            firstLabel.TabIndex = EmbeddedPayload.ReadInt32(90004);
            firstLabel.Text = ResourceStrings.GetString(171498);
            secondLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(90008), EmbeddedPayload.ReadInt32(90012));
            secondLabel.Name = ResourceStrings.GetString(182230);
            secondLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(90016), EmbeddedPayload.ReadInt32(90020));
            secondLabel.TabIndex = EmbeddedPayload.ReadInt32(90024);
            secondLabel.Text = ResourceStrings.GetString(171498);
            secondComboBox.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(90028), EmbeddedPayload.ReadInt32(90032));
            secondComboBox.Name = ResourceStrings.GetString(182275);
            DevExpress.XtraEditors.Controls.EditorButtonCollection properties2 = secondComboBox.Properties.Buttons;
            DevExpress.XtraEditors.Controls.EditorButton[] value2 = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(90036)];
            value2[EmbeddedPayload.ReadInt32(90040)] = new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(90044));
            properties2.AddRange(value2);
            SingletonHolder0064.SetDropDownRows(secondComboBox.Properties, EmbeddedPayload.ReadInt32(90048));
            secondComboBox.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(90052), EmbeddedPayload.ReadInt32(90056));
            secondComboBox.TabIndex = EmbeddedPayload.ReadInt32(90060);
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedPayload.ReadSingle(90064), EmbeddedPayload.ReadSingle(90068));
            AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedPayload.ReadInt32(90072);
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(EmbeddedPayload.ReadInt32(90076), EmbeddedPayload.ReadInt32(90080));
            Controls.Add(secondComboBox);
            Controls.Add(secondLabel);
            Controls.Add(firstComboBox);
            Controls.Add(firstLabel);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedPayload.ReadInt32(90084);
            MaximizeBox = EmbeddedPayload.ReadInt32(90088) != 0;
            MinimizeBox = EmbeddedPayload.ReadInt32(90092) != 0;
            Name = ResourceStrings.GetString(15083);
            StateHolder020.Set(this, EmbeddedPayload.ReadInt32(90096) != 0);
            StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedPayload.ReadInt32(90100);
            Text = ResourceStrings.GetString(74196);
            ((System.ComponentModel.ISupportInitialize)firstComboBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)secondComboBox.Properties).EndInit();
            ResumeLayout(EmbeddedPayload.ReadInt32(90104) != 0);
            PerformLayout();
        }
    }
}
