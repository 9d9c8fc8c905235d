/*
 * A modal checklist dialog. The caller fills BindingList with PackageEntry items, and when the
 * form is shown each non-null entry becomes a pre-checked row whose Tag holds that entry. The
 * select-all and select-none links set the unbound boolean check column on every top-level node.
 * OK clears the same list instance, refills it with the still-checked entries in row order, and
 * closes with DialogResult.OK. Hovering a row shows a super tooltip built from the entry's
 * IDescribable data.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace App
{
    public sealed class TreeSelectDialog : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components;
        private SimpleButton simpleButtonModify;
        private SimpleButton simpleButtonCancel;
        private TreeList treeListCCQuestionaryCopy;
        private TreeListColumn treeListColumnCheck;
        private TreeListColumn treeListColumnName;
        private HyperlinkLabelControl hyperLinkLabelControlSelectNon;
        private HyperlinkLabelControl hyperLinkLabelControlSelectAll;
        private ToolTipController toolTipController;

        //选择的绑定List
        private IList<PackageEntry> _bindingList = new List<PackageEntry>();
        //列标题
        private string _headerText = string.Empty;

        public TreeSelectDialog()
        {
            InitializeComponent();
            // HeaderText only becomes the name column caption in OnShown, so a caller can still
            // change it after construction, as long as it does so before showing the form.
            this.HeaderText = CCBasicSetting.ApplicationTitle;
            this.DialogResult = DialogResult.Cancel;
            ApplyLocalizedText();
        }

        public string HeaderText
        {
            get { return _headerText; }
            set { this._headerText = value; }
        }

        /// <summary>
        /// This list is both input and output. OK mutates this same instance in place, so the
        /// caller's reference ends up holding the selection.
        /// </summary>
        public IList<PackageEntry> BindingList
        {
            get { return _bindingList; }
            set { this._bindingList = value; }
        }

        //控件解决多语言[确定，取消，全选，全不选]
        protected void ApplyLocalizedText()
        {
            this.simpleButtonModify.Text = GetResourceString("String_Ok");
            this.simpleButtonCancel.Text = GetResourceString("String_Cancel");
            this.hyperLinkLabelControlSelectAll.Text = GetResourceString("String_SelectAll");
            this.hyperLinkLabelControlSelectNon.Text = GetResourceString("String_SelectNon");
        }


        //后台代码实现解决多语言
        private static string GetResourceString(string resourceName)
        {
            return Localizer.ResourceManager.GetString(resourceName);
        }


        //窗体显示时加载节点
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The caption is set here rather than in the constructor so that a HeaderText assigned
            // after construction takes effect.
            this.treeListColumnName.Caption = this.HeaderText;

            TreeList tree = treeListCCQuestionaryCopy;
            // Node creation is batched between BeginUnboundLoad and EndUnboundLoad. The finally
            // block ends the load even if reading an entry throws.
            tree.BeginUnboundLoad();
            try
            {
                // Clearing first means a second Show rebuilds the rows instead of appending
                // duplicates.
                tree.ClearNodes();

                //子节点
                foreach (PackageEntry br in this.BindingList)
                {
                    if (br != null)
                    {
                        //创建一个打钩的节点
                        TreeListNode node = tree.Nodes.Add(new object[] { true, br.Name });
                        node.Tag = br;
                    }
                }
            }
            finally
            {
                tree.EndUnboundLoad();
            }
        }

        //节点的提示信息
        private void treeListCCQuestionaryCopy_GetToolTipInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // The handler is attached to the tooltip controller, so the hit test is only done when
            // the control under the mouse is a TreeList.
            if (!(e.SelectedControl is TreeList)) return; //空值的判断
            TreeListHitInfo info = ((TreeList)e.SelectedControl).CalcHitInfo(e.ControlMousePosition);

            if (info.Node != null)
            {
                string name = "";
                string code = "";
                string brief = "";

                if (info.Node.Tag is IDescribable)
                {
                    name = (info.Node.Tag as IDescribable).FormatKindName();
                    code = (info.Node.Tag as IDescribable).GetDescriptionOrDefault();
                    brief = (info.Node.Tag as IDescribable).GetLink();
                }

                // A tooltip appears only when all three strings are non-empty. Otherwise e.Info is
                // left unset and nothing is shown.
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(code) || string.IsNullOrEmpty(brief)) return;


                //创建tooltips容器
                ToolTipControlInfo controlInfo = new ToolTipControlInfo();

                //创建Tooltips外部容器
                SuperToolTip superTooltip = new SuperToolTip();

                //创建tooltips里面的容器Item
                ToolTipItem titleItem = new ToolTipItem();
                titleItem.Text = code;

                // The tooltip layout is the kind name as the title, a separator, then a body item
                // holding the description. The link becomes the plain Text.
                superTooltip.Items.AddTitle(name);
                ToolTipSeparatorItem separatorItem = superTooltip.Items.AddSeparator();

                //将内部容器加入到外部容器
                int id = superTooltip.Items.Add(titleItem);

                //将外部容器加入到tooltips容器
                controlInfo.SuperTip = superTooltip;

                controlInfo.Text = brief;
                e.Info = controlInfo;
            }
        }

        //列表CheckBox[全选],全部打上钩
        private void hyperLinkLabelControlSelectAll_Click(object sender, EventArgs e)
        {
            this.treeListCCQuestionaryCopy.BeginUpdate();
            try
            {
                // Only top-level nodes are visited, which covers every row because OnShown adds no
                // children. The field name must match the FieldName of treeListColumnCheck.
                foreach (TreeListNode node in this.treeListCCQuestionaryCopy.Nodes)
                    node.SetValue("HiddenTag_CCQuestionaryCopy", true);
            }
            finally
            {
                this.treeListCCQuestionaryCopy.EndUpdate();
            }
        }

        //列表CheckBox[全不选],全部取消打钩
        private void hyperLinkLabelControlSelectNon_Click(object sender, EventArgs e)
        {
            this.treeListCCQuestionaryCopy.BeginUpdate();
            try
            {
                foreach (TreeListNode node in this.treeListCCQuestionaryCopy.Nodes)
                    node.SetValue("HiddenTag_CCQuestionaryCopy", false);
            }
            finally
            {
                this.treeListCCQuestionaryCopy.EndUpdate();
            }
        }

        //点击同意按钮
        private void simpleButtonModify_Click(object sender, EventArgs e)
        {
            // On OK the list is emptied and refilled, so it ends up holding only the checked
            // entries. Cancel leaves it untouched.
            this.BindingList.Clear();

            //遍历树，将打钩的节点加入List
            foreach (TreeListNode node in this.treeListCCQuestionaryCopy.Nodes)
            {
                PackageEntry qi = node.Tag as PackageEntry;

                // The check cell holds a boolean, set either at creation, by the select links or
                // by the user.
                if ((bool)node.GetValue("HiddenTag_CCQuestionaryCopy"))
                {
                    this.BindingList.Add(qi);
                }
            }
            // Assigning DialogResult on a modally shown form closes it.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns toolTipController, which was created with it, so disposing
                // the container releases it too.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton maps Enter to the OK handler, and CancelButton together with the cancel
        /// button's DialogResult maps Esc to a Cancel close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.simpleButtonModify = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.treeListCCQuestionaryCopy = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnCheck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.hyperLinkLabelControlSelectNon = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperLinkLabelControlSelectAll = new DevExpress.XtraEditors.HyperlinkLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.treeListCCQuestionaryCopy)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonModify
            // 
            this.simpleButtonModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonModify.Location = new System.Drawing.Point(196, 327);
            this.simpleButtonModify.Name = "simpleButtonModify";
            this.simpleButtonModify.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonModify.TabIndex = 3;
            this.simpleButtonModify.Text = "OK";
            this.simpleButtonModify.Click += new System.EventHandler(this.simpleButtonModify_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(277, 327);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 4;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // treeListCCQuestionaryCopy
            // 
            this.treeListCCQuestionaryCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListCCQuestionaryCopy.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnCheck,
            this.treeListColumnName});
            this.treeListCCQuestionaryCopy.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListCCQuestionaryCopy.Location = new System.Drawing.Point(12, 12);
            this.treeListCCQuestionaryCopy.Name = "treeListCCQuestionaryCopy";
            this.treeListCCQuestionaryCopy.OptionsCustomization.AllowFilter = false;
            this.treeListCCQuestionaryCopy.OptionsMenu.EnableColumnMenu = false;
            this.treeListCCQuestionaryCopy.OptionsMenu.EnableFooterMenu = false;
            this.treeListCCQuestionaryCopy.OptionsMenu.EnableNodeMenu = false;
            this.treeListCCQuestionaryCopy.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeListCCQuestionaryCopy.OptionsView.ShowButtons = false;
            this.treeListCCQuestionaryCopy.OptionsView.ShowIndicator = false;
            this.treeListCCQuestionaryCopy.OptionsView.ShowHorzLines = false;
            this.treeListCCQuestionaryCopy.OptionsView.ShowRoot = false;
            this.treeListCCQuestionaryCopy.Size = new System.Drawing.Size(340, 305);
            this.treeListCCQuestionaryCopy.TabIndex = 2;
            this.treeListCCQuestionaryCopy.ToolTipController = this.toolTipController;
            // 
            // treeListColumnCheck
            // 
            this.treeListColumnCheck.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnCheck.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnCheck.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnCheck.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnCheck.Caption = " ";
            this.treeListColumnCheck.FieldName = "HiddenTag_CCQuestionaryCopy";
            this.treeListColumnCheck.Name = "treeListColumnCheck";
            this.treeListColumnCheck.OptionsColumn.AllowSort = false;
            this.treeListColumnCheck.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            this.treeListColumnCheck.Visible = true;
            this.treeListColumnCheck.VisibleIndex = 0;
            this.treeListColumnCheck.Width = 40;
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnName.Caption = "Name";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.OptionsColumn.AllowEdit = false;
            this.treeListColumnName.OptionsColumn.AllowSort = false;
            this.treeListColumnName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 1;
            this.treeListColumnName.Width = 280;
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.treeListCCQuestionaryCopy_GetToolTipInfo);
            // 
            // hyperLinkLabelControlSelectNon
            // 
            this.hyperLinkLabelControlSelectNon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.hyperLinkLabelControlSelectNon.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hyperLinkLabelControlSelectNon.Appearance.Options.UseFont = true;
            this.hyperLinkLabelControlSelectNon.Location = new System.Drawing.Point(80, 331);
            this.hyperLinkLabelControlSelectNon.Name = "hyperLinkLabelControlSelectNon";
            this.hyperLinkLabelControlSelectNon.Size = new System.Drawing.Size(60, 14);
            this.hyperLinkLabelControlSelectNon.TabIndex = 1;
            this.hyperLinkLabelControlSelectNon.Text = "Select none";
            this.hyperLinkLabelControlSelectNon.Click += new System.EventHandler(this.hyperLinkLabelControlSelectNon_Click);
            // 
            // hyperLinkLabelControlSelectAll
            // 
            this.hyperLinkLabelControlSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.hyperLinkLabelControlSelectAll.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hyperLinkLabelControlSelectAll.Appearance.Options.UseFont = true;
            this.hyperLinkLabelControlSelectAll.Location = new System.Drawing.Point(12, 331);
            this.hyperLinkLabelControlSelectAll.Name = "hyperLinkLabelControlSelectAll";
            this.hyperLinkLabelControlSelectAll.Size = new System.Drawing.Size(55, 14);
            this.hyperLinkLabelControlSelectAll.TabIndex = 0;
            this.hyperLinkLabelControlSelectAll.Text = "Select all";
            this.hyperLinkLabelControlSelectAll.Click += new System.EventHandler(this.hyperLinkLabelControlSelectAll_Click);
            // 
            // TreeSelectDialog
            // 
            this.AcceptButton = this.simpleButtonModify;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(364, 362);
            this.Controls.Add(this.hyperLinkLabelControlSelectNon);
            this.Controls.Add(this.hyperLinkLabelControlSelectAll);
            this.Controls.Add(this.treeListCCQuestionaryCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonModify);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TreeSelectDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select";
            ((System.ComponentModel.ISupportInitialize)(this.treeListCCQuestionaryCopy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
