using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
    /// <summary>
    /// Edits the name, title and description of a library. The entry is changed only when the
    /// dialog is confirmed.
    /// </summary>
    public sealed class PageEditorForm : XtraForm
    {
        private EntryRoot entry;
        private LabelControl nameLabel;
        private TextEdit nameEdit;
        private LabelControl titleLabel;
        private TextEdit titleEdit;
        private LabelControl descriptionLabel;
        private MemoEdit descriptionEdit;
        private SimpleButton okButton;
        private SimpleButton cancelButton;

        public PageEditorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new library may still be renamed; an existing one keeps its name.
        /// </summary>
        public bool IsNew { get; set; }

        /// <summary>
        /// Set when the confirmed dialog changed the entry.
        /// </summary>
        public bool IsModified { get; private set; }

        public EntryRoot Entry
        {
            get { return entry; }
            set { entry = value; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            nameEdit.Text = entry.Name;
            nameEdit.Properties.ReadOnly = !IsNew;
            titleEdit.Text = entry.Title;
            descriptionEdit.Text = entry.Description;
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(nameEdit.Text))
            {
                nameEdit.Focus();
                return;
            }
            IsModified = entry.Name != nameEdit.Text || entry.Title != titleEdit.Text || entry.Description != descriptionEdit.Text;
            entry.Name = nameEdit.Text.Trim();
            entry.Title = titleEdit.Text;
            entry.Description = descriptionEdit.Text;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            nameLabel = new LabelControl();
            nameEdit = new TextEdit();
            titleLabel = new LabelControl();
            titleEdit = new TextEdit();
            descriptionLabel = new LabelControl();
            descriptionEdit = new MemoEdit();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            SuspendLayout();
            nameLabel.Location = new System.Drawing.Point(12, 15);
            nameLabel.Text = Localizer.Translate(ResourceStrings.GetString(10013), false);
            nameEdit.Location = new System.Drawing.Point(110, 12);
            nameEdit.Size = new System.Drawing.Size(300, 20);
            titleLabel.Location = new System.Drawing.Point(12, 45);
            titleLabel.Text = Localizer.Translate(ResourceStrings.GetString(9910), false);
            titleEdit.Location = new System.Drawing.Point(110, 42);
            titleEdit.Size = new System.Drawing.Size(300, 20);
            descriptionLabel.Location = new System.Drawing.Point(12, 75);
            descriptionLabel.Text = Localizer.Translate(ResourceStrings.GetString(14627), false);
            descriptionEdit.Location = new System.Drawing.Point(110, 72);
            descriptionEdit.Size = new System.Drawing.Size(300, 90);
            okButton.Location = new System.Drawing.Point(254, 175);
            okButton.Text = Localizer.Translate(ResourceStrings.GetString(47685), false);
            okButton.Click += new EventHandler(OnOkClick);
            cancelButton.Location = new System.Drawing.Point(335, 175);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Text = Localizer.Translate(ResourceStrings.GetString(47698), false);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(422, 210);
            Controls.Add(nameLabel);
            Controls.Add(nameEdit);
            Controls.Add(titleLabel);
            Controls.Add(titleEdit);
            Controls.Add(descriptionLabel);
            Controls.Add(descriptionEdit);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
