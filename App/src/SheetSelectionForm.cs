/*
 * A modal dialog where the user picks a sheet name from a list supplied by the caller, plus three
 * zero-based column indexes shown as the letters A to Z. The caller sets SheetNameList,
 * ResultSheetName and the three Cols properties before showing the form. OnShown fills the combo
 * boxes from them. The OK handler validates the choices, writes them back and sets DialogResult to
 * OK only when a sheet is chosen and the three columns differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace App
{
    public sealed class SheetSelectionForm : DevExpress.XtraEditors.XtraForm
    {
        List<string> _SheetNameList;
        string _ResultSheetName;
        /// <summary>
        /// Zero-based column index; left unset it is 0, which shows as letter A.
        /// </summary>
        int _cols_code;
        /// <summary>
        /// Defaults are 2 and 3, which show as letters C and D.
        /// </summary>
        int _cols_desc = 0x0002;
        int _cols_image = 0x0003;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_SheetName;
        private DevExpress.XtraEditors.LabelControl lbl_SheetName;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_code;
        private DevExpress.XtraEditors.LabelControl lbl_code;
        private DevExpress.XtraEditors.LabelControl lbl_desc;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_desc;
        private DevExpress.XtraEditors.LabelControl lbl_image;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_image;

        public SheetSelectionForm()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.AppIcon;
            // Cancel is the default, so closing the window any other way than a valid OK reports
            // Cancel.
            this.DialogResult = DialogResult.Cancel;
            ApplyCaptions();
        }

        protected void ApplyCaptions()
        {
            // These captions replace the texts set in InitializeComponent, so this must run after
            // it.
            this.Text = Translate(ResourceStrings.GetString(18927));
            lbl_SheetName.Text = Translate(ResourceStrings.GetString(18974));
            lbl_code.Text = Translate(ResourceStrings.GetString(18997));
            lbl_desc.Text = Translate(ResourceStrings.GetString(19018));
            lbl_image.Text = Translate(ResourceStrings.GetString(19039));
            btn_OK.Text = Translate(ResourceStrings.GetString(19062));
            btn_Cancel.Text = Translate(ResourceStrings.GetString(19071));
        }

        private static string Translate(string text)
        {
            return Localizer.Translate(Localizer.Language, text);
        }

        public List<string> SheetNameList { get => _SheetNameList; set => _SheetNameList = value; }
        public string ResultSheetName { get => _ResultSheetName; set => _ResultSheetName = value; }
        public int ColsCode { get => _cols_code; set => _cols_code = value; }
        public int ColsDesc { get => _cols_desc; set => _cols_desc = value; }
        public int ColsImage { get => _cols_image; set => _cols_image = value; }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The lists are filled here rather than in the constructor, so the caller's properties
            // must be set before the form is shown.
            cmb_SheetName.Properties.Items.AddRange(SheetNameList);
            cmb_SheetName.SelectedItem = ResultSheetName;


            List<char> cols = new List<char>();
            for(char col='A';col<='Z';col=(char)(col+1))
            {
                cols.Add(col);
            }

            List<char> cols3 = cols.ToList();
            cols3[23] = 'X';

            cmb_code.Properties.Items.AddRange(cols); 
            cmb_desc.Properties.Items.AddRange(cols);
            cmb_image.Properties.Items.AddRange(cols3);
            // An index maps to a letter by offset from 'A': with the defaults, 0 gives 'A', 2
            // gives 'C' and 3 gives 'D'.
            cmb_code.SelectedItem= (char)( 'A' +ColsCode);
            cmb_desc.SelectedItem = (char)( 'A' +  ColsDesc);
            cmb_image.SelectedItem = (char)( 'A' + ColsImage);

            cmb_SheetName.Focus();
        }

        /// <summary>
        /// ÅÐ¶ÏÊÇ·ñÓÐÖØ¸´Ê¹ÓÃÁÐ
        /// </summary>
        /// <param name="colIndexs"></param>
        /// <returns></returns>
        bool CheckDuplicate(int[] colIndexs)
        {
            HashSet<int> hashset = new HashSet<int>();

            foreach (int index in colIndexs)
            {
                if(!hashset.Contains(index))
                {
                    hashset.Add(index);
                }
            }

            // The set holds each index once, so any repeat leaves it smaller than the array. For
            // example, {0, 2, 2} gives a set of two against a length of three, so the result is
            // false.
            return hashset.Count == colIndexs.Length;
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            // The "as" cast gives null when nothing is selected, and the empty check below catches
            // that.
            ResultSheetName = cmb_SheetName.SelectedItem as string;

            if (string.IsNullOrEmpty(ResultSheetName))
            {
                MessageBox.Show(Translate("ÇëÑ¡Ôñ£¡"), Translate("ÌáÊ¾"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // This reverses the mapping from OnShown: 'C' minus 'A' gives 2.
            ColsCode = (char)cmb_code.SelectedItem-'A';
            ColsDesc = (char)cmb_desc.SelectedItem-'A';
            // An unset image column (below 0) shows no letter, so it is kept as it was given.
            ColsImage = cmb_image.SelectedItem is char image ? image-'A' : ColsImage;
            int[] index = new int[3] { ColsCode, ColsDesc, ColsImage };
            // The code, description and image columns must all differ; on failure the dialog stays
            // open with the earlier values already written back.
            if (!CheckDuplicate(index))
            {
                MessageBox.Show(Translate("ÁÐÓÐÖØ¸´Ê¹ÓÃ£¡"), Translate("ÌáÊ¾"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
                

            // Setting DialogResult on a modal form closes it; the error paths above return without
            // it, so the form stays open.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btn_OK runs Button2_Click for validation. btn_Cancel closes the dialog directly through
        /// its own DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmb_SheetName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_SheetName = new DevExpress.XtraEditors.LabelControl();
            this.cmb_code = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_code = new DevExpress.XtraEditors.LabelControl();
            this.lbl_desc = new DevExpress.XtraEditors.LabelControl();
            this.cmb_desc = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_image = new DevExpress.XtraEditors.LabelControl();
            this.cmb_image = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_SheetName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_code.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_desc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_image.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Location = new System.Drawing.Point(112, 168);
            this.btn_OK.Name = ResourceStrings.GetString(14969);
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.Text = ResourceStrings.GetString(19190);
            this.btn_OK.Click += new System.EventHandler(this.Button2_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(197, 168);
            this.btn_Cancel.Name = ResourceStrings.GetString(19197);
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = ResourceStrings.GetString(19222);
            // 
            // cmb_SheetName
            // 
            this.cmb_SheetName.Location = new System.Drawing.Point(112, 20);
            this.cmb_SheetName.Name = ResourceStrings.GetString(19229);
            this.cmb_SheetName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_SheetName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_SheetName.Size = new System.Drawing.Size(160, 20);
            this.cmb_SheetName.TabIndex = 1;
            // 
            // lbl_SheetName
            // 
            this.lbl_SheetName.Location = new System.Drawing.Point(20, 23);
            this.lbl_SheetName.Name = ResourceStrings.GetString(19262);
            this.lbl_SheetName.Size = new System.Drawing.Size(80, 14);
            this.lbl_SheetName.TabIndex = 0;
            this.lbl_SheetName.Text = ResourceStrings.GetString(19305);
            // 
            // cmb_code
            // 
            this.cmb_code.Location = new System.Drawing.Point(112, 55);
            this.cmb_code.Name = ResourceStrings.GetString(19342);
            this.cmb_code.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_code.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_code.Size = new System.Drawing.Size(160, 20);
            this.cmb_code.TabIndex = 3;
            // 
            // lbl_code
            // 
            this.lbl_code.Location = new System.Drawing.Point(20, 58);
            this.lbl_code.Name = ResourceStrings.GetString(19375);
            this.lbl_code.Size = new System.Drawing.Size(80, 14);
            this.lbl_code.TabIndex = 2;
            this.lbl_code.Text = ResourceStrings.GetString(19420);
            // 
            // lbl_desc
            // 
            this.lbl_desc.Location = new System.Drawing.Point(20, 93);
            this.lbl_desc.Name = ResourceStrings.GetString(19433);
            this.lbl_desc.Size = new System.Drawing.Size(80, 14);
            this.lbl_desc.TabIndex = 4;
            this.lbl_desc.Text = ResourceStrings.GetString(19478);
            // 
            // cmb_desc
            // 
            this.cmb_desc.Location = new System.Drawing.Point(112, 90);
            this.cmb_desc.Name = ResourceStrings.GetString(19497);
            this.cmb_desc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_desc.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_desc.Size = new System.Drawing.Size(160, 20);
            this.cmb_desc.TabIndex = 5;
            // 
            // lbl_image
            // 
            this.lbl_image.Location = new System.Drawing.Point(20, 128);
            this.lbl_image.Name = ResourceStrings.GetString(19530);
            this.lbl_image.Size = new System.Drawing.Size(80, 14);
            this.lbl_image.TabIndex = 6;
            this.lbl_image.Text = ResourceStrings.GetString(19577);
            // 
            // cmb_image
            // 
            this.cmb_image.Location = new System.Drawing.Point(112, 125);
            this.cmb_image.Name = ResourceStrings.GetString(19610);
            this.cmb_image.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_image.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_image.Size = new System.Drawing.Size(160, 20);
            this.cmb_image.TabIndex = 7;
            // 
            // SheetSelectionForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(292, 208);
            this.Controls.Add(this.cmb_image);
            this.Controls.Add(this.cmb_desc);
            this.Controls.Add(this.lbl_image);
            this.Controls.Add(this.cmb_code);
            this.Controls.Add(this.lbl_desc);
            this.Controls.Add(this.cmb_SheetName);
            this.Controls.Add(this.lbl_code);
            this.Controls.Add(this.lbl_SheetName);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.GetString(15083);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(19645);
            ((System.ComponentModel.ISupportInitialize)(this.cmb_SheetName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_code.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_desc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_image.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
