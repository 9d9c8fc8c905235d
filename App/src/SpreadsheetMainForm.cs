/*
 * Holds the state of a sealed partial RibbonForm that hosts a spreadsheet editor. The state splits
 * into a few document values (a cell range, a workbook model, a path holder, colour and header
 * arrays, and an integer-to-integer width map) and the WinForms and DevExpress controls of the
 * window: panels, links, buttons and labels, a formula bar with its SpreadsheetControl, and a
 * ribbon whose command items and status-bar summary items act on that control. Because the class
 * is partial, every part of it shares these fields, and each one stays null until something
 * assigns it.
 */
using System;
using System.ComponentModel;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands;
using DevExpress.Spreadsheet.Functions;

using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.UI;
using DevExpress.XtraSpreadsheet.Design;
namespace App {
	public sealed partial class SpreadsheetMainForm : RibbonForm {
		/// <summary>
		/// CellRange is a DevExpress.Spreadsheet reference to a rectangular block of cells on one
		/// worksheet, so it only has meaning together with the workbook that owns that worksheet.
		/// </summary>
		private CellRange outerCellRange;
		private PriceWorkingData workbookModel;
		private DocumentPathHolder documentPath;
		/// <summary>
		/// Colour values from System.Drawing; like the other arrays here, any indexing into it must
		/// stay within its length.
		/// </summary>
		private Color[] highlightColors;

		private String[] headerTexts;
		/// <summary>
		/// With the Dictionary indexer, reading a key that is absent throws KeyNotFoundException,
		/// and writing an existing key overwrites its value. Add instead throws on a duplicate key,
		/// so callers should use TryGetValue or ContainsKey when an entry may be missing.
		/// </summary>
		private Dictionary<Int32, Int32> columnWidths;
		/// <summary>
		/// A WinForms IContainer collects components so that one Dispose call on it disposes all of
		/// them together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private PanelControl formulaPanel, bottomPanel;
		private HyperlinkLabelControl helpLink, firstLink, contactLink, skipLink, feedbackLink;
		private SimpleButton okButton, cancelButton;
		private LabelControl statusLabel, hintLabel;

		/// <summary>
		/// A SpreadsheetFormulaBar shows and edits the content of the active cell of the
		/// SpreadsheetControl it is linked to, so the two must refer to the same control.
		/// </summary>
		private SpreadsheetFormulaBar formulaBar;
		private SpreadsheetControl spreadsheet;

		/// <summary>
		/// The RibbonControl owns the bar items and pages declared below, and the RibbonStatusBar
		/// shows items from that same ribbon.
		/// </summary>
		private RibbonControl ribbon;
		private RibbonStatusBar statusBar;
		private RibbonPage mainPage;

		/// <summary>
		/// Each SpreadsheetCommandBarButtonItem runs a spreadsheet command against the control
		/// reached through the bar controller, and its enabled state follows that command's state.
		/// </summary>
		private SpreadsheetCommandBarButtonItem pasteButton, cutButton, copyButton, pasteSpecialButton;
		private ChangeFontNameItem fontNameItem;
		/// <summary>
		/// A RepositoryItemFontEdit is the in-place editor that a font-name bar item displays; the
		/// item and its repository editor work as a pair, and the editor must be registered with
		/// the ribbon's repository to be drawn.
		/// </summary>
		private RepositoryItemFontEdit fontNameEdit;
		private ChangeFontSizeItem fontSizeItem;
		/// <summary>
		/// The font-size editor is paired with the size item in the same way as the font-name
		/// editor above.
		/// </summary>
		private RepositoryItemSpreadsheetFontSizeEdit fontSizeEdit;

		/// <summary>
		/// A BarButtonGroup packs several small bar items into one visual cluster inside a ribbon
		/// page group.
		/// </summary>
		private BarButtonGroup clipboardGroup, styleGroup, alignmentGroup, fontColorGroup, sheetGroup, insertGroup, numberGroup, tablesGroup, editGroup, fillGroup;

