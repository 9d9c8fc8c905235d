/*
 * A modal dialog where the user picks a worksheet and assigns a letter to each of seven columns.
 * The caller fills SheetNameList, ResultSheetName and the Cols properties before showing it.
 * OnShown loads those values into the combo boxes. On OK, okButton_Click turns the letters back
 * into numbers, rejects an empty sheet or repeated columns, and sets DialogResult only when every
 * check passes. Texts set in the designer are replaced by localized strings right after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace App
{
    public sealed class ColumnMappingForm2 : DevExpress.XtraEditors.XtraForm
    {
        private List<string> sheetNameList;
        private string resultSheetName;
        private int colsIndex;
        private IContainer components;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private ComboBoxEdit sheetComboBox;
        private LabelControl label1;
        private ComboBoxEdit vtCodeComboBox;
        private LabelControl label2;
        private LabelControl label3;
        private ComboBoxEdit descComboBox;
        private LabelControl label4;
        private ComboBoxEdit unitComboBox;
        private LabelControl label5;
        private ComboBoxEdit quantityComboBox;
        private ComboBoxEdit indexComboBox;
        private ComboBoxEdit dmcCodeComboBox;
        private LabelControl label6;
        private LabelControl label7;
        private LabelControl label8;
        private ComboBoxEdit factorComboBox;
        /// <summary>
        /// Default column numbers that the caller can override through the properties before the
        /// form is shown; colsIndex has no initializer and starts at 0.
        /// </summary>
        private int colsDmcCode = EmbeddedPayload.GetConstant(76984);
        private int colsVtCode = EmbeddedPayload.GetConstant(76988);
        private int colsDesc = EmbeddedPayload.GetConstant(76992);
        private int colsQuantity = EmbeddedPayload.GetConstant(76996);
        private int colsUnit = EmbeddedPayload.GetConstant(77000);
        private int colsFactor = EmbeddedPayload.GetConstant(77004);
        public ColumnMappingForm2()
        {
            InitializeComponent();
            SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
            DialogResult = (DialogResult)EmbeddedPayload.GetConstant(77008);
            // Runs after InitializeComponent so the localized texts replace the ones the designer
            // code set.
            ApplyLocalizedTexts();
        }

        protected void ApplyLocalizedTexts()
        {
            Text = Localize(ResourceStrings.GetString(18927));
            this.label1.Text = Localize(ResourceStrings.GetString(18974));
            this.label2.Text = Localize(ResourceStrings.GetString(64351));
            this.label3.Text = Localize(ResourceStrings.GetString(158344));
            this.label4.Text = Localize(ResourceStrings.GetString(158357));
            this.label6.Text = Localize(ResourceStrings.GetString(9378));
            this.label5.Text = Localize(ResourceStrings.GetString(9525));
            this.label7.Text = Localize(ResourceStrings.GetString(9508));
            this.label8.Text = Localize(ResourceStrings.GetString(9848));
            this.okButton.Text = Localize(ResourceStrings.GetString(19062));
            this.cancelButton.Text = Localize(ResourceStrings.GetString(19071));
        }

        private static string Localize(string key)
        {
            // Passes the current language and the given key to a lookup and returns whatever text
            // it produces.
            return InstanceHolder0735.Invoke(Localizer.CurrentLanguage, key);
        }

        /// <summary>
        /// These properties are both input and output: OnShown reads them to preselect the combos,
        /// and okButton_Click overwrites them, so read them only after the dialog closes with a
        /// success result.
        /// </summary>
        public List<string> SheetNameList { get => sheetNameList; set => sheetNameList = value; }
        public string ResultSheetName { get => resultSheetName; set => resultSheetName = value; }
        public int ColsIndex { get => colsIndex; set => colsIndex = value; }
        public int ColsDmcCode { get => colsDmcCode; set => colsDmcCode = value; }
        public int ColsVtCode { get => colsVtCode; set => colsVtCode = value; }
        public int ColsDesc { get => colsDesc; set => colsDesc = value; }
        public int ColsQuantity { get => colsQuantity; set => colsQuantity = value; }
        public int ColsUnit { get => colsUnit; set => colsUnit = value; }
        public int ColsFactor { get => colsFactor; set => colsFactor = value; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The lists are filled when the form is shown, not in the constructor, so values the
            // caller sets after construction are still used.
            this.sheetComboBox.Properties.Items.AddRange(this.SheetNameList);
            this.sheetComboBox.EditValue = this.ResultSheetName;
            List<char> listColName = new List<char>();
            // Steps a char from a start constant up to an end constant, inclusive, to build the
            // column letters; the same list feeds all seven column combos.
            for (char index = (char)EmbeddedPayload.GetConstant(76280); index <= EmbeddedPayload.GetConstant(76288); index = (char)(index + EmbeddedPayload.GetConstant(76284)))
            {
                listColName.Add(index);
            }
            indexComboBox.Properties.Items.AddRange(listColName);
            dmcCodeComboBox.Properties.Items.AddRange(listColName);
            vtCodeComboBox.Properties.Items.AddRange(listColName);
            descComboBox.Properties.Items.AddRange(listColName);
            unitComboBox.Properties.Items.AddRange(listColName);
            quantityComboBox.Properties.Items.AddRange(listColName);
            factorComboBox.Properties.Items.AddRange(listColName);
            // Turns each stored column number into a letter by adding it to a base char code, so
            // each combo preselects the current mapping.
            indexComboBox.EditValue = (char)(EmbeddedPayload.GetConstant(76292) + this.ColsIndex);
            dmcCodeComboBox.EditValue = (char)(EmbeddedPayload.GetConstant(76296) + this.ColsDmcCode);
            vtCodeComboBox.EditValue = (char)(EmbeddedPayload.GetConstant(76300) + this.ColsVtCode);
            descComboBox.EditValue = (char)(EmbeddedPayload.GetConstant(76304) + this.ColsDesc);
            unitComboBox.EditValue = (char)(EmbeddedPayload.GetConstant(76308) + this.ColsUnit);
            quantityComboBox.EditValue = (char)(EmbeddedPayload.GetConstant(76312) + this.ColsQuantity);
            factorComboBox.EditValue = (char)(EmbeddedPayload.GetConstant(76316) + this.ColsFactor);
            this.sheetComboBox.Focus();
        }

        private bool AreAllDistinct(int[] values)
        {
            // The set keeps one copy of each value, so its count falls short of the array length
            // whenever any value repeats. For example, {1, 2, 2} gives a set of 2 against a length
            // of 3 and returns false; an empty array returns true.
            HashSet<int> oriValues = new HashSet<int>();
            foreach (int item in values)
            {
                if(!oriValues.Contains(item))
                {
                    oriValues.Add(item);
                }
            }
            return oriValues.Count==
                values.Length;
        }

        private void okButton_Click(object sender,EventArgs e)
        {
            // The as-cast yields null when nothing is selected; the check below rejects that and
            // an empty name, keeping the dialog open.
            this.ResultSheetName = sheetComboBox.EditValue as string;
            if(string.IsNullOrEmpty(this.ResultSheetName))
            {
                InstanceHolder1263.Show(Localize(ResourceStrings.GetString(19084)),
                    Localize(ResourceStrings.GetString(11312)),
                    (MessageBoxButtons)EmbeddedPayload.GetConstant(76328),(MessageBoxIcon)EmbeddedPayload.GetConstant(76332));
                return;
            }
            // Reverses the OnShown mapping by subtracting a base char code from each selected
            // letter to get the column number.
            this.ColsIndex = (char)indexComboBox.EditValue - EmbeddedPayload.GetConstant(76336);
            this.ColsDmcCode = (char)dmcCodeComboBox.EditValue - EmbeddedPayload.GetConstant(76340);
            this.ColsVtCode = (char)vtCodeComboBox.EditValue - EmbeddedPayload.GetConstant(76344);
            this.ColsDesc = (char)descComboBox.EditValue - EmbeddedPayload.GetConstant(76348);
            this.ColsUnit = (char)unitComboBox.EditValue - EmbeddedPayload.GetConstant(76352);
            this.ColsFactor = (char)factorComboBox.EditValue - EmbeddedPayload.GetConstant(76356);
            this.ColsQuantity = (char)quantityComboBox.EditValue - EmbeddedPayload.GetConstant(76360);
            // This first check covers the DMC-code column but not the VT-code column; the second
            // check swaps them, so each is tested against the other four columns but not against
            // each other.
            int[] checkDuplicateVal = new int[] {
               this.ColsIndex,this.ColsDmcCode,this.ColsDesc,this.ColsQuantity,this.ColsUnit,this.ColsFactor,
            };
            if (!AreAllDistinct(checkDuplicateVal))
            {
                InstanceHolder1263.Show(Localize(ResourceStrings.GetString(158370)),
                    Localize(ResourceStrings.GetString(11312)),
                    (MessageBoxButtons)EmbeddedPayload.GetConstant(76392),(MessageBoxIcon)EmbeddedPayload.GetConstant(76396));
                return;
            }
            int[] oriOrder = new int[] {
                this.ColsIndex,this.ColsVtCode,
                this.ColsDesc,this.ColsQuantity,
                this.ColsUnit,this.ColsFactor
            };
            if (!AreAllDistinct(oriOrder))
            {
                InstanceHolder1263.Show(Localize(ResourceStrings.GetString(158370)),
                    Localize(ResourceStrings.GetString(11312)),
                    (MessageBoxButtons)EmbeddedPayload.GetConstant(76428),(MessageBoxIcon)EmbeddedPayload.GetConstant(76432));
                return;
            }
            // Reached only when all checks pass; assigning DialogResult closes the modal form with
            // that result.
            this.DialogResult = (DialogResult)EmbeddedPayload.GetConstant(76436);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose, then lets the base
            // form release its own resources.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: the BeginInit/EndInit and SuspendLayout/ResumeLayout pairs bracket
        /// the property changes. AcceptButton and CancelButton tie Enter to the OK handler and
        /// Escape to the cancel button, whose own DialogResult closes the form without validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.sheetComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.vtCodeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.descComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.unitComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.quantityComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.indexComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dmcCodeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.factorComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vtCodeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.indexComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmcCodeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.factorComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            
            this.okButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.GetConstant(76440);
            this.okButton.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76444), EmbeddedPayload.GetConstant(76448));
            this.okButton.Name = ResourceStrings.GetString(14969);
            this.okButton.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76452), EmbeddedPayload.GetConstant(76456));
            this.okButton.TabIndex = EmbeddedPayload.GetConstant(76460);
            this.okButton.Text = ResourceStrings.GetString(19190);
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            
            this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.GetConstant(76464);
            this.cancelButton.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedPayload.GetConstant(76468);
            this.cancelButton.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76472), EmbeddedPayload.GetConstant(76476));
            this.cancelButton.Name = ResourceStrings.GetString(19197);
            this.cancelButton.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76480), EmbeddedPayload.GetConstant(76484));
            this.cancelButton.TabIndex = EmbeddedPayload.GetConstant(76488);
            this.cancelButton.Text = ResourceStrings.GetString(19222);
            
            this.sheetComboBox.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76492), EmbeddedPayload.GetConstant(76496));
            this.sheetComboBox.Name = ResourceStrings.GetString(19229);
            this.sheetComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.GetConstant(76508))});
            this.sheetComboBox.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)EmbeddedPayload.GetConstant(76512);
            this.sheetComboBox.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76516), EmbeddedPayload.GetConstant(76520));
            this.sheetComboBox.TabIndex = EmbeddedPayload.GetConstant(76524);

            this.label1.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76528), EmbeddedPayload.GetConstant(76532));
            this.label1.Name = ResourceStrings.GetString(19262);
            this.label1.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76536), EmbeddedPayload.GetConstant(76540));
            this.label1.TabIndex = EmbeddedPayload.GetConstant(76544);
            this.label1.Text = ResourceStrings.GetString(19305);
            
            this.vtCodeComboBox.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76548), EmbeddedPayload.GetConstant(76552));
            this.vtCodeComboBox.Name = ResourceStrings.GetString(158423);
            this.vtCodeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.GetConstant(76564))});
            this.vtCodeComboBox.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)EmbeddedPayload.GetConstant(76568);
            this.vtCodeComboBox.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76572), EmbeddedPayload.GetConstant(76576));
            this.vtCodeComboBox.TabIndex = EmbeddedPayload.GetConstant(76580);

            this.label2.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76584), EmbeddedPayload.GetConstant(76588));
            this.label2.Name = ResourceStrings.GetString(158460);
            this.label2.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76592), EmbeddedPayload.GetConstant(76596));
            this.label2.TabIndex = EmbeddedPayload.GetConstant(76600);
            this.label2.Text = ResourceStrings.GetString(158489);

            this.label3.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76604), EmbeddedPayload.GetConstant(76608));
            this.label3.Name = ResourceStrings.GetString(158496);
            this.label3.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76612), EmbeddedPayload.GetConstant(76616));
            this.label3.TabIndex = EmbeddedPayload.GetConstant(76620);
            this.label3.Text = ResourceStrings.GetString(158533);

            this.descComboBox.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76624), EmbeddedPayload.GetConstant(76628));
            this.descComboBox.Name = ResourceStrings.GetString(19497);
            this.descComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.GetConstant(76640))});
            this.descComboBox.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)EmbeddedPayload.GetConstant(76644);
            this.descComboBox.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76648), EmbeddedPayload.GetConstant(76652));
            this.descComboBox.TabIndex = EmbeddedPayload.GetConstant(76656);

            this.label4.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76660), EmbeddedPayload.GetConstant(76664));
            this.label4.Name = ResourceStrings.GetString(158544);
            this.label4.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76668), EmbeddedPayload.GetConstant(76672));
            this.label4.TabIndex = EmbeddedPayload.GetConstant(76676);
            this.label4.Text = ResourceStrings.GetString(158581);

            this.unitComboBox.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76680), EmbeddedPayload.GetConstant(76684));
            this.unitComboBox.Name = ResourceStrings.GetString(158596);
            this.unitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.GetConstant(76696))});
            this.unitComboBox.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)EmbeddedPayload.GetConstant(76700);
            this.unitComboBox.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76704), EmbeddedPayload.GetConstant(76708));
            this.unitComboBox.TabIndex = EmbeddedPayload.GetConstant(76712);

            this.label5.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76716), EmbeddedPayload.GetConstant(76720));
            this.label5.Name = ResourceStrings.GetString(158637);
            this.label5.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76724), EmbeddedPayload.GetConstant(76728));
            this.label5.TabIndex = EmbeddedPayload.GetConstant(76732);
            this.label5.Text = ResourceStrings.GetString(158670);

            this.quantityComboBox.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76736), EmbeddedPayload.GetConstant(76740));
            this.quantityComboBox.Name = ResourceStrings.GetString(158683);
            this.quantityComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.GetConstant(76752))});
            this.quantityComboBox.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)EmbeddedPayload.GetConstant(76756);
            this.quantityComboBox.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76760), EmbeddedPayload.GetConstant(76764));
            this.quantityComboBox.TabIndex = EmbeddedPayload.GetConstant(76768);
            
            this.indexComboBox.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76772), EmbeddedPayload.GetConstant(76776));
            this.indexComboBox.Name = ResourceStrings.GetString(158716);
            this.indexComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.GetConstant(76788))});
            this.indexComboBox.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)EmbeddedPayload.GetConstant(76792);
            this.indexComboBox.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76796), EmbeddedPayload.GetConstant(76800));
            this.indexComboBox.TabIndex = EmbeddedPayload.GetConstant(76804);

            this.dmcCodeComboBox.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76808), EmbeddedPayload.GetConstant(76812));
            this.dmcCodeComboBox.Name = ResourceStrings.GetString(158751);
            this.dmcCodeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.GetConstant(76824))});
            this.dmcCodeComboBox.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)EmbeddedPayload.GetConstant(76828);
            this.dmcCodeComboBox.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76832), EmbeddedPayload.GetConstant(76836));
            this.dmcCodeComboBox.TabIndex = EmbeddedPayload.GetConstant(76840);

            this.label6.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76844), EmbeddedPayload.GetConstant(76848));
            this.label6.Name = ResourceStrings.GetString(158790);
            this.label6.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76852), EmbeddedPayload.GetConstant(76856));
            this.label6.TabIndex = EmbeddedPayload.GetConstant(76860);
            this.label6.Text = ResourceStrings.GetString(14809);

            this.label7.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76864), EmbeddedPayload.GetConstant(76868));
            this.label7.Name = ResourceStrings.GetString(158823);
            this.label7.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76872), EmbeddedPayload.GetConstant(76876));
            this.label7.TabIndex = EmbeddedPayload.GetConstant(76880);
            this.label7.Text = ResourceStrings.GetString(49738);

            this.label8.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76884), EmbeddedPayload.GetConstant(76888));
            this.label8.Name = ResourceStrings.GetString(158864);
            this.label8.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76892), EmbeddedPayload.GetConstant(76896));
            this.label8.TabIndex = EmbeddedPayload.GetConstant(76900);
            this.label8.Text = ResourceStrings.GetString(147752);

            this.factorComboBox.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(76904), EmbeddedPayload.GetConstant(76908));
            this.factorComboBox.Name = ResourceStrings.GetString(158901);
            this.factorComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.GetConstant(76920))});
            this.factorComboBox.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)EmbeddedPayload.GetConstant(76924);
            this.factorComboBox.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(76928), EmbeddedPayload.GetConstant(76932));
            this.factorComboBox.TabIndex = EmbeddedPayload.GetConstant(76936);
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedPayload.ResolveFloat(76940), EmbeddedPayload.ResolveFloat(76944));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedPayload.GetConstant(76948);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(EmbeddedPayload.GetConstant(76952), EmbeddedPayload.GetConstant(76956));
            this.Controls.Add(this.quantityComboBox);
            this.Controls.Add(this.factorComboBox);
            this.Controls.Add(this.unitComboBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dmcCodeComboBox);
            this.Controls.Add(this.descComboBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.indexComboBox);
            this.Controls.Add(this.vtCodeComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.sheetComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedPayload.GetConstant(76960);
            this.MaximizeBox = EmbeddedPayload.GetConstant(76964) != 0;
            this.MinimizeBox = EmbeddedPayload.GetConstant(76968) != 0;
            this.Name = ResourceStrings.GetString(15083);
            StateHolder020.Invoke(this, EmbeddedPayload.GetConstant(76972) != 0);
            this.StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedPayload.GetConstant(76976);
            this.Text = ResourceStrings.GetString(19645);
            ((System.ComponentModel.ISupportInitialize)(this.sheetComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vtCodeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.indexComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmcCodeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.factorComboBox.Properties)).EndInit();
            this.ResumeLayout(EmbeddedPayload.GetConstant(76980) != 0);
            this.PerformLayout();
        }
    }
}
