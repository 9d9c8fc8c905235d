using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;


namespace App
{

    public sealed class ItemEditForm : DevExpress.XtraEditors.XtraForm
    {
        private bool isAddNew;
        private bool isFirstOne;
        private LibraryItem dxLibItem;
        private IContainer components;
        private LabelControl lblName;
        private TextEdit txtName;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private GroupControl grpItem;
        private LabelControl lblCode;
        private LabelControl lblRemark;
        private MemoEdit memRemark;
        private TextEdit txtCode;
        private GroupControl grpTime;
        private LabelControl lblModifyTime;
        private LabelControl lblCreateTime;
        private LabelControl lblCreateTimeCaption;
        private LabelControl lblModifyTimeCaption;
        private TextEdit txtOrder;
        private LabelControl lblHint;
        private LabelControl lblOrder;
        public ItemEditForm()
        {
            this.InitializeComponent();
            this.Font = AppearanceObject.DefaultFont;
            this.DialogResult = DialogResult.OK;
            this.ApplyCaptions();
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
        public bool IsFirstOne
        {
            get
            {
                return this.isFirstOne;
            }
            set
            {
                this.isFirstOne = value;
            }
        }
        public LibraryItem TheDxLibItem
        {
            get
            {
                return this.dxLibItem;
            }
            set
            {
                this.dxLibItem = value;
            }
        }
        protected void ApplyCaptions()
        {
            this.grpItem.Text = Localize(ResourceStrings.GetString(52288));
            this.grpTime.Text = Localize(ResourceStrings.GetString(47181));
            this.lblName.Text = Localize(ResourceStrings.GetString(52311));
            this.lblCode.Text = Localize(ResourceStrings.GetString(52334));
            this.lblHint.Text = Localize(ResourceStrings.GetString(52357));
            this.lblOrder.Text = Localize(ResourceStrings.GetString(52380));
            this.lblRemark.Text = Localize(ResourceStrings.GetString(9378));
            this.lblModifyTimeCaption.Text = Localize(ResourceStrings.GetString(47495));
            this.lblCreateTimeCaption.Text = Localize(ResourceStrings.GetString(47518));
            this.btnCancel.Text = Localize(ResourceStrings.GetString(19071));
        }
        private static string Localize(string key)
        {
            return Localizer.ResourceManager.GetString(key).Replace(ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
        }
        protected override void OnLoad(EventArgs e)
        {
            EntryRoot library = this.TheDxLibItem.Owner;
            DocumentInfo info = this.TheDxLibItem.Info;
            string title;
            if (!this.IsAddNew)
            {
                title = string.Format(Localize(ResourceStrings.GetString(52417)), library.Name, info.Name);
            }
            else
            {
                title = (this.IsFirstOne ? Localize(ResourceStrings.GetString(52471)) : Localize(ResourceStrings.GetString(52450)));
            }
            this.Text = title;
            this.btnOk.Text = this.IsAddNew ? Localize(ResourceStrings.GetString(52450)) : Localize(ResourceStrings.GetString(47685));
            Size size = this.lblName.Size;
            int num = size.Height * 300 / 360;
            if (this.IsAddNew)
            {
                this.grpTime.Visible = false;
                size = this.grpTime.Size;
                int num2 = size.Height + num;
                this.Size = new Size(this.Size.Width, this.Size.Height - num2);
            }
            this.txtCode.Enabled = this.IsAddNew;
            base.OnLoad(e);
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            DocumentInfo info = this.TheDxLibItem.Info;
            this.txtName.Text = info.Name;
            this.txtCode.Text = info.Code;
            this.memRemark.Text = info.Remark;
            this.txtOrder.EditValue = info.Order;
            DateTime time = info.CreateTime;
            this.lblCreateTime.Text = time.ToString(ResourceStrings.GetString(10213));
            time = info.ModifyTime;
            this.lblModifyTime.Text = time.ToString(ResourceStrings.GetString(10213));
        }
        private void txtName_Validated(object sender, EventArgs e)
        {
            if (!this.IsAddNew)
            {
                return;
            }
            this.txtCode.EditValue = Localizer.ToSpellCode(this.txtName.Text, false);
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            EntryRoot library = this.TheDxLibItem.Owner;
            DocumentInfo info = this.TheDxLibItem.Info;
            if (string.IsNullOrEmpty(this.txtName.Text.Trim()))
            {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(52502)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (this.IsAddNew)
            {
                string text = this.txtCode.Text.Trim();
                if (string.IsNullOrEmpty(text))
                {
                    XtraMessageBox.Show(string.Format(Localize(ResourceStrings.GetString(52547)), text), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                string error;
                bool flag = string.IsNullOrEmpty(error = Localizer.CheckCode(text));
                if (!flag)
                {
                    XtraMessageBox.Show(string.Format(Localize(ResourceStrings.GetString(52574)), error), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (library.Items.ContainsKey(text))
                {
                    XtraMessageBox.Show(string.Format(Localize(ResourceStrings.GetString(52599)), text), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                info.Code = text;
            }
            int num = Convert.ToInt32(this.txtOrder.EditValue);
            if (num < 0)
            {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(52662)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            info.Order = num;
            info.Name = this.txtName.Text.Trim();
            info.Remark = this.memRemark.Text;
            this.DialogResult = DialogResult.OK;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.lblName = new LabelControl();
            this.txtName = new TextEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.grpItem = new GroupControl();
            this.txtOrder = new TextEdit();
            this.lblOrder = new LabelControl();
            this.lblHint = new LabelControl();
            this.memRemark = new MemoEdit();
            this.lblRemark = new LabelControl();
            this.txtCode = new TextEdit();
            this.lblCode = new LabelControl();
            this.grpTime = new GroupControl();
            this.lblModifyTime = new LabelControl();
            this.lblCreateTime = new LabelControl();
            this.lblCreateTimeCaption = new LabelControl();
            this.lblModifyTimeCaption = new LabelControl();
            ((ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((ISupportInitialize)(this.grpItem)).BeginInit();
            this.grpItem.SuspendLayout();
            ((ISupportInitialize)(this.txtOrder.Properties)).BeginInit();
            ((ISupportInitialize)(this.memRemark.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((ISupportInitialize)(this.grpTime)).BeginInit();
            this.grpTime.SuspendLayout();
            this.SuspendLayout();
            this.lblName.Location = new Point(20, 28);
            this.lblName.Name = ResourceStrings.GetString(52693);
            this.lblName.Size = new Size(86, 21);
            this.lblName.TabIndex = 1;
            this.lblName.Text = ResourceStrings.GetString(52732);
            this.txtName.Location = new Point(113, 20);
            this.txtName.Name = ResourceStrings.GetString(52757);
            this.txtName.Size = new Size(81, 21);
            this.txtName.TabIndex = 0;
            this.txtName.Validated += new EventHandler(this.txtName_Validated);
            this.btnOk.Anchor = AnchorStyles.Bottom;
            this.btnOk.Location = new Point(129, 232);
            this.btnOk.Name = ResourceStrings.GetString(52048);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = ResourceStrings.GetString(52786);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(211, 232);
            this.btnCancel.Name = ResourceStrings.GetString(19197);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = ResourceStrings.GetString(19222);
            this.grpItem.Controls.Add(this.txtOrder);
            this.grpItem.Controls.Add(this.lblOrder);
            this.grpItem.Controls.Add(this.lblHint);
            this.grpItem.Controls.Add(this.memRemark);
            this.grpItem.Controls.Add(this.lblRemark);
            this.grpItem.Controls.Add(this.txtCode);
            this.grpItem.Controls.Add(this.txtName);
            this.grpItem.Controls.Add(this.lblCode);
            this.grpItem.Controls.Add(this.lblName);
            this.grpItem.Location = new Point(173, 12);
            this.grpItem.Name = ResourceStrings.GetString(52819);
            this.grpItem.Size = new Size(230, 185);
            this.grpItem.TabIndex = 2;
            this.grpItem.Text = ResourceStrings.GetString(52866);
            this.txtOrder.EditValue = ResourceStrings.GetString(13768);
            this.txtOrder.Location = new Point(132, 40);
            this.txtOrder.Name = ResourceStrings.GetString(52899);
            this.txtOrder.Properties.Mask.EditMask = ResourceStrings.GetString(52936);
            this.txtOrder.Properties.Mask.MaskType = MaskType.Simple;
            this.txtOrder.Size = new Size(79, 21);
            this.txtOrder.TabIndex = 0;
            this.lblOrder.Location = new Point(20, 52);
            this.lblOrder.Name = ResourceStrings.GetString(52941);
            this.lblOrder.Size = new Size(86, 21);
            this.lblOrder.TabIndex = 1;
            this.lblOrder.Text = ResourceStrings.GetString(53000);
            this.lblHint.Location = new Point(20, 144);
            this.lblHint.Name = ResourceStrings.GetString(53061);
            this.lblHint.Size = new Size(81, 21);
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = ResourceStrings.GetString(53108);
            this.memRemark.Location = new Point(132, 100);
            this.memRemark.Name = ResourceStrings.GetString(53131);
            this.memRemark.Size = new Size(85, 61);
            this.memRemark.TabIndex = 0;
            this.lblRemark.Location = new Point(20, 100);
            this.lblRemark.Name = ResourceStrings.GetString(53154);
            this.lblRemark.Size = new Size(86, 21);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = ResourceStrings.GetString(14809);
            this.txtCode.Location = new Point(20, 12);
            this.txtCode.Name = ResourceStrings.GetString(53187);
            this.txtCode.Properties.Mask.EditMask = ResourceStrings.GetString(53206);
            this.txtCode.Properties.Mask.MaskType = MaskType.Simple;
            this.txtCode.Size = new Size(79, 21);
            this.txtCode.TabIndex = 0;
            this.lblCode.Location = new Point(20, 122);
            this.lblCode.Name = ResourceStrings.GetString(53213);
            this.lblCode.Size = new Size(84, 21);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = ResourceStrings.GetString(53248);
            this.grpTime.Controls.Add(this.lblModifyTime);
            this.grpTime.Controls.Add(this.lblCreateTime);
            this.grpTime.Controls.Add(this.lblCreateTimeCaption);
            this.grpTime.Controls.Add(this.lblModifyTimeCaption);
            this.grpTime.Location = new Point(114, 166);
            this.grpTime.Name = ResourceStrings.GetString(52090);
            this.grpTime.Size = new Size(113, 85);
            this.grpTime.TabIndex = 0;
            this.grpTime.Text = ResourceStrings.GetString(52131);
            this.lblModifyTime.Location = new Point(20, 166);
            this.lblModifyTime.Name = ResourceStrings.GetString(51781);
            this.lblModifyTime.Size = new Size(96, 86);
            this.lblModifyTime.TabIndex = 0;
            this.lblModifyTime.Text = ResourceStrings.GetString(51832);
            this.lblCreateTime.Location = new Point(72, 20);
            this.lblCreateTime.Name = ResourceStrings.GetString(51939);
            this.lblCreateTime.Size = new Size(96, 86);
            this.lblCreateTime.TabIndex = 0;
            this.lblCreateTime.Text = ResourceStrings.GetString(51832);
            this.lblCreateTimeCaption.Location = new Point(14, 20);
            this.lblCreateTimeCaption.Name = ResourceStrings.GetString(51865);
            this.lblCreateTimeCaption.Size = new Size(105, 85);
            this.lblCreateTimeCaption.TabIndex = 0;
            this.lblCreateTimeCaption.Text = ResourceStrings.GetString(51914);
            this.lblModifyTimeCaption.Location = new Point(17, 166);
            this.lblModifyTimeCaption.Name = ResourceStrings.GetString(51986);
            this.lblModifyTimeCaption.Size = new Size(84, 85);
            this.lblModifyTimeCaption.TabIndex = 0;
            this.lblModifyTimeCaption.Text = ResourceStrings.GetString(52031);
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(240f, 265f);
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(328, 277);
            this.Controls.Add(this.grpTime);
            this.Controls.Add(this.grpItem);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.GetString(15083);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(53275);
            ((ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((ISupportInitialize)(this.grpItem)).EndInit();
            this.grpItem.ResumeLayout(false);
            this.grpItem.PerformLayout();
            ((ISupportInitialize)(this.txtOrder.Properties)).EndInit();
            ((ISupportInitialize)(this.memRemark.Properties)).EndInit();
            ((ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((ISupportInitialize)(this.grpTime)).EndInit();
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
