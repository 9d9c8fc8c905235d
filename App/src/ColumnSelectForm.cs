/*
 * Lets the user pick a worksheet and four columns, each from A to E, for code, description, unit
 * and result. The caller fills SheetNameList, ResultSheetName and the four zero-based column
 * properties, then shows the form. OnShown loads the combos and turns each stored index into a
 * letter. The confirm button's handler reads the choices back into the same properties and accepts
 * only when a sheet is chosen and all four columns differ. Every caption and message passes
 * through Localizer before it is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using System.Drawing;
using System.Windows.Forms;
using System.Data;
namespace App
{
    public sealed class ColumnSelectForm : XtraForm
    {
        // Constructors
        public ColumnSelectForm()
        {
            InitializeComponent();

            this.DialogResult = DialogResult.OK;
            ApplyLocalizedText();
		}

		protected void ApplyLocalizedText()
		{
			// This runs after InitializeComponent, so these translated texts replace the
			// designer's literal captions.
			Text = Localize(ResourceStrings.GetString(18927));
			sheetLabel.Text = Localize(ResourceStrings.GetString(18974));
			codeLabel.Text = Localize(ResourceStrings.GetString(18997));
			descLabel.Text = Localize(ResourceStrings.GetString(19018));
			unitLabel.Text = Localize(ResourceStrings.GetString(158938));
			resultLabel.Text = Localize(ResourceStrings.GetString(158959));
            okButton.Text = Localize(ResourceStrings.GetString(19062));
            cancelButton.Text = Localize(ResourceStrings.GetString(19071));
        }

        /// <summary>
        /// Both the resource strings in ApplyLocalizedText and the literal message texts in the
        /// click handler go through this one translation call.
        /// </summary>
        private static string Localize(string text)
        {
            return Localizer.Instance.Translate(text);
        }

        // Fields
        private List<string> sheetNameList;
        private string resultSheetName;
        /// <summary>
        /// Unlike the other three, colsCode has no initializer, so it stays 0 and the code combo
        /// shows 'A' unless the caller sets ColsCode.
        /// </summary>
        private int colsCode;
        /// <summary>
        /// Zero-based column offsets from 'A': 'C' - 'A' is 2, 'D' - 'A' is 3, 'E' - 'A' is 4.
        /// </summary>
        private int colsDesc = 'C' - 'A';
        private int colsUnit = 'D' - 'A';
        private int colsResult = 'E' - 'A';

        // Properties
        public List<string> SheetNameList
        {
            get { return sheetNameList; }
            set { sheetNameList = value; }
        }

        /// <summary>
        /// ResultSheetName is both input and output: OnShown uses it to preselect the sheet combo,
        /// and the confirm handler overwrites it from the combo.
        /// </summary>
        public string ResultSheetName
        {
            get { return resultSheetName; }
            set { resultSheetName = value; }
        }

        /// <summary>
        /// The four column properties hold indices counted from 'A', not letters; OnShown and the
        /// confirm handler convert between the two.
        /// </summary>
        public int ColsCode
        {
            get { return colsCode; }
            set { colsCode = value; }
        }

        public int ColsDesc
        {
            get { return colsDesc; }
            set { colsDesc = value; }
        }

        public int ColsUnit
        {
            get { return colsUnit; }
            set { colsUnit = value; }
        }

        public int ColsResult
        {
            get { return colsResult; }
            set { colsResult = value; }
        }

        // Overrides
        protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
            // The caller must set SheetNameList and the column properties before showing the form,
            // because the combos are filled from them only here.
            sheetComboBox.Properties.Items.AddRange(SheetNameList);
            // The sheet combo uses DisableTextEditor, so the user can only change this value by
            // picking an entry from SheetNameList.
            sheetComboBox.EditValue = this.ResultSheetName;
			// Adding items for code column 编码
			List<char> choices = new List<char>();
			// Stepping by 1 from 'A' gives the items 'A' through 'E'.
			for (char c = 'A'; c <= 'E'; c++)
			{
				choices.Add(c);
			}
			codeComboBox.Properties.Items.AddRange(choices);
			
			// Adding items for desc column 名称
			descComboBox.Properties.Items.AddRange(choices);
			
			// Adding items for Unit column 单位
			unitComboBox.Properties.Items.AddRange(choices);
			
			// Adding items for Result column 结果区
			resultComboBox.Properties.Items.AddRange(choices);
			
			
            // Column indices are zero-based offsets from 'A', so index 2 shows as 'C' and index 4
            // as 'E'.
            codeComboBox.EditValue = (char)(ColsCode+'A');
			descComboBox.EditValue = (char)(ColsDesc+'A');
			unitComboBox.EditValue = (char)(ColsUnit+'A');
			resultComboBox.EditValue = (char)(ColsResult + 'A');
            // Focus starts on the sheet combo because it is the first choice the confirm handler
            // checks.
            sheetComboBox.Focus();

        }

		/// <summary>
		/// Returns true only when no two entries are equal; an empty array gives a count of 0
		/// against a length of 0, which also counts as true.
		/// </summary>
		private bool checkerColsLegal(int[] chLkdBox)
		{
			HashSet<int> tmpLkb = new HashSet<int>();
			foreach (int o in chLkdBox)
			{
				if (!tmpLkb.Contains(o))
				{
					tmpLkb.Add(o);
				}
			}
			// A HashSet drops repeats, so the count falls short of the array length when any two
			// columns share an index; for example, {0, 2, 2, 4} gives 3 against 4.
			return tmpLkb.Count == chLkdBox.Length;
		}
		// Event handlers
		private void WizardControl1_CancelClick(object Sender, EventArgs e)
		{
            // The sheet name is stored before any check, so ResultSheetName changes even when the
            // checks below reject the click.
            ResultSheetName = sheetComboBox.EditValue as string;
			// Returning here leaves the column properties at the values they had before the click.
			if (string.IsNullOrEmpty(ResultSheetName))
			{
				DialogResult chk = MessageBox.Show(Localize("需要在结果区选择0至多列，是否确认?"), Localize("映射"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				return;
			}

			// The combo items are chars, so EditValue unboxes to char here; subtracting 'A' turns
			// it back into a zero-based index.
			ColsCode = (char)codeComboBox.EditValue - 'A';
			ColsDesc = (char)descComboBox.EditValue - 'A';
			ColsUnit = (char)unitComboBox.EditValue - 'A';
			ColsResult = (char)resultComboBox.EditValue - 'A';
			// The order here is code, description, unit, result. Only uniqueness is checked, so
			// the order does not affect the result.
			int[] chkClds = { ColsCode, ColsDesc, ColsUnit, ColsResult };
			if (!checkerColsLegal(chkClds))
			{
				DialogResult chk = MessageBox.Show(Localize("映射至多列，请按批注提示设计表格结构！"), Localize("映射"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// This is reached only when a worksheet is chosen and all four columns differ.
			DialogResult = DialogResult.OK;
		}

		// Infrastructure
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose; the finalizer path
			// skips managed objects.
			if (disposing)
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose(disposing);
		}

		private IContainer components;
		private DevExpress.XtraEditors.SimpleButton okButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.ComboBoxEdit sheetComboBox;
		private DevExpress.XtraEditors.LabelControl sheetLabel;
		private DevExpress.XtraEditors.ComboBoxEdit codeComboBox;
		private DevExpress.XtraEditors.LabelControl codeLabel;
		private DevExpress.XtraEditors.LabelControl descLabel;
        private DevExpress.XtraEditors.ComboBoxEdit descComboBox;
		private DevExpress.XtraEditors.LabelControl unitLabel;
		private DevExpress.XtraEditors.ComboBoxEdit unitComboBox;
		private DevExpress.XtraEditors.LabelControl resultLabel;
		private DevExpress.XtraEditors.ComboBoxEdit resultComboBox;
		
		/// <summary>
		/// Builds the controls and wires okButton's Click to the validating handler. cancelButton
		/// closes the dialog through its own DialogResult. AcceptButton and CancelButton link Enter
		/// to okButton and Esc to cancelButton.
		/// </summary>
		private void InitializeComponent()
		{
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.sheetComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sheetLabel = new DevExpress.XtraEditors.LabelControl();
            this.codeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.codeLabel = new DevExpress.XtraEditors.LabelControl();
            this.descLabel = new DevExpress.XtraEditors.LabelControl();
            this.descComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.unitLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.resultLabel = new DevExpress.XtraEditors.LabelControl();
            this.resultComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Cancel_Button
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(139, 424);
            this.okButton.Name = "Cancel_Button";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 18;
            this.okButton.Text = "确认";
            this.okButton.Click += new System.EventHandler(this.WizardControl1_CancelClick);
            // 
            // applyWizardButton1
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(230, 424);
            this.cancelButton.Name = "applyWizardButton1";
            this.cancelButton.Size = new System.Drawing.Size(74, 23);
            this.cancelButton.TabIndex = 17;
            this.cancelButton.Text = "取消";
            // 
            // Grid1_HiddenCol_ComboBoxEdit
            // 
            this.sheetComboBox.Location = new System.Drawing.Point(90, 10);
            this.sheetComboBox.Name = "Grid1_HiddenCol_ComboBoxEdit";
            this.sheetComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sheetComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sheetComboBox.Size = new System.Drawing.Size(214, 20);
            this.sheetComboBox.TabIndex = 38;
            // 
            // hiddenCol_CmbeditLabel
            // 
            this.sheetLabel.Location = new System.Drawing.Point(13, 13);
            this.sheetLabel.Name = "hiddenCol_CmbeditLabel";
            this.sheetLabel.Size = new System.Drawing.Size(60, 14);
            this.sheetLabel.TabIndex = 41;
            this.sheetLabel.Text = "标准结果表";
            // 
            // Grid1_ClashCol_ComboBoxEdit
            // 
            this.codeComboBox.Location = new System.Drawing.Point(90, 66);
            this.codeComboBox.Name = "Grid1_ClashCol_ComboBoxEdit";
            this.codeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.codeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.codeComboBox.Size = new System.Drawing.Size(214, 20);
            this.codeComboBox.TabIndex = 39;
            // 
            // clashCol_CmbeditLabel
            // 
            this.codeLabel.Location = new System.Drawing.Point(12, 67);
            this.codeLabel.Name = "clashCol_CmbeditLabel";
            this.codeLabel.Size = new System.Drawing.Size(12, 14);
            this.codeLabel.TabIndex = 42;
            this.codeLabel.Text = "A";
            // 
            // lineStepping_Label
            // 
            this.descLabel.Location = new System.Drawing.Point(12, 174);
            this.descLabel.Name = "lineStepping_Label";
            this.descLabel.Size = new System.Drawing.Size(12, 14);
            this.descLabel.TabIndex = 43;
            this.descLabel.Text = "E";
            // 
            // Grid1_LineStepping_ComboBoxEdit
            // 
            this.descComboBox.Location = new System.Drawing.Point(90, 173);
            this.descComboBox.Name = "Grid1_LineStepping_ComboBoxEdit";
            this.descComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.descComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.descComboBox.Size = new System.Drawing.Size(215, 20);
            this.descComboBox.TabIndex = 44;
            // 
            // Lineshikibu_TextEditLabel
            // 
            this.unitLabel.Location = new System.Drawing.Point(13, 121);
            this.unitLabel.Name = "Lineshikibu_TextEditLabel";
            this.unitLabel.Size = new System.Drawing.Size(12, 14);
            this.unitLabel.TabIndex = 45;
            this.unitLabel.Text = "D";
            // 
            // Grid1_LineShikibuColumn_CombEdit
            // 
            this.unitComboBox.Location = new System.Drawing.Point(89, 118);
            this.unitComboBox.Name = "Grid1_LineShikibuColumn_CombEdit";
            this.unitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.unitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.unitComboBox.Size = new System.Drawing.Size(215, 20);
            this.unitComboBox.TabIndex = 47;
            // 
            // pillarLineName_Label
            // 
            this.resultLabel.Location = new System.Drawing.Point(13, 231);
            this.resultLabel.Name = "pillarLineName_Label";
            this.resultLabel.Size = new System.Drawing.Size(12, 14);
            this.resultLabel.TabIndex = 48;
            this.resultLabel.Text = "F";
            // 
            // Gird1_pillarLineName_ComboEdit
            // 
            this.resultComboBox.Location = new System.Drawing.Point(90, 227);
            this.resultComboBox.Name = "Gird1_pillarLineName_ComboEdit";
            this.resultComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.resultComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.resultComboBox.Size = new System.Drawing.Size(215, 20);
            this.resultComboBox.TabIndex = 49;
            // 
            // Wizard_MappingUI
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(313, 459);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.sheetComboBox);
            this.Controls.Add(this.sheetLabel);
            this.Controls.Add(this.codeComboBox);
            this.Controls.Add(this.codeLabel);
            this.Controls.Add(this.descLabel);
            this.Controls.Add(this.descComboBox);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.unitComboBox);
            this.Controls.Add(this.resultLabel);
            this.Controls.Add(this.resultComboBox);
            this.Text = "统计表批量写入(统计示意图设定)";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Wizard_MappingUI";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.sheetComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
