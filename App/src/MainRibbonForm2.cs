/*
 * A DevExpress ribbon form that holds the ribbon, tab pages and several tree lists, and exposes
 * the focused items of those trees to the rest of the class. The constructor builds the controls
 * with InitializeComponent, then makes a SingletonHolder682 call with the form, sets the status
 * label text, and runs WireController and InitializeRibbonItems. Some starting flags and modes are
 * read from EmbeddedPayload when the fields are initialized. CurrentPage, CurrentNode and
 * SelectedNode turn the focused node of a tree, or the active view, into a typed item and return
 * null when there is nothing suitable.
 */
using DevExpress.XtraBars.Ribbon;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
namespace App {
public sealed partial class MainRibbonForm2 : RibbonForm {
protected CommandQueue<Localizer> History;
/// <summary>
/// Seeded from an integer read from EmbeddedPayload: any nonzero value gives true and zero gives
/// false. IsRenderCurrentDrawingDxItems reads and writes this field directly.
/// </summary>
private bool renderCurrentDrawingDxItems = EmbeddedPayload.ReadInt32(68276)!=0;
private bool suppressRefresh = false;
private bool suppressRebuild = false;
private bool isReordering = false;
/// <summary>
/// Both sets start empty; because they are HashSets, adding the same key twice keeps one entry.
/// </summary>
private HashSet<string> expandedKeys = new HashSet<string>();
private HashSet<string> selectedKeys = new HashSet<string>();
/// <summary>
/// Both enum fields are set by casting an integer from EmbeddedPayload. The cast accepts any
/// integer, whether or not it names a member of the enum.
/// </summary>
private SessionState currentViewMode = (SessionState)EmbeddedPayload.ReadInt32(68280);
private ActionKind activeMode = (ActionKind)EmbeddedPayload.ReadInt32(68284);
private IContainer components;
private RibbonControl Ribbon;
private RibbonPage homePage;
private RibbonPageGroup fileGroup;
private RibbonStatusBar statusBar;
private SplitContainerControl mainSplitter;
private SplitContainerControl treeSplitter;
private BarButtonItem newButton;
private BarButtonItem openButton;
private BarSubItem exportMenu;
private BarButtonItem saveButton;
private BarButtonItem saveAsButton;
private BarButtonItem printButton;
private BarButtonItem previewButton;
private BarButtonItem closeButton;
private BarButtonItem exitButton;
private RibbonPageGroup editGroup;
private BarButtonItem cutButton;
private BarButtonItem copyButton;
private BarButtonItem pasteButton;
private BarButtonItem deleteButton;
private BarButtonItem undoButton;
private BarButtonItem redoButton;
private BarButtonItem findButton;
private BarButtonItem replaceButton;
private BarButtonItem selectAllButton;
private BarButtonItem refreshButton;
private BarButtonItem filterButton;
private BarButtonItem sortButton;
private RibbonPageGroup viewGroup;
private RibbonPageGroup toolsGroup;
private BarButtonItem FirstCheckItem;
private BarButtonItem SecondCheckItem;
private BarButtonItem ThirdCheckItem;
private BarButtonItem FourthCheckItem;
private BarButtonItem FifthCheckItem;
private BarButtonItem SixthCheckItem;
private RibbonPageGroup windowGroup;
private RibbonPageGroup layoutGroup;
private BarButtonItem zoomInButton;
private BarButtonItem actionButton;
private BarButtonItem ReadOnlyItem;
private BarSubItem recentMenu;
private BarButtonItem pinButton;
private BarButtonItem unpinButton;
private RibbonPageGroup dataGroup;
private RibbonPage reportsPage;
private RibbonPageGroup chartGroup;
private RibbonPageGroup tableGroup;
private RibbonPageGroup exportGroup;
private RibbonPageGroup importGroup;
private RibbonPageGroup printGroup;
private RibbonPageGroup helpGroup;
private BarButtonItem backupButton;
private BarButtonItem restoreButton;
private BarButtonItem syncButton;
private BarButtonItem connectButton;
private BarButtonItem disconnectButton;
private BarButtonItem logButton;
private BarButtonItem logoutButton;
private BarButtonItem profileButton;
private BarButtonItem accountButton;
private BarButtonItem notifyButton;
private BarButtonItem themeButton;
private BarButtonItem skinButton;
private BarButtonItem fontButton;
private BarSubItem fileMenu;
private BarSubItem editMenu;
private BarButtonItem duplicateButton;
private BarButtonItem renameButton;
private BarButtonItem moveButton;
private BarButtonItem archiveButton;
private BarButtonItem compressButton;
private BarButtonItem exportPdfButton;
private BarButtonItem toggleButton;
private BarButtonItem exportCsvButton;
private BarButtonItem importButton;
private BarButtonItem printPreviewButton;
private BarButtonItem pageSetupButton;
private BarButtonItem marginsButton;
private BarSubItem insertMenu;
private BarSubItem formatMenu;
private BarButtonItem boldButton;
private BarButtonItem italicButton;
private BarButtonItem underlineButton;
private BarButtonItem alignLeftButton;
private BarButtonItem alignCenterButton;
private BarButtonItem alignRightButton;
private BarButtonItem selectionButton;
private BarButtonItem numberingButton;
private BarButtonItem indentButton;
private BarButtonItem toggleItem;
private BarButtonItem wrapButton;
private BarButtonItem lockButton;
private TreeList treeList;
private TreeListColumn navigatorNameColumn;
private TreeListColumn navigatorTypeColumn;
private TreeListColumn navigatorSizeColumn;
private TreeListColumn navigatorDateColumn;
private TreeListColumn navigatorPathColumn;
private TreeList treeList3;
private TreeListColumn contentNameColumn;
private TreeListColumn TitleColumn;
private TreeListColumn contentStateColumn;
private ToolTipController toolTipController;
private BarHeaderItem leftHeader;
private BarHeaderItem rightHeader;
private XtraTabControl tabControl2;
private XtraTabPage pagesTab;
private XtraTabPage settingsTab;
private TreeList treeList2;
private TreeListColumn favoritesNameColumn;
private TreeListColumn DescriptionColumn;
private TreeListColumn favoritesTagColumn;
private PanelControl optionsPanel;
private PanelControl detailPanel;
private RadioGroup modeRadio;
private ComboBoxEdit parentCombo;
private XtraTabControl detailTabs;
private XtraTabPage summaryTab;
private XtraTabPage historyTab;
private TreeList Tree;
private TreeListColumn searchNameColumn;
private TreeListColumn searchScoreColumn;
private BarButtonItem searchButton;
private TreeListColumn searchPathColumn;
private BarButtonItem clearSearchButton;
private BarButtonItem refreshSearchButton;
private ImageCollection imageCollection;
private LabelControl statusLabel;
private BarButtonItem helpSearchButton;
private BarSubItem toolsMenu;
private BarButtonItem scanButton;
private BarButtonItem repairButton;
private BarButtonItem verifyButton;
private BarButtonItem cleanButton;
private XtraTabControl tabControl;
private BarStaticItem primaryCaptionItem;
private BarButtonItem backItem;
private BarButtonItem forwardItem;
private RibbonPage diagnosticsPage;
private RibbonPageGroup diagnosticsGroup;
private BarButtonItem EnabledItem;
private BarStaticItem secondaryCaptionItem;
private BarButtonItem exportLogButton;
private BarStaticItem statusItem;
private BarSubItem logMenu;
private BarButtonItem clearLogButton;
private BarButtonItem copyLogButton;
private BarButtonItem filterLogButton;
private XtraTabPage statusPage;
private TreeList outlineTree;
private TreeListColumn logTimeColumn;
private TreeListColumn logMessageColumn;
private BarStaticItem captionItem;
private BarStaticItem infoItem;
private SvgImageCollection smallSvgImages;
private SvgImageCollection largeSvgImages;
private BarButtonItem newItemButton;
private BarButtonItem helpItemButton;
private SvgImageCollection menuSvgImages;
private BarButtonItem previewPaneButton;
private BarButtonItem showHiddenButton;
private BarButtonItem themePickerButton;
private BarSubItem moreMenu;
private BarButtonItem shareButton;
private BarButtonItem exportTemplateButton;
private SeparatorControl topSeparator;
private RepositoryItemComboBox sortRepository;
private PanelControl toolbarPanel;
private SeparatorControl bottomSeparator;
private LabelControl titleLabel;
private ComboBoxEdit ModeCombo;
private SimpleButton applyButton;
private LabelControl hintLabel;
private ComboBoxEdit comboBox;
private CheckEdit FilterCheck;
private PageCache controller;
private SplashScreenController settingsStore;
private string currentCaption = "";
/// <summary>
/// These dictionaries start empty, so a key lookup that needs an entry fails until one is added.
/// </summary>
private Dictionary<string,string> pendingFiles = new Dictionary<string,string>();
private bool isUpdating;
private Dictionary<string,string> pageNames = new Dictionary<string,string>();
private SnapState activeNode;
private List<double> selectedValues;
/// <summary>
/// InitializeComponent comes first because the later steps, such as setting statusLabel.Text, use
/// controls it creates. The label text is set before WireController and InitializeRibbonItems run.
/// </summary>
public MainRibbonForm2() {
InitializeComponent();
SingletonHolder682.Invoke(this,SingletonHolder0036.Invoke());
statusLabel.Text = Startup.ProductTitle;
WireController();
InitializeRibbonItems();
}
/// <summary>
/// Runs InstanceHolder007.Invoke on every read; the form keeps no copy of the result.
/// </summary>
public Localizer Model {
get {
return InstanceHolder007.Invoke();
}
}
public bool IsRenderCurrentDrawingDxItems {
get {
return renderCurrentDrawingDxItems;
}
set {
renderCurrentDrawingDxItems = value;
}
}
/// <summary>
/// True only while settingsTab is the selected page of tabControl2; any other page, or no
/// selection, gives false.
/// </summary>
private bool HasSecondaryTree {
get {
return tabControl2.SelectedTabPage == settingsTab;
}
}
/// <summary>
/// Forwards to the active view's CurrentItem. It returns null when there is no active view, so
/// callers must handle null.
/// </summary>
protected Drawing2 CurrentNode {
get {
ChangeHandler view = ActiveView;
if(view!=null) {
return view.CurrentItem;
}
return null;
}
}
/// <summary>
/// Uses the focused node of treeList and returns its Tag only when that Tag is a Drawing2. It
/// returns null when no node is focused or when the Tag is of another type.
/// </summary>
protected Drawing2 CurrentPage {
get {
TreeListNode focusedNode = treeList.FocusedNode;
if(focusedNode!=null) {
Drawing2 page = focusedNode.Tag as Drawing2;
if(page!=null) {
return page;
}
}
return null;
}
}
/// <summary>
/// Resolves the item in treeList3 in three stages, where the first one that succeeds wins. First,
/// the focused node's NodeItem tag is used when the InstanceHolder0704 check accepts that node.
/// Next, the same tag is used if it matches one of the group nodes. Last, a group chosen by a
/// stored index is returned, or null when there are no groups.
/// </summary>
protected NodeItem SelectedNode {
get {
NodeMatcher matcher = new NodeMatcher();
TreeListNode focusedNode = treeList3.FocusedNode;
NodeItem item;
if(focusedNode!=null) {
item = focusedNode.Tag as NodeItem;
if(item!=null) {
// NodeListSource supplies the list data of treeList3, and the check decides whether the focused
// node is acceptable as it stands; if not, the lookup falls through to the group search.
if(InstanceHolder0704.Invoke(NodeListSource.Invoke(treeList3),focusedNode)) {
return item;
}
}
}
// The group list is built on every read and serves both the match stage and the fallback stage.
List<NodeItem> groups = TreeListHelper.CollectGroupNodes(treeList3);
if(focusedNode!=null) {
object tag = focusedNode.Tag;
// The tag is cast again because the first stage may have rejected the node. A null Target skips
// Find entirely.
matcher.Target = tag as NodeItem;
// Find returns the first group for which matcher.IsMatch is true, or null. Only a non-null result
// lets the focused tag through.
if(matcher.Target!=null&&groups.Find(new Predicate<NodeItem>(matcher.IsMatch))!=null) {
return matcher.Target;
}
}
if(groups.Count!=0) {
// The index comes from EmbeddedPayload. With three groups, for example, a stored 0 picks
// groups[0], while any value outside 0 to 2 makes the List indexer throw
// ArgumentOutOfRangeException.
return groups[EmbeddedPayload.ReadInt32(54624)];
}
else {
return null;
}
}
}
}
}
