using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public sealed partial class DocumentPropertiesForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backing flag for IsAddNew. OnLoad reads it to choose the caption, the cancel button
        /// text, which group is collapsed and which editors are enabled, so callers must set it
        /// before the form is first shown.
        /// </summary>
        bool addNewFlag = false;
        public bool IsAddNew
        {
            get { return addNewFlag; }
            set { addNewFlag = value; }
        }

        /// <summary>
        /// Backing field for TheWorkBook. When IsAddNew is false, OnLoad reads TheWorkBook.Name for
        /// the caption, so the record must be assigned before showing the form in that mode. In add
        /// mode it is not read here.
        /// </summary>
        RecordItem workBook = null;
        public RecordItem TheWorkBook
        {
            get { return workBook; }
            set { workBook = value; }
        }

        protected string[] Tags;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl mainGroup;
        private DevExpress.XtraEditors.MemoEdit descriptionMemo;
        private DevExpress.XtraEditors.LabelControl titleLabel;
        private DevExpress.XtraEditors.TextEdit titleEdit;
        private DevExpress.XtraEditors.LabelControl codeLabel;
        private DevExpress.XtraEditors.TextEdit codeEdit;
        private DevExpress.XtraEditors.LabelControl dateLabel;
        private DevExpress.XtraEditors.DateEdit dateEdit;
        private DevExpress.XtraEditors.LabelControl ownerLabel;
        private DevExpress.XtraEditors.TextEdit nameEdit;
        private DevExpress.XtraEditors.LabelControl fontLabel;
        private DevExpress.XtraEditors.GroupControl propertiesGroup;
        private DevExpress.XtraEditors.ComboBoxEdit categoryCombo;
        private DevExpress.XtraEditors.FontEdit fontEdit;
        private DevExpress.XtraEditors.LabelControl categoryLabel;
        private DevExpress.XtraEditors.GroupControl layoutGroup;
        private DevExpress.XtraEditors.MemoEdit notesMemo;
        private DevExpress.XtraEditors.ComboBoxEdit fileCombo;
        private DevExpress.XtraEditors.ButtonEdit fileButtonEdit;
        private DevExpress.XtraEditors.LabelControl fileLabel;
        private DevExpress.XtraEditors.LabelControl pathLabel;
        private DevExpress.XtraEditors.LabelControl sizeLabel;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.GroupControl optionsGroup;
        private DevExpress.XtraEditors.LabelControl modifiedLabel;
        private DevExpress.XtraEditors.LabelControl colorLabel;
        private DevExpress.XtraEditors.LabelControl boldLabel;
        private DevExpress.XtraEditors.LabelControl italicLabel;
        private DevExpress.XtraEditors.GroupControl settingsGroup;
        private DevExpress.XtraEditors.TextEdit aliasEdit;
        private DevExpress.XtraEditors.LabelControl aliasLabel;
        private DevExpress.XtraEditors.RadioGroup modeGroup;
        private DevExpress.XtraEditors.LabelControl modeLabel;
        private DevExpress.Utils.ToolTipController toolTips;
        private DevExpress.XtraEditors.ButtonEdit colorButtonEdit;
        private DevExpress.XtraEditors.LabelControl orderLabel;
        private DevExpress.XtraEditors.SpinEdit countSpin;
        private DevExpress.XtraEditors.LabelControl spinLabel;
        private DevExpress.XtraEditors.SimpleButton helpButton;

        public DocumentPropertiesForm()
        {
            // Must run first, because it creates the designer controls that BindControlTexts
            // dereferences.
            InitializeComponent();

            SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
            // The value read from the payload is cast straight to the DialogResult enum and
            // becomes the form's initial result.
            this.DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(30228);

            BindControlTexts();
        }

        /// <summary>
        /// Looks up each caption by a numeric resource id and passes it through Translate.
        /// titleLabel and fileLabel use the same id, so they always show the same text.
        /// cancelButton is set in OnLoad instead, because its text depends on the mode.
        /// </summary>
        protected void BindControlTexts()
        {
            settingsGroup.Text = Translate(ResourceStrings.GetString(52288));
            mainGroup.Text = Translate(ResourceStrings.GetString(47104));
            propertiesGroup.Text = Translate(ResourceStrings.GetString(61450));
            optionsGroup.Text = Translate(ResourceStrings.GetString(47181));
            layoutGroup.Text = Translate(ResourceStrings.GetString(60410));
            ownerLabel.Text = Translate(ResourceStrings.GetString(60461));
            aliasLabel.Text = Translate(ResourceStrings.GetString(52334));
            modeLabel.Text = Translate(ResourceStrings.GetString(61467));
            spinLabel.Text = Translate(ResourceStrings.GetString(61494));
            orderLabel.Text = Translate(ResourceStrings.GetString(61529));
            fontLabel.Text = Translate(ResourceStrings.GetString(61564));
            dateLabel.Text = Translate(ResourceStrings.GetString(57923));
            codeLabel.Text = Translate(ResourceStrings.GetString(57934));
            titleLabel.Text = Translate(ResourceStrings.GetString(57949));
            categoryLabel.Text = Translate(ResourceStrings.GetString(61583));
            italicLabel.Text = Translate(ResourceStrings.GetString(47495));
            boldLabel.Text = Translate(ResourceStrings.GetString(47518));
            sizeLabel.Text = Translate(ResourceStrings.GetString(60486));
            pathLabel.Text = Translate(ResourceStrings.GetString(9910));
            fileLabel.Text = Translate(ResourceStrings.GetString(57949));
            okButton.Text = Translate(ResourceStrings.GetString(19071));
        }

        private static string Translate(string text)
        {
            // The text and Localizer.Current go through InstanceHolder0735, and that result goes
            // through InstanceHolder1044 together with two further resource strings.
            return InstanceHolder1044.Invoke(InstanceHolder0735.Invoke(Localizer.Current, text), ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
        }

        /// <summary>
        /// Runs after the constructor, on first show, so IsAddNew and TheWorkBook are already in
        /// place.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            // Only the edit-mode branch appends the record name. The add-mode caption is a single
            // translated string.
            this.Text = (this.IsAddNew ? Translate(ResourceStrings.GetString(60538)) : Translate(ResourceStrings.GetString(60503)) + TheWorkBook.Name);
            cancelButton.Text = this.IsAddNew ? Translate(ResourceStrings.GetString(47698)) : Translate(ResourceStrings.GetString(47685));

            // Vertical gap derived from the owner label height, scaled by the ratio of two payload
            // integers. Integer math multiplies before dividing and truncates; for example, a
            // height of 13 with values 3 and 2 gives 39 / 2 = 19.
            int lm_MoveX = ownerLabel.Size.Height * EmbeddedPayload.ReadInt32(28820) / EmbeddedPayload.ReadInt32(28824);
            if (this.IsAddNew)
            {
                // In add mode, optionsGroup's visibility comes from the payload. The shrink below
                // is applied whatever that value is.
                optionsGroup.Visible = EmbeddedPayload.ReadInt32(28828) != 0;
                int lm_Shrink = optionsGroup.Size.Height + lm_MoveX;
                // Moves layoutGroup up by the collapsed height plus the gap, and the next line
                // shortens the form by the same amount, so the layout closes the gap.
                layoutGroup.Location = new Point(layoutGroup.Location.X, layoutGroup.Location.Y - lm_Shrink);
                this.Size = new Size(this.Size.Width, this.Size.Height - lm_Shrink);
            }
            else
            {
                // In edit mode, layoutGroup is the group that collapses. The form shrinks by its
                // height plus the gap, and no control is moved.
                layoutGroup.Visible = EmbeddedPayload.ReadInt32(28832) != 0;
                int lm_Shrink = layoutGroup.Size.Height + lm_MoveX;
                this.Size = new Size(this.Size.Width, this.Size.Height - lm_Shrink);
            }
            // Each editor is enabled only when the mode as 0 or 1 equals its payload value. A
            // value of 1 enables it in add mode only, 0 in edit mode only, and any other value
            // disables it in both.
            aliasEdit.Enabled = (this.IsAddNew ? 1 : 0) == EmbeddedPayload.ReadInt32(28836);
            modeGroup.Enabled = (this.IsAddNew ? 1 : 0) == EmbeddedPayload.ReadInt32(28840);
            countSpin.Enabled = (this.IsAddNew ? 1 : 0) == EmbeddedPayload.ReadInt32(28844);

            // Called last, so Load event handlers see the final texts, sizes and enabled states.
            base.OnLoad(e);
        }
    }
}
