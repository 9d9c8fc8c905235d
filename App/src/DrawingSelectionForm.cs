/*
 * Shows a modal dialog that gathers export choices: a parameter kind, an optional drawing, a list
 * of code tags and an extend-to-downline flag. The caller must set DxGroups (and may set
 * ExtendToDownlineVisible) before showing it, because OnLoad walks those groups to fill the
 * drawing list and collect the custom titles. The ellipsis button opens a TreeSelectionForm over
 * those titles and writes the checked ones into the read-only label box. OK copies the control
 * values into the public read-only properties and closes with DialogResult.OK. Cancel closes
 * through the button's own DialogResult and leaves those properties untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace App
{
    public sealed class DrawingSelectionForm : XtraForm
    {
        /// <summary>
        /// Source tree read in OnLoad. It must be non-null by then, or the foreach there throws.
        /// </summary>
        private List<NodeItem> m_DxGroups;
        private Drawing2 m_SelectedDrawing;
        /// <summary>
        /// Stays null unless OK parses at least one code, or the tree selection dialog is
        /// confirmed.
        /// </summary>
        private List<string> m_HashTags;
        private CommandKind m_ParamFactor;
        private bool m_ExtendToDownlineVisible;//是否显示导出相关联物件选项
        private bool m_IsExtendToDownline;//是否导出相关联物件
        /// <summary>
        /// Distinct, non-empty custom titles gathered in OnLoad and bound to the tree selection
        /// dialog.
        /// </summary>
        private List<string> m_customTitleList;
        private List<FactorItem> m_FactorItems;
        private IContainer components = null;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private ComboBoxEdit cmbSelectDrawing;
        private LabelControl lblE2;
        private CheckEdit cbxAutoCalc;
        private GroupControl groupControl1;
        private ComboBoxEdit cbxParamFactor;
        private ButtonEdit txtLabel;
        private LabelControl lblTitle;
        private LabelControl lblLabel;
        public DrawingSelectionForm()
        {
            m_customTitleList = new List<string>();
            
            // The order matters, because OnLoad preselects by position: index 8 is UnitWeight.
            var factorItems = new List<FactorItem>();
            factorItems.Add(new FactorItem(CommandKind.WaterPipe));
            factorItems.Add(new FactorItem(CommandKind.ProductId));
            factorItems.Add(new FactorItem(CommandKind.Thread));
            factorItems.Add(new FactorItem(CommandKind.ItemNo));
            factorItems.Add(new FactorItem(CommandKind.PartNo));
            factorItems.Add(new FactorItem(CommandKind.SystemName));
            factorItems.Add(new FactorItem(CommandKind.Size));
            factorItems.Add(new FactorItem(CommandKind.TotalWeight));
            factorItems.Add(new FactorItem(CommandKind.UnitWeight));
            factorItems.Add(new FactorItem(CommandKind.FrontType));
            factorItems.Add(new FactorItem(CommandKind.FrontLength));
            factorItems.Add(new FactorItem(CommandKind.TailType));
            factorItems.Add(new FactorItem(CommandKind.TailLength));
            factorItems.Add(new FactorItem(CommandKind.KeywayType));
            factorItems.Add(new FactorItem(CommandKind.KeywayLength));
            m_FactorItems = factorItems;
            // Controls exist only after InitializeComponent, so ApplyLocalizedTexts must run after
            // it; it overwrites the designer texts.
            this.InitializeComponent();
            this.Font = DevExpress.Utils.AppearanceObject.DefaultFont;
            this.DialogResult = DialogResult.None;
            ApplyLocalizedTexts();
        }
        protected Localizer Texts
        {
            get { return Localizer.Current; }
        }

        /// <summary>
        /// Sender's DxGroups
        /// </summary>
        public List<NodeItem> DxGroups
        {
            get
            {
                return m_DxGroups;
            }
            set
            {
                m_DxGroups = value;
            }
        }
        
        /// <summary>
        /// current drawing
        /// </summary>
        public Drawing2 SelectedDrawing
        {
            get { return m_SelectedDrawing; }
            private set { m_SelectedDrawing = value; }
        }        

        /// <summary>
        /// get hash tag to export
        /// </summary>
        public List<string> HashTags
        {
            get { return m_HashTags; }
            private set { m_HashTags = value; }
        }

        /// <summary>
        /// 該明細表計算參數Parameter
        /// </summary>
        public CommandKind ParamFactor
        {
            get { return m_ParamFactor; }
            private set { m_ParamFactor = value; }
        }

        /// <summary>
        /// 最後可以決定是否要選擇擴增到下層相關聯選項
        /// </summary>
        public bool ExtendToDownlineVisible
        {
            get { return m_ExtendToDownlineVisible; }
            set { m_ExtendToDownlineVisible = value; }
        }

        /// <summary>
        /// show in result,if reload
        /// </summary>
        public bool IsExtendToDownline
        {
            get { return m_IsExtendToDownline; }
            private set { m_IsExtendToDownline = value; }
        }

        #region helper
        /// <summary>
        /// Replaces the designer texts of the form, labels, checkbox and buttons. lblTitle is not
        /// included, so it keeps its designer text.
        /// </summary>
        protected void ApplyLocalizedTexts()
        {
            this.Text = Localize(ResourceStrings.GetString(10563));
            lblE2.Text = Localize(ResourceStrings.GetString(10588));
            groupControl1.Text = Localize(ResourceStrings.GetString(64418));
            lblLabel.Text = Localize(ResourceStrings.GetString(64449));
            cbxAutoCalc.Text = Localize(ResourceStrings.GetString(10625));
            btnOk.Text = Localize(ResourceStrings.GetString(19062));
            btnCancel.Text = Localize(ResourceStrings.GetString(19071));
        }

        /// <summary>
        /// Uses the resource string as a lookup key into Localizer.Default.
        /// </summary>
        private static string Localize(string key)
        {
            return Localizer.Default.GetText(key);
        }
        #endregion
        protected override void OnLoad(EventArgs e)
        {
            cmbSelectDrawing.Properties.Items.AddRange(m_FactorItems);
            cmbSelectDrawing.SelectedItem = m_FactorItems[8];
            cmbSelectDrawing.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The checkbox starts from IsExtendToDownline, which only btnOk_Click sets, so it is
            // false until an earlier OK on this instance. If this checks the box, CheckedChanged
            // disables cmbSelectDrawing.
            cbxAutoCalc.Visible = ExtendToDownlineVisible;
            cbxAutoCalc.Checked = IsExtendToDownline;

            // Keyed by hash tag, so a tag that repeats keeps only the last drawing seen. The title
            // dictionary serves only as a duplicate filter.
            var drawingDict = new Dictionary<string, Drawing2>();
            var customTitleDict = new Dictionary<string, string>();
            // A null DrawingItem sits at index 0 as the "no drawing" choice and shows the
            // placeholder text.
            cbxParamFactor.Properties.Items.Add(new DrawingItem(null));
            foreach (var item in DxGroups)
            {
                foreach (var itemChild in item.Children)
                {
                    // Children without a drawing add no entry, but their custom titles are still
                    // collected below.
                    if (itemChild.Drawing != null)
                    {
                        drawingDict[itemChild.HashTag] = itemChild.Drawing;
                    }

                    foreach (var customTitle in itemChild.CustomTitles)
                    {
                        if (!string.IsNullOrEmpty(customTitle))
                        {
                            customTitleDict[customTitle] = customTitle;
                        }
                    }
                }
            }
            this.m_customTitleList = customTitleDict.Keys.ToList();

            this.cbxParamFactor.Properties.Items.AddRange(
                drawingDict.Select(pair => new DrawingItem(pair.Value)).ToList());
            // Selecting index 0 fires SelectedIndexChanged, which sets SelectedDrawing to null
            // from the placeholder.
            this.cbxParamFactor.SelectedIndex = 0;
            this.txtLabel.Text = string.Empty;
            base.OnLoad(e);

        }


        /// <summary>
        /// Pre-checks the codes parsed from the current text. On OK it joins the checked titles
        /// with no separator, for example "A" and "B" become "AB". btnOk_Click later replaces
        /// HashTags by parsing that text again.
        /// </summary>
        private void txtLabel_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (TreeSelectionForm selectForm = new TreeSelectionForm())
            {
                selectForm.Text = Localize(ResourceStrings.GetString(64470));
                selectForm.BindingList = m_customTitleList;

                string Label;
                List<string> CodeOrder;

                if (PageItem.ParseInput(txtLabel.Text, out CodeOrder, out Label))
                {
                    selectForm.CheckedItems = CodeOrder;
                }
                if (selectForm.ShowDialog() == DialogResult.OK)
                {
                    this.txtLabel.Text = string.Join("", selectForm.CheckedItems.Cast<string>());
                    this.HashTags = selectForm.CheckedItems.Cast<string>().ToList();
                }
            }
        }

        private void cbxParamFactor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every item in this combo is a DrawingItem, so the cast yields the wrapped drawing,
            // or null for the placeholder.
            this.SelectedDrawing = (cbxParamFactor.SelectedItem as DrawingItem).Item;
        }

        private void cbxAutoCalc_CheckedChanged(object sender, EventArgs e)
        {
            // Only disables the combo. btnOk_Click still reads its selection into ParamFactor.
            cmbSelectDrawing.Enabled = !cbxAutoCalc.Checked;
        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            // The values are read in this order. ParamFactor takes the combo selection even when
            // the combo is disabled.
            this.ParamFactor = (cmbSelectDrawing.SelectedItem as FactorItem).Kind;
            this.SelectedDrawing = (cbxParamFactor.SelectedItem as DrawingItem).Item;
            // HashTags is cleared first, so it stays null unless parsing succeeds with at least
            // one code.
            this.HashTags = null;

            string Label;
            List<string> CodeOrder;

            if (PageItem.ParseInput(txtLabel.Text, out CodeOrder, out Label))
            {
                // An empty list is left out, so HashTags stays null in that case.
                if (CodeOrder.Count > 0)
                {
                    this.HashTags = CodeOrder;
                }
            }
            // DialogResult.OK closes the modal form. Until then, nothing here sets a result.
            this.IsExtendToDownline = cbxAutoCalc.Checked;
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Frees the designer component container before the base form disposal.
        /// </summary>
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
        /// Designer layout. It wires the OK, checkbox, drawing combo and ellipsis handlers.
        /// AcceptButton and CancelButton map Enter and Esc to btnOk and btnCancel. Most texts set
        /// here are replaced by ApplyLocalizedTexts.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmbSelectDrawing = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblE2 = new DevExpress.XtraEditors.LabelControl();
            this.cbxAutoCalc = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cbxParamFactor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtLabel = new DevExpress.XtraEditors.ButtonEdit();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelectDrawing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAutoCalc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxParamFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(37, 156);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(92, 33);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(199, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 33);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // cmbSelectDrawing
            // 
            this.cmbSelectDrawing.Location = new System.Drawing.Point(81, 35);
            this.cmbSelectDrawing.Name = "cmbSelectDrawing";
            this.cmbSelectDrawing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSelectDrawing.Properties.DropDownRows = 10;
            this.cmbSelectDrawing.Size = new System.Drawing.Size(278, 22);
            this.cmbSelectDrawing.TabIndex = 9;
            // 
            // lblE2
            // 
            this.lblE2.Location = new System.Drawing.Point(11, 38);
            this.lblE2.Name = "lblE2";
            this.lblE2.Size = new System.Drawing.Size(60, 16);
            this.lblE2.TabIndex = 9;
            this.lblE2.Text = "Rel Layout";
            // 
            // cbxAutoCalc
            // 
            this.cbxAutoCalc.Location = new System.Drawing.Point(29, 21);
            this.cbxAutoCalc.Name = "cbxAutoCalc";
            this.cbxAutoCalc.Properties.Caption = "AutoCalc";
            this.cbxAutoCalc.Size = new System.Drawing.Size(335, 20);
            this.cbxAutoCalc.TabIndex = 11;
            this.cbxAutoCalc.CheckedChanged += new System.EventHandler(this.cbxAutoCalc_CheckedChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cbxParamFactor);
            this.groupControl1.Controls.Add(this.txtLabel);
            this.groupControl1.Controls.Add(this.lblTitle);
            this.groupControl1.Controls.Add(this.lblLabel);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(382, 208);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "匯出選擇";
            // 
            // cbxParamFactor
            // 
            this.cbxParamFactor.Location = new System.Drawing.Point(81, 62);
            this.cbxParamFactor.Name = "cbxParamFactor";
            this.cbxParamFactor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxParamFactor.Properties.DropDownRows = 10;
            this.cbxParamFactor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxParamFactor.Size = new System.Drawing.Size(278, 22);
            this.cbxParamFactor.TabIndex = 11;
            this.cbxParamFactor.SelectedIndexChanged += new System.EventHandler(this.cbxParamFactor_SelectedIndexChanged);
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(81, 25);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtLabel.Properties.ReadOnly = true;
            this.txtLabel.Size = new System.Drawing.Size(278, 22);
            this.txtLabel.TabIndex = 4;
            this.txtLabel.ToolTip = ResourceStrings.GetString(55659);
            this.txtLabel.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtLabel_ButtonClick);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(11, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(58, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "設定標籤傳";
            // 
            // lblLabel
            // 
            this.lblLabel.Location = new System.Drawing.Point(11, 65);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(63, 16);
            this.lblLabel.TabIndex = 10;
            this.lblLabel.Text = "計算參數表";
            // 
            // DrawingSelectionForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(386, 220);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.cbxAutoCalc);
            this.Controls.Add(this.cmbSelectDrawing);
            this.Controls.Add(this.lblE2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.GetString(15083);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "產生報表";
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelectDrawing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAutoCalc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxParamFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Wraps a drawing for the combo box so that ToString controls the displayed text. A null
        /// item stands for "no drawing".
        /// </summary>
        private sealed class DrawingItem
        {
            private Drawing2 m_Item;

            public DrawingItem(Drawing2 item)
            {
                Item = item;
            }

            public Drawing2 Item
            {
                get { return m_Item; }
                set { m_Item = value; }
            }

            public override string ToString()
            {
                // A real drawing shows its Name. The placeholder shows two fixed resource strings
                // around a localized middle part.
                if (Item != null)
                {
                    return Item.Name;
                }
                return string.Concat(ResourceStrings.GetString(235004), Localize(ResourceStrings.GetString(55129)), ResourceStrings.GetString(235011));
            }
        }
    }
}
