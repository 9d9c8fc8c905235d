namespace App
{
    sealed partial class SearchGridPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            txt_LGNUM = new DevExpress.XtraEditors.TextEdit();
            txt_LGTYP = new DevExpress.XtraEditors.TextEdit();
            lb_LGTYP = new DevExpress.XtraEditors.LabelControl();
            lb_LGNUM = new DevExpress.XtraEditors.LabelControl();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            btn = new DevExpress.XtraEditors.SimpleButton();
            topSeparator = new DevExpress.XtraEditors.SeparatorControl();
            separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txt_LGNUM.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txt_LGTYP.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)topSeparator).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorControl1).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(separatorControl1);
            panelControl1.Controls.Add(txt_LGNUM);
            panelControl1.Controls.Add(txt_LGTYP);
            panelControl1.Controls.Add(lb_LGTYP);
            panelControl1.Controls.Add(lb_LGNUM);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1150, 72);
            panelControl1.TabIndex = 0;
            // 
            // txt_LGNUM
            // 
            txt_LGNUM.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txt_LGNUM.Location = new System.Drawing.Point(96, 8);
            txt_LGNUM.Name = "txt_LGNUM";
            txt_LGNUM.Size = new System.Drawing.Size(120, 24);
            txt_LGNUM.TabIndex = 4;
            txt_LGNUM.EditValueChanged += txtFilter_EditValueChanged;
            txt_LGNUM.KeyDown += txtFilter_KeyDown;
            // 
            // txt_LGTYP
            // 
            txt_LGTYP.Location = new System.Drawing.Point(96, 40);
            txt_LGTYP.Name = "txt_LGTYP";
            txt_LGTYP.Size = new System.Drawing.Size(120, 24);
            txt_LGTYP.TabIndex = 4;
            txt_LGTYP.EditValueChanged += txtFilter_EditValueChanged;
            txt_LGTYP.KeyDown += txtFilter_KeyDown;
            // 
            // lb_LGTYP
            // 
            lb_LGTYP.Location = new System.Drawing.Point(8, 40);
            lb_LGTYP.Name = "lb_LGTYP";
            lb_LGTYP.Size = new System.Drawing.Size(81, 18);
            lb_LGTYP.TabIndex = 3;
            lb_LGTYP.Text = "LGTYP 倉庫類別";
            // 
            // lb_LGNUM
            // 
            lb_LGNUM.Location = new System.Drawing.Point(8, 8);
            lb_LGNUM.Name = "lb_LGNUM";
            lb_LGNUM.Size = new System.Drawing.Size(83, 18);
            lb_LGNUM.TabIndex = 2;
            lb_LGNUM.Text = "LGNUM 倉庫號";
            // 
            // gridControl1
            // 
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(0, 72);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(1150, 232);
            gridControl1.TabIndex = 1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            gridView1.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.KeyDown += gridView1_KeyDown;
            gridView1.CustomDrawCell += gridView1_CustomDrawCell;
            gridView1.CalcRowHeight += gridView1_CalcRowHeight;
            gridView1.MouseDown += gridView1_MouseDown;
            gridView1.MouseMove += gridView1_MouseMove;
            gridView1.DoubleClick += gridView1_DoubleClick;
            // 
            // panelControl2
            // 
            panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl2.Controls.Add(topSeparator);
            panelControl2.Controls.Add(btn);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControl2.Location = new System.Drawing.Point(0, 304);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(1150, 40);
            panelControl2.TabIndex = 2;
            panelControl2.Visible = false;
            // 
            // btn
            // 
            btn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn.ImageOptions.SvgImage = Properties.Resources.search;
            btn.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            btn.Location = new System.Drawing.Point(1040, 8);
            btn.Name = ResourceStrings.GetString(14969);
            btn.Size = new System.Drawing.Size(100, 26);
            btn.TabIndex = 0;
            btn.Text = ResourceStrings.GetString(14990);
            btn.Click += btn_Click;
            // 
            // topSeparator
            // 
            topSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            topSeparator.Location = new System.Drawing.Point(0, 0);
            topSeparator.Margin = new System.Windows.Forms.Padding(0);
            topSeparator.Name = "separatorControl2";
            topSeparator.Padding = new System.Windows.Forms.Padding(0);
            topSeparator.Size = new System.Drawing.Size(1150, 2);
            topSeparator.TabIndex = 5;
            // 
            // separatorControl1
            // 
            separatorControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            separatorControl1.Location = new System.Drawing.Point(0, 70);
            separatorControl1.Margin = new System.Windows.Forms.Padding(0);
            separatorControl1.Name = "separatorControl1";
            separatorControl1.Padding = new System.Windows.Forms.Padding(0);
            separatorControl1.Size = new System.Drawing.Size(1150, 2);
            separatorControl1.TabIndex = 5;
            // 
            // PickingTask_AutoRefreshView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl1);
            Controls.Add(panelControl1);
            Controls.Add(panelControl2);
            Name = "PickingTask_AutoRefreshView";
            Size = new System.Drawing.Size(1150, 344);
            Load += SearchGridPanel_Load;
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txt_LGNUM.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txt_LGTYP.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)topSeparator).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorControl1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txt_LGNUM;
        private DevExpress.XtraEditors.TextEdit txt_LGTYP;
        private DevExpress.XtraEditors.LabelControl lb_LGTYP;
        private DevExpress.XtraEditors.LabelControl lb_LGNUM;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btn;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.SeparatorControl topSeparator;
    }
}
