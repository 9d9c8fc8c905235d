using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace App
{
    /// <summary>
    /// The controls of the sheet window and the events each handler of the window listens to.
    /// </summary>
    public sealed partial class MainForm2 : RibbonForm
    {
        private System.ComponentModel.IContainer components;
        private RibbonControl ribbonControl;
        private RibbonPage homePage;
        private RibbonPage fileRibbonPage;
        private RibbonPageGroup homeGroup;
        private RibbonPageGroup fileGroup;
        private RibbonPageGroup reviewGroup;
        private RibbonPageGroup selectionGroup;
        private RibbonPageGroup editingGroup;
        private BarButtonItem openButton;
        private BarButtonItem cutButton;
        private BarButtonItem copyButton;
        private BarButtonItem pasteButton;
        private BarButtonItem newFileButton;
        private BarButtonItem mainButton;
        private BarButtonItem printButton;
        private BarButtonItem previewButton;
        private BarButtonItem recentFilesButton;
        private BarButtonItem insertColumnButton;
        private BarButtonItem deleteColumnButton;
        private BarButtonItem boldItem;
        private BarButtonItem backstageCloseButton;
        private BarButtonItem alignRightItem;
        private BarButtonItem autoSumButton;
        private BarButtonItem functionButton;
        private BarButtonItem aboutButton;
        private BarButtonItem deleteRowButton;
        private BarButtonItem filterButton;
        private BarButtonItem fullScreenButton;
        private BarButtonItem layoutButton;
        private BarButtonItem exportButton;
        private BarButtonItem helpButton;
        private BarButtonItem closeButton;
        private BarSubItem editSubMenu;
        private BarSubItem formulaSubMenu;
        private BarSubItem exportSubMenu;
        private BarCheckItem autoReloadItem;
        private BarStaticItem statusItem;
        private BarButtonItem fileMenuItem;
        private BarSubItem documentLinksSubMenu;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetBarController barController;
        private XtraTabControl detailTabs;
        private XtraTabPage overviewTab;
        private XtraTabPage dataTab;
        private XtraTabPage chartTab;
        private XtraTabPage filterTab;
        private XtraTabPage summaryTab;
        private XtraTabPage welcomeTab;
        private XtraTabPage historyTab;
        private TreeList pageTree;
        private TreeList treeList;
        private TreeList treeList2;
        private TreeList bookmarkTree;
        private TreeList previewTree;
        private TreeListColumn sheetNameColumn;
        private TreeListColumn sheetIndexColumn;
        private TreeListColumn dataNameColumn;
        private TreeListColumn dataValueColumn;
        private TreeListColumn dataTypeColumn;
        private TreeListColumn summaryColumn;
        private TreeListColumn previewNameColumn;
        private TreeListColumn previewValueColumn;
        private TreeListColumn previewTypeColumn;
        private TreeListColumn historyNameColumn;
        private TreeListColumn backstageRecentColumn;
        private TreeListColumn historyValueColumn;
        private TreeListColumn filterNameColumn;
        private TreeListColumn filterValueColumn;
        private PanelControl firstPanel;
        private PanelControl rightPanel;
        private ComboBoxEdit targetComboBox;
        private RadioGroup modeRadioGroup;
        private LabelControl userNameLabel;
        private HyperlinkLabelControl backstageHelpLink;
        private HyperlinkLabelControl accountLink;
        private HyperlinkLabelControl footerHelpLink;
        private HyperlinkLabelControl backstageRecentLink;
        private DevExpress.Utils.ImageCollection iconImages;
        private DevExpress.Utils.ToolTipController toolTipController;
        private SpreadsheetPanel clipboardState;
        private PageListControl formattingState;
        private ItemPickerControl centerStatusPane;
        private SearchGridPanel referenceState;

        /// <summary>
        /// The report preview is made once and shown again for each print.
        /// </summary>
        private PrintPreviewForm previewDialog;
        private TreeListHitInfo lastHitInfo;
        private DevExpress.Spreadsheet.Worksheet activeWorksheet;
        private long lastReloadTicks;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ribbonControl = new RibbonControl();
            homePage = new RibbonPage();
            fileRibbonPage = new RibbonPage();
            homeGroup = new RibbonPageGroup();
            fileGroup = new RibbonPageGroup();
            reviewGroup = new RibbonPageGroup();
            selectionGroup = new RibbonPageGroup();
            editingGroup = new RibbonPageGroup();
            openButton = new BarButtonItem();
            cutButton = new BarButtonItem();
            copyButton = new BarButtonItem();
            pasteButton = new BarButtonItem();
            newFileButton = new BarButtonItem();
            mainButton = new BarButtonItem();
            printButton = new BarButtonItem();
            previewButton = new BarButtonItem();
            recentFilesButton = new BarButtonItem();
            insertColumnButton = new BarButtonItem();
            deleteColumnButton = new BarButtonItem();
            boldItem = new BarButtonItem();
            backstageCloseButton = new BarButtonItem();
            alignRightItem = new BarButtonItem();
            autoSumButton = new BarButtonItem();
            functionButton = new BarButtonItem();
            aboutButton = new BarButtonItem();
            deleteRowButton = new BarButtonItem();
            filterButton = new BarButtonItem();
            fullScreenButton = new BarButtonItem();
            layoutButton = new BarButtonItem();
            exportButton = new BarButtonItem();
            helpButton = new BarButtonItem();
            closeButton = new BarButtonItem();
            editSubMenu = new BarSubItem();
            formulaSubMenu = new BarSubItem();
            exportSubMenu = new BarSubItem();
            autoReloadItem = new BarCheckItem();
            statusItem = new BarStaticItem();
            fileMenuItem = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarButtonItem();
            documentLinksSubMenu = new DevExpress.XtraSpreadsheet.UI.SpreadsheetCommandBarSubItem();
            barController = new DevExpress.XtraSpreadsheet.UI.SpreadsheetBarController();
            detailTabs = new XtraTabControl();
            overviewTab = new XtraTabPage();
            dataTab = new XtraTabPage();
            chartTab = new XtraTabPage();
            filterTab = new XtraTabPage();
            summaryTab = new XtraTabPage();
            welcomeTab = new XtraTabPage();
            historyTab = new XtraTabPage();
            pageTree = new TreeList();
            treeList = new TreeList();
            treeList2 = new TreeList();
            bookmarkTree = new TreeList();
            previewTree = new TreeList();
            sheetNameColumn = new TreeListColumn();
            sheetIndexColumn = new TreeListColumn();
            dataNameColumn = new TreeListColumn();
            dataValueColumn = new TreeListColumn();
            dataTypeColumn = new TreeListColumn();
            summaryColumn = new TreeListColumn();
            previewNameColumn = new TreeListColumn();
            previewValueColumn = new TreeListColumn();
            previewTypeColumn = new TreeListColumn();
            historyNameColumn = new TreeListColumn();
            backstageRecentColumn = new TreeListColumn();
            historyValueColumn = new TreeListColumn();
            filterNameColumn = new TreeListColumn();
            filterValueColumn = new TreeListColumn();
            firstPanel = new PanelControl();
            rightPanel = new PanelControl();
            targetComboBox = new ComboBoxEdit();
            modeRadioGroup = new RadioGroup();
            userNameLabel = new LabelControl();
            backstageHelpLink = new HyperlinkLabelControl();
            accountLink = new HyperlinkLabelControl();
            footerHelpLink = new HyperlinkLabelControl();
            backstageRecentLink = new HyperlinkLabelControl();
            iconImages = new DevExpress.Utils.ImageCollection(components);
            toolTipController = new DevExpress.Utils.ToolTipController();
            clipboardState = new SpreadsheetPanel();
            formattingState = new PageListControl();
            centerStatusPane = new ItemPickerControl();
            referenceState = new SearchGridPanel();
            SuspendLayout();
            // 
            // ribbonControl
            // 
            ribbonControl.Dock = DockStyle.Top;
            ribbonControl.Items.AddRange(new BarItem[] {
                openButton, cutButton, copyButton, pasteButton, newFileButton, mainButton, printButton, previewButton,
                recentFilesButton, insertColumnButton, deleteColumnButton, boldItem, backstageCloseButton, alignRightItem,
                autoSumButton, functionButton, aboutButton, deleteRowButton, filterButton, fullScreenButton, layoutButton,
                exportButton, helpButton, closeButton, editSubMenu, formulaSubMenu, exportSubMenu, autoReloadItem,
                statusItem, fileMenuItem, documentLinksSubMenu });
            ribbonControl.Pages.Add(homePage);
            ribbonControl.Pages.Add(fileRibbonPage);
            homePage.Groups.Add(homeGroup);
            homePage.Groups.Add(selectionGroup);
            homePage.Groups.Add(editingGroup);
            fileRibbonPage.Groups.Add(fileGroup);
            fileRibbonPage.Groups.Add(reviewGroup);
            // 
            // ribbon items: the format buttons hold their state as Down.
            // 
            newFileButton.ItemClick += new ItemClickEventHandler(OnShowPreviewClick);
            openButton.ItemClick += new ItemClickEventHandler(OnCloseItemClick);
            mainButton.ItemClick += new ItemClickEventHandler(OnRefreshItemClick);
            cutButton.ItemClick += new ItemClickEventHandler(OnSaveItemClick);
            copyButton.ItemClick += new ItemClickEventHandler(OnExportItemClick);
            pasteButton.ItemClick += new ItemClickEventHandler(PasteCellFormat);
            printButton.ItemClick += new ItemClickEventHandler(OnPageSetupClick);
            exportButton.ItemClick += new ItemClickEventHandler(OnSaveCopyClick);
            recentFilesButton.ItemClick += new ItemClickEventHandler(OnImportSheetClick);
            filterButton.ItemClick += new ItemClickEventHandler(OnClearSelectionClick);
            helpButton.ItemClick += new ItemClickEventHandler(WarnIfNotAllowed);
            closeButton.ItemClick += new ItemClickEventHandler(ConfirmAndReset);
            deleteRowButton.ItemClick += new ItemClickEventHandler(OnTogglePreviewOptionClick);
            boldItem.ItemClick += new ItemClickEventHandler(ToggleBold);
            backstageCloseButton.ItemClick += new ItemClickEventHandler(ToggleItalic);
            insertColumnButton.ItemClick += new ItemClickEventHandler(ToggleUnderline);
            deleteColumnButton.ItemClick += new ItemClickEventHandler(ToggleStrikethrough);
            autoSumButton.ItemClick += new ItemClickEventHandler(ToggleWrapText);
            functionButton.ItemClick += new ItemClickEventHandler(ToggleSubscript);
            aboutButton.ItemClick += new ItemClickEventHandler(ToggleSuperscript);
            alignRightItem.ItemClick += new ItemClickEventHandler(ToggleAlignRight);
            fullScreenButton.ItemClick += new ItemClickEventHandler(ApplySecondaryStrikethrough);
            layoutButton.ItemClick += new ItemClickEventHandler(CancelSecondaryChange);
            // 
            // pageTree: the workbooks and spreadsheet files of the project
            // 
            sheetNameColumn.FieldName = ResourceStrings.GetString(9910);
            sheetNameColumn.Visible = true;
            sheetIndexColumn.FieldName = ResourceStrings.GetString(9387);
            sheetIndexColumn.Visible = true;
            pageTree.Columns.AddRange(new TreeListColumn[] { sheetNameColumn, sheetIndexColumn });
            pageTree.Dock = DockStyle.Fill;
            pageTree.FocusedNodeChanged += new FocusedNodeChangedEventHandler(OnFocusedNodeChanged);
            pageTree.BeforeFocusNode += new BeforeFocusNodeEventHandler(OnBeforeFocusNode);
            pageTree.PopupMenuShowing += new PopupMenuShowingEventHandler(OnPopupMenuShowing2);
            pageTree.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(OnCustomDrawNodeCell2);
            pageTree.KeyDown += new KeyEventHandler(OnKeyDown);
            // 
            // treeList: the libraries and their items
            // 
            historyNameColumn.FieldName = ResourceStrings.GetString(13375);
            historyNameColumn.Visible = true;
            backstageRecentColumn.FieldName = ResourceStrings.GetString(13390);
            backstageRecentColumn.Visible = true;
            historyValueColumn.FieldName = ResourceStrings.GetString(13405);
            historyValueColumn.Visible = true;
            treeList.Columns.AddRange(new TreeListColumn[] { historyNameColumn, backstageRecentColumn, historyValueColumn });
            treeList.Dock = DockStyle.Fill;
            treeList.AllowDrop = true;
            treeList.DragEnter += new DragEventHandler(TreeListDragEnter);
            treeList.DragDrop += new DragEventHandler(TreeListDragDrop);
            treeList.CalcNodeDragImageIndex += new CalcNodeDragImageIndexEventHandler(TreeListCalcDragImageIndex);
            treeList.PopupMenuShowing += new PopupMenuShowingEventHandler(TreeListPopupMenuShowing);
            treeList.KeyDown += new KeyEventHandler(TreeListKeyDown);
            // 
            // treeList2: the reports of the open workbook
            // 
            filterNameColumn.FieldName = ResourceStrings.GetString(13422);
            filterNameColumn.Visible = true;
            filterValueColumn.FieldName = ResourceStrings.GetString(13443);
            filterValueColumn.Visible = true;
            treeList2.Columns.AddRange(new TreeListColumn[] { filterNameColumn, filterValueColumn });
            treeList2.Dock = DockStyle.Fill;
            treeList2.AllowDrop = true;
            treeList2.CalcNodeDragImageIndex += new CalcNodeDragImageIndexEventHandler(OnCalcDragImageIndex);
            treeList2.PopupMenuShowing += new PopupMenuShowingEventHandler(OnPopupMenuShowing);
            treeList2.KeyDown += new KeyEventHandler(OnTreeKeyDown);
            treeList2.DragEnter += new DragEventHandler(OnTreeDragEnter);
            treeList2.DragDrop += new DragEventHandler(OnTreeDragDrop);
            // 
            // bookmarkTree: the groups of the drawing window
            // 
            dataNameColumn.FieldName = ResourceStrings.GetString(10013);
            dataNameColumn.Visible = true;
            dataValueColumn.FieldName = ResourceStrings.GetString(9508);
            dataValueColumn.Visible = true;
            dataTypeColumn.FieldName = ResourceStrings.GetString(13210);
            dataTypeColumn.Visible = true;
            summaryColumn.FieldName = ResourceStrings.GetString(13349);
            summaryColumn.Visible = true;
            bookmarkTree.Columns.AddRange(new TreeListColumn[] { dataNameColumn, dataValueColumn, dataTypeColumn, summaryColumn });
            bookmarkTree.Dock = DockStyle.Fill;
            bookmarkTree.ToolTipController = toolTipController;
            bookmarkTree.PopupMenuShowing += new PopupMenuShowingEventHandler(OnNodeMenuShowing);
            bookmarkTree.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(OnCustomDrawNodeCell);
            bookmarkTree.FocusedNodeChanged += new FocusedNodeChangedEventHandler(UpdateStatusText);
            bookmarkTree.KeyDown += new KeyEventHandler(OnTreeListKeyDown);
            bookmarkTree.MouseDown += new MouseEventHandler(OnTreeListMouseDown);
            bookmarkTree.MouseMove += new MouseEventHandler(OnTreeListMouseMove);
            // 
            // previewTree: the pages of the group chosen in targetComboBox
            // 
            previewNameColumn.FieldName = ResourceStrings.GetString(10013);
            previewNameColumn.Visible = true;
            previewValueColumn.FieldName = ResourceStrings.GetString(9508);
            previewValueColumn.Visible = true;
            previewTypeColumn.FieldName = ResourceStrings.GetString(13210);
            previewTypeColumn.Visible = true;
            previewTree.Columns.AddRange(new TreeListColumn[] { previewNameColumn, previewValueColumn, previewTypeColumn });
            previewTree.Dock = DockStyle.Fill;
            previewTree.ToolTipController = toolTipController;
            previewTree.PopupMenuShowing += new PopupMenuShowingEventHandler(AddColumnMenuItems);
            previewTree.KeyDown += new KeyEventHandler(OnTreeListKeyDown);
            previewTree.MouseDown += new MouseEventHandler(OnTreeListMouseDown);
            previewTree.MouseMove += new MouseEventHandler(OnTreeListMouseMove);
            toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(OnGetToolTipInfo);
            // 
            // firstPanel: the group choice above the page preview
            // 
            targetComboBox.Dock = DockStyle.Top;
            targetComboBox.EditValueChanged += new System.EventHandler(OnComboValueChanged);
            modeRadioGroup.Dock = DockStyle.Top;
            modeRadioGroup.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, string.Empty));
            firstPanel.Dock = DockStyle.Top;
            firstPanel.Height = 60;
            firstPanel.Controls.Add(modeRadioGroup);
            firstPanel.Controls.Add(targetComboBox);
            rightPanel.Dock = DockStyle.Bottom;
            rightPanel.Height = 200;
            rightPanel.Controls.Add(previewTree);
            // 
            // detailTabs
            // 
            overviewTab.Controls.Add(pageTree);
            dataTab.Controls.Add(bookmarkTree);
            dataTab.Controls.Add(firstPanel);
            dataTab.Controls.Add(rightPanel);
            chartTab.Controls.Add(treeList);
            filterTab.Controls.Add(treeList2);
            formattingState.Dock = DockStyle.Fill;
            summaryTab.Controls.Add(formattingState);
            centerStatusPane.Dock = DockStyle.Fill;
            welcomeTab.Controls.Add(centerStatusPane);
            referenceState.Dock = DockStyle.Fill;
            historyTab.Controls.Add(referenceState);
            userNameLabel.Dock = DockStyle.Bottom;
            backstageHelpLink.Dock = DockStyle.Bottom;
            accountLink.Dock = DockStyle.Bottom;
            footerHelpLink.Dock = DockStyle.Bottom;
            backstageRecentLink.Dock = DockStyle.Bottom;
            overviewTab.Controls.Add(userNameLabel);
            overviewTab.Controls.Add(backstageHelpLink);
            overviewTab.Controls.Add(accountLink);
            overviewTab.Controls.Add(footerHelpLink);
            overviewTab.Controls.Add(backstageRecentLink);
            detailTabs.TabPages.AddRange(new TabPage[] { overviewTab, dataTab, chartTab, filterTab, summaryTab, welcomeTab, historyTab });
            detailTabs.Dock = DockStyle.Left;
            detailTabs.Width = 320;
            detailTabs.SelectedPageChanged += new TabPageChangedEventHandler(OnMainTabChanged);
            // 
            // the three pick lists drop their text into the active cell; their action runs a
            // package download
            // 
            formattingState.PageExport += new System.EventHandler<DragInfoEventArgs>(OnSelectionChanged);
            centerStatusPane.DataDragged += new System.EventHandler<DragInfoEventArgs>(OnSelectionChanged);
            referenceState.RowsDragRequested += new System.EventHandler<DragInfoEventArgs>(OnSelectionChanged);
            formattingState.ActionClicked += new System.EventHandler<System.EventArgs>(OnTreeRefreshRequested);
            centerStatusPane.ButtonClick += new System.EventHandler<System.EventArgs>(OnTreeReloadRequested);
            referenceState.ActionRequested += new System.EventHandler<System.EventArgs>(OnTreeCommitRequested);
            // 
            // clipboardState: the workbook editor
            // 
            clipboardState.Dock = DockStyle.Fill;
            clipboardState.ValueChanged += new System.EventHandler<DrawingMetadata>(ConfirmDelete);
            clipboardState.FileNameChanged += new System.EventHandler<string>(ExportPage);
            clipboardState.TitleChanged += new System.EventHandler<string>(ImportPage);
            clipboardState.SelectionChanged += new System.EventHandler<ParentLevelEventArgs>(InsertRows);
            clipboardState.ActiveSheetChanged += new System.EventHandler<ParentLevelEventArgs>(AppendRows);
            clipboardState.CommandExecuted += new System.EventHandler<ColumnIndexCancelEventArgs>(ParseColumnKey);
            clipboardState.CellEdited += new System.EventHandler<DevExpress.Spreadsheet.CellRange>(OnRangeSelected);
            clipboardState.DocumentLoaded2 += new System.EventHandler<CellRangeEventArgs>(ExportSheetRange);
            clipboardState.DocumentSaved += new System.EventHandler<CellRangeEventArgs>(ImportRangeData);
            clipboardState.FormulaChanged += new System.EventHandler<RecordItem>(ApplyNodeFormat);
            clipboardState.PathChanging += new System.EventHandler<RecordItem>(UpdateNodeValue);
            clipboardState.PathChanged += new System.EventHandler<RecordItem>(RefreshTree);
            clipboardState.DocumentOpened += new System.EventHandler<TreeNodeData>(FindTreeNode);
            clipboardState.DocumentLoaded += new System.EventHandler<TreeNodeData>(RefreshNode);
            clipboardState.CellChanged += new System.EventHandler<DevExpress.Spreadsheet.Cell>(OnActiveCellChanged);
            clipboardState.SheetActivated += new System.EventHandler<DevExpress.XtraSpreadsheet.SpreadsheetControl>(UpdateButtons);
            // 
            // MainForm2
            // 
            AllowDrop = true;
            ClientSize = new System.Drawing.Size(1100, 700);
            Controls.Add(clipboardState);
            Controls.Add(detailTabs);
            Controls.Add(ribbonControl);
            Ribbon = ribbonControl;
            DragEnter += new DragEventHandler(OnFormDragEnter);
            DragDrop += new DragEventHandler(OnFormDragDrop);
            Shown += new System.EventHandler(OnFormShown);
            ResumeLayout(false);
        }
    }
}
