using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    /// <summary>
    /// The controls of the price-list editor: the spreadsheet with its ribbon and formula bar, and
    /// the footer with the save button and the range links.
    /// </summary>
    public sealed partial class MainForm : RibbonForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            contentPanel = new DevExpress.XtraEditors.PanelControl();
            helpLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            statusLabel2 = new DevExpress.XtraEditors.LabelControl();
            formulaBar = new DevExpress.XtraSpreadsheet.SpreadsheetFormulaBar();
            spreadsheet = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            actionButton = new DevExpress.XtraEditors.SimpleButton();
            statusLabel = new DevExpress.XtraEditors.LabelControl();
            linkLabelOne = new DevExpress.XtraEditors.HyperlinkLabelControl();
            aboutLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            footerPanel = new DevExpress.XtraEditors.PanelControl();
            closeButton = new DevExpress.XtraEditors.SimpleButton();
            linkLabelThree = new DevExpress.XtraEditors.HyperlinkLabelControl();
            contactLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            commandButton1 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton2 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton3 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton4 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            buttonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            fontNameItem = new DevExpress.XtraSpreadsheet.UI.ChangeFontNameItem();
            fontNameEdit = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            fontSizeItem = new DevExpress.XtraSpreadsheet.UI.ChangeFontSizeItem();
            fontSizeEdit = new DevExpress.XtraSpreadsheet.Design.RepositoryItemSpreadsheetFontSizeEdit();
            commandButton5 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton6 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            buttonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
            checkItem1 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            checkItem2 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            checkItem3 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            checkItem4 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            buttonGroup3 = new DevExpress.XtraBars.BarButtonGroup();
            subItem1 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton7 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton8 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton9 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton10 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton11 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton12 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton13 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton14 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton15 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton16 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton17 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton18 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton19 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            borderColorItem = new DevExpress.XtraSpreadsheet.UI.ChangeBorderLineColorItem();
            borderStyleItem = new DevExpress.XtraSpreadsheet.UI.ChangeBorderLineStyleItem();
            galleryDropDown1 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(components);
            buttonGroup4 = new DevExpress.XtraBars.BarButtonGroup();
            fillColorItem = new DevExpress.XtraSpreadsheet.UI.ChangeCellFillColorItem();
            fontColorItem = new DevExpress.XtraSpreadsheet.UI.ChangeFontColorItem();
            buttonGroup5 = new DevExpress.XtraBars.BarButtonGroup();
            checkItem5 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            checkItem6 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            checkItem7 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            buttonGroup6 = new DevExpress.XtraBars.BarButtonGroup();
            checkItem8 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            checkItem9 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            checkItem10 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            buttonGroup7 = new DevExpress.XtraBars.BarButtonGroup();
            commandButton20 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton21 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            checkItem11 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            subItem2 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            checkItem12 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            commandButton22 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton23 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton24 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            buttonGroup8 = new DevExpress.XtraBars.BarButtonGroup();
            numberFormatItem = new DevExpress.XtraSpreadsheet.UI.ChangeNumberFormatItem();
            popupGalleryEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupGalleryEdit();
            buttonGroup9 = new DevExpress.XtraBars.BarButtonGroup();
            subItem3 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton25 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton26 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton27 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton28 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton29 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton30 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton31 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton32 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            buttonGroup10 = new DevExpress.XtraBars.BarButtonGroup();
            commandButton33 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton34 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            subItem4 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            subItem5 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton35 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton36 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton37 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton38 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton39 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton40 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton41 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            subItem6 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton42 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton43 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton44 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton45 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton46 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton47 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            galleryButton1 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonGalleryDropDownItem();
            galleryDropDown2 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(components);
            galleryButton2 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonGalleryDropDownItem();
            galleryDropDown3 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(components);
            galleryButton3 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonGalleryDropDownItem();
            galleryDropDown4 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(components);
            commandButton48 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            subItem7 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton49 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton50 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton51 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            formatAsTableItem = new DevExpress.XtraSpreadsheet.UI.GalleryFormatAsTableItem();
            galleryDropDown5 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(components);
            changeStyleItem = new DevExpress.XtraSpreadsheet.UI.GalleryChangeStyleItem();
            subItem8 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton52 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton53 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton54 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton55 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton56 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton57 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton58 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton59 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            subItem9 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton60 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton61 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton62 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton63 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton64 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton65 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            subItem10 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton66 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton67 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton68 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton69 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton70 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            subItem11 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton71 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton72 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton73 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton74 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton75 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton76 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton77 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton78 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            sheetTabColorItem = new DevExpress.XtraSpreadsheet.UI.ChangeSheetTabColorItem();
            commandButton79 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            checkItem13 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            commandButton80 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            subItem12 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton81 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton82 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton83 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton84 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton85 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            subItem13 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton86 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton87 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton88 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton89 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            subItem14 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton90 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton91 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton92 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton93 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton94 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton95 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            subItem15 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton96 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton97 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            checkItem14 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem();
            commandButton98 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton99 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            subItem16 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            commandButton100 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton101 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton102 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton103 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton104 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton105 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            commandButton106 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            homePage = new DevExpress.XtraSpreadsheet.UI.HomeRibbonPage();
            pageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            clipboardGroup = new DevExpress.XtraSpreadsheet.UI.ClipboardRibbonPageGroup();
            fontGroup = new DevExpress.XtraSpreadsheet.UI.FontRibbonPageGroup();
            alignmentGroup = new DevExpress.XtraSpreadsheet.UI.AlignmentRibbonPageGroup();
            numberGroup = new DevExpress.XtraSpreadsheet.UI.NumberRibbonPageGroup();
            stylesGroup = new DevExpress.XtraSpreadsheet.UI.StylesRibbonPageGroup();
            cellsGroup = new DevExpress.XtraSpreadsheet.UI.CellsRibbonPageGroup();
            editingGroup = new DevExpress.XtraSpreadsheet.UI.EditingRibbonPageGroup();
            barController = new DevExpress.XtraSpreadsheet.UI.SpreadsheetBarController();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            pageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            averageInfoItem = new DevExpress.XtraSpreadsheet.UI.AverageInfoStaticItem();
            countInfoItem = new DevExpress.XtraSpreadsheet.UI.CountInfoStaticItem();
            numericalCountItem = new DevExpress.XtraSpreadsheet.UI.NumericalCountInfoStaticItem();
            minInfoItem = new DevExpress.XtraSpreadsheet.UI.MinInfoStaticItem();
            maxInfoItem = new DevExpress.XtraSpreadsheet.UI.MaxInfoStaticItem();
            sumInfoItem = new DevExpress.XtraSpreadsheet.UI.SumInfoStaticItem();
            zoomEditItem = new DevExpress.XtraSpreadsheet.UI.ZoomEditItem();
            zoomTrackBar = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            showZoomButtonItem = new DevExpress.XtraSpreadsheet.UI.ShowZoomButtonItem();
            SuspendLayout();
            ribbonControl.Dock = DockStyle.Top;
            ribbonControl.Items.AddRange(new BarItem[] {
                commandButton1, commandButton2, commandButton3, commandButton4, buttonGroup1, fontNameItem,
                fontSizeItem, commandButton5, commandButton6, buttonGroup2, checkItem1, checkItem2,
                checkItem3, checkItem4, buttonGroup3, subItem1, commandButton7, commandButton8,
                commandButton9, commandButton10, commandButton11, commandButton12, commandButton13, commandButton14,
                commandButton15, commandButton16, commandButton17, commandButton18, commandButton19, borderColorItem,
                borderStyleItem, buttonGroup4, fillColorItem, fontColorItem, buttonGroup5, checkItem5,
                checkItem6, checkItem7, buttonGroup6, checkItem8, checkItem9, checkItem10,
                buttonGroup7, commandButton20, commandButton21, checkItem11, subItem2, checkItem12,
                commandButton22, commandButton23, commandButton24, buttonGroup8, numberFormatItem, buttonGroup9,
                subItem3, commandButton25, commandButton26, commandButton27, commandButton28, commandButton29,
                commandButton30, commandButton31, commandButton32, buttonGroup10, commandButton33, commandButton34,
                subItem4, subItem5, commandButton35, commandButton36, commandButton37, commandButton38,
                commandButton39, commandButton40, commandButton41, subItem6, commandButton42, commandButton43,
                commandButton44, commandButton45, commandButton46, commandButton47, galleryButton1, galleryButton2,
                galleryButton3, commandButton48, subItem7, commandButton49, commandButton50, commandButton51,
                formatAsTableItem, changeStyleItem, subItem8, commandButton52, commandButton53, commandButton54,
                commandButton55, commandButton56, commandButton57, commandButton58, commandButton59, subItem9,
                commandButton60, commandButton61, commandButton62, commandButton63, commandButton64, commandButton65,
                subItem10, commandButton66, commandButton67, commandButton68, commandButton69, commandButton70,
                subItem11, commandButton71, commandButton72, commandButton73, commandButton74, commandButton75,
                commandButton76, commandButton77, commandButton78, sheetTabColorItem, commandButton79, checkItem13,
                commandButton80, subItem12, commandButton81, commandButton82, commandButton83, commandButton84,
                commandButton85, subItem13, commandButton86, commandButton87, commandButton88, commandButton89,
                subItem14, commandButton90, commandButton91, commandButton92, commandButton93, commandButton94,
                commandButton95, subItem15, commandButton96, commandButton97, checkItem14, commandButton98,
                commandButton99, subItem16, commandButton100, commandButton101, commandButton102, commandButton103,
                commandButton104, commandButton105, commandButton106, barButtonItem1, barButtonItem2, barButtonItem3,
                barButtonItem4, averageInfoItem, countInfoItem, numericalCountItem, minInfoItem, maxInfoItem,
                sumInfoItem, zoomEditItem, showZoomButtonItem });
            ribbonPage.Groups.Add(pageGroup1);
            homePage.Groups.Add(clipboardGroup);
            homePage.Groups.Add(fontGroup);
            homePage.Groups.Add(alignmentGroup);
            homePage.Groups.Add(numberGroup);
            homePage.Groups.Add(stylesGroup);
            homePage.Groups.Add(cellsGroup);
            homePage.Groups.Add(editingGroup);
            ribbonPage.Groups.Add(pageGroup2);
            ribbonControl.Pages.Add(ribbonPage);
            ribbonControl.Pages.Add(homePage);
            barButtonItem1.ItemClick += new ItemClickEventHandler(OnOpenClick);
            barButtonItem2.ItemClick += new ItemClickEventHandler(OnPrintClick);
            barButtonItem3.ItemClick += new ItemClickEventHandler(OnOpenFileClick);
            barButtonItem4.ItemClick += new ItemClickEventHandler(OnSaveClick);
            ribbonStatusBar.Dock = DockStyle.Bottom;
            // 
            // spreadsheet with its formula bar
            // 
            formulaBar.Dock = DockStyle.Top;
            spreadsheet.Dock = DockStyle.Fill;
            spreadsheet.CustomDrawCellBackground += new DevExpress.XtraSpreadsheet.CustomDrawCellBackgroundEventHandler(OnCustomDrawCellBackground);
            spreadsheet.CustomDrawCell += new DevExpress.XtraSpreadsheet.CustomDrawCellEventHandler(OnCustomDrawCell);
            spreadsheet.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(OnCustomDrawColumnHeader);
            spreadsheet.CellBeginEdit += new DevExpress.XtraSpreadsheet.CellBeginEditEventHandler(OnCellEditing);
            spreadsheet.ModifiedChanged += new EventHandler(OnDocumentChanged);
            spreadsheet.DocumentLoaded += new EventHandler(OnWorksheetsLoaded);
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.Controls.Add(spreadsheet);
            contentPanel.Controls.Add(formulaBar);
            // 
            // footer: the range links, the status texts, save and close
            // 
            statusLabel.Location = new System.Drawing.Point(12, 8);
            statusLabel2.Location = new System.Drawing.Point(12, 30);
            contactLink.Location = new System.Drawing.Point(420, 8);
            helpLink.Location = new System.Drawing.Point(420, 30);
            helpLink.Click += new EventHandler(SaveDocument);
            aboutLink.Location = new System.Drawing.Point(520, 30);
            aboutLink.Click += new EventHandler(ResetDocument);
            linkLabelOne.Location = new System.Drawing.Point(620, 30);
            linkLabelOne.Click += new EventHandler(ShowInfo);
            linkLabelThree.Location = new System.Drawing.Point(720, 30);
            actionButton.Location = new System.Drawing.Point(820, 14);
            actionButton.Click += new EventHandler(OnSaveClick);
            closeButton.Location = new System.Drawing.Point(910, 14);
            closeButton.DialogResult = DialogResult.Cancel;
            footerPanel.Dock = DockStyle.Bottom;
            footerPanel.Height = 56;
            footerPanel.Controls.Add(statusLabel);
            footerPanel.Controls.Add(statusLabel2);
            footerPanel.Controls.Add(contactLink);
            footerPanel.Controls.Add(helpLink);
            footerPanel.Controls.Add(aboutLink);
            footerPanel.Controls.Add(linkLabelOne);
            footerPanel.Controls.Add(linkLabelThree);
            footerPanel.Controls.Add(actionButton);
            footerPanel.Controls.Add(closeButton);
            // 
            // MainForm
            // 
            CancelButton = closeButton;
            ClientSize = new System.Drawing.Size(1000, 680);
            Controls.Add(contentPanel);
            Controls.Add(footerPanel);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbonControl);
            Ribbon = ribbonControl;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>
        /// Reads the price data from the chosen sheet as on open; the sheet of the ranges
        /// becomes the model's sheet.
        /// </summary>
        private bool ExportRanges(DevExpress.Spreadsheet.Worksheet worksheet, System.Collections.Generic.List<DevExpress.Spreadsheet.CellRange> ranges)
        {
            colorScheme.SheetName = worksheet.Name;
            return LoadDocument();
        }
    }
}
