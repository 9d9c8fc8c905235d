/*
 * Builds the panel's controls: tabbed spreadsheets, two popups, breadcrumb, splitter, formula bar.
 */
namespace App {
    public sealed partial class SpreadsheetPanel : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Layout stays suspended until every property and event handler is set.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpreadsheetPanel));
            this.formulaBar = new DevExpress.XtraSpreadsheet.SpreadsheetFormulaBarControl();
            this.breadCrumb = new DevExpress.XtraEditors.BreadCrumbEdit();
            this.svgImages = new DevExpress.Utils.SvgImageCollection(this.components);
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.pageOne = new DevExpress.XtraTab.XtraTabPage();
            this.dropdownPopup = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.detailsPanel = new ItemPickerControl();
            this.cellPopup = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.cellPopupHost = new PageListControl();
            this.sourceControl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.captionLabel = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.placeholderPage = new DevExpress.XtraTab.XtraTabPage();
            this.spreadsheet = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.pageTwo = new DevExpress.XtraTab.XtraTabPage();
            this.sheetTwo = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.pageThree = new DevExpress.XtraTab.XtraTabPage();
            this.sheetThree = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.pageFour = new DevExpress.XtraTab.XtraTabPage();
            this.sheetFour = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.pageFive = new DevExpress.XtraTab.XtraTabPage();
            this.sheetFive = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.pageSix = new DevExpress.XtraTab.XtraTabPage();
            this.sheetSix = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.splitter = new DevExpress.XtraEditors.SplitterControl();
            ((System.ComponentModel.ISupportInitialize)(this.breadCrumb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.pageOne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropdownPopup)).BeginInit();
            this.dropdownPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cellPopup)).BeginInit();
            this.cellPopup.SuspendLayout();
            this.placeholderPage.SuspendLayout();
            this.pageTwo.SuspendLayout();
            this.pageThree.SuspendLayout();
            this.pageFour.SuspendLayout();
            this.pageFive.SuspendLayout();
            this.pageSix.SuspendLayout();
            this.SuspendLayout();
            // 
            // formulaBar
            // 
            this.formulaBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formulaBar.Location = new System.Drawing.Point(237, 32);
            this.formulaBar.MinimumSize = new System.Drawing.Size(EmbeddedPayload.ReadInt32(9832), EmbeddedPayload.ReadInt32(9836));
            this.formulaBar.Name = "panelControl1";
            this.formulaBar.Size = new System.Drawing.Size(908, 734);
            this.formulaBar.TabIndex = 7;
            this.formulaBar.Visible = EmbeddedPayload.ReadInt32(9852) != 0;
            // 
            // breadCrumb
            // 
            this.breadCrumb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.breadCrumb.Location = new System.Drawing.Point(1, 1);
            this.breadCrumb.Name = "groupControl1";
            this.breadCrumb.Properties.AutoHeight = EmbeddedPayload.ReadInt32(9868) != 0;
            this.breadCrumb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(9880))});
            this.breadCrumb.Properties.Images = this.svgImages;
            this.breadCrumb.Properties.RootImageIndex = EmbeddedPayload.ReadInt32(9884);
            this.breadCrumb.Size = new System.Drawing.Size(906, 732);
            this.breadCrumb.TabIndex = 0;
            this.breadCrumb.Visible = EmbeddedPayload.ReadInt32(9900) != 0;
            this.breadCrumb.SelectedNodeChanged += new DevExpress.XtraEditors.BreadCrumbSelectedNodeChangedEventHandler(this.OnSelectedNodeChanged);
            // 
            // svgImages
            // 
            this.svgImages.Add(ResourceStrings.GetString(17551), (DevExpress.Utils.Svg.SvgImage)resources.GetObject(ResourceStrings.GetString(17562)));
            // 
            // tabControl
            // 
            this.tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControl.BorderStylePage = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedPayload.ReadInt32(9908);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(1, 31);
            this.tabControl.Name = "groupControl2";
            this.tabControl.SelectedTabPage = this.pageOne;
            this.tabControl.Size = new System.Drawing.Size(904, 700);
            this.tabControl.TabIndex = 3;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.placeholderPage,
            this.pageOne,
            this.pageTwo,
            this.pageThree,
            this.pageFour,
            this.pageFive,
            this.pageSix});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabPageChanged);
            this.tabControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // pageOne
            // 
            this.pageOne.Controls.Add(this.dropdownPopup);
            this.pageOne.Controls.Add(this.cellPopup);
            this.pageOne.Controls.Add(this.sourceControl);
            this.pageOne.Controls.Add(this.captionLabel);
            this.pageOne.Name = "xtraTabControl1";
            this.pageOne.Size = new System.Drawing.Size(904, 700);
            this.pageOne.Text = ResourceStrings.GetString(17673);
            // 
            // dropdownPopup
            // 
            this.dropdownPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dropdownPopup.Controls.Add(this.detailsPanel);
            this.dropdownPopup.Location = new System.Drawing.Point(0, 0);
            this.dropdownPopup.Name = "layoutControl1";
            this.dropdownPopup.Size = new System.Drawing.Size(902, 673);
            this.dropdownPopup.TabIndex = 3;
            this.dropdownPopup.Visible = EmbeddedPayload.ReadInt32(10000) != 0;
            // 
            // detailsPanel
            // 
            this.detailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsPanel.Location = new System.Drawing.Point(0, 0);
            this.detailsPanel.MultiSelect = EmbeddedPayload.ReadInt32(10016) != 0;
            this.detailsPanel.Name = "layoutMain";
            this.detailsPanel.ActionEnabled = EmbeddedPayload.ReadInt32(10020) != 0;
            this.detailsPanel.ShowCheckBox = EmbeddedPayload.ReadInt32(10024) != 0;
            this.detailsPanel.Size = new System.Drawing.Size(902, 673);
            this.detailsPanel.SourceName = "layoutMain";
            this.detailsPanel.TabIndex = 0;
            this.detailsPanel.DataDragged += new System.EventHandler<DragInfoEventArgs>(this.OnSelectionChanged);
            this.detailsPanel.ButtonClick += new System.EventHandler<System.EventArgs>(this.OnDropdownShowing);
            this.detailsPanel.EnterPressed += new System.EventHandler<System.EventArgs>(this.OnDropdownOpening);
            this.detailsPanel.EscapePressed += new System.EventHandler<System.EventArgs>(this.OnDropdownClosing);
            // 
            // cellPopup
            // 
            this.cellPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cellPopup.Controls.Add(this.cellPopupHost);
            this.cellPopup.Location = new System.Drawing.Point(0, 0);
            this.cellPopup.Margin = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(10052));
            this.cellPopup.Name = "layoutControl3";
            this.cellPopup.ShowCloseButton = EmbeddedPayload.ReadInt32(10056) != 0;
            this.cellPopup.ShowSizeGrip = EmbeddedPayload.ReadInt32(10060) != 0;
            this.cellPopup.Size = new System.Drawing.Size(902, 673);
            this.cellPopup.TabIndex = 0;
            this.cellPopup.Visible = EmbeddedPayload.ReadInt32(10076) != 0;
            // 
            // cellPopupHost
            // 
            this.cellPopupHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPopupHost.Location = new System.Drawing.Point(2, 0);
            this.cellPopupHost.Margin = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(10092));
            this.cellPopupHost.GridSelectable = EmbeddedPayload.ReadInt32(10096) != 0;
            this.cellPopupHost.Name = "layoutPathologySample";
            this.cellPopupHost.ActionButtonEnabled = EmbeddedPayload.ReadInt32(10100) != 0;
            this.cellPopupHost.ShowCheckBox = EmbeddedPayload.ReadInt32(10104) != 0;
            this.cellPopupHost.Size = new System.Drawing.Size(898, 673);
            this.cellPopupHost.SourceName = "layoutPathologySample";
            this.cellPopupHost.TabIndex = 0;
            this.cellPopupHost.PageExport += new System.EventHandler<DragInfoEventArgs>(this.OnSelectionChanged);
            this.cellPopupHost.ActionClicked += new System.EventHandler<System.EventArgs>(this.OnCellPopupShowing);
            this.cellPopupHost.Cancelled += new System.EventHandler<System.EventArgs>(this.OnCellPopupOpening);
            this.cellPopupHost.Confirmed += new System.EventHandler<System.EventArgs>(this.OnCellPopupClosing);
            // 
            // sourceControl
            // 
            this.sourceControl.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedPayload.ReadInt32(10120);
            this.sourceControl.Dock = (System.Windows.Forms.DockStyle)EmbeddedPayload.ReadInt32(10124);
            this.sourceControl.Location = new System.Drawing.Point(2, 673);
            this.sourceControl.Name = "labelControl8";
            this.sourceControl.Size = new System.Drawing.Size(898, 17);
            this.sourceControl.TabIndex = 1;
            this.sourceControl.Text = "labelControl8";
            // 
            // captionLabel
            // 
            this.captionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.captionLabel.Appearance.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.captionLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.captionLabel.Appearance.Options.UseFont = true;
            this.captionLabel.Appearance.Options.UseForeColor = EmbeddedPayload.ReadInt32(10172) != 0;
            this.captionLabel.Location = new System.Drawing.Point(0, 0);
            this.captionLabel.Name = "memoEdit1";
            this.captionLabel.Size = new System.Drawing.Size(898, 671);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.Text = ResourceStrings.GetString(17925);
            // 
            // placeholderPage
            // 
            this.placeholderPage.Controls.Add(this.spreadsheet);
            this.placeholderPage.Name = "xtraTabPage1";
            this.placeholderPage.Size = new System.Drawing.Size(902, 673);
            this.placeholderPage.Text = "晶片";
            // 
            // spreadsheet
            // 
            this.spreadsheet.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spreadsheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spreadsheet.Location = new System.Drawing.Point(0, 0);
            this.spreadsheet.Name = "panelControl2";
            this.spreadsheet.Size = new System.Drawing.Size(902, 673);
            this.spreadsheet.TabIndex = 4;
            this.spreadsheet.Text = ResourceStrings.GetString(18077);
            // 
            // pageTwo
            // 
            this.pageTwo.Controls.Add(this.sheetTwo);
            this.pageTwo.Name = "xtraTabPage2";
            this.pageTwo.Size = new System.Drawing.Size(902, 673);
            this.pageTwo.Text = "xtraTabPage2";
            // 
            // sheetTwo
            // 
            this.sheetTwo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.sheetTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sheetTwo.Location = new System.Drawing.Point(0, 0);
            this.sheetTwo.Name = "panelControl3";
            this.sheetTwo.Size = new System.Drawing.Size(902, 673);
            this.sheetTwo.TabIndex = 4;
            this.sheetTwo.Text = "panelControl3";
            // 
            // pageThree
            // 
            this.pageThree.Controls.Add(this.sheetThree);
            this.pageThree.Name = "xtraTabPage3";
            this.pageThree.Size = new System.Drawing.Size(902, 673);
            this.pageThree.Text = "xtraTabPage3";
            // 
            // sheetThree
            // 
            this.sheetThree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.sheetThree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sheetThree.Location = new System.Drawing.Point(0, 0);
            this.sheetThree.Name = "panelControl4";
            this.sheetThree.Size = new System.Drawing.Size(902, 673);
            this.sheetThree.TabIndex = 4;
            this.sheetThree.Text = "panelControl4";
            // 
            // pageFour
            // 
            this.pageFour.Controls.Add(this.sheetFour);
            this.pageFour.Name = "xtraTabPage4";
            this.pageFour.Size = new System.Drawing.Size(902, 673);
            this.pageFour.Text = "xtraTabPage4";
            // 
            // sheetFour
            // 
            this.sheetFour.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.sheetFour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sheetFour.Location = new System.Drawing.Point(0, 0);
            this.sheetFour.Name = "panelControl5";
            this.sheetFour.Size = new System.Drawing.Size(902, 673);
            this.sheetFour.TabIndex = 4;
            this.sheetFour.Text = "panelControl5";
            // 
            // pageFive
            // 
            this.pageFive.Controls.Add(this.sheetFive);
            this.pageFive.Name = "xtraTabPage5";
            this.pageFive.Size = new System.Drawing.Size(902, 673);
            this.pageFive.Text = "xtraTabPage5";
            // 
            // sheetFive
            // 
            this.sheetFive.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.sheetFive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sheetFive.Location = new System.Drawing.Point(0, 0);
            this.sheetFive.Name = "panelControl6";
            this.sheetFive.Size = new System.Drawing.Size(902, 673);
            this.sheetFive.TabIndex = 4;
            this.sheetFive.Text = "panelControl6";
            // 
            // pageSix
            // 
            this.pageSix.Controls.Add(this.sheetSix);
            this.pageSix.Name = "xtraTabPage6";
            this.pageSix.Size = new System.Drawing.Size(902, 673);
            this.pageSix.Text = "xtraTabPage6";
            // 
            // sheetSix
            // 
            this.sheetSix.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.sheetSix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sheetSix.Location = new System.Drawing.Point(0, 0);
            this.sheetSix.Name = "panelControl7";
            this.sheetSix.Size = new System.Drawing.Size(902, 673);
            this.sheetSix.TabIndex = 4;
            this.sheetSix.Text = "panelControl7";
            // 
            // splitter
            // 
            this.splitter.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter.Location = new System.Drawing.Point(0, 0);
            this.splitter.Name = ResourceStrings.GetString(18436);
            this.splitter.Size = new System.Drawing.Size(906, 673);
            this.splitter.TabIndex = 0;
            this.splitter.TabStop = EmbeddedPayload.ReadInt32(10436) != 0;
            this.splitter.Visible = EmbeddedPayload.ReadInt32(10440) != 0;
            // 
            // SpreadsheetPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.breadCrumb);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.formulaBar);
            this.Margin = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(10456));
            this.Name = "SpreadsheetPanel";
            this.Size = new System.Drawing.Size(1150, 800);
            ((System.ComponentModel.ISupportInitialize)(this.breadCrumb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.pageOne.ResumeLayout(EmbeddedPayload.ReadInt32(10472) != 0);
            this.pageOne.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropdownPopup)).EndInit();
            this.dropdownPopup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cellPopup)).EndInit();
            this.cellPopup.ResumeLayout(false);
            this.placeholderPage.ResumeLayout(EmbeddedPayload.ReadInt32(10484) != 0);
            this.pageTwo.ResumeLayout(EmbeddedPayload.ReadInt32(10488) != 0);
            this.pageThree.ResumeLayout(EmbeddedPayload.ReadInt32(10492) != 0);
            this.pageFour.ResumeLayout(EmbeddedPayload.ReadInt32(10496) != 0);
            this.pageFive.ResumeLayout(EmbeddedPayload.ReadInt32(10500) != 0);
            this.pageSix.ResumeLayout(EmbeddedPayload.ReadInt32(10504) != 0);
            this.ResumeLayout(false);
        }
    }
}