		private SpreadsheetCommandBarButtonItem boldButton;
		private SpreadsheetCommandBarButtonItem italicButton;
		/// <summary>
		/// Check items show a pressed or unpressed state that mirrors the current cell formatting,
		/// instead of only firing a command.
		/// </summary>
		private SpreadsheetCommandBarCheckItem underlineCheck;
		private SpreadsheetCommandBarCheckItem strikeCheck;
		private SpreadsheetCommandBarCheckItem wrapTextCheck;
		private SpreadsheetCommandBarCheckItem mergeCheck;
		/// <summary>
		/// A command bar sub item opens a drop-down list of the items linked under it.
		/// </summary>
		private SpreadsheetCommandBarSubItem alignMenu;
		private SpreadsheetCommandBarButtonItem alignLeftButton;
		private SpreadsheetCommandBarButtonItem alignCenterButton;
		private SpreadsheetCommandBarButtonItem alignRightButton;
		private SpreadsheetCommandBarButtonItem topAlignButton;
		private SpreadsheetCommandBarButtonItem middleAlignButton;
		private SpreadsheetCommandBarButtonItem bottomAlignButton;
		private SpreadsheetCommandBarButtonItem indentButton;
		private SpreadsheetCommandBarButtonItem outdentButton;
		private SpreadsheetCommandBarButtonItem wrapButton;
		private SpreadsheetCommandBarButtonItem mergeCellsButton;
		private SpreadsheetCommandBarButtonItem currencyButton;
		private SpreadsheetCommandBarButtonItem percentButton;
		private SpreadsheetCommandBarButtonItem commaButton;
		private ChangeBorderLineColorItem borderColorItem;
		private ChangeBorderLineStyleItem borderStyleItem;
		/// <summary>
		/// A CommandBarGalleryDropDown is the pop-up gallery behind a drop-down item, here holding
		/// border choices.
		/// </summary>
		private CommandBarGalleryDropDown borderGallery;
		private ChangeCellFillColorItem fillColorItem;
		private ChangeFontColorItem fontColorItem;
		private SpreadsheetCommandBarCheckItem boldCheck;
		private SpreadsheetCommandBarCheckItem italicCheck;
		private SpreadsheetCommandBarCheckItem doubleUnderlineCheck;
		private SpreadsheetCommandBarCheckItem showGridCheck;
		private SpreadsheetCommandBarCheckItem showHeadersCheck;
		private SpreadsheetCommandBarCheckItem freezePanesCheck;
		private SpreadsheetCommandBarButtonItem insertCellsButton;
		private SpreadsheetCommandBarButtonItem deleteCellsButton;
		private SpreadsheetCommandBarCheckItem protectSheetCheck;
		private SpreadsheetCommandBarSubItem formatMenu;
		private SpreadsheetCommandBarCheckItem lockCellCheck;
		private SpreadsheetCommandBarButtonItem rowHeightButton;
		private SpreadsheetCommandBarButtonItem columnWidthButton;
		private SpreadsheetCommandBarButtonItem autoFitButton;
		private ChangeNumberFormatItem numberFormatItem;
		/// <summary>
		/// RepositoryItemPopupGalleryEdit is the pop-up gallery editor used by the number-format
		/// item.
		/// </summary>
		private RepositoryItemPopupGalleryEdit numberFormatEdit;
		private SpreadsheetCommandBarSubItem tableMenu;
		private SpreadsheetCommandBarButtonItem sortButton;
		private SpreadsheetCommandBarButtonItem filterButton;
		private SpreadsheetCommandBarButtonItem clearButton;
		private SpreadsheetCommandBarButtonItem reapplyButton;
		private SpreadsheetCommandBarButtonItem textToColumnsButton;
		private SpreadsheetCommandBarButtonItem removeDuplicatesButton;
		private SpreadsheetCommandBarButtonItem validationButton;
		private SpreadsheetCommandBarButtonItem consolidateButton;
		private SpreadsheetCommandBarButtonItem findButton;
		private SpreadsheetCommandBarButtonItem replaceButton;
		private SpreadsheetCommandBarSubItem sumMenu;
		private SpreadsheetCommandBarSubItem fillMenu;
		private SpreadsheetCommandBarButtonItem clearFormatsButton;
		private SpreadsheetCommandBarButtonItem clearContentsButton;
		private SpreadsheetCommandBarButtonItem hyperlinkButton;
		private SpreadsheetCommandBarButtonItem commentButton;
		private SpreadsheetCommandBarButtonItem sortAscButton;
		private SpreadsheetCommandBarButtonItem sortDescButton;
		private SpreadsheetCommandBarButtonItem customSortButton;
		private SpreadsheetCommandBarSubItem insertMenu;
		private SpreadsheetCommandBarButtonItem insertPictureButton;
		private SpreadsheetCommandBarButtonItem insertChartButton;
		private SpreadsheetCommandBarButtonItem insertShapeButton;
		private SpreadsheetCommandBarButtonItem insertSymbolButton;
		private SpreadsheetCommandBarButtonItem insertTextBoxButton;
		private SpreadsheetCommandBarButtonItem insertFunctionButton;
		/// <summary>
		/// Each gallery drop-down item below is paired with the CommandBarGalleryDropDown that
		/// follows it, which supplies its pop-up content.
		/// </summary>
		private SpreadsheetCommandBarButtonGalleryDropDownItem tableStylesGallery;
		private CommandBarGalleryDropDown tableStylesDropDown;
		private SpreadsheetCommandBarButtonGalleryDropDownItem cellStylesGallery;
		private CommandBarGalleryDropDown cellStylesDropDown;
		private SpreadsheetCommandBarButtonGalleryDropDownItem themesGallery;
		private CommandBarGalleryDropDown themesDropDown;
		private SpreadsheetCommandBarButtonItem printButton;
		private SpreadsheetCommandBarSubItem pageLayoutMenu;
		private SpreadsheetCommandBarButtonItem marginsButton;
		private SpreadsheetCommandBarButtonItem orientationButton;
		private SpreadsheetCommandBarButtonItem printAreaButton;
		private CommandBarGalleryDropDown formatAsTableDropDown;
		private SpreadsheetCommandBarSubItem viewMenu;
		private SpreadsheetCommandBarButtonItem freezeButton;
		private SpreadsheetCommandBarButtonItem splitButton;
		private SpreadsheetCommandBarButtonItem zoomInButton;
		private SpreadsheetCommandBarButtonItem zoomOutButton;
		private SpreadsheetCommandBarButtonItem normalViewButton;
		private SpreadsheetCommandBarButtonItem pageBreakButton;
		private SpreadsheetCommandBarButtonItem fullScreenButton;
		private SpreadsheetCommandBarButtonItem gridlinesButton;
		private SpreadsheetCommandBarSubItem dataMenu;
		private SpreadsheetCommandBarButtonItem importButton;
		private SpreadsheetCommandBarButtonItem exportButton;
		private SpreadsheetCommandBarButtonItem refreshButton;
		private SpreadsheetCommandBarButtonItem connectButton;
		private SpreadsheetCommandBarButtonItem propertiesButton;
		private SpreadsheetCommandBarButtonItem printPreviewButton;
		private SpreadsheetCommandBarSubItem reviewMenu;
		private SpreadsheetCommandBarButtonItem spellCheckButton;
		private SpreadsheetCommandBarButtonItem thesaurusButton;
		private SpreadsheetCommandBarButtonItem trackChangesButton;
		private SpreadsheetCommandBarButtonItem protectButton;
		private SpreadsheetCommandBarButtonItem shareButton;
		private SpreadsheetCommandBarSubItem chartMenu;
		private SpreadsheetCommandBarButtonItem columnChartButton;
		private SpreadsheetCommandBarButtonItem lineChartButton;
		private SpreadsheetCommandBarButtonItem pieChartButton;
		private SpreadsheetCommandBarButtonItem barChartButton;
		private SpreadsheetCommandBarButtonItem areaChartButton;
		private SpreadsheetCommandBarButtonItem scatterChartButton;
		private SpreadsheetCommandBarButtonItem otherChartButton;
		private SpreadsheetCommandBarButtonItem chartStyleButton;
		private ChangeSheetTabColorItem sheetTabColorItem;
		private SpreadsheetCommandBarButtonItem renameSheetButton;
		private SpreadsheetCommandBarCheckItem gridlinesCheck;
		private SpreadsheetCommandBarButtonItem hideSheetButton;
		private SpreadsheetCommandBarSubItem sheetMenu;
		private SpreadsheetCommandBarButtonItem insertSheetButton;
		private SpreadsheetCommandBarButtonItem deleteSheetButton;
		private SpreadsheetCommandBarButtonItem moveSheetButton;
		private SpreadsheetCommandBarButtonItem copySheetButton;
		private SpreadsheetCommandBarButtonItem sheetVisibilityButton;
		private SpreadsheetCommandBarSubItem viewOptionsMenu;
		private SpreadsheetCommandBarButtonItem viewGridButton;
		private SpreadsheetCommandBarButtonItem viewHeadingsButton;
		private SpreadsheetCommandBarButtonItem zoomToFitButton;
		private SpreadsheetCommandBarButtonItem zoomSelectionButton;
		private SpreadsheetCommandBarSubItem macroMenu;
		private SpreadsheetCommandBarButtonItem recordMacroButton;
		private SpreadsheetCommandBarButtonItem runMacroButton;
		private SpreadsheetCommandBarButtonItem editMacroButton;
		private SpreadsheetCommandBarButtonItem helpButton;
		private SpreadsheetCommandBarButtonItem aboutButton;
		private SpreadsheetCommandBarButtonItem optionsButton;
		private SpreadsheetCommandBarSubItem customMenu;
		private SpreadsheetCommandBarButtonItem customizeButton;
		private SpreadsheetCommandBarButtonItem resetButton;
		private SpreadsheetCommandBarCheckItem quickAccessCheck;
		private SpreadsheetCommandBarButtonItem saveButton;
		private SpreadsheetCommandBarButtonItem undoButton;
		private SpreadsheetCommandBarSubItem redoMenu;
		private SpreadsheetCommandBarButtonItem redoButton;
		private SpreadsheetCommandBarButtonItem repeatButton;
		private SpreadsheetCommandBarButtonItem formulaButton;
		private SpreadsheetCommandBarButtonItem nameBoxButton;
		private SpreadsheetCommandBarButtonItem insertRowButton;
		private SpreadsheetCommandBarButtonItem insertColumnButton;
		private SpreadsheetCommandBarButtonItem deleteRowButton;
		/// <summary>
		/// These are plain BarButtonItem instances rather than spreadsheet command items, so they
		/// run no spreadsheet command unless a handler is attached to them.
		/// </summary>
		private BarButtonItem newButton;
		private BarButtonItem openButton;

