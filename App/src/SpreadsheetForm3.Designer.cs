#region

using System.Drawing;
using DevExpress.XtraTab;

#endregion
namespace App {
    partial class SpreadsheetForm3 {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private PageListControl pageListControl1;
        private ItemPickerControl itemPickerControl1;
        private DevExpress.XtraTab.XtraTabPage tabPage3;
        private SearchGridPanel searchGridPanel1;

        #region Windows Form Designer generated code


        private void InitializeComponent(){
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            pageListControl1 = new PageListControl();
            tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            itemPickerControl1 = new ItemPickerControl();
            tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            searchGridPanel1 = new SearchGridPanel();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).BeginInit();
            xtraTabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage3.SuspendLayout();
            SuspendLayout();
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            xtraTabControl1.Name = ResourceStrings.GetString(71682);
            xtraTabControl1.SelectedTabPage = tabPage1;
            xtraTabControl1.Size = new System.Drawing.Size(1030, 582);
            xtraTabControl1.TabIndex = 0;
            xtraTabControl1.TabPages.AddRange(new XtraTabPage[] {
            tabPage1,
            tabPage2,
            tabPage3});
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(this.pageListControl1);
            tabPage1.Name = ResourceStrings.GetString(17648);
            tabPage1.Size = new System.Drawing.Size(1022, 548);
            tabPage1.Text = ResourceStrings.GetString(85403);
            // 
            // pageListControl1
            // 
            pageListControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            pageListControl1.Location = new System.Drawing.Point(0, 0);
            pageListControl1.GridSelectable = true;
            pageListControl1.Name = ResourceStrings.GetString(10367);
            pageListControl1.ActionButtonEnabled = false;
            pageListControl1.ShowCheckBox = false;
            pageListControl1.Size = new System.Drawing.Size(1022, 548);
            pageListControl1.SourceName = ResourceStrings.GetString(10367);
            pageListControl1.TabIndex = 0;
            pageListControl1.PageExport += new System.EventHandler<DragInfoEventArgs>(this.spreadsheetControl1_CellValueChanged);
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(this.itemPickerControl1);
            tabPage2.Name = ResourceStrings.GetString(18116);
            tabPage2.Size = new System.Drawing.Size(1022, 548);
            tabPage2.Text = ResourceStrings.GetString(173330);
            // 
            // itemPickerControl1
            // 
            itemPickerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            itemPickerControl1.Location = new System.Drawing.Point(0, 0);
            itemPickerControl1.MultiSelect = true;
            itemPickerControl1.Name = ResourceStrings.GetString(10398);
            itemPickerControl1.ActionEnabled = false;
            itemPickerControl1.ShowCheckBox = false;
            itemPickerControl1.Size = new System.Drawing.Size(1022, 548);
            itemPickerControl1.SourceName = ResourceStrings.GetString(10398);
            itemPickerControl1.TabIndex = 0;
            itemPickerControl1.DataDragged += new System.EventHandler<DragInfoEventArgs>(this.spreadsheetControl1_CellValueChanged);
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(this.searchGridPanel1);
            tabPage3.Name = ResourceStrings.GetString(18180);
            tabPage3.Size = new System.Drawing.Size(1022, 548);
            tabPage3.Text = ResourceStrings.GetString(108174);
            // 
            // searchGridPanel1
            // 
            searchGridPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            searchGridPanel1.Location = new System.Drawing.Point(0, 0);
            searchGridPanel1.MultiSelect = true;
            searchGridPanel1.Name = ResourceStrings.GetString(10435);
            searchGridPanel1.BottomPanelVisible = false;
            searchGridPanel1.ShowCheckBox = false;
            searchGridPanel1.Size = new System.Drawing.Size(1022, 548);
            searchGridPanel1.SourceName = ResourceStrings.GetString(10435);
            searchGridPanel1.TabIndex = 0;
            searchGridPanel1.RowsDragRequested += new System.EventHandler<DragInfoEventArgs>(this.spreadsheetControl1_CellValueChanged);
            // 
            // SpreadsheetForm3
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1030, 582);
            Controls.Add(xtraTabControl1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = ResourceStrings.GetString(15083);
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = ResourceStrings.GetString(173345);
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).EndInit();
            xtraTabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            ResumeLayout(false);
        }



        #endregion
    }
}
