namespace App
{
    sealed partial class TreeListEditorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.colChecked = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnDetails = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.separator = new DevExpress.XtraEditors.SeparatorControl();
            this.noteLabel = new DevExpress.XtraEditors.LabelControl();
            this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnAdd.ImageOptions.SvgImage = Properties.Resources.AddImage;
            this.btnAdd.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnAdd.Location = new System.Drawing.Point(12, 284);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(88, 26);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "ADD";
            this.btnAdd.Click += new System.EventHandler(this.OnAddClick);
            // 
            // btnCancel
            // 
            this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnOk.Location = new System.Drawing.Point(410, 284);
            this.btnOk.Name = "btnCancel";
            this.btnOk.Size = new System.Drawing.Size(88, 26);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Cancel";
            this.btnOk.Click += new System.EventHandler(this.OnOkClick);
            // 
            // btnOK
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(316, 284);
            this.btnCancel.Name = "btnOK";
            this.btnCancel.Size = new System.Drawing.Size(88, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Save";
            // 
            // treeList
            // 
            this.treeList.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colChecked,
            this.colName});
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList.Location = new System.Drawing.Point(12, 12);
            this.treeList.Name = "treeList";
            this.treeList.OptionsCustomization.AllowColumnMoving = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsMenu.ShowExpandCollapseItems = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.Size = new System.Drawing.Size(486, 200);
            this.treeList.TabIndex = 4;
            // 
            // treeListColumn1
            // 
            this.colChecked.AppearanceCell.Options.UseTextOptions = true;
            this.colChecked.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colChecked.AppearanceHeader.Options.UseTextOptions = true;
            this.colChecked.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colChecked.Caption = " ";
            this.colChecked.FieldName = "MoveButton";
            this.colChecked.Name = "treeListColumn1";
            this.colChecked.OptionsColumn.AllowMove = false;
            this.colChecked.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            this.colChecked.Visible = true;
            this.colChecked.VisibleIndex = 0;
            this.colChecked.Width = 28;
            // 
            // treeListColumn2
            // 
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.Caption = "treeListColumn2";
            this.colName.FieldName = "DeleteButton";
            this.colName.Name = "treeListColumn2";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 28;
            // 
            // btnUp
            // 
            this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnDelete.ImageOptions.SvgImage = Properties.Resources.DeleteImage;
            this.btnDelete.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnDelete.Location = new System.Drawing.Point(106, 284);
            this.btnDelete.Name = "btnUp";
            this.btnDelete.Size = new System.Drawing.Size(71, 26);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Up";
            this.btnDelete.Click += new System.EventHandler(this.OnDeleteClick);
            // 
            // btnDetails
            // 
            this.btnDetails.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnDetails.ImageOptions.SvgImage = Properties.Resources.DetailsImage;
            this.btnDetails.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnDetails.Location = new System.Drawing.Point(183, 284);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(127, 26);
            this.btnDetails.TabIndex = 8;
            this.btnDetails.Text = "Object details...";
            this.btnDetails.Click += new System.EventHandler(this.OnDetailsClick);
            // 
            // btnDown
            // 
            this.btnEdit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnEdit.ImageOptions.SvgImage = Properties.Resources.EditImage;
            this.btnEdit.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnEdit.Location = new System.Drawing.Point(11, 317);
            this.btnEdit.Name = "btnDown";
            this.btnEdit.Size = new System.Drawing.Size(89, 26);
            this.btnEdit.TabIndex = 13;
            this.btnEdit.Text = "Down";
            this.btnEdit.Click += new System.EventHandler(this.OnEditClick);
            // 
            // lineControl1
            // 
            this.separator.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.separator.Location = new System.Drawing.Point(0, 262);
            this.separator.Name = "lineControl1";
            this.separator.Padding = new System.Windows.Forms.Padding(10);
            this.separator.Size = new System.Drawing.Size(511, 16);
            this.separator.TabIndex = 2;
            // 
            // noteLabel
            // 
            this.noteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.noteLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noteLabel.Appearance.Options.UseFont = true;
            this.noteLabel.Location = new System.Drawing.Point(12, 218);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(486, 13);
            this.noteLabel.TabIndex = 1;
            this.noteLabel.Text = "labelControl1";
            // 
            // btnUpClone
            // 
            this.btnMoveUp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnMoveUp.ImageOptions.SvgImage = Properties.Resources.MoveUpImage;
            this.btnMoveUp.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnMoveUp.Location = new System.Drawing.Point(106, 218);
            this.btnMoveUp.Name = "btnUpClone";
            this.btnMoveUp.Size = new System.Drawing.Size(71, 26);
            this.btnMoveUp.TabIndex = 14;
            this.btnMoveUp.Text = "UpClone";
            this.btnMoveUp.Click += new System.EventHandler(this.OnMoveUpClick);
            // 
            // btnDownClone
            // 
            this.btnMoveDown.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnMoveDown.ImageOptions.SvgImage = Properties.Resources.MoveDownImage;
            this.btnMoveDown.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnMoveDown.Location = new System.Drawing.Point(11, 251);
            this.btnMoveDown.Name = "btnDownClone";
            this.btnMoveDown.Size = new System.Drawing.Size(89, 26);
            this.btnMoveDown.TabIndex = 15;
            this.btnMoveDown.Text = "DownClone";
            this.btnMoveDown.Click += new System.EventHandler(this.OnMoveDownClick);
            // 
            // TelvonixDeleteListForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(511, 347);
            this.Controls.Add(this.separator);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDetails);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.noteLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TelvonixDeleteListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit objects list";
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colChecked;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SeparatorControl separator;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnDetails;
        private DevExpress.XtraEditors.LabelControl noteLabel;
        private DevExpress.XtraEditors.SimpleButton btnMoveUp;
        private DevExpress.XtraEditors.SimpleButton btnMoveDown;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
    }
}
