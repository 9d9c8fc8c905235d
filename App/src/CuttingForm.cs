/*
 * Declares the fields of a sealed, partial DevExpress ribbon form that hosts a spreadsheet control
 * with a formula bar. A ribbon and a status bar carry spreadsheet command, gallery, editor and
 * summary items, and header and bottom panels hold labels, a link, a button and two text editors.
 * A few state fields sit alongside them: an options object, color and label arrays, an int-to-int
 * map, a list of CuttingStorage records and two integers. None of the fields has an initializer,
 * so each holds its type's default until some code assigns it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using QsxEntity;

namespace App
{
    public sealed partial class CuttingForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Typed with CuttingForm.CuttingOptions, a type nested in this form. With no initializer
        /// it holds that type's default value until something assigns it.
        /// </summary>
        private CuttingForm.CuttingOptions document;
        /// <summary>
        /// An array of System.Drawing.Color. Nothing here fixes its length or ties it to
        /// cellLabels, so code that indexes both together must check each length itself or risk
        /// IndexOutOfRangeException.
        /// </summary>
        private Color[] cellColors;
        /// <summary>
        /// A string array with no initializer, so it is null until assigned. Its elements may also
        /// be null, since a new string array starts with every slot null.
        /// </summary>
        private string[] cellLabels;
        /// <summary>
        /// Maps one int key to one int value. Reading a missing key through the indexer throws
        /// KeyNotFoundException, while TryGetValue returns false instead. Assigning through the
        /// indexer overwrites an existing key, whereas Add throws ArgumentException on a duplicate.
        /// </summary>
        private Dictionary<int, int> columnWidths;
        /// <summary>
        /// A List of QsxEntity.CuttingStorage. It keeps insertion order and accepts duplicate and
        /// null entries, so any code that walks it must tolerate both. Modifying it while
        /// enumerating it with foreach throws InvalidOperationException.
        /// </summary>
        private List<CuttingStorage> pendingChanges;
        /// <summary>
        /// A plain int that starts at zero. No range is enforced here, so negative or very large
        /// values are possible unless the assigning code rejects them.
        /// </summary>
        private int marginValue;
        /// <summary>
        /// Another int that starts at zero and has no bounds check here. Arithmetic on it wraps
        /// silently on overflow unless it runs in a checked context.
        /// </summary>
        private int itemMarginValue;
        /// <summary>
        /// Holds an IComponent container. Disposing the container disposes each component that was
        /// added to it, so it is null until assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A DevExpress panel that lays out child controls. When docked, its position among sibling
        /// controls affects how the remaining space is divided.
        /// </summary>
        private PanelControl headerPanel;
        /// <summary>
        /// A label that renders hyperlink-styled text and raises HyperlinkClick when a link is
        /// clicked. It does nothing on a click unless a handler is attached.
        /// </summary>
        private HyperlinkLabelControl helpLink;
        private LabelControl statusLabel;
        /// <summary>
        /// A formula bar shows and edits the active cell's content. It only does so once it is
        /// attached to a SpreadsheetControl.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetFormulaBar formulaBar;
        /// <summary>
        /// The spreadsheet control that owns the workbook. Every Spreadsheet* command item below
        /// acts on whichever SpreadsheetControl the bar controller binds it to.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheet;
        /// <summary>
        /// Raises Click when pressed. What it does comes entirely from the handlers attached to it.
        /// </summary>
        private SimpleButton actionButton;
        private PanelControl bottomPanel;
        /// <summary>
        /// The ribbon that hosts the pages, groups and bar items below. An item only appears when a
        /// link to it is placed in a page group or sub-menu.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        /// <summary>
        /// A status bar shown under the ribbon. It draws its items from the ribbon assigned to its
        /// Ribbon property.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar statusBar;
        private DevExpress.XtraBars.Ribbon.RibbonPage mainPage;
        /// <summary>
        /// Spreadsheet command button items run a built-in SpreadsheetControl command when clicked.
        /// They enable or disable themselves from that command's state once the bar controller
        /// links them to a control.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem pasteItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem cutItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem copyItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem pasteSpecialItem;
        /// <summary>
        /// Groups several bar items into one compact horizontal block inside a ribbon page group.
        /// </summary>
        private DevExpress.XtraBars.BarButtonGroup clipboardGroupBar;
        private DevExpress.XtraSpreadsheet.UI.ChangeFontNameItem fontNameItem;
        /// <summary>
        /// The repository editor behind fontNameItem. A BarEditItem shows whichever RepositoryItem
        /// is set as its Edit, and it must be registered with the ribbon's repository to be reused.
        /// </summary>
        private RepositoryItemFontEdit fontNameEdit;
        private DevExpress.XtraSpreadsheet.UI.ChangeFontSizeItem fontSizeItem;
        /// <summary>
        /// Font-size editor used by fontSizeItem. Its value is applied to the current selection
        /// through the bound spreadsheet command.
        /// </summary>
        private DevExpress.XtraSpreadsheet.Design.RepositoryItemSpreadsheetFontSizeEdit fontSizeEdit;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem boldItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem italicItem;
        private DevExpress.XtraBars.BarButtonGroup fontStyleGroup;
        /// <summary>
        /// Check items toggle a formatting state on or off. Their checked look follows the state of
        /// the current selection.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem underlineItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem strikethroughItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem superscriptItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem subscriptItem;
        private DevExpress.XtraBars.BarButtonGroup alignmentGroup;
        /// <summary>
        /// A sub-item opens a drop-down that holds links to other bar items. It does nothing itself
        /// beyond showing those links.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem alignMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem alignLeftItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem alignCenterItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem alignRightItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem wrapTextItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem mergeCellsItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem indentItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem outdentItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem increaseDecimalItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem decreaseDecimalItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem currencyItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem percentItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commaItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem dateItem;
        /// <summary>
        /// A color picker item that sets the line color used for borders. It is paired here with a
        /// line-style picker.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.ChangeBorderLineColorItem borderColorItem;
        private DevExpress.XtraSpreadsheet.UI.ChangeBorderLineStyleItem borderStyleItem;
        /// <summary>
        /// A gallery drop-down is the popup a gallery button item opens. The item shows it only
        /// once the popup is assigned to that item.
        /// </summary>
        private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown borderGallery;
        private DevExpress.XtraBars.BarButtonGroup bordersGroup;
        /// <summary>
        /// These color items apply the picked color to the selected cells, as a fill or as a font
        /// color.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.ChangeCellFillColorItem fillColorItem;
        private DevExpress.XtraSpreadsheet.UI.ChangeFontColorItem fontColorItem;
        private DevExpress.XtraBars.BarButtonGroup colorGroup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem freezePanesItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem gridlinesItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem headingsItem;
        private DevExpress.XtraBars.BarButtonGroup viewGroup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem showFormulasItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem protectItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem hideItem;
        private DevExpress.XtraBars.BarButtonGroup sheetGroup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem insertSheetItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem deleteSheetItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem showSheetItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem sheetTabMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem sheetVisibleItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem renameSheetItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem moveSheetItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem copySheetItem;
        private DevExpress.XtraBars.BarButtonGroup numberGroup;
        private DevExpress.XtraSpreadsheet.UI.ChangeNumberFormatItem numberFormatItem;
        /// <summary>
        /// A popup gallery editor used by numberFormatItem to show the number-format choices in a
        /// drop-down.
        /// </summary>
        private RepositoryItemPopupGalleryEdit numberFormatEdit;
        private DevExpress.XtraBars.BarButtonGroup clipboardGroup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem pasteMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem pasteValuesItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem pasteFormulasItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem pasteFormatItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem copyPictureItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem cutCopyItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem selectAllItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem findItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem replaceItem;
        private DevExpress.XtraBars.BarButtonGroup editGroup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem clearItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem sortItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem filterMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem insertMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem insertRowItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem insertColumnItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem deleteRowItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem deleteColumnItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem hideRowItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem unhideRowItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem autoFitItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem formatMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem rowHeightItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem columnWidthItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem mergeAndCenterItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem protectSheetItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem lockCellItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem formatCellsItem;
        /// <summary>
        /// Gallery drop-down button items like this one each pair with the
        /// CommandBarGalleryDropDown declared right after it, which supplies the popup they open.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonGalleryDropDownItem cellStylesGallery;
        private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown cellStylesGalleryPopup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonGalleryDropDownItem formatTableGallery;
        private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown formatTablePopup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonGalleryDropDownItem themeGallery;
        private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown themePopup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem conditionalFormatItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem tableMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem sumItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem averageItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem countItem;
        /// <summary>
        /// In-ribbon gallery items that show their choices directly on the ribbon rather than in a
        /// separate popup. This one is paired with formatAsTableGallery for its expanded view.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.GalleryFormatAsTableItem formatAsTableItem;
        private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown formatAsTableGallery;
        private DevExpress.XtraSpreadsheet.UI.GalleryChangeStyleItem changeStyleItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem sortFilterMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem ascendingItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem descendingItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem clearFormatsItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem clearContentsItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem findSelectItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem goToItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem printAreaItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem pageSetupItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem printMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem printPreviewItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem printItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem exportPdfItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem shareItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commentItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem noteItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem reviewMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem spellCheckItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem translateItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem protectWorkbookItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem shareWorkbookItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem trackChangesItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem viewMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem zoomItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem fullScreenItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem splitItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem freezeItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem macrosItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem recordMacroItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem navigatorItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem taskPaneItem;
        /// <summary>
        /// Picks a color for the sheet tab through a spreadsheet command.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.ChangeSheetTabColorItem sheetTabColorItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem showGridItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem showRulerItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem headerFooterItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem pageLayoutMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem orientationItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem marginsItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem sizeItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem printTitlesItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem breaksItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem themesMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem themeColorsItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem themeFontsItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem themeEffectsItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem saveThemeItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem helpMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem helpItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem aboutItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem feedbackItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem updatesItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem settingsItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem accountItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem toolsMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem customizeItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem optionsItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem autoSaveItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem languageItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem keyboardItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem dataMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem importItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem exportItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem refreshItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem connectionsItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem queryItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem pivotItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem chartItem;
        /// <summary>
        /// Plain BarButtonItem, not a spreadsheet command item, so clicking it runs only whatever
        /// ItemClick handlers are attached to it.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem openButton;
        private DevExpress.XtraBars.BarButtonItem exportButton;
        /// <summary>
        /// A ready-made Home ribbon page. The page groups that follow are its standard spreadsheet
        /// sections, each showing only the item links placed into it.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.HomeRibbonPage homePage;
        /// <summary>
        /// A generic ribbon page group, unlike the spreadsheet-specific groups below. Its contents
        /// are whatever item links are added to it.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup workspaceGroup;
        private DevExpress.XtraSpreadsheet.UI.ClipboardRibbonPageGroup clipboardPageGroup;
        private DevExpress.XtraSpreadsheet.UI.FontRibbonPageGroup fontPageGroup;
        private DevExpress.XtraSpreadsheet.UI.AlignmentRibbonPageGroup alignmentPageGroup;
        private DevExpress.XtraSpreadsheet.UI.NumberRibbonPageGroup numberPageGroup;
        private DevExpress.XtraSpreadsheet.UI.StylesRibbonPageGroup stylesPageGroup;
        private DevExpress.XtraSpreadsheet.UI.CellsRibbonPageGroup cellsPageGroup;
        private DevExpress.XtraSpreadsheet.UI.EditingRibbonPageGroup editingPageGroup;
        /// <summary>
        /// Links the spreadsheet bar items to a SpreadsheetControl through its Control property.
        /// Command items not registered with a controller stay unbound and run no command.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetBarController barController;
        /// <summary>
        /// Status-bar summary items. Each shows one figure computed over the current selection:
        /// average, count, numeric count, minimum, maximum and sum.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.AverageInfoStaticItem averageInfoItem;
        private DevExpress.XtraSpreadsheet.UI.CountInfoStaticItem countInfoItem;
        private DevExpress.XtraSpreadsheet.UI.NumericalCountInfoStaticItem numericalCountInfoItem;
        private DevExpress.XtraSpreadsheet.UI.MinInfoStaticItem minInfoItem;
        private DevExpress.XtraSpreadsheet.UI.MaxInfoStaticItem maxInfoItem;
        private DevExpress.XtraSpreadsheet.UI.SumInfoStaticItem sumInfoItem;
        /// <summary>
        /// Zoom editor for the status bar. It shows the zoomTrackBarEdit slider and changes the
        /// spreadsheet's zoom level.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.ZoomEditItem zoomEditItem;
        private RepositoryItemZoomTrackBar zoomTrackBarEdit;
        /// <summary>
        /// A button item that shows the current zoom and opens the zoom setting when clicked.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.ShowZoomButtonItem showZoomButtonItem;
        /// <summary>
        /// A text editor. Its EditValue is null until text is entered or assigned, and Text is then
        /// an empty string, so readers should handle both.
        /// </summary>
        private TextEdit nameBoxEdit;
        private LabelControl nameBoxLabel;
        /// <summary>
        /// Another text editor, labelled by the LabelControl declared after it. Its content is free
        /// text unless a mask or validation is set on it.
        /// </summary>
        private TextEdit columnEdit;
        private LabelControl searchLabel;

    }
}
