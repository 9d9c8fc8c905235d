/*
 * A dialog that lets the user pick a worksheet and assign three columns (code, based length and
 * count), each shown as a single character. Callers set SheetNameList, ResultSheetName and the
 * three column indices before showing it. OnShown fills the combo boxes from those values, and
 * OkButton_Click turns the choices back into indices stored in the same properties. The OK handler
 * sets DialogResult only after a sheet is chosen and the three indices differ; otherwise it shows
 * a message and returns.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    public sealed class ColumnMappingForm : XtraForm
    {
        private List<string> sheetNameList;
        private string resultSheetName;
        private int colsCode;
        private System.ComponentModel.IContainer components;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private ComboBoxEdit sheetComboBox;
        private LabelControl sheetLabel;
        private ComboBoxEdit codeComboBox;
        private LabelControl codeLabel;
        private LabelControl basedLengthLabel;
        private ComboBoxEdit basedLengthComboBox;
        private LabelControl countLabel;
        private ComboBoxEdit countComboBox;
        /// <summary>
        /// Unlike colsCode, which starts at zero, these two defaults come from EmbeddedPayload, so
        /// they set the initial selections even when the caller assigns nothing.
        /// </summary>
        private int colsBasedLength = EmbeddedPayload.ReadInt32(82840);
        private int colsCount = EmbeddedPayload.ReadInt32(82844);

        public ColumnMappingForm()
        {
            // InitializeComponent must run first, because it creates the labels and buttons that
            // ApplyLocalizedText writes to, and its designer Text values are then overwritten with
            // translated ones.
            this.InitializeComponent();
            this.Icon = Properties.Resources.AppIcon;
            this.DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(82848);
            this.ApplyLocalizedText();
        }

        protected void ApplyLocalizedText()
        {
            this.Text = Localize(ResourceStrings.GetString(18927));
            this.sheetLabel.Text = Localize(ResourceStrings.GetString(18974));
            this.codeLabel.Text = Localize(ResourceStrings.GetString(18997));
            this.basedLengthLabel.Text = Localize(ResourceStrings.GetString(172400));
            this.countLabel.Text = Localize(ResourceStrings.GetString(172435));
            this.okButton.Text = Localize(ResourceStrings.GetString(19062));
            this.cancelButton.Text = Localize(ResourceStrings.GetString(19071));
        }

        private static string Localize(string text)
        {
            return Localizer.Current.Translate(text);
        }

        public List<string> SheetNameList
        {
            get { return this.sheetNameList; }
            set { this.sheetNameList = value; }
        }

        public string ResultSheetName
        {
            get { return this.resultSheetName; }
            set { this.resultSheetName = value; }
        }

        public int ColsCode
        {
            get { return this.colsCode; }
            set { this.colsCode = value; }
        }

        public int ColsBasedLength
        {
            get { return this.colsBasedLength; }
            set { this.colsBasedLength = value; }
        }

        public int ColsCount
        {
            get { return this.colsCount; }
            set { this.colsCount = value; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The items and selection are read here rather than in the constructor, so
            // SheetNameList and ResultSheetName must be set before the form is shown.
            this.sheetComboBox.Properties.Items.AddRange(this.SheetNameList);
            this.sheetComboBox.EditValue = this.ResultSheetName;
            List<char> columnLetters = new List<char>();
            // Builds the selectable column characters from a start, end and step read from
            // EmbeddedPayload; the same list backs all three column combo boxes.
            for (char ch = (char)EmbeddedPayload.ReadInt32(82440); ch <= EmbeddedPayload.ReadInt32(82448); ch = (char)(ch + EmbeddedPayload.ReadInt32(82444)))
            {
                columnLetters.Add(ch);
            }

            this.codeComboBox.Properties.Items.AddRange(columnLetters);
            this.basedLengthComboBox.Properties.Items.AddRange(columnLetters);
            this.countComboBox.Properties.Items.AddRange(columnLetters);

            // A column index is shown as a character offset from a base value: with base b, index
            // 2 displays as b + 2. OkButton_Click subtracts the matching value to get the index
            // back.
            this.codeComboBox.EditValue = (char)(EmbeddedPayload.ReadInt32(82452) + this.ColsCode);
            this.basedLengthComboBox.EditValue = (char)(EmbeddedPayload.ReadInt32(82456) + this.ColsBasedLength);
            this.countComboBox.EditValue = (char)(EmbeddedPayload.ReadInt32(82460) + this.ColsCount);

            this.sheetComboBox.Focus();
        }

        /// <summary>
        /// Adds each value to a set and compares the set's size to the array length. For {1, 2, 1}
        /// the set holds two items against three values, so it returns false; an empty array
        /// returns true.
        /// </summary>
        private bool AreDistinct(int[] values)
        {
            HashSet<int> seen = new HashSet<int>();

            foreach (int value in values)
            {
                if (!seen.Contains(value))
                {
                    seen.Add(value);
                }
            }

            return seen.Count == values.Length;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The as cast yields null for a missing or non-string selection, which the following
            // check treats the same as an empty name.
            this.ResultSheetName = this.sheetComboBox.EditValue as string;

            if (string.IsNullOrEmpty(this.ResultSheetName))
            {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(19084)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(82472), (MessageBoxIcon)EmbeddedPayload.ReadInt32(82476));
                return;
            }

            // The indices are written to the properties before the distinctness check, so a
            // rejected duplicate still leaves the caller-visible values changed.
            this.ColsCode = (char)this.codeComboBox.EditValue - EmbeddedPayload.ReadInt32(82480);
            this.ColsBasedLength = (char)this.basedLengthComboBox.EditValue - EmbeddedPayload.ReadInt32(82484);
            this.ColsCount = (char)this.countComboBox.EditValue - EmbeddedPayload.ReadInt32(82488);

            int[] columns = new int[]
            {
                this.ColsCode,
                this.ColsBasedLength,
                this.ColsCount
            };

            if (!this.AreDistinct(columns))
            {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(19131)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(82508), (MessageBoxIcon)EmbeddedPayload.ReadInt32(82512));
                return;
            }

            // Reached only when both checks pass; on a form shown modally, assigning DialogResult
            // closes it.
            this.DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(82516);
        }

        /// <summary>
        /// Disposes the component container only on explicit disposal and only when one exists,
        /// then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each combo box's Properties is bracketed by BeginInit and EndInit, and layout is
        /// suspended, so the property assignments apply as one batch. OK and Cancel become the
        /// form's accept and cancel buttons, and only OK gets a Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new SimpleButton();
            this.cancelButton = new SimpleButton();
            this.sheetComboBox = new ComboBoxEdit();
            this.sheetLabel = new LabelControl();
            this.codeComboBox = new ComboBoxEdit();
            this.codeLabel = new LabelControl();
            this.basedLengthLabel = new LabelControl();
            this.basedLengthComboBox = new ComboBoxEdit();
            this.countLabel = new LabelControl();
            this.countComboBox = new ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basedLengthComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countComboBox.Properties)).BeginInit();
            this.SuspendLayout();

            this.okButton.Anchor = (AnchorStyles)EmbeddedPayload.ReadInt32(82520);
            this.okButton.Location = new Point(EmbeddedPayload.ReadInt32(82524), EmbeddedPayload.ReadInt32(82528));
            this.okButton.Name = ResourceStrings.GetString(14969);
            this.okButton.Size = new Size(EmbeddedPayload.ReadInt32(82532), EmbeddedPayload.ReadInt32(82536));
            this.okButton.TabIndex = EmbeddedPayload.ReadInt32(82540);
            this.okButton.Text = ResourceStrings.GetString(19190);
            this.okButton.Click += new EventHandler(this.OkButton_Click);

            this.cancelButton.Anchor = (AnchorStyles)EmbeddedPayload.ReadInt32(82544);
            this.cancelButton.DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(82548);
            this.cancelButton.Location = new Point(EmbeddedPayload.ReadInt32(82552), EmbeddedPayload.ReadInt32(82556));
            this.cancelButton.Name = ResourceStrings.GetString(19197);
            this.cancelButton.Size = new Size(EmbeddedPayload.ReadInt32(82560), EmbeddedPayload.ReadInt32(82564));
            this.cancelButton.TabIndex = EmbeddedPayload.ReadInt32(82568);
            this.cancelButton.Text = ResourceStrings.GetString(19222);

            this.sheetComboBox.Location = new Point(EmbeddedPayload.ReadInt32(82572), EmbeddedPayload.ReadInt32(82576));
            this.sheetComboBox.Name = ResourceStrings.GetString(19229);
            this.sheetComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(82588)) });
            this.sheetComboBox.Properties.TextEditStyle = (TextEditStyles)EmbeddedPayload.ReadInt32(82592);
            this.sheetComboBox.Size = new Size(EmbeddedPayload.ReadInt32(82596), EmbeddedPayload.ReadInt32(82600));
            this.sheetComboBox.TabIndex = EmbeddedPayload.ReadInt32(82604);

            this.sheetLabel.Location = new Point(EmbeddedPayload.ReadInt32(82608), EmbeddedPayload.ReadInt32(82612));
            this.sheetLabel.Name = ResourceStrings.GetString(19262);
            this.sheetLabel.Size = new Size(EmbeddedPayload.ReadInt32(82616), EmbeddedPayload.ReadInt32(82620));
            this.sheetLabel.TabIndex = EmbeddedPayload.ReadInt32(82624);
            this.sheetLabel.Text = ResourceStrings.GetString(19305);

            this.codeComboBox.Location = new Point(EmbeddedPayload.ReadInt32(82628), EmbeddedPayload.ReadInt32(82632));
            this.codeComboBox.Name = ResourceStrings.GetString(19342);
            this.codeComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(82644)) });
            this.codeComboBox.Properties.TextEditStyle = (TextEditStyles)EmbeddedPayload.ReadInt32(82648);
            this.codeComboBox.Size = new Size(EmbeddedPayload.ReadInt32(82652), EmbeddedPayload.ReadInt32(82656));
            this.codeComboBox.TabIndex = EmbeddedPayload.ReadInt32(82660);

            this.codeLabel.Location = new Point(EmbeddedPayload.ReadInt32(82664), EmbeddedPayload.ReadInt32(82668));
            this.codeLabel.Name = ResourceStrings.GetString(19375);
            this.codeLabel.Size = new Size(EmbeddedPayload.ReadInt32(82672), EmbeddedPayload.ReadInt32(82676));
            this.codeLabel.TabIndex = EmbeddedPayload.ReadInt32(82680);
            this.codeLabel.Text = ResourceStrings.GetString(19420);

            this.basedLengthLabel.Location = new Point(EmbeddedPayload.ReadInt32(82684), EmbeddedPayload.ReadInt32(82688));
            this.basedLengthLabel.Name = ResourceStrings.GetString(172462);
            this.basedLengthLabel.Size = new Size(EmbeddedPayload.ReadInt32(82692), EmbeddedPayload.ReadInt32(82696));
            this.basedLengthLabel.TabIndex = EmbeddedPayload.ReadInt32(82700);
            this.basedLengthLabel.Text = ResourceStrings.GetString(172521);

            this.basedLengthComboBox.Location = new Point(EmbeddedPayload.ReadInt32(82704), EmbeddedPayload.ReadInt32(82708));
            this.basedLengthComboBox.Name = ResourceStrings.GetString(172560);
            this.basedLengthComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(82720)) });
            this.basedLengthComboBox.Properties.TextEditStyle = (TextEditStyles)EmbeddedPayload.ReadInt32(82724);
            this.basedLengthComboBox.Size = new Size(EmbeddedPayload.ReadInt32(82728), EmbeddedPayload.ReadInt32(82732));
            this.basedLengthComboBox.TabIndex = EmbeddedPayload.ReadInt32(82736);

            this.countLabel.Location = new Point(EmbeddedPayload.ReadInt32(82740), EmbeddedPayload.ReadInt32(82744));
            this.countLabel.Name = ResourceStrings.GetString(172607);
            this.countLabel.Size = new Size(EmbeddedPayload.ReadInt32(82748), EmbeddedPayload.ReadInt32(82752));
            this.countLabel.TabIndex = EmbeddedPayload.ReadInt32(82756);
            this.countLabel.Text = ResourceStrings.GetString(172654);

            this.countComboBox.Location = new Point(EmbeddedPayload.ReadInt32(82760), EmbeddedPayload.ReadInt32(82764));
            this.countComboBox.Name = ResourceStrings.GetString(172679);
            this.countComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(82776)) });
            this.countComboBox.Properties.TextEditStyle = (TextEditStyles)EmbeddedPayload.ReadInt32(82780);
            this.countComboBox.Size = new Size(EmbeddedPayload.ReadInt32(82784), EmbeddedPayload.ReadInt32(82788));
            this.countComboBox.TabIndex = EmbeddedPayload.ReadInt32(82792);

            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(EmbeddedPayload.ReadSingle(82796), EmbeddedPayload.ReadSingle(82800));
            this.AutoScaleMode = (AutoScaleMode)EmbeddedPayload.ReadInt32(82804);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(EmbeddedPayload.ReadInt32(82808), EmbeddedPayload.ReadInt32(82812));
            this.Controls.Add(this.countComboBox);
            this.Controls.Add(this.basedLengthComboBox);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.codeComboBox);
            this.Controls.Add(this.basedLengthLabel);
            this.Controls.Add(this.sheetComboBox);
            this.Controls.Add(this.codeLabel);
            this.Controls.Add(this.sheetLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = (FormBorderStyle)EmbeddedPayload.ReadInt32(82816);
            this.MaximizeBox = EmbeddedPayload.ReadInt32(82820) != 0;
            this.MinimizeBox = EmbeddedPayload.ReadInt32(82824) != 0;
            this.Name = ResourceStrings.GetString(15083);
            this.ShowInTaskbar = EmbeddedPayload.ReadInt32(82828) != 0;
            this.StartPosition = (FormStartPosition)EmbeddedPayload.ReadInt32(82832);
            this.Text = ResourceStrings.GetString(19645);
            ((System.ComponentModel.ISupportInitialize)(this.sheetComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basedLengthComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countComboBox.Properties)).EndInit();
            this.ResumeLayout(EmbeddedPayload.ReadInt32(82836) != 0);
            this.PerformLayout();
        }
    }
}
