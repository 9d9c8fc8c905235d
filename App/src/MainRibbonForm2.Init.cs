using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace App
{
    /// <summary>
    /// The controls of the drawing window, the events each handler of the window listens to,
    /// and the content-load progress shown while a drawing opens.
    /// </summary>
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        /// <summary>
        /// The images of the calibration zone menu (edit, save, delete at 4 to 6).
        /// </summary>
        private ImageCollection imageListMenu;

        private void InitializeComponent()
        {
            components = new Container();
            Ribbon = new RibbonControl();
            homePage = new RibbonPage();
            reportsPage = new RibbonPage();
            diagnosticsPage = new RibbonPage();
            fileGroup = new RibbonPageGroup();
            editGroup = new RibbonPageGroup();
            viewGroup = new RibbonPageGroup();
            toolsGroup = new RibbonPageGroup();
            windowGroup = new RibbonPageGroup();
            layoutGroup = new RibbonPageGroup();
            dataGroup = new RibbonPageGroup();
            chartGroup = new RibbonPageGroup();
            tableGroup = new RibbonPageGroup();
            exportGroup = new RibbonPageGroup();
            importGroup = new RibbonPageGroup();
            printGroup = new RibbonPageGroup();
            helpGroup = new RibbonPageGroup();
            diagnosticsGroup = new RibbonPageGroup();
            statusBar = new RibbonStatusBar();
            newButton = new BarButtonItem();
            openButton = new BarButtonItem();
            saveButton = new BarButtonItem();
            saveAsButton = new BarButtonItem();
            printButton = new BarButtonItem();
            previewButton = new BarButtonItem();
            closeButton = new BarButtonItem();
            exitButton = new BarButtonItem();
            cutButton = new BarButtonItem();
            copyButton = new BarButtonItem();
            pasteButton = new BarButtonItem();
            deleteButton = new BarButtonItem();
            undoButton = new BarButtonItem();
            redoButton = new BarButtonItem();
            findButton = new BarButtonItem();
            replaceButton = new BarButtonItem();
            selectAllButton = new BarButtonItem();
            refreshButton = new BarButtonItem();
            filterButton = new BarButtonItem();
            sortButton = new BarButtonItem();
            FirstCheckItem = new BarButtonItem();
            SecondCheckItem = new BarButtonItem();
            ThirdCheckItem = new BarButtonItem();
            FourthCheckItem = new BarButtonItem();
            FifthCheckItem = new BarButtonItem();
            SixthCheckItem = new BarButtonItem();
            zoomInButton = new BarButtonItem();
            actionButton = new BarButtonItem();
            ReadOnlyItem = new BarButtonItem();
            pinButton = new BarButtonItem();
            unpinButton = new BarButtonItem();
            backupButton = new BarButtonItem();
            restoreButton = new BarButtonItem();
            syncButton = new BarButtonItem();
            connectButton = new BarButtonItem();
            disconnectButton = new BarButtonItem();
            logButton = new BarButtonItem();
            logoutButton = new BarButtonItem();
            profileButton = new BarButtonItem();
            accountButton = new BarButtonItem();
            notifyButton = new BarButtonItem();
            themeButton = new BarButtonItem();
            skinButton = new BarButtonItem();
            fontButton = new BarButtonItem();
            duplicateButton = new BarButtonItem();
            renameButton = new BarButtonItem();
            moveButton = new BarButtonItem();
            archiveButton = new BarButtonItem();
            compressButton = new BarButtonItem();
            exportPdfButton = new BarButtonItem();
            toggleButton = new BarButtonItem();
            exportCsvButton = new BarButtonItem();
            importButton = new BarButtonItem();
            printPreviewButton = new BarButtonItem();
            pageSetupButton = new BarButtonItem();
            marginsButton = new BarButtonItem();
            boldButton = new BarButtonItem();
            italicButton = new BarButtonItem();
            underlineButton = new BarButtonItem();
            alignLeftButton = new BarButtonItem();
            alignCenterButton = new BarButtonItem();
            alignRightButton = new BarButtonItem();
            selectionButton = new BarButtonItem();
            numberingButton = new BarButtonItem();
            indentButton = new BarButtonItem();
            toggleItem = new BarButtonItem();
            wrapButton = new BarButtonItem();
            lockButton = new BarButtonItem();
            searchButton = new BarButtonItem();
            clearSearchButton = new BarButtonItem();
            refreshSearchButton = new BarButtonItem();
            helpSearchButton = new BarButtonItem();
            scanButton = new BarButtonItem();
            repairButton = new BarButtonItem();
            verifyButton = new BarButtonItem();
            cleanButton = new BarButtonItem();
            backItem = new BarButtonItem();
            forwardItem = new BarButtonItem();
            EnabledItem = new BarButtonItem();
            exportLogButton = new BarButtonItem();
            clearLogButton = new BarButtonItem();
            copyLogButton = new BarButtonItem();
            filterLogButton = new BarButtonItem();
            newItemButton = new BarButtonItem();
            helpItemButton = new BarButtonItem();
            previewPaneButton = new BarButtonItem();
            showHiddenButton = new BarButtonItem();
            themePickerButton = new BarButtonItem();
            shareButton = new BarButtonItem();
            exportTemplateButton = new BarButtonItem();
            exportMenu = new BarSubItem();
            recentMenu = new BarSubItem();
            fileMenu = new BarSubItem();
            editMenu = new BarSubItem();
            insertMenu = new BarSubItem();
            formatMenu = new BarSubItem();
            toolsMenu = new BarSubItem();
            logMenu = new BarSubItem();
            moreMenu = new BarSubItem();
            primaryCaptionItem = new BarStaticItem();
            secondaryCaptionItem = new BarStaticItem();
            statusItem = new BarStaticItem();
            captionItem = new BarStaticItem();
            infoItem = new BarStaticItem();
            leftHeader = new BarHeaderItem();
            rightHeader = new BarHeaderItem();
            mainSplitter = new SplitContainerControl();
            treeSplitter = new SplitContainerControl();
            treeList = new TreeList();
            treeList3 = new TreeList();
            treeList2 = new TreeList();
            Tree = new TreeList();
            outlineTree = new TreeList();
            navigatorNameColumn = new TreeListColumn();
            navigatorTypeColumn = new TreeListColumn();
            navigatorSizeColumn = new TreeListColumn();
            navigatorDateColumn = new TreeListColumn();
            navigatorPathColumn = new TreeListColumn();
            contentNameColumn = new TreeListColumn();
            TitleColumn = new TreeListColumn();
            contentStateColumn = new TreeListColumn();
            favoritesNameColumn = new TreeListColumn();
            DescriptionColumn = new TreeListColumn();
            favoritesTagColumn = new TreeListColumn();
            searchNameColumn = new TreeListColumn();
            searchScoreColumn = new TreeListColumn();
            searchPathColumn = new TreeListColumn();
            logTimeColumn = new TreeListColumn();
            logMessageColumn = new TreeListColumn();
            tabControl2 = new XtraTabControl();
            detailTabs = new XtraTabControl();
            tabControl = new XtraTabControl();
            pagesTab = new XtraTabPage();
            settingsTab = new XtraTabPage();
            summaryTab = new XtraTabPage();
            historyTab = new XtraTabPage();
            statusPage = new XtraTabPage();
            optionsPanel = new PanelControl();
            detailPanel = new PanelControl();
            toolbarPanel = new PanelControl();
            modeRadio = new RadioGroup();
            parentCombo = new ComboBoxEdit();
            ModeCombo = new ComboBoxEdit();
            comboBox = new ComboBoxEdit();
            statusLabel = new LabelControl();
            titleLabel = new LabelControl();
            hintLabel = new LabelControl();
            topSeparator = new SeparatorControl();
            bottomSeparator = new SeparatorControl();
            sortRepository = new RepositoryItemComboBox();
            applyButton = new SimpleButton();
            FilterCheck = new CheckEdit();
            toolTipController = new ToolTipController(components);
            imageCollection = new ImageCollection(components);
            imageListMenu = new ImageCollection(components);
            smallSvgImages = new SvgImageCollection(components);
            largeSvgImages = new SvgImageCollection(components);
            menuSvgImages = new SvgImageCollection(components);
            for (int index = 0; index < 7; index++)
            {
                imageListMenu.Images.Add(new Bitmap(1, 1));
            }
            SuspendLayout();
            // 
            // Ribbon: every item is kept by the ribbon; the groups sit on three pages.
            // 
            Ribbon.Dock = DockStyle.Top;
            Ribbon.Items.AddRange(new BarItem[] {
                newButton, openButton, saveButton, saveAsButton, printButton, previewButton, closeButton, 
                exitButton, cutButton, copyButton, pasteButton, deleteButton, undoButton, redoButton, findButton, 
                replaceButton, selectAllButton, refreshButton, filterButton, sortButton, FirstCheckItem, 
                SecondCheckItem, ThirdCheckItem, FourthCheckItem, FifthCheckItem, SixthCheckItem, zoomInButton, 
                actionButton, ReadOnlyItem, pinButton, unpinButton, backupButton, restoreButton, syncButton, 
                connectButton, disconnectButton, logButton, logoutButton, profileButton, accountButton, 
                notifyButton, themeButton, skinButton, fontButton, duplicateButton, renameButton, moveButton, 
                archiveButton, compressButton, exportPdfButton, toggleButton, exportCsvButton, importButton, 
                printPreviewButton, pageSetupButton, marginsButton, boldButton, italicButton, underlineButton, 
                alignLeftButton, alignCenterButton, alignRightButton, selectionButton, numberingButton, 
                indentButton, toggleItem, wrapButton, lockButton, searchButton, clearSearchButton, 
                refreshSearchButton, helpSearchButton, scanButton, repairButton, verifyButton, cleanButton, 
                backItem, forwardItem, EnabledItem, exportLogButton, clearLogButton, copyLogButton, 
                filterLogButton, newItemButton, helpItemButton, previewPaneButton, showHiddenButton, 
                themePickerButton, shareButton, exportTemplateButton, exportMenu, recentMenu, fileMenu, editMenu, 
                insertMenu, formatMenu, toolsMenu, logMenu, moreMenu, primaryCaptionItem, secondaryCaptionItem, 
                statusItem, captionItem, infoItem, leftHeader, rightHeader });
            Ribbon.Pages.Add(homePage);
            Ribbon.Pages.Add(reportsPage);
            Ribbon.Pages.Add(diagnosticsPage);
            homePage.Groups.Add(fileGroup);
            homePage.Groups.Add(editGroup);
            homePage.Groups.Add(viewGroup);
            homePage.Groups.Add(toolsGroup);
            homePage.Groups.Add(windowGroup);
            homePage.Groups.Add(layoutGroup);
            homePage.Groups.Add(dataGroup);
            reportsPage.Groups.Add(chartGroup);
            reportsPage.Groups.Add(tableGroup);
            reportsPage.Groups.Add(exportGroup);
            reportsPage.Groups.Add(importGroup);
            reportsPage.Groups.Add(printGroup);
            reportsPage.Groups.Add(helpGroup);
            diagnosticsPage.Groups.Add(diagnosticsGroup);
            statusBar.Dock = DockStyle.Bottom;
            statusLabel.Dock = DockStyle.Bottom;
            // 
            // treeList: the drawings of the project
            // 
            navigatorNameColumn.FieldName = ResourceStrings.GetString(13195);
            navigatorTypeColumn.FieldName = ResourceStrings.GetString(13210);
            navigatorSizeColumn.FieldName = ResourceStrings.GetString(13217);
            navigatorDateColumn.FieldName = ResourceStrings.GetString(13238);
            navigatorPathColumn.FieldName = ResourceStrings.GetString(13249);
            treeList.Columns.AddRange(new TreeListColumn[] { navigatorNameColumn, navigatorTypeColumn, navigatorSizeColumn, navigatorDateColumn, navigatorPathColumn });
            treeList.Dock = DockStyle.Fill;
            treeList.AllowDrop = true;
            treeList.ToolTipController = toolTipController;
            treeList.DragEnter += new DragEventHandler(OnFileDragEnter);
            treeList.DragDrop += new DragEventHandler(OnFileDragDrop);
            treeList.CalcNodeDragImageIndex += new CalcNodeDragImageIndexEventHandler(OnCalcDragImageIndex);
            treeList.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(OnCustomDrawNodeCell);
            treeList.BeforeFocusNode += new BeforeFocusNodeEventHandler(OnBeforeFocusNode2);
            treeList.FocusedNodeChanged += new FocusedNodeChangedEventHandler(OnFocusedNodeChanged2);
            treeList.PopupMenuShowing += new PopupMenuShowingEventHandler(OnPopupMenuShowing2);
            treeList.KeyDown += new KeyEventHandler(HandleTreeListKeyDown);
            toolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(ShowNodeToolTip);
            // 
            // treeList3: the groups of measured items
            // 
            contentNameColumn.FieldName = ResourceStrings.GetString(10013);
            TitleColumn.FieldName = ResourceStrings.GetString(9508);
            contentStateColumn.FieldName = ResourceStrings.GetString(13210);
            treeList3.Columns.AddRange(new TreeListColumn[] { contentNameColumn, TitleColumn, contentStateColumn });
            treeList3.Dock = DockStyle.Fill;
            treeList3.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(DrawNodeCell);
            treeList3.FocusedNodeChanged += new FocusedNodeChangedEventHandler(OnTreeRefresh);
            treeList3.PopupMenuShowing += new PopupMenuShowingEventHandler(OnPopupMenuShowing);
            treeList3.KeyDown += new KeyEventHandler(OnItemKeyDown);
            treeList3.BeforeDragNode += new BeforeDragNodeEventHandler(OnBeforeDragNode);
            treeList3.CalcNodeDragImageIndex += new CalcNodeDragImageIndexEventHandler(OnCalcNodeDragImageIndex);
            treeList3.AfterDropNode += new AfterDropNodeEventHandler(OnAfterDropNode);
            // 
            // treeList2: the items of one group (settings tab) or of the selection (pages tab)
            // 
            favoritesNameColumn.FieldName = ResourceStrings.GetString(10013);
            DescriptionColumn.FieldName = ResourceStrings.GetString(9508);
            favoritesTagColumn.FieldName = ResourceStrings.GetString(13210);
            treeList2.Columns.AddRange(new TreeListColumn[] { favoritesNameColumn, DescriptionColumn, favoritesTagColumn });
            treeList2.Dock = DockStyle.Fill;
            treeList2.BeforeFocusNode += new BeforeFocusNodeEventHandler(OnBeforeFocusNode);
            treeList2.FocusedNodeChanged += new FocusedNodeChangedEventHandler(OnSourceChanged);
            treeList2.PopupMenuShowing += new PopupMenuShowingEventHandler(OnPopupMenuShowing4);
            treeList2.KeyDown += new KeyEventHandler(OnKeyDown);
            // 
            // Tree: the layers of the open drawing, with their check state
            // 
            searchNameColumn.FieldName = ResourceStrings.GetString(13308);
            searchScoreColumn.FieldName = ResourceStrings.GetString(13289);
            searchPathColumn.FieldName = ResourceStrings.GetString(13329);
            Tree.Columns.AddRange(new TreeListColumn[] { searchNameColumn, searchScoreColumn, searchPathColumn });
            Tree.Dock = DockStyle.Fill;
            // 
            // outlineTree: the calibration zones of the open drawing
            // 
            logTimeColumn.FieldName = ResourceStrings.GetString(13329);
            logMessageColumn.FieldName = ResourceStrings.GetString(9508);
            outlineTree.Columns.AddRange(new TreeListColumn[] { logTimeColumn, logMessageColumn });
            outlineTree.Dock = DockStyle.Fill;
            outlineTree.FocusedNodeChanged += new FocusedNodeChangedEventHandler(OnFocusedNodeChanged);
            outlineTree.PopupMenuShowing += new PopupMenuShowingEventHandler(OnPopupMenuShowing3);
            outlineTree.KeyDown += new KeyEventHandler(OnKeyDown2);
            // 
            // the settings tab: a group chosen in parentCombo and how its items are shown
            // 
            parentCombo.Dock = DockStyle.Top;
            parentCombo.SelectedIndexChanged += new EventHandler(OnSelectedItemChanged);
            modeRadio.Dock = DockStyle.Top;
            modeRadio.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(false, string.Empty));
            modeRadio.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(true, string.Empty));
            detailPanel.Dock = DockStyle.Top;
            detailPanel.Height = 30;
            detailPanel.Controls.Add(parentCombo);
            optionsPanel.Dock = DockStyle.Top;
            optionsPanel.Height = 50;
            optionsPanel.Controls.Add(modeRadio);
            settingsTab.Controls.Add(treeList2);
            settingsTab.Controls.Add(optionsPanel);
            settingsTab.Controls.Add(detailPanel);
            tabControl2.TabPages.AddRange(new TabPage[] { pagesTab, settingsTab });
            tabControl2.Dock = DockStyle.Fill;
            tabControl2.SelectedPageChanged += new TabPageChangedEventHandler(OnTabPageChanged);
            pagesTab.Controls.Add(treeList3);
            // 
            // the filter bar above the layers: tag filter, mode filter and their switch
            // 
            titleLabel.Dock = DockStyle.Top;
            hintLabel.Dock = DockStyle.Top;
            comboBox.Dock = DockStyle.Top;
            comboBox.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(OnTagsChanging);
            ModeCombo.Dock = DockStyle.Top;
            ModeCombo.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(OnModeChanging);
            FilterCheck.Dock = DockStyle.Top;
            FilterCheck.CheckedChanged += new EventHandler(OnFilterCheckChanged);
            applyButton.Dock = DockStyle.Top;
            applyButton.Click += new EventHandler(HandleApply);
            topSeparator.Dock = DockStyle.Top;
            bottomSeparator.Dock = DockStyle.Top;
            toolbarPanel.Dock = DockStyle.Top;
            toolbarPanel.Height = 160;
            toolbarPanel.Controls.Add(applyButton);
            toolbarPanel.Controls.Add(bottomSeparator);
            toolbarPanel.Controls.Add(FilterCheck);
            toolbarPanel.Controls.Add(ModeCombo);
            toolbarPanel.Controls.Add(comboBox);
            toolbarPanel.Controls.Add(hintLabel);
            toolbarPanel.Controls.Add(topSeparator);
            toolbarPanel.Controls.Add(titleLabel);
            summaryTab.Controls.Add(Tree);
            summaryTab.Controls.Add(toolbarPanel);
            historyTab.Controls.Add(outlineTree);
            detailTabs.TabPages.AddRange(new TabPage[] { summaryTab, historyTab });
            detailTabs.Dock = DockStyle.Fill;
            // 
            // left: drawings over groups; right: the open drawings, each in its own tab, over the
            // layers and zones of the one shown
            // 
            treeSplitter.Dock = DockStyle.Fill;
            treeSplitter.Panel1.Controls.Add(treeList);
            treeSplitter.Panel2.Controls.Add(tabControl2);
            tabControl.TabPages.Add(statusPage);
            tabControl.Dock = DockStyle.Fill;
            mainSplitter.Dock = DockStyle.Fill;
            mainSplitter.Panel1.Controls.Add(treeSplitter);
            mainSplitter.Panel2.Controls.Add(tabControl);
            mainSplitter.Panel2.Controls.Add(detailTabs);
            detailTabs.Dock = DockStyle.Right;
            detailTabs.Width = 260;
            // 
            // MainRibbonForm2
            // 
            AllowDrop = true;
            ClientSize = new Size(1200, 760);
            Controls.Add(mainSplitter);
            Controls.Add(statusLabel);
            Controls.Add(statusBar);
            Controls.Add(Ribbon);
            ResumeLayout(false);
        }

        /// <summary>
        /// Wires each ribbon item to its handler. The view-mode buttons follow SetViewMode, the
        /// session buttons OnViewModeChanged, and back/forward step through the undo history.
        /// </summary>
        private void InitializeRibbonItems()
        {
            exportLogButton.ItemClick += new ItemClickEventHandler(OnModeFirstClick);
            skinButton.ItemClick += new ItemClickEventHandler(OnModeSecondClick);
            fontButton.ItemClick += new ItemClickEventHandler(OnModeThirdClick);
            refreshButton.ItemClick += new ItemClickEventHandler(OnModeFourthClick);
            archiveButton.ItemClick += new ItemClickEventHandler(OnOpenPageItemClick);
            compressButton.ItemClick += new ItemClickEventHandler(OnCloseItemClick);
            exportPdfButton.ItemClick += new ItemClickEventHandler(OnCloseClick);
            actionButton.ItemClick += new ItemClickEventHandler(OnCheckAllClick);
            ReadOnlyItem.ItemClick += new ItemClickEventHandler(OnValidateClick);
            duplicateButton.ItemClick += new ItemClickEventHandler(OnSetModeAClick);
            renameButton.ItemClick += new ItemClickEventHandler(OnSetModeBClick);
            moveButton.ItemClick += new ItemClickEventHandler(OnSetModeCClick);
            FirstCheckItem.ItemClick += new ItemClickEventHandler(OnSetTextClick);
            SecondCheckItem.ItemClick += new ItemClickEventHandler(OnSetImageClick);
            ThirdCheckItem.ItemClick += new ItemClickEventHandler(OnToggleSelectClick);
            FourthCheckItem.ItemClick += new ItemClickEventHandler(OnSetHeaderClick);
            FifthCheckItem.ItemClick += new ItemClickEventHandler(OnSetFooterClick);
            SixthCheckItem.ItemClick += new ItemClickEventHandler(OnSetGridClick);
            EnabledItem.ItemClick += new ItemClickEventHandler(OnDeleteClick2);
            showHiddenButton.ItemClick += new ItemClickEventHandler(OnShowTitlesClick);
            previewPaneButton.ItemClick += new ItemClickEventHandler(OnShowGridClick);
            marginsButton.ItemClick += new ItemClickEventHandler(OnCompactModeClick);
            selectionButton.ItemClick += new ItemClickEventHandler(OnWrapTextClick);
            helpSearchButton.ItemClick += new ItemClickEventHandler(OnFitWidthClick);
            zoomInButton.ItemClick += new ItemClickEventHandler(OnZoomInClick);
            pageSetupButton.ItemClick += new ItemClickEventHandler(OnZoomOutClick);
            toggleItem.ItemClick += new ItemClickEventHandler(OnSortToggleClick);
            themePickerButton.ItemClick += new ItemClickEventHandler(OnOpenFolderClick);
            helpItemButton.ItemClick += new ItemClickEventHandler(OnShowInfoClick);
            notifyButton.ItemClick += new ItemClickEventHandler(OnShowWarningClick);
            printPreviewButton.ItemClick += new ItemClickEventHandler(OnHighlightToggleClick);
            boldButton.ItemClick += new ItemClickEventHandler(OnToggleVisibleClick);
            italicButton.ItemClick += new ItemClickEventHandler(OnToggleEnabledClick);
            underlineButton.ItemClick += new ItemClickEventHandler(OnToggleBoldClick);
            alignLeftButton.ItemClick += new ItemClickEventHandler(OnToggleItalicClick);
            alignCenterButton.ItemClick += new ItemClickEventHandler(OnAlignTextClick);
            alignRightButton.ItemClick += new ItemClickEventHandler(OnSetFontClick);
            // drawings, groups and measured items
            openButton.ItemClick += new ItemClickEventHandler(OnClearItemClick);
            newItemButton.ItemClick += new ItemClickEventHandler(OnPrimaryItemClick);
            shareButton.ItemClick += new ItemClickEventHandler(OnSecondaryItemClick);
            copyButton.ItemClick += new ItemClickEventHandler(OnCopyItemClick);
            selectAllButton.ItemClick += new ItemClickEventHandler(OnThirdItemClick);
            deleteButton.ItemClick += new ItemClickEventHandler(OnFourthItemClick);
            syncButton.ItemClick += new ItemClickEventHandler(OnFifthItemClick);
            numberingButton.ItemClick += new ItemClickEventHandler(OnRemoveItemClick);
            sortButton.ItemClick += new ItemClickEventHandler(OnSortItemClick);
            exportCsvButton.ItemClick += new ItemClickEventHandler(OnToggleItemClick);
            indentButton.ItemClick += new ItemClickEventHandler(OnSixthItemClick);
            exportTemplateButton.ItemClick += new ItemClickEventHandler(OnSeventhItemClick);
            wrapButton.ItemClick += new ItemClickEventHandler(OnEighthItemClick);
            saveAsButton.ItemClick += new ItemClickEventHandler(SaveChartImage);
            scanButton.ItemClick += new ItemClickEventHandler(ShowNotAvailableMessage);
            repairButton.ItemClick += new ItemClickEventHandler(ShowLicenseWarning);
            cutButton.ItemClick += new ItemClickEventHandler(ShowItemCountDialog);
            printButton.ItemClick += new ItemClickEventHandler(ResetItemValues);
            verifyButton.ItemClick += new ItemClickEventHandler(SetItemValuesDefault);
            cleanButton.ItemClick += new ItemClickEventHandler(SetItemValuesAlternate);
            pasteButton.ItemClick += new ItemClickEventHandler(SetItemValuesCustom);
            findButton.ItemClick += new ItemClickEventHandler(ShowItemAddDialog);
            replaceButton.ItemClick += new ItemClickEventHandler(ClearItems);
            filterButton.ItemClick += new ItemClickEventHandler(RefreshItems);
            backupButton.ItemClick += new ItemClickEventHandler(ApplyLeftAxisSettings);
            restoreButton.ItemClick += new ItemClickEventHandler(ApplyRightAxisSettings);
            connectButton.ItemClick += new ItemClickEventHandler(ApplyTopAxisSettings);
            disconnectButton.ItemClick += new ItemClickEventHandler(ApplyGridLineSettings);
            logButton.ItemClick += new ItemClickEventHandler(ApplyLegendSettings);
            logoutButton.ItemClick += new ItemClickEventHandler(ShowPlaceholderDialog);
            profileButton.ItemClick += new ItemClickEventHandler(EnableSeriesLabels);
            accountButton.ItemClick += new ItemClickEventHandler(DisableSeriesLabels);
            themeButton.ItemClick += new ItemClickEventHandler(EditSelectedItem);
            // calibration zones and page selection
            newButton.ItemClick += new ItemClickEventHandler(OnResetItemClick);
            saveButton.ItemClick += new ItemClickEventHandler(OnSaveClick);
            lockButton.ItemClick += new ItemClickEventHandler(OnRemoveClick);
            clearSearchButton.ItemClick += new ItemClickEventHandler(CheckAllPages);
            refreshSearchButton.ItemClick += new ItemClickEventHandler(UncheckAllPages);
            searchButton.ItemClick += new ItemClickEventHandler(InvertPageSelection);
            clearLogButton.ItemClick += new ItemClickEventHandler(ResetPageSelection);
            backItem.ItemClick += (sender, e) => History.Undo();
            forwardItem.ItemClick += (sender, e) => History.Redo();
        }

        /// <summary>
        /// A content load shows the progress splash until it finishes or is cancelled.
        /// </summary>
        private void OnLoadStarted(object sender, EventArgs e)
        {
            settingsStore?.Dispose();
            settingsStore = new SplashScreenController();
            settingsStore.TryInitializeSplash();
            settingsStore.TrySetProperty(ProgressSplashScreen.ShadowState.Visible);
        }

        private void OnLoadProgress(object sender, int value)
        {
            settingsStore?.SetIndexValue(value);
        }

        private void OnLoadFinished(object sender, EventArgs e)
        {
            settingsStore?.Dispose();
            settingsStore = null;
        }

        private void OnLoadCancelled(object sender, EventArgs e)
        {
            settingsStore?.Dispose();
            settingsStore = null;
        }
    }
}
