/*
 * Declares the state of a sealed, partial DevExpress ribbon form built around a spreadsheet
 * editor: a SpreadsheetControl with its formula bar, a ribbon whose pages and groups carry
 * spreadsheet command items, a ribbon status bar with selection summaries and zoom, and top and
 * bottom panels with labels, hyperlinks and a button. The spreadsheet command items act on a
 * spreadsheet control once a SpreadsheetBarController links them to it, so most of the ribbon
 * needs no hand-written click logic. A few plain fields sit beside the controls. Because the class
 * is partial, other declarations of it can use every field here.
 */
namespace App
{
    public sealed partial class SpreadsheetForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// None of these non-control fields has an initializer, so each reference starts as null
        /// and isDirty as false. Any code that reads them before they are assigned must allow for
        /// that.
        /// </summary>
        private LibraryItem commandHandler;
        private SpreadsheetDocumentLoader documentLoader;
        private SpreadsheetStateManager document;
        /// <summary>
        /// System.Drawing.Color is a struct, so each element holds a colour value rather than a
        /// reference. Once the array is created its length is fixed, and reading past the last
        /// index throws IndexOutOfRangeException.
        /// </summary>
        private System.Drawing.Color[] chartColors;
        /// <summary>
        /// Elements of a new string array are null until set, so code that reads an entry should
        /// not assume it holds text.
        /// </summary>
        private string[] pageNames;
        /// <summary>
        /// Maps an int key to an int value. Reading an absent key with the indexer throws
        /// KeyNotFoundException, while TryGetValue returns false instead. Add throws
        /// ArgumentException on a duplicate key, but assigning through the indexer overwrites the
        /// old value.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> colorIndexMap;
        /// <summary>
        /// Starts as false. It is a plain field, so no event or binding reacts when it changes; any
        /// code that depends on it has to read it directly.
        /// </summary>
        private bool isDirty;
        /// <summary>
        /// Typed as the WinForms IContainer, the collection form components are registered with so
        /// they can be disposed together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The top and bottom PanelControls each hold some of the labels, links and the close
        /// button declared in this class.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl topPanel;
        private DevExpress.XtraEditors.HyperlinkLabelControl helpLink;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        /// <summary>
        /// A SpreadsheetFormulaBar shows and edits the content of the active cell of the
        /// SpreadsheetControl it is attached to. It only reflects that control's selection, and
        /// holds no workbook data of its own.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetFormulaBar formulaBar;
        /// <summary>
        /// The SpreadsheetControl holds the loaded workbook. Every Spreadsheet command item below
        /// runs its command against whichever control the bar controller links it to.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheet;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.PanelControl bottomPanel;
        /// <summary>
        /// On a RibbonForm the RibbonControl merges with the window's title bar. The ribbon owns
        /// the bar items and shows them through its pages and page groups.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        /// <summary>
        /// A RibbonStatusBar holds item links at the bottom of the form, here the selection summary
        /// items and the zoom items.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage;
        /// <summary>
        /// Each SpreadsheetCommandBarButtonItem carries a spreadsheet command identifier. The
        /// linked control runs that command on click and updates the item's enabled state as the
        /// selection changes.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem copyButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem pasteButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem cutButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem formatPainterButton;
        /// <summary>
        /// A BarButtonGroup shows its item links side by side as one compact block inside a ribbon
        /// page group.
        /// </summary>
        private DevExpress.XtraBars.BarButtonGroup clipboardGroup;
        /// <summary>
        /// Bar edit items like this one show their value through a repository item, the settings
        /// object assigned as their editor. The RepositoryItem fields that follow are those editor
        /// objects, not controls in their own right.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.ChangeFontNameItem changeFontNameItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit fontNameEdit;
        private DevExpress.XtraSpreadsheet.UI.ChangeFontSizeItem changeFontSizeItem;
        private DevExpress.XtraSpreadsheet.Design.RepositoryItemSpreadsheetFontSizeEdit fontSizeEdit;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem boldButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem italicButton;
        private DevExpress.XtraBars.BarButtonGroup fontGroup;
        /// <summary>
        /// A SpreadsheetCommandBarCheckItem toggles between checked and unchecked. Its checked
        /// state follows the command's state for the current selection, for example whether the
        /// active cell is already underlined.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem underlineCheck;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem strikethroughCheck;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem subscriptCheck;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem superscriptCheck;
        private DevExpress.XtraBars.BarButtonGroup bordersGroup;
        /// <summary>
        /// A SpreadsheetCommandBarSubItem opens a drop-down menu. It lists links to other bar
        /// items, so the buttons shown in it must also be declared as items of the same ribbon.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem bordersMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem allBordersButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem outsideBordersButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem topBorderButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem bottomBorderButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem leftBorderButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem rightBorderButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem noBorderButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem allBordersCheck;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem thickBoxBorderButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem doubleBottomBorderButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem topAndBottomBorderButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem topAndDoubleBottomButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem drawBorderButton;
        /// <summary>
        /// These two items choose the colour and line style used by the border commands, so they
        /// apply to borders drawn afterwards rather than changing existing ones.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.ChangeBorderLineColorItem borderLineColorItem;
        private DevExpress.XtraSpreadsheet.UI.ChangeBorderLineStyleItem borderLineStyleItem;
        /// <summary>
        /// A CommandBarGalleryDropDown is a popup gallery that a drop-down or gallery item opens.
        /// It shows a grid of choices instead of a plain menu.
        /// </summary>
        private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown borderGalleryDropDown;
        private DevExpress.XtraBars.BarButtonGroup fillColorGroup;
        /// <summary>
        /// Both colour items apply the picked colour to the current selection: one to the cell
        /// background, the other to the text.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.ChangeCellFillColorItem changeFillColorItem;
        private DevExpress.XtraSpreadsheet.UI.ChangeFontColorItem changeFontColorItem;
        private DevExpress.XtraBars.BarButtonGroup alignmentGroup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem alignLeftCheck;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem alignCenterCheck;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem alignRightCheck;
        private DevExpress.XtraBars.BarButtonGroup verticalAlignGroup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem alignTopCheck;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem alignMiddleCheck;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem alignBottomCheck;
        private DevExpress.XtraBars.BarButtonGroup wrapGroup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem wrapTextButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem mergeCellsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem increaseIndentCheck;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem orientationMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem rightToLeftCheck;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem decreaseIndentButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem increaseIndentButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem alignTextButton;
        private DevExpress.XtraBars.BarButtonGroup numberGroup;
        /// <summary>
        /// This number format item shows its list through the popup gallery editor declared next,
        /// so its choices appear as a gallery rather than a plain list.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.ChangeNumberFormatItem changeNumberFormatItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupGalleryEdit numberFormatGalleryEdit;
        private DevExpress.XtraBars.BarButtonGroup stylesGroup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem formatAsTableMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem percentStyleButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commaStyleButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem currencyStyleButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem increaseDecimalButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem decreaseDecimalButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem insertCellsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem deleteCellsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem formatCellsButton;
        private DevExpress.XtraBars.BarButtonGroup cellsGroup;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem rowHeightButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem columnWidthButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem sortFilterMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem findSelectMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem autoSumButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem fillButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem clearButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem sortAscendingButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem sortDescendingButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem filterButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem findButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem insertMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem insertTableButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem insertPictureButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem insertChartButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem insertHyperlinkButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem insertCommentButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem insertSymbolButton;
        /// <summary>
        /// Each gallery drop-down item is paired by type with a CommandBarGalleryDropDown, which
        /// supplies the popup shown when the item's arrow is clicked.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonGalleryDropDownItem galleryStyleDropDown;
        private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown galleryStyleMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonGalleryDropDownItem galleryColorDropDown;
        private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown galleryColorMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonGalleryDropDownItem galleryThemeDropDown;
        private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown galleryThemeMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem printButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem fileMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem saveButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem saveAsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem openButton;
        /// <summary>
        /// Gallery items of these two types list table styles and cell styles taken from the linked
        /// spreadsheet's document, so their contents follow the workbook that is loaded.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.GalleryFormatAsTableItem formatAsTableItem;
        private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown tableStyleGalleryDropDown;
        private DevExpress.XtraSpreadsheet.UI.GalleryChangeStyleItem changeStyleItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem conditionalFormatMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem highlightRulesButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem topBottomRulesButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem dataBarsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem colorScalesButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem iconSetsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem newRuleButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem clearRulesButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem manageRulesButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem cellStylesMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem goodStyleButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem badStyleButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem neutralStyleButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem calculationStyleButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem checkCellStyleButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem explanatoryStyleButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem themeMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem themeColorsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem themeFontsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem themeEffectsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem saveThemeButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem resetThemeButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem protectionMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem protectSheetButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem unprotectSheetButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem protectWorkbookButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem allowEditRangesButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem hideRowsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem hideColumnsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem showRowsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem showColumnsButton;
        /// <summary>
        /// The sheet tab colour item changes the tab of the active worksheet only, not the others
        /// in the workbook.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.ChangeSheetTabColorItem changeSheetTabColorItem;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem renameSheetButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem showGridlinesCheck;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem freezePanesButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem viewMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem zoomInButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem zoomOutButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem zoomToSelectionButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem normalViewButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem pageBreakPreviewButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem workbookViewsMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem newWindowButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem arrangeWindowsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem hideWindowButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem unhideWindowButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem macrosMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem viewMacrosButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem recordMacroButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem relativeReferencesButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem insertFunctionButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem autoCalculateButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem calculateNowButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem namesMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem defineNameButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem nameManagerButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem showFormulasCheck;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem tracePrecedentsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem traceDependentsButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem dataToolsMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem sortRangeButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem removeDuplicatesButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem dataValidationButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem consolidateButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem whatIfButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem groupOutlineButton;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem ungroupOutlineButton;
        /// <summary>
        /// Unlike the Spreadsheet command items, a plain BarButtonItem carries no built-in
        /// spreadsheet command. What it does depends only on handlers attached to its ItemClick
        /// event.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barSaveItem;
        private DevExpress.XtraBars.BarButtonItem barUndoItem;
        /// <summary>
        /// HomeRibbonPage and the predefined ribbon page group types below are DevExpress
        /// spreadsheet UI classes. Each group shows links to the command items that belong in it.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.HomeRibbonPage homeRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup homeGroup;
        private DevExpress.XtraSpreadsheet.UI.ClipboardRibbonPageGroup clipboardPageGroup;
        private DevExpress.XtraSpreadsheet.UI.FontRibbonPageGroup fontPageGroup;
        private DevExpress.XtraSpreadsheet.UI.AlignmentRibbonPageGroup alignmentPageGroup;
        private DevExpress.XtraSpreadsheet.UI.NumberRibbonPageGroup numberPageGroup;
        private DevExpress.XtraSpreadsheet.UI.StylesRibbonPageGroup stylesPageGroup;
        private DevExpress.XtraSpreadsheet.UI.CellsRibbonPageGroup cellsPageGroup;
        private DevExpress.XtraSpreadsheet.UI.EditingRibbonPageGroup editingPageGroup;
        /// <summary>
        /// A SpreadsheetBarController connects the spreadsheet bar items to the SpreadsheetControl
        /// set as its Control. Until that link exists, the command items have no spreadsheet to act
        /// on and stay unable to run their commands.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetBarController barController;
        private DevExpress.XtraBars.BarButtonItem barCustomizeItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup fileGroup;
        /// <summary>
        /// These static items show the average, count, numerical count, minimum, maximum and sum of
        /// the current selection. The linked spreadsheet control updates them whenever the
        /// selection or cell values change.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.AverageInfoStaticItem averageInfoItem;
        private DevExpress.XtraSpreadsheet.UI.CountInfoStaticItem countInfoItem;
        private DevExpress.XtraSpreadsheet.UI.NumericalCountInfoStaticItem numericalCountInfoItem;
        private DevExpress.XtraSpreadsheet.UI.MinInfoStaticItem minInfoItem;
        private DevExpress.XtraSpreadsheet.UI.MaxInfoStaticItem maxInfoItem;
        private DevExpress.XtraSpreadsheet.UI.SumInfoStaticItem sumInfoItem;
        /// <summary>
        /// The zoom edit item shows its value through the zoom track bar repository item. Moving
        /// the slider changes the zoom factor of the linked spreadsheet.
        /// </summary>
        private DevExpress.XtraSpreadsheet.UI.ZoomEditItem zoomEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar zoomTrackBarEdit;
        private DevExpress.XtraSpreadsheet.UI.ShowZoomButtonItem showZoomButtonItem;
        /// <summary>
        /// A HyperlinkLabelControl reports a click through its HyperlinkClick event. None of these
        /// labels opens or copies anything by itself unless a handler is attached.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl titleLabel;
        private DevExpress.XtraEditors.HyperlinkLabelControl linkCopy;
        private DevExpress.XtraEditors.HyperlinkLabelControl documentationLink;
        private DevExpress.XtraEditors.HyperlinkLabelControl fileLinkLabel;
        private DevExpress.XtraEditors.HyperlinkLabelControl feedbackLink;
    }
}
