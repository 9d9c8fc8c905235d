/*
 * Declares the state and control fields of a spreadsheet editing window built on DevExpress
 * WinForms. At the centre is a SpreadsheetControl with a formula bar. Around it sit a ribbon Home
 * page of spreadsheet command items, a ribbon status bar showing statistics for the selection and
 * a zoom control, and panels carrying buttons, labels and hyperlink labels. The first few fields
 * are plain instance state rather than controls. All of them are instance fields, so every other
 * part of this partial class reads and writes the same objects. None of the fields has an
 * initializer, so every reference is null and the bool is false until some other member assigns
 * it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Office.Utils;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.UI;
using Newtonsoft.Json;
using QsxEntity;
using Font = System.Drawing.Font;

namespace App
{
    //SpreadSheet电子表格
    public sealed partial class MainForm : RibbonForm
    {
        #region 参数
        /// <summary>
        /// 提供加载电子表格（文件&MemoryStream数据流）
        /// </summary>
        LibraryItem documentState;
        /// <summary>
        /// 加载数据用Excel文件
        /// </summary>
        PriceWorkingData formatSettings;
        /// <summary>
        /// No initializer, so this is null until another member of the partial class assigns it.
        /// Rely on its declared type for what it can hold, not on its name.
        /// </summary>
        DocumentLocation colorScheme;
        /// <summary>
        /// 颜色集(绘制按钮颜色时使用)
        /// </summary>
        Color[] highlightColors;
        /// <summary>
        /// Null, not an empty array, until assigned. Any Length check or indexing must run after
        /// the assignment or it throws NullReferenceException.
        /// </summary>
        string[] pageTitles;
        /// <summary>
        /// 模板单元格合并单元格记录(行合并为key,合并行数为value)
        /// </summary>
        Dictionary<int, int> cellHighlightIndex;
        /// <summary>
        /// Starts false by the C# default for bool fields. It reads false until some member of the
        /// class sets it to true, so any check of it before that point sees the uninitialised
        /// state.
        /// </summary>
        bool isInitialized;
        /// <summary>
        /// In Windows Forms, components added to an IContainer are disposed together when the
        /// container itself is disposed. Non-visual components that should die with the form belong
        /// in it.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        /// <summary>
        /// A DevExpress panel used as a host container. Controls parented to it move, hide and
        /// dispose along with it.
        /// </summary>
        private global::DevExpress.XtraEditors.PanelControl contentPanel;
        /// <summary>
        /// A HyperlinkLabelControl renders link markup in its text and raises HyperlinkClick when a
        /// link is clicked. It does nothing on click unless a handler is attached.
        /// </summary>
        private global::DevExpress.XtraEditors.HyperlinkLabelControl helpLink;
        /// <summary>
        /// A plain text label with no built-in behaviour; only its Text, and the code that sets it,
        /// gives it meaning.
        /// </summary>
        private global::DevExpress.XtraEditors.LabelControl statusLabel2;
        /// <summary>
        /// A SpreadsheetFormulaBar shows and edits the value or formula of the active cell of the
        /// SpreadsheetControl it is bound to. Without that binding it has nothing to display.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.SpreadsheetFormulaBar formulaBar;
        /// <summary>
        /// The spreadsheet editor itself, which holds the workbook being edited. Every spreadsheet
        /// command item in the ribbon acts on this control through the bar controller declared
        /// further down.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheet;
        /// <summary>
        /// A SimpleButton raises Click when pressed. Its effect depends entirely on the handler
        /// attached to that event.
        /// </summary>
        private global::DevExpress.XtraEditors.SimpleButton actionButton;
        private global::DevExpress.XtraEditors.LabelControl statusLabel;
        /// <summary>
        /// Another HyperlinkLabelControl; like the others, it only reacts through a HyperlinkClick
        /// handler.
        /// </summary>
        private global::DevExpress.XtraEditors.HyperlinkLabelControl linkLabelOne;
        private global::DevExpress.XtraEditors.HyperlinkLabelControl aboutLink;
        /// <summary>
        /// A second panel separate from the content panel, so the controls placed in it lay out
        /// independently of the spreadsheet area.
        /// </summary>
        private global::DevExpress.XtraEditors.PanelControl footerPanel;
        private global::DevExpress.XtraEditors.SimpleButton closeButton;
        private global::DevExpress.XtraEditors.HyperlinkLabelControl linkLabelThree;
        private global::DevExpress.XtraEditors.HyperlinkLabelControl contactLink;
        /// <summary>
        /// The RibbonControl owns every bar item and page below. Items must be registered in its
        /// Items collection before the pages and groups can display them.
        /// </summary>
        private global::DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        /// <summary>
        /// A RibbonStatusBar shows items that belong to the ribbon's item collection. The selection
        /// statistics and zoom items further down are the kind of items it hosts.
        /// </summary>
        private global::DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// A plain RibbonPage, distinct from the spreadsheet-specific Home page declared further
        /// down.
        /// </summary>
        private global::DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage;
        /// <summary>
        /// A SpreadsheetCommandBarButtonItem runs the spreadsheet command named by its CommandName
        /// against the control its bar controller links it to. The numbered command buttons all
        /// differ only in that command and their placement.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton1;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton2;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton3;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton4;
        /// <summary>
        /// A BarButtonGroup places several small items side by side on one row inside a ribbon page
        /// group.
        /// </summary>
        private global::DevExpress.XtraBars.BarButtonGroup buttonGroup1;
        /// <summary>
        /// A ChangeFontNameItem applies the chosen font family to the selected cells. Its dropdown
        /// editor is supplied by the repository item that follows.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.ChangeFontNameItem fontNameItem;
        /// <summary>
        /// The in-place editor for the font name item; it lists installed fonts for the user to
        /// pick from.
        /// </summary>
        private global::DevExpress.XtraEditors.Repository.RepositoryItemFontEdit fontNameEdit;
        /// <summary>
        /// Applies the chosen point size to the selected cells. Its list of sizes comes from the
        /// repository editor declared next.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.ChangeFontSizeItem fontSizeItem;
        /// <summary>
        /// The in-place editor for the font size item.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.Design.RepositoryItemSpreadsheetFontSizeEdit fontSizeEdit;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton5;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton6;
        private global::DevExpress.XtraBars.BarButtonGroup buttonGroup2;
        /// <summary>
        /// A SpreadsheetCommandBarCheckItem is a toggle whose checked state follows the formatting
        /// of the current selection. Clicking it runs its command to switch that formatting on or
        /// off.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem1;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem2;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem3;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem4;
        private global::DevExpress.XtraBars.BarButtonGroup buttonGroup3;
        /// <summary>
        /// A SpreadsheetCommandBarSubItem is a dropdown menu. The command buttons added to its item
        /// links appear inside it rather than directly on the ribbon.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem1;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton7;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton8;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton9;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton10;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton11;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton12;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton13;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton14;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton15;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton16;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton17;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton18;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton19;
        /// <summary>
        /// Sets the colour used for borders drawn by the border commands. It changes no cells on
        /// its own.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.ChangeBorderLineColorItem borderColorItem;
        /// <summary>
        /// Sets the line style used by the border commands, and opens the gallery dropdown declared
        /// next to let the user pick one.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.ChangeBorderLineStyleItem borderStyleItem;
        /// <summary>
        /// A CommandBarGalleryDropDown is the popup gallery attached to a dropdown item. Each
        /// gallery button further down is paired with one of these.
        /// </summary>
        private global::DevExpress.XtraBars.Commands.CommandBarGalleryDropDown galleryDropDown1;
        private global::DevExpress.XtraBars.BarButtonGroup buttonGroup4;
        /// <summary>
        /// Applies a background fill colour to the selected cells.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.ChangeCellFillColorItem fillColorItem;
        /// <summary>
        /// Applies a text colour to the selected cells.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.ChangeFontColorItem fontColorItem;
        private global::DevExpress.XtraBars.BarButtonGroup buttonGroup5;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem5;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem6;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem7;
        private global::DevExpress.XtraBars.BarButtonGroup buttonGroup6;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem8;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem9;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem10;
        private global::DevExpress.XtraBars.BarButtonGroup buttonGroup7;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton20;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton21;
        /// <summary>
        /// A check item outside any button group. Its checked state still tracks the selection the
        /// same way the grouped toggles do.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem11;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem2;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem12;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton22;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton23;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton24;
        private global::DevExpress.XtraBars.BarButtonGroup buttonGroup8;
        /// <summary>
        /// Applies a number format to the selected cells. The user picks the format through the
        /// popup gallery editor declared next.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.ChangeNumberFormatItem numberFormatItem;
        /// <summary>
        /// The in-place popup gallery editor that supplies the number format item's choices.
        /// </summary>
        private global::DevExpress.XtraEditors.Repository.RepositoryItemPopupGalleryEdit popupGalleryEdit;
        private global::DevExpress.XtraBars.BarButtonGroup buttonGroup9;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem3;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton25;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton26;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton27;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton28;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton29;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton30;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton31;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton32;
        private global::DevExpress.XtraBars.BarButtonGroup buttonGroup10;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton33;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton34;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem4;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem5;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton35;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton36;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton37;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton38;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton39;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton40;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton41;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem6;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton42;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton43;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton44;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton45;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton46;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton47;
        /// <summary>
        /// A SpreadsheetCommandBarButtonGalleryDropDownItem pairs a command with a gallery popup.
        /// It works only once the matching CommandBarGalleryDropDown is assigned as its dropdown
        /// control.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonGalleryDropDownItem galleryButton1;
        private global::DevExpress.XtraBars.Commands.CommandBarGalleryDropDown galleryDropDown2;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonGalleryDropDownItem galleryButton2;
        private global::DevExpress.XtraBars.Commands.CommandBarGalleryDropDown galleryDropDown3;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonGalleryDropDownItem galleryButton3;
        private global::DevExpress.XtraBars.Commands.CommandBarGalleryDropDown galleryDropDown4;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton48;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem7;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton49;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton50;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton51;
        /// <summary>
        /// Opens the table style gallery held in the dropdown declared next, then formats the
        /// selected range as a table in the chosen style.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.GalleryFormatAsTableItem formatAsTableItem;
        private global::DevExpress.XtraBars.Commands.CommandBarGalleryDropDown galleryDropDown5;
        /// <summary>
        /// A gallery of cell styles applied to the selection. It is shown inline in the styles
        /// group rather than through a separate popup field.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.GalleryChangeStyleItem changeStyleItem;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem8;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton52;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton53;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton54;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton55;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton56;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton57;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton58;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton59;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem9;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton60;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton61;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton62;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton63;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton64;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton65;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem10;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton66;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton67;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton68;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton69;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton70;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem11;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton71;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton72;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton73;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton74;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton75;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton76;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton77;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton78;
        /// <summary>
        /// Sets the colour of the active worksheet's tab rather than of any cells.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.ChangeSheetTabColorItem sheetTabColorItem;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton79;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem13;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton80;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem12;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton81;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton82;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton83;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton84;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton85;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem13;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton86;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton87;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton88;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton89;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem14;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton90;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton91;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton92;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton93;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton94;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton95;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem15;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton96;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton97;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarCheckItem checkItem14;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton98;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton99;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem subItem16;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton100;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton101;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton102;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton103;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton104;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton105;
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem commandButton106;
        /// <summary>
        /// A plain BarButtonItem rather than a spreadsheet command item. It has no built-in action,
        /// so it does nothing until an ItemClick handler is attached.
        /// </summary>
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem2;
        /// <summary>
        /// The spreadsheet Home ribbon page. The spreadsheet-specific groups that follow are meant
        /// to be added to it.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.HomeRibbonPage homePage;
        /// <summary>
        /// A generic RibbonPageGroup, separate from the spreadsheet groups below. It shows only the
        /// item links added to it.
        /// </summary>
        private global::DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroup1;
        /// <summary>
        /// The clipboard group of the Home page; it holds the cut, copy and paste style commands.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.ClipboardRibbonPageGroup clipboardGroup;
        /// <summary>
        /// The font group; the font name, size, colour and style toggles belong here.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.FontRibbonPageGroup fontGroup;
        /// <summary>
        /// The alignment group, holding the alignment toggles and the wrap and merge commands.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.AlignmentRibbonPageGroup alignmentGroup;
        /// <summary>
        /// The number group, which hosts the number format item and its formatting buttons.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.NumberRibbonPageGroup numberGroup;
        /// <summary>
        /// The styles group, where the format-as-table and cell style galleries are placed.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.StylesRibbonPageGroup stylesGroup;
        /// <summary>
        /// The cells group, holding the insert, delete and format dropdown menus.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.CellsRibbonPageGroup cellsGroup;
        /// <summary>
        /// The editing group, holding commands such as fill, clear, sort and find.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.EditingRibbonPageGroup editingGroup;
        /// <summary>
        /// The SpreadsheetBarController links every spreadsheet command item to a
        /// SpreadsheetControl. Any such item missing from its BarItems collection neither runs its
        /// command nor updates its enabled or checked state.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.SpreadsheetBarController barController;
        /// <summary>
        /// Another plain BarButtonItem, inert without an ItemClick handler.
        /// </summary>
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem4;
        /// <summary>
        /// A second generic page group; it shows only the item links added to it.
        /// </summary>
        private global::DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroup2;
        /// <summary>
        /// Shows the average of the numeric cells in the current selection, refreshed as the
        /// selection changes.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.AverageInfoStaticItem averageInfoItem;
        /// <summary>
        /// Shows how many non-empty cells the current selection holds.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.CountInfoStaticItem countInfoItem;
        /// <summary>
        /// Shows how many cells in the selection hold numbers, which can be lower than the plain
        /// count when text cells are selected.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.NumericalCountInfoStaticItem numericalCountItem;
        /// <summary>
        /// Shows the smallest numeric value in the selection.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.MinInfoStaticItem minInfoItem;
        /// <summary>
        /// Shows the largest numeric value in the selection.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.MaxInfoStaticItem maxInfoItem;
        /// <summary>
        /// Shows the sum of the numeric values in the selection.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.SumInfoStaticItem sumInfoItem;
        /// <summary>
        /// An edit item that changes the spreadsheet's zoom level. Its slider comes from the
        /// repository item declared next.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.ZoomEditItem zoomEditItem;
        /// <summary>
        /// The in-place zoom track bar editor that the zoom edit item displays.
        /// </summary>
        private global::DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar zoomTrackBar;
        /// <summary>
        /// Shows the current zoom level; clicking it opens zoom settings for the spreadsheet.
        /// </summary>
        private global::DevExpress.XtraSpreadsheet.UI.ShowZoomButtonItem showZoomButtonItem;
        #endregion
    }
}
