/*
 * Edits one ArchiveNode in a modal dialog: an id, a required value expression, an optional mapping
 * expression and a mapping flag. The caller must set TheReplacer and IsAddNew before showing the
 * form, because OnShown reads both to pick the title and fill the controls. The two expression
 * memos are read-only, so their text changes only through the select buttons, which open the
 * shared expression editor built from RptCellDetails properties. OK validates and parses both
 * expressions, writes the results back into the node and only then sets DialogResult.
 */
#define TRACE
using DevExpress.Data;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Filtering;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DimensionX.Entity.Report;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace App
{
    public sealed class ExpressionEditorForm : XtraForm
    {
        private ArchiveNode theReplacer;
        private bool isAddNew;
        private System.ComponentModel.IContainer components = null;


        public ExpressionEditorForm()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.AppIcon;
            // Runs after InitializeComponent, since it overwrites the texts of controls created
            // there with translated captions.
            SetCaptions();
        }

        public ArchiveNode TheReplacer
        {
            get
            {
                return this.theReplacer;
            }
            set
            {
                this.theReplacer = value;
            }
        }

        public bool IsAddNew
        {
            get
            {
                return this.isAddNew;
            }
            set
            {
                this.isAddNew = value;
            }
        }


        protected void SetCaptions()
        {
            this.label_Replace.Text = Translate(ResourceStrings.GetString(10013));
            this.label_Value.Text = Translate(ResourceStrings.GetString(66937));
            this.label_ValueMapping.Text = Translate(ResourceStrings.GetString(66972));
            this.checkEdit_IsMapping.Text = Translate(ResourceStrings.GetString(67011));
            this.btnOk.Text = Translate(ResourceStrings.GetString(47543));
            this.btnCancel.Text = Translate(ResourceStrings.GetString(19071));
        }

        private static string Translate(string key)
        {
            return Localizer.Resources.GetString(key);
        }

        /// <summary>
        /// Reads TheReplacer and IsAddNew here instead of in the constructor, because callers set
        /// them after construction; a null TheReplacer throws at the first field read.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            var strTitle = Translate("DataReplaceAdd");
            if (!IsAddNew)
            {

                strTitle = Translate("DataReplaceEdit");
            }
            this.Text = strTitle;
            this.textEdit_Replace.Text = TheReplacer.RptBaseTableId;
            // Stored expressions are converted with the flag true for display; the OK handler uses
            // the same converter with false when writing back.
            this.memoEdit_Value.Text = Localizer.ExpressionConverter.Convert(this.TheReplacer.Replace, typeof(RptCellDetails), true);
            this.memoEdit_ValueMapping.Text = Localizer.ExpressionConverter.Convert(this.TheReplacer.ValueMapping, typeof(RptCellDetails), true);
            this.checkEdit_IsMapping.Checked = this.TheReplacer.IsMapping;
        }

        private void simpleButton_SelectValue_Click(object sender, EventArgs e)
        {
            string criteria1 = this.memoEdit_Value.Text;
            if (!TryEditExpression(ref criteria1))
            {
                return;
            }
            // An empty result from the editor is rejected and the memo keeps its previous text, so
            // the value expression can never be cleared this way.
            if (string.IsNullOrWhiteSpace(criteria1))
            {
                MessageBox.Show(Translate("DataReplace437"), Translate("Tip"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.memoEdit_Value.Text = criteria1;
        }

        /// <summary>
        /// Unlike the value button, this accepts an empty expression from the editor.
        /// </summary>
        private void simpleButton_SelectValueMapping_Click(object sender, EventArgs e)
        {
            string criteria1 = this.memoEdit_ValueMapping.Text;
            if (!TryEditExpression(ref criteria1))
            {
                return;
            }
            this.memoEdit_ValueMapping.Text = criteria1;
        }

        /// <summary>
        /// Each failed check shows a message and returns before DialogResult is set, so the dialog
        /// stays open with the user's input intact. The node is changed only after every check
        /// passes.
        /// </summary>
        private void simpleButton_Ok_Click(object sender, EventArgs e)
        {
            string id = this.textEdit_Replace.Text.Trim();
            string replacer = this.memoEdit_Value.Text;
            string mapping = this.memoEdit_ValueMapping.Text;
            if (string.IsNullOrWhiteSpace(id))
            {
                MessageBox.Show(Translate("DataReplace4"), Translate("Tip"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (string.IsNullOrWhiteSpace(replacer))
            {
                MessageBox.Show(Translate("DataReplace4_1"), Translate("Tip"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                // The parsed operator is discarded; parsing only checks the syntax, and its
                // exception text is put into the error message.
                CriteriaOperator criteriaOperator = CriteriaOperator.Parse(replacer);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Translate("DataReplace4_2"), ex.Message), Translate("Tip"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                CriteriaOperator criteriaOperator = CriteriaOperator.Parse(mapping);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Translate(ResourceStrings.GetString(67247)), ex.Message), Translate("Tip"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only the id is trimmed; the expressions are stored as typed, after conversion with
            // the flag false.
            this.TheReplacer.RptBaseTableId = id;
            this.TheReplacer.Replace = Localizer.ExpressionConverter.Convert(replacer, typeof(RptCellDetails), false);
            this.TheReplacer.ValueMapping = Localizer.ExpressionConverter.Convert(mapping, typeof(RptCellDetails), false);
            this.TheReplacer.IsMapping = this.checkEdit_IsMapping.Checked;
            // Setting DialogResult closes the modal form; Cancel closes through the button's own
            // DialogResult.Cancel, leaving the node unchanged.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Static, so other forms can open the same editor. Every public property of RptCellDetails
        /// becomes a column. ElementAt(0) throws if a property lacks a DisplayName, Category or
        /// Description attribute, so each property needs all three.
        /// </summary>
        public static bool TryEditExpression(ref string exp)
        {
            ExpressionEditorContext expressionEditorContext = ExpressionEditorContext.Create();
            PropertyInfo[] properties = typeof(RptCellDetails).GetProperties();
            for (int index = 0; index < properties.Length; ++index)
            {
                PropertyInfo propertyInfo = properties[index];
                ColumnInfo columnInfo = new ColumnInfo();
                columnInfo.Name = propertyInfo.Name;
                columnInfo.DisplayName = (propertyInfo.GetCustomAttributes(typeof(DisplayNameAttribute), true).ElementAt<object>(0) as DisplayNameAttribute).DisplayName;
                columnInfo.Category = (propertyInfo.GetCustomAttributes(typeof(CategoryAttribute), true).ElementAt<object>(0) as CategoryAttribute).Category;
                columnInfo.Description = (propertyInfo.GetCustomAttributes(typeof(DescriptionAttribute), true).ElementAt<object>(0) as DescriptionAttribute).Description;
                expressionEditorContext.Columns.Add(columnInfo);
            }
            ExpressionEditorView expressionEditorView = ExpressionEditorView.LightGray();
            try
            {
                // Returns whatever SetExpression returns, with exp passed by reference; the
                // finally block disposes the view whether it returns or throws.
                return FormEditOrAddReplacer.SetExpression(ref exp, expressionEditorView, expressionEditorContext);
            }
            finally
            {
                if (expressionEditorView != null)
                    expressionEditorView.Dispose();
            }
        }

        /// <summary>
        /// Releases the designer container before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new SimpleButton();
            this.btnOk = new SimpleButton();
            this.textEdit_Replace = new TextEdit();
            this.label_Replace = new LabelControl();
            this.label_Value = new LabelControl();
            this.memoEdit_Value = new MemoEdit();
            this.simpleButton_SelectValue = new SimpleButton();
            this.memoEdit_ValueMapping = new MemoEdit();
            this.label_ValueMapping = new LabelControl();
            this.simpleButton_SelectValueMapping = new SimpleButton();
            this.checkEdit_IsMapping = new CheckEdit();
            ((ISupportInitialize)(this.textEdit_Replace.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoEdit_Value.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoEdit_ValueMapping.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEdit_IsMapping.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.ImageOptions.SvgImage = Properties.Resources.Cancel;
            this.btnCancel.ImageOptions.SvgImageSize = new Size(16, 16);
            this.btnCancel.Location = new Point(385, 299);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = ResourceStrings.GetString(19222);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.ImageOptions.SvgImage = Properties.Resources.Ok;
            this.btnOk.ImageOptions.SvgImageSize = new Size(16, 16);
            this.btnOk.Location = new Point(304, 299);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 30);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = ResourceStrings.GetString(47543);
            this.btnOk.Click += new EventHandler(this.simpleButton_Ok_Click);
            // 
            // textEdit_Replace
            // 
            this.textEdit_Replace.Location = new Point(80, 12);
            this.textEdit_Replace.Name = "textEdit_Replace";
            this.textEdit_Replace.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Replace.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.textEdit_Replace.Size = new Size(380, 20);
            this.textEdit_Replace.TabIndex = 0;
            // 
            // label_Replace
            // 
            this.label_Replace.Location = new Point(12, 15);
            this.label_Replace.Name = "label_Replace";
            this.label_Replace.Size = new Size(60, 14);
            this.label_Replace.TabIndex = 8;
            this.label_Replace.Text = ResourceStrings.GetString(65618);
            // 
            // label_Value
            // 
            this.label_Value.Location = new Point(12, 44);
            this.label_Value.Name = "label_Value";
            this.label_Value.Size = new Size(60, 14);
            this.label_Value.TabIndex = 9;
            this.label_Value.Text = ResourceStrings.GetString(67333);
            // 
            // memoEdit_Value
            // 
            this.memoEdit_Value.Location = new Point(80, 41);
            this.memoEdit_Value.Name = "memoEdit_Value";
            this.memoEdit_Value.Properties.ReadOnly = true;
            this.memoEdit_Value.Size = new Size(340, 100);
            this.memoEdit_Value.TabIndex = 1;
            // 
            // simpleButton_SelectValue
            // 
            this.simpleButton_SelectValue.Location = new Point(426, 41);
            this.simpleButton_SelectValue.Name = "simpleButton_SelectValue";
            this.simpleButton_SelectValue.Size = new Size(34, 23);
            this.simpleButton_SelectValue.TabIndex = 2;
            this.simpleButton_SelectValue.Text = ResourceStrings.GetString(15165);
            this.simpleButton_SelectValue.Click += new EventHandler(this.simpleButton_SelectValue_Click);
            // 
            // memoEdit_ValueMapping
            // 
            this.memoEdit_ValueMapping.Location = new Point(80, 176);
            this.memoEdit_ValueMapping.Name = "memoEdit_ValueMapping";
            this.memoEdit_ValueMapping.Properties.ReadOnly = true;
            this.memoEdit_ValueMapping.Size = new Size(340, 100);
            this.memoEdit_ValueMapping.TabIndex = 4;
            // 
            // label_ValueMapping
            // 
            this.label_ValueMapping.Location = new Point(12, 179);
            this.label_ValueMapping.Name = "label_ValueMapping";
            this.label_ValueMapping.Size = new Size(60, 14);
            this.label_ValueMapping.TabIndex = 10;
            this.label_ValueMapping.Text = ResourceStrings.GetString(67558);
            // 
            // simpleButton_SelectValueMapping
            // 
            this.simpleButton_SelectValueMapping.Location = new Point(426, 176);
            this.simpleButton_SelectValueMapping.Name = "simpleButton_SelectValueMapping";
            this.simpleButton_SelectValueMapping.Size = new Size(34, 23);
            this.simpleButton_SelectValueMapping.TabIndex = 5;
            this.simpleButton_SelectValueMapping.Text = ResourceStrings.GetString(15165);
            this.simpleButton_SelectValueMapping.Click += new EventHandler(this.simpleButton_SelectValueMapping_Click);
            // 
            // checkEdit_IsMapping
            // 
            this.checkEdit_IsMapping.Location = new Point(78, 150);
            this.checkEdit_IsMapping.Name = "checkEdit_IsMapping";
            this.checkEdit_IsMapping.Properties.Caption = ResourceStrings.GetString(67691);
            this.checkEdit_IsMapping.Size = new Size(200, 20);
            this.checkEdit_IsMapping.TabIndex = 3;
            // 
            // ExpressionEditorForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(484, 341);
            this.Controls.Add(this.checkEdit_IsMapping);
            this.Controls.Add(this.simpleButton_SelectValueMapping);
            this.Controls.Add(this.simpleButton_SelectValue);
            this.Controls.Add(this.textEdit_Replace);
            this.Controls.Add(this.label_ValueMapping);
            this.Controls.Add(this.label_Value);
            this.Controls.Add(this.label_Replace);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.memoEdit_ValueMapping);
            this.Controls.Add(this.memoEdit_Value);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpressionEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(67746);
            ((ISupportInitialize)(this.textEdit_Replace.Properties)).EndInit();
            ((ISupportInitialize)(this.memoEdit_Value.Properties)).EndInit();
            ((ISupportInitialize)(this.memoEdit_ValueMapping.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEdit_IsMapping.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created controls; the two memo edits are read-only and AcceptButton is btnOk,
        /// so Enter runs the OK validation.
        /// </summary>
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private TextEdit textEdit_Replace;
        private LabelControl label_Replace;
        private LabelControl label_Value;
        private MemoEdit memoEdit_Value;
        private SimpleButton simpleButton_SelectValue;
        private MemoEdit memoEdit_ValueMapping;
        private LabelControl label_ValueMapping;
        private SimpleButton simpleButton_SelectValueMapping;
        private CheckEdit checkEdit_IsMapping;
    }
}