		/// <summary>
		/// HomeRibbonPage and the typed page groups are predefined DevExpress spreadsheet ribbon
		/// containers; an item appears in the ribbon only once it is linked into one of these
		/// groups.
		/// </summary>
		private HomeRibbonPage homePage;
		private RibbonPageGroup pageGroup;
		private ClipboardRibbonPageGroup clipboardPageGroup;
		private FontRibbonPageGroup fontPageGroup;
		private AlignmentRibbonPageGroup alignmentPageGroup;
		private NumberRibbonPageGroup numberPageGroup;
		private StylesRibbonPageGroup stylesPageGroup;
		private CellsRibbonPageGroup cellsPageGroup;
		private EditingRibbonPageGroup editingPageGroup;

		/// <summary>
		/// Gallery items that fill the format-as-table and cell-style galleries with entries drawn
		/// from the document's styles.
		/// </summary>
		private GalleryFormatAsTableItem formatAsTableItem;
		private GalleryChangeStyleItem changeStyleItem;

		/// <summary>
		/// The SpreadsheetBarController binds spreadsheet bar items to a SpreadsheetControl, so
		/// commands run on that control and the items' states update as the selection changes;
		/// items not added to it stay unbound.
		/// </summary>
		private SpreadsheetBarController barController;
		private BarButtonItem quickPrintButton;
		private BarButtonItem printItem;
		private RibbonPageGroup ribbonGroup;

		/// <summary>
		/// Status-bar items that display a summary of the selected cells: average, count of
		/// non-empty cells, count of numeric cells, minimum, maximum and sum.
		/// </summary>
		private AverageInfoStaticItem averageInfoItem;
		private CountInfoStaticItem countInfoItem;
		private NumericalCountInfoStaticItem numericalCountInfoItem;
		private MinInfoStaticItem minInfoItem;
		private MaxInfoStaticItem maxInfoItem;
		private SumInfoStaticItem sumInfoItem;

		/// <summary>
		/// Zoom edit item with its track-bar repository editor, plus a button item that displays
		/// the current zoom level of the spreadsheet.
		/// </summary>
		private ZoomEditItem zoomEditItem;
		private RepositoryItemZoomTrackBar zoomTrackBarEdit;
		private ShowZoomButtonItem showZoomButtonItem;
	}
}
