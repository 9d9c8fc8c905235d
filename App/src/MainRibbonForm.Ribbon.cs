/*
 * Builds the main window's ribbon interface in one pass. It creates a ribbon control with its
 * backstage view and recent-items list, nineteen ribbon bar items, twenty-two tooltips, four pages
 * with three groups, a status bar and an MdiTabManager. It then sets their properties, links them
 * to one another and hands the top-level controls to the form. Captions, names and other text come
 * from ResourceStrings by numeric key, while sizes, points, indices, ids, flags and enum values
 * are read from EmbeddedPayload at fixed offsets. Every object is created before any is
 * configured, because later steps pass objects to each other. Clicks, page changes, merges and
 * mouse-up on the recent list are routed to handler methods of MainRibbonForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

#nullable disable
namespace App
{
  public sealed partial class MainRibbonForm : RibbonForm
  {
    /// <summary>
    /// Each call assigns new objects to every field it touches, and nothing here removes objects
    /// from an earlier call. The body runs in a fixed order: create everything, open the paired
    /// calls, configure the ribbon, backstage, items, pages and status bar, set the form's own
    /// properties and add its controls, then close the pairs. A configuration step moved above the
    /// creation of the object it touches would act on whatever that field held before.
    /// </summary>
    private void BuildRibbon()
    {
      // The container is created first because the MdiTabManager constructor at the end of the
      // creation block receives it. Moving this assignment below that constructor would hand it
      // whatever the field held before.
      this.components = SingletonHolder0476.Call();
      // Each SuperToolTip here later gets one title item and one body item and is attached to
      // exactly one item. Tooltips 1 to 4 go to the backstage buttons backstageNewButton,
      // aboutButton, backstageCloseButton and backstageAboutButton. Tooltips 5 to 22 go to the
      // ribbon bar items in their creation order, skipping clockLabel, which gets none. An item
      // that needs a new tooltip needs a new triple here plus a fill-and-attach block further
      // down.
      SuperToolTip superToolTip1 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem1 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem1 = SingletonHolder10610.Call();
      SuperToolTip superToolTip2 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem2 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem2 = SingletonHolder10610.Call();
      SuperToolTip superToolTip3 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem3 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem3 = SingletonHolder10610.Call();
      SuperToolTip superToolTip4 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem4 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem4 = SingletonHolder10610.Call();
      SuperToolTip superToolTip5 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem5 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem5 = SingletonHolder10610.Call();
      SuperToolTip superToolTip6 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem6 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem6 = SingletonHolder10610.Call();
      SuperToolTip superToolTip7 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem7 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem7 = SingletonHolder10610.Call();
      SuperToolTip superToolTip8 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem8 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem8 = SingletonHolder10610.Call();
      SuperToolTip superToolTip9 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem9 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem9 = SingletonHolder10610.Call();
      SuperToolTip superToolTip10 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem10 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem10 = SingletonHolder10610.Call();
      SuperToolTip superToolTip11 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem11 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem11 = SingletonHolder10610.Call();
      SuperToolTip superToolTip12 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem12 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem12 = SingletonHolder10610.Call();
      SuperToolTip superToolTip13 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem13 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem13 = SingletonHolder10610.Call();
      SuperToolTip superToolTip14 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem14 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem14 = SingletonHolder10610.Call();
      SuperToolTip superToolTip15 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem15 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem15 = SingletonHolder10610.Call();
      SuperToolTip superToolTip16 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem16 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem16 = SingletonHolder10610.Call();
      SuperToolTip superToolTip17 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem17 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem17 = SingletonHolder10610.Call();
      SuperToolTip superToolTip18 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem18 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem18 = SingletonHolder10610.Call();
      SuperToolTip superToolTip19 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem19 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem19 = SingletonHolder10610.Call();
      SuperToolTip superToolTip20 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem20 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem20 = SingletonHolder10610.Call();
      SuperToolTip superToolTip21 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem21 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem21 = SingletonHolder10610.Call();
      SuperToolTip superToolTip22 = StaticSelfHolder119.Call();
      ToolTipTitleItem toolTipTitleItem22 = ToolTipTitleFactory.Call();
      ToolTipItem toolTipItem22 = SingletonHolder10610.Call();
      // Four containers form a chain. ribbonControl is linked to backstageView, backstageView
      // holds backstageClient, backstageClient holds recentItemControl, and recentItemControl is
      // given recentPanel. Each of these links is made by a separate call further down.
      this.ribbonControl = RibbonControlFactory.Call();
      this.backstageView = BackstageViewFactory.Call();
      this.backstageClient = BackstageClientFactory.Call();
      this.recentItemControl = RecentItemControlFactory.Call();
      this.recentPanel = AmberBeacon.Call();
      this.backstageTab = AmberVault.Call();
      // Ten backstage buttons come from InstanceHolder137 and five separators from
      // SingletonHolder52. The factory used decides the kind of item. Judged by where they are
      // added, ribbonSeparator and aboutButton belong to this backstage set. aboutButton2 is the
      // ribbon bar item.
      this.backstageSaveButton = InstanceHolder137.Call();
      this.backstageSeparatorTop = SingletonHolder52.Call();
      this.backstagePrintButton = InstanceHolder137.Call();
      this.backstageExportButton = InstanceHolder137.Call();
      this.backstageSeparatorMiddle = SingletonHolder52.Call();
      this.backstageHelpButton = InstanceHolder137.Call();
      this.backstageOptionsButton = InstanceHolder137.Call();
      this.ribbonSeparator = SingletonHolder52.Call();
      this.backstageLinkButton = InstanceHolder137.Call();
      this.backstageSeparatorBottom = SingletonHolder52.Call();
      this.backstageNewButton = InstanceHolder137.Call();
      this.aboutButton = InstanceHolder137.Call();
      this.backstageCloseButton = InstanceHolder137.Call();
      this.backstageSeparatorRecent = SingletonHolder52.Call();
      this.backstageAboutButton = InstanceHolder137.Call();
      // Seventeen ribbon bar buttons come from SingletonHolder1108, and the two labels statusLabel
      // and clockLabel come from StaticItemFactory. Where each one appears is decided only by
      // which link collection it is later added to: a page group, the status bar or the page
      // header.
      this.newButton = SingletonHolder1108.Call();
      this.openButton = SingletonHolder1108.Call();
      this.printItem = SingletonHolder1108.Call();
      this.exportItem = SingletonHolder1108.Call();
      this.closeButton = SingletonHolder1108.Call();
      this.deleteItem = SingletonHolder1108.Call();
      this.undoButton = SingletonHolder1108.Call();
      this.redoButton = SingletonHolder1108.Call();
      this.copyItem = SingletonHolder1108.Call();
      this.addButton = SingletonHolder1108.Call();
      this.cutItem = SingletonHolder1108.Call();
      this.multiplyButton = SingletonHolder1108.Call();
      this.divideButton = SingletonHolder1108.Call();
      this.statusLabel = StaticItemFactory.Call();
      this.cutButton = SingletonHolder1108.Call();
      this.copyButton = SingletonHolder1108.Call();
      this.filterItem = SingletonHolder1108.Call();
      this.clockLabel = StaticItemFactory.Call();
      this.aboutButton2 = SingletonHolder1108.Call();
      // Four pages come from StateHolder096 and three groups from RibbonPageGroupFactory. All
      // three groups end up on homePage. viewPage, editPage and filePage receive no groups in this
      // method.
      this.homePage = StateHolder096.Call();
      this.clipboardGroup = RibbonPageGroupFactory.Call();
      this.calculatorGroup = RibbonPageGroupFactory.Call();
      this.editGroup = RibbonPageGroupFactory.Call();
      this.viewPage = StateHolder096.Call();
      this.editPage = StateHolder096.Call();
      this.filePage = StateHolder096.Call();
      this.statusBar = InstanceHolder0042.Call();
      // MdiTabManager is the only object built with new rather than a factory call. It takes the
      // container assigned at the top of the method, which is why that assignment must come first.
      this.shortcutHandler = new MdiTabManager(this.components);
      // These six objects each receive a call here and a matching SingletonHolder58 call at the
      // end of the method. backstageView and backstageClient also get LayoutResumer calls there. A
      // new object that follows this pattern must be added at both ends.
      Holder041.Invoke(this.ribbonControl);
      Holder041.Invoke(this.backstageView);
      InstanceHolder002.Invoke(this.backstageView);
      InstanceHolder002.Invoke(this.backstageClient);
      Holder041.Invoke(this.recentItemControl);
      Holder041.Invoke(this.shortcutHandler);
      // From here until the block that adds the top-level controls, only the created objects are
      // configured. The form's own size, scale, position and window state are set near the end.
      LayoutSuspender.Call(this);
      // This is one half of a two-way link. The backstage view is pointed back at ribbonControl
      // later, when Holder1142 receives both.
      StateHolder077.Invoke(this.ribbonControl, this.backstageView);
      InstanceHolder0923.Invoke(this.ribbonControl, ResourceStrings.GetString(163684));
      // Each ReadInt32 and ReadSingle names an absolute offset, and these offsets rise by 4 from
      // one read to the next in source order (79028, 79032, 79036 and so on). No offset depends on
      // an earlier read, so moving lines changes no values. A new read needs an unused offset, and
      // reusing one returns the same value. SingletonHolder040 yields an item of the ribbon
      // itself, which gets its id here and is also placed in barItemArray below.
      ItemIdSetter.Invoke(SingletonHolder040.Invoke(this.ribbonControl), EmbeddedPayload.ReadInt32(79028));
      RibbonBarItems ribbonItems = InstanceHolder112.Invoke(this.ribbonControl);
      // The array length and every slot index are payload values. Twenty-one items are placed, so
      // the length must be at least 21 and the indices distinct. An index at or past the length
      // throws IndexOutOfRangeException. A repeated index overwrites the earlier item: with length
      // 21 and two reads both giving 5, one item is lost and one slot reaches SingletonHolder0624
      // as null.
      BarItem[] barItemArray = new BarItem[EmbeddedPayload.ReadInt32(79032)];
      barItemArray[EmbeddedPayload.ReadInt32(79036)] = SingletonHolder040.Invoke(this.ribbonControl);
      barItemArray[EmbeddedPayload.ReadInt32(79040)] = SingletonHolder0744.Invoke(this.ribbonControl);
      barItemArray[EmbeddedPayload.ReadInt32(79044)] = this.newButton;
      barItemArray[EmbeddedPayload.ReadInt32(79048)] = this.openButton;
      barItemArray[EmbeddedPayload.ReadInt32(79052)] = this.printItem;
      barItemArray[EmbeddedPayload.ReadInt32(79056)] = this.exportItem;
      barItemArray[EmbeddedPayload.ReadInt32(79060)] = this.closeButton;
      barItemArray[EmbeddedPayload.ReadInt32(79064)] = this.deleteItem;
      barItemArray[EmbeddedPayload.ReadInt32(79068)] = this.undoButton;
      barItemArray[EmbeddedPayload.ReadInt32(79072)] = this.redoButton;
      barItemArray[EmbeddedPayload.ReadInt32(79076)] = this.copyItem;
      barItemArray[EmbeddedPayload.ReadInt32(79080)] = this.addButton;
      barItemArray[EmbeddedPayload.ReadInt32(79084)] = this.cutItem;
      barItemArray[EmbeddedPayload.ReadInt32(79088)] = this.multiplyButton;
      barItemArray[EmbeddedPayload.ReadInt32(79092)] = this.divideButton;
      barItemArray[EmbeddedPayload.ReadInt32(79096)] = this.statusLabel;
      barItemArray[EmbeddedPayload.ReadInt32(79100)] = this.cutButton;
      barItemArray[EmbeddedPayload.ReadInt32(79104)] = this.copyButton;
      barItemArray[EmbeddedPayload.ReadInt32(79108)] = this.filterItem;
      barItemArray[EmbeddedPayload.ReadInt32(79112)] = this.clockLabel;
      barItemArray[EmbeddedPayload.ReadInt32(79116)] = this.aboutButton2;
      // All 21 items go to the collection from InstanceHolder112 in one call, after every slot is
      // set.
      SingletonHolder0624.Invoke(ribbonItems, barItemArray);
      LocationSetter.Invoke(this.ribbonControl, new Point(EmbeddedPayload.ReadInt32(79120), EmbeddedPayload.ReadInt32(79124)));
      // This value is read from its own offset and is not computed from the ids given to the
      // items. Raising an item's id therefore does not change it.
      MaxItemIdSetter.Invoke(this.ribbonControl, EmbeddedPayload.ReadInt32(79128));
      // The int is cast to RibbonMdiMergeStyle without a range check. In C#, a value with no named
      // member still casts and reaches the setter as is. The same holds for every enum cast in
      // this method.
      SingletonHolder1285.Invoke(this.ribbonControl, (RibbonMdiMergeStyle) EmbeddedPayload.ReadInt32(79132));
      InstanceHolder041.Invoke(this.ribbonControl, ResourceStrings.GetString(87425));
      // clockLabel is linked into the page header collection rather than into a group. Counting
      // the group, status bar and header links, each of the 19 bar items is linked exactly once:
      // fifteen in groups, three in the status bar and clockLabel here.
      SingletonHolder14010.Invoke(PageHeaderItemLinksGetter.Invoke(this.ribbonControl), this.clockLabel);
      RibbonPageCollection ribbonPages = InstanceHolder122.Invoke(this.ribbonControl);
      // This array follows the same scheme as barItemArray. Four pages need a length of at least
      // four and four distinct indices. The indices, not the order of these lines, decide the
      // order in which PageRangeAdder receives the pages.
      RibbonPage[] ribbonPageArray = new RibbonPage[EmbeddedPayload.ReadInt32(79136)];
      ribbonPageArray[EmbeddedPayload.ReadInt32(79140)] = this.homePage;
      ribbonPageArray[EmbeddedPayload.ReadInt32(79144)] = this.viewPage;
      ribbonPageArray[EmbeddedPayload.ReadInt32(79148)] = this.editPage;
      ribbonPageArray[EmbeddedPayload.ReadInt32(79152)] = this.filePage;
      PageRangeAdder.Invoke(ribbonPages, ribbonPageArray);
      InstanceHolder0405.Invoke(this.ribbonControl, (RibbonControlStyle) EmbeddedPayload.ReadInt32(79156));
      InstanceHolder0722.Invoke(this.ribbonControl, new Size(EmbeddedPayload.ReadInt32(79160), EmbeddedPayload.ReadInt32(79164)));
      // The ribbon is given the status bar here. The status bar is linked back to the ribbon by
      // SingletonHolder0534 further down, and the form receives it through StatusBarSetter.
      SingletonHolder1197.Invoke(this.ribbonControl, this.statusBar);
      // Four handlers are attached to the ribbon control itself. ProcessPendingActions is attached
      // as a plain EventHandler, OnRibbonPageChanging handles page switches, and OnRibbonMerged
      // and OnRibbonMerging handle the two merge events. Item handlers are attached per item
      // further down.
      Marker078.Invoke(this.ribbonControl, new EventHandler(this.ProcessPendingActions));
      SingletonHolder115.Invoke(this.ribbonControl, new RibbonPageChangingEventHandler(this.OnRibbonPageChanging));
      InstanceHolder094.Invoke(this.ribbonControl, new RibbonMergeEventHandler(this.OnRibbonMerged));
      SingletonHolder0322.Invoke(this.ribbonControl, new RibbonMergeEventHandler(this.OnRibbonMerging));
      // backstageClient goes into the backstage view's control collection, while the sixteen
      // entries that follow go into its item collection. BackstageItemsGetter is called afresh for
      // each add. The call order fixes their sequence: the tab first, then save, separator, print,
      // export, separator, help, options, ribbonSeparator, link, separator, new, aboutButton,
      // close, separator, and backstageAboutButton last.
      StateHolder036.Invoke(ControlsAccessor2.Invoke(this.backstageView), this.backstageClient);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageTab);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageSaveButton);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageSeparatorTop);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstagePrintButton);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageExportButton);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageSeparatorMiddle);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageHelpButton);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageOptionsButton);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.ribbonSeparator);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageLinkButton);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageSeparatorBottom);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageNewButton);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.aboutButton);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageCloseButton);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageSeparatorRecent);
      SingletonHolder1393.Invoke(BackstageItemsGetter.Invoke(this.backstageView), this.backstageAboutButton);
      LocationSetter.Invoke(this.backstageView, new Point(EmbeddedPayload.ReadInt32(79168), EmbeddedPayload.ReadInt32(79172)));
      InstanceHolder041.Invoke(this.backstageView, ResourceStrings.GetString(163693));
      // Holder1142 completes the two-way link with the ribbon. backstageTab is both the first
      // entry of the item list and the argument to SingletonHolder0735, so replacing it means
      // changing both places.
      Holder1142.Invoke(this.backstageView, this.ribbonControl);
      SingletonHolder0735.Invoke(this.backstageView, this.backstageTab);
      InstanceHolder0545.Invoke(this.backstageView, EmbeddedPayload.ReadInt32(79176));
      InstanceHolder0722.Invoke(this.backstageView, new Size(EmbeddedPayload.ReadInt32(79180), EmbeddedPayload.ReadInt32(79184)));
      StateHolder115.Invoke(this.backstageView, EmbeddedPayload.ReadInt32(79188));
      // StateHolder046 appears twice in this method, here on the backstage view and near the end
      // on the form. Each time it receives a resource string.
      StateHolder046.Invoke(this.backstageView, ResourceStrings.GetString(163742));
      SingletonHolder015.Invoke(this.backstageView, EmbeddedPayload.ReadInt32(79192) != 0);
      // recentItemControl is the only child given to backstageClient here. Later, backstageTab is
      // given backstageClient, which completes the chain from tab to client to recent list.
      StateHolder036.Invoke(ControlsAccessor2.Invoke(this.backstageClient), this.recentItemControl);
      SingletonHolder105.Invoke(this.backstageClient, new Point(EmbeddedPayload.ReadInt32(79196), EmbeddedPayload.ReadInt32(79200)));
      InstanceHolder041.Invoke(this.backstageClient, ResourceStrings.GetString(163785));
      HarborShelf.Invoke(this.backstageClient, new Size(EmbeddedPayload.ReadInt32(79204), EmbeddedPayload.ReadInt32(79208)));
      StateHolder115.Invoke(this.backstageClient, EmbeddedPayload.ReadInt32(79212));
      SingletonHolder0284.Invoke(this.recentItemControl, (DevExpress.XtraEditors.Controls.BorderStyles) EmbeddedPayload.ReadInt32(79216));
      // recentPanel is given to recentItemControl twice, through InstanceHolder0822 and Holder11.
      // Replacing the panel means updating both calls.
      InstanceHolder0822.Invoke(this.recentItemControl, this.recentPanel);
      SingletonHolder0256.Invoke(this.recentItemControl, (DockStyle) EmbeddedPayload.ReadInt32(79220));
      LocationSetter.Invoke(this.recentItemControl, new Point(EmbeddedPayload.ReadInt32(79224), EmbeddedPayload.ReadInt32(79228)));
      Holder11.Invoke(this.recentItemControl, this.recentPanel);
      InstanceHolder041.Invoke(this.recentItemControl, ResourceStrings.GetString(163840));
      // The selected tab is set explicitly to null, so the control starts this method's setup with
      // no tab selected.
      SelectedTabSetter.Invoke(this.recentItemControl, null);
      ShowTitleSetter.Invoke(this.recentItemControl, EmbeddedPayload.ReadInt32(79232) != 0);
      InstanceHolder0722.Invoke(this.recentItemControl, new Size(EmbeddedPayload.ReadInt32(79236), EmbeddedPayload.ReadInt32(79240)));
      SingletonHolder060.Invoke(this.recentItemControl, EmbeddedPayload.ReadInt32(79244));
      StateHolder115.Invoke(this.recentItemControl, EmbeddedPayload.ReadInt32(79248));
      RecentTitleSetter.Invoke(this.recentItemControl, ResourceStrings.GetString(163883));
      // This is the only mouse handler wired in this method. OnRecentItemMouseUp is attached to
      // the recent item control as a whole.
      Marker096.Invoke(this.recentItemControl, new MouseEventHandler(this.OnRecentItemMouseUp));
      SingletonHolder0822.Invoke(this.recentPanel, ResourceStrings.GetString(163920));
      // backstageTab has two appearance objects, reached through SingletonHolder0505 and
      // SingletonHolder0054. Each gets a font and then a flag through UseFontSetter. Both fonts
      // use family key 163961 but are built differently. FontFactory takes size, FontStyle,
      // GraphicsUnit and a byte, while SingletonHolder0555 takes only size and FontStyle.
      StaticSelfHolder078.Invoke(SingletonHolder0505.Invoke(this.backstageTab), FontFactory.Call(ResourceStrings.GetString(163961), EmbeddedPayload.ReadSingle(79252), (FontStyle) EmbeddedPayload.ReadInt32(79256), (GraphicsUnit) EmbeddedPayload.ReadInt32(79260), (byte) EmbeddedPayload.ReadInt32(79264)));
      UseFontSetter.Invoke(InstanceHolder1214.Invoke(SingletonHolder0505.Invoke(this.backstageTab)), EmbeddedPayload.ReadInt32(79268) != 0);
      StaticSelfHolder078.Invoke(SingletonHolder0054.Invoke(this.backstageTab), SingletonHolder0555.Call(ResourceStrings.GetString(163961), EmbeddedPayload.ReadSingle(79272), (FontStyle) EmbeddedPayload.ReadInt32(79276)));
      UseFontSetter.Invoke(InstanceHolder1214.Invoke(SingletonHolder0054.Invoke(this.backstageTab)), EmbeddedPayload.ReadInt32(79280) != 0);
      StateHolder043.Invoke(this.backstageTab, ResourceStrings.GetString(163976));
      // Giving the tab backstageClient connects the tab to the control that holds the recent list.
      InstanceHolder1194.Invoke(this.backstageTab, this.backstageClient);
      SingletonHolder1423.Invoke(this.backstageTab, ResourceStrings.GetString(164021));
      InstanceHolder1124.Invoke(this.backstageTab, EmbeddedPayload.ReadInt32(79284) != 0);
      // Each backstage button gets a caption, an optional Holder089 flag, an image, then a
      // colorization mode and an image size. These last three go through the chain
      // InstanceHolder1122 then SingletonHolder0586, which is fetched again for each setting. A
      // name, sometimes a tooltip, and an ItemClick handler follow. Caption key 87438 is also
      // newButton's caption, so editing that resource changes both.
      StateHolder043.Invoke(this.backstageSaveButton, ResourceStrings.GetString(87438));
      ItemImageHelper.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageSaveButton)), InstanceHolder0383.Call());
      SingletonHolder062.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageSaveButton)), (SvgImageColorizationMode) EmbeddedPayload.ReadInt32(79288));
      InstanceHolder0785.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageSaveButton)), new Size(EmbeddedPayload.ReadInt32(79292), EmbeddedPayload.ReadInt32(79296)));
      SingletonHolder1423.Invoke(this.backstageSaveButton, ResourceStrings.GetString(164074));
      SingletonHolder0645.Invoke(this.backstageSaveButton, new BackstageViewItemEventHandler(this.OnBackstageItem1Click));
      // Each separator only receives a name.
      SingletonHolder1423.Invoke(this.backstageSeparatorTop, ResourceStrings.GetString(164127));
      StateHolder043.Invoke(this.backstagePrintButton, ResourceStrings.GetString(164182));
      ItemImageHelper.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstagePrintButton)), Marker141.Call());
      SingletonHolder062.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstagePrintButton)), (SvgImageColorizationMode) EmbeddedPayload.ReadInt32(79300));
      InstanceHolder0785.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstagePrintButton)), new Size(EmbeddedPayload.ReadInt32(79304), EmbeddedPayload.ReadInt32(79308)));
      SingletonHolder1423.Invoke(this.backstagePrintButton, ResourceStrings.GetString(164187));
      SingletonHolder0645.Invoke(this.backstagePrintButton, new BackstageViewItemEventHandler(this.OnBackstageItem2Click));
      StateHolder043.Invoke(this.backstageExportButton, ResourceStrings.GetString(164242));
      // Holder089 is set on the export, help, options and link buttons only. The other backstage
      // buttons keep whatever value their factory gave them.
      Holder089.Invoke(this.backstageExportButton, EmbeddedPayload.ReadInt32(79312) != 0);
      ItemImageHelper.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageExportButton)), SingletonHolder127.Call());
      SingletonHolder062.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageExportButton)), (SvgImageColorizationMode) EmbeddedPayload.ReadInt32(79316));
      InstanceHolder0785.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageExportButton)), new Size(EmbeddedPayload.ReadInt32(79320), EmbeddedPayload.ReadInt32(79324)));
      SingletonHolder1423.Invoke(this.backstageExportButton, ResourceStrings.GetString(164251));
      SingletonHolder0645.Invoke(this.backstageExportButton, new BackstageViewItemEventHandler(this.OnBackstageItem3Click));
      SingletonHolder1423.Invoke(this.backstageSeparatorMiddle, ResourceStrings.GetString(164308));
      // Caption keys here are shared with ribbon items: 19190 with printItem, print's 164182 with
      // openButton, export's 164242 with closeButton, link's 88123 with deleteItem, and close's
      // 103623 with filterItem. Editing one of these resources changes both captions.
      StateHolder043.Invoke(this.backstageHelpButton, ResourceStrings.GetString(19190));
      Holder089.Invoke(this.backstageHelpButton, EmbeddedPayload.ReadInt32(79328) != 0);
      ItemImageHelper.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageHelpButton)), SingletonHolder803.Call());
      SingletonHolder062.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageHelpButton)), (SvgImageColorizationMode) EmbeddedPayload.ReadInt32(79332));
      InstanceHolder0785.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageHelpButton)), new Size(EmbeddedPayload.ReadInt32(79336), EmbeddedPayload.ReadInt32(79340)));
      SingletonHolder1423.Invoke(this.backstageHelpButton, ResourceStrings.GetString(164363));
      SingletonHolder0645.Invoke(this.backstageHelpButton, new BackstageViewItemEventHandler(this.OnBackstageItem4Click));
      StateHolder043.Invoke(this.backstageOptionsButton, ResourceStrings.GetString(164418));
      Holder089.Invoke(this.backstageOptionsButton, EmbeddedPayload.ReadInt32(79344) != 0);
      ItemImageHelper.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageOptionsButton)), SingletonHolder1268.Call());
      SingletonHolder062.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageOptionsButton)), (SvgImageColorizationMode) EmbeddedPayload.ReadInt32(79348));
      InstanceHolder0785.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageOptionsButton)), new Size(EmbeddedPayload.ReadInt32(79352), EmbeddedPayload.ReadInt32(79356)));
      SingletonHolder1423.Invoke(this.backstageOptionsButton, ResourceStrings.GetString(164445));
      SingletonHolder0645.Invoke(this.backstageOptionsButton, new BackstageViewItemEventHandler(this.OnBackstageItem5Click));
      SingletonHolder1423.Invoke(this.ribbonSeparator, ResourceStrings.GetString(164504));
      StateHolder043.Invoke(this.backstageLinkButton, ResourceStrings.GetString(88123));
      Holder089.Invoke(this.backstageLinkButton, EmbeddedPayload.ReadInt32(79360) != 0);
      ItemImageHelper.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageLinkButton)), SingletonHolder1145.Call());
      SingletonHolder062.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageLinkButton)), (SvgImageColorizationMode) EmbeddedPayload.ReadInt32(79364));
      InstanceHolder0785.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageLinkButton)), new Size(EmbeddedPayload.ReadInt32(79368), EmbeddedPayload.ReadInt32(79372)));
      SingletonHolder1423.Invoke(this.backstageLinkButton, ResourceStrings.GetString(164559));
      SingletonHolder0645.Invoke(this.backstageLinkButton, new BackstageViewItemEventHandler(this.OnBackstageItem6Click));
      SingletonHolder1423.Invoke(this.backstageSeparatorBottom, ResourceStrings.GetString(164638));
      StateHolder043.Invoke(this.backstageNewButton, ResourceStrings.GetString(164693));
      ItemImageHelper.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageNewButton)), Holder044.Call());
      SingletonHolder062.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageNewButton)), (SvgImageColorizationMode) EmbeddedPayload.ReadInt32(79376));
      InstanceHolder0785.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageNewButton)), new Size(EmbeddedPayload.ReadInt32(79380), EmbeddedPayload.ReadInt32(79384)));
      SingletonHolder1423.Invoke(this.backstageNewButton, ResourceStrings.GetString(164734));
      // To assemble a tooltip, the title and body texts are set first. Both items are then
      // appended to the collection from SingletonHolder0110, title before body, and only then is
      // the finished tooltip attached. Key 110043 is also cutButton's caption and the title of its
      // tooltip.
      ToolTipTextSetter.Invoke(toolTipTitleItem1, ResourceStrings.GetString(110043));
      ToolTipTextSetter.Invoke(toolTipItem1, ResourceStrings.GetString(164797));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip1), toolTipTitleItem1);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip1), toolTipItem1);
      // Backstage items receive their tooltip through SuperTipSetter, while ribbon bar items use
      // SingletonHolder0406.
      SuperTipSetter.Invoke(this.backstageNewButton, superToolTip1);
      SingletonHolder0645.Invoke(this.backstageNewButton, new BackstageViewItemEventHandler(this.OnBackstageItem7Click));
      // aboutButton is a backstage button despite the ribbon-like name. It is added to the
      // backstage item list and takes a BackstageViewItemEventHandler.
      StateHolder043.Invoke(this.aboutButton, ResourceStrings.GetString(164892));
      ItemImageHelper.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.aboutButton)), SingletonHolder713.Call());
      SingletonHolder062.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.aboutButton)), (SvgImageColorizationMode) EmbeddedPayload.ReadInt32(79388));
      InstanceHolder0785.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.aboutButton)), new Size(EmbeddedPayload.ReadInt32(79392), EmbeddedPayload.ReadInt32(79396)));
      SingletonHolder1423.Invoke(this.aboutButton, ResourceStrings.GetString(164919));
      ToolTipTextSetter.Invoke(toolTipTitleItem2, ResourceStrings.GetString(164986));
      ToolTipTextSetter.Invoke(toolTipItem2, ResourceStrings.GetString(165023));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip2), toolTipTitleItem2);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip2), toolTipItem2);
      SuperTipSetter.Invoke(this.aboutButton, superToolTip2);
      SingletonHolder0645.Invoke(this.aboutButton, new BackstageViewItemEventHandler(this.OnBackstageItem8Click));
      StateHolder043.Invoke(this.backstageCloseButton, ResourceStrings.GetString(103623));
      ItemImageHelper.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageCloseButton)), SingletonHolder1127.Call());
      SingletonHolder062.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageCloseButton)), (SvgImageColorizationMode) EmbeddedPayload.ReadInt32(79400));
      InstanceHolder0785.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageCloseButton)), new Size(EmbeddedPayload.ReadInt32(79404), EmbeddedPayload.ReadInt32(79408)));
      SingletonHolder1423.Invoke(this.backstageCloseButton, ResourceStrings.GetString(165130));
      ToolTipTextSetter.Invoke(toolTipTitleItem3, ResourceStrings.GetString(165195));
      ToolTipTextSetter.Invoke(toolTipItem3, ResourceStrings.GetString(165292));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip3), toolTipTitleItem3);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip3), toolTipItem3);
      SuperTipSetter.Invoke(this.backstageCloseButton, superToolTip3);
      SingletonHolder0645.Invoke(this.backstageCloseButton, new BackstageViewItemEventHandler(this.OnBackstageItem9Click));
      SingletonHolder1423.Invoke(this.backstageSeparatorRecent, ResourceStrings.GetString(165361));
      StateHolder043.Invoke(this.backstageAboutButton, ResourceStrings.GetString(165416));
      // backstageAboutButton is the one backstage button whose image options get no colorization
      // mode. It keeps whatever mode those options start with.
      ItemImageHelper.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageAboutButton)), AboutImageSource.Call());
      InstanceHolder0785.Invoke(SingletonHolder0586.Invoke(InstanceHolder1122.Invoke(this.backstageAboutButton)), new Size(EmbeddedPayload.ReadInt32(79412), EmbeddedPayload.ReadInt32(79416)));
      SingletonHolder1423.Invoke(this.backstageAboutButton, ResourceStrings.GetString(165427));
      ToolTipTextSetter.Invoke(toolTipTitleItem4, ResourceStrings.GetString(165482));
      ToolTipTextSetter.Invoke(toolTipItem4, ResourceStrings.GetString(165511));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip4), toolTipTitleItem4);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip4), toolTipItem4);
      SuperTipSetter.Invoke(this.backstageAboutButton, superToolTip4);
      SingletonHolder0645.Invoke(this.backstageAboutButton, new BackstageViewItemEventHandler(this.OnBackstageItem10Click));
      // Each ribbon bar button gets, in order: caption, optional flag, item id, image through
      // StaticSelfHolder130, optional shortcut with display text, name, tooltip and click handler.
      // newButton's id is at offset 79420. The next button's id is at 79432, because the shortcut
      // read (79424) and the tooltip value read (79428) sit between them.
      InstanceHolder1114.Invoke(this.newButton, ResourceStrings.GetString(87438));
      ItemIdSetter.Invoke(this.newButton, EmbeddedPayload.ReadInt32(79420));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.newButton), SingletonHolder1413.Call());
      // InstanceHolder015 builds the shortcut from an int cast to Keys. The text from
      // ShortcutDisplaySetter is a separate resource, so changing the key combination leaves the
      // displayed text unchanged.
      SingletonHolder0272.Invoke(this.newButton, InstanceHolder015.Call((Keys) EmbeddedPayload.ReadInt32(79424)));
      InstanceHolder0204.Invoke(this.newButton, ResourceStrings.GetString(165677));
      ShortcutDisplaySetter.Invoke(this.newButton, ResourceStrings.GetString(165726));
      ToolTipTextSetter.Invoke(toolTipTitleItem5, ResourceStrings.GetString(165743));
      // SingletonHolder1045 sets an int on the body items of tooltips 5 to 8 only, for new, open,
      // print and export. The other body items keep their default.
      SingletonHolder1045.Invoke(toolTipItem5, EmbeddedPayload.ReadInt32(79428));
      ToolTipTextSetter.Invoke(toolTipItem5, ResourceStrings.GetString(165786));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip5), toolTipTitleItem5);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip5), toolTipItem5);
      SingletonHolder0406.Invoke(this.newButton, superToolTip5);
      // Which handler an item runs is fixed only by this subscription. To learn what a click does,
      // read the handler method rather than rely on the field name.
      InstanceHolder0062.Invoke(this.newButton, new ItemClickEventHandler(this.HandleNewClick));
      InstanceHolder1114.Invoke(this.openButton, ResourceStrings.GetString(164182));
      ItemIdSetter.Invoke(this.openButton, EmbeddedPayload.ReadInt32(79432));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.openButton), ImageProvider8.Call());
      SingletonHolder0272.Invoke(this.openButton, InstanceHolder015.Call((Keys) EmbeddedPayload.ReadInt32(79436)));
      InstanceHolder0204.Invoke(this.openButton, ResourceStrings.GetString(165909));
      ShortcutDisplaySetter.Invoke(this.openButton, ResourceStrings.GetString(165960));
      ToolTipTextSetter.Invoke(toolTipTitleItem6, ResourceStrings.GetString(165977));
      SingletonHolder1045.Invoke(toolTipItem6, EmbeddedPayload.ReadInt32(79440));
      ToolTipTextSetter.Invoke(toolTipItem6, ResourceStrings.GetString(166028));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip6), toolTipTitleItem6);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip6), toolTipItem6);
      SingletonHolder0406.Invoke(this.openButton, superToolTip6);
      InstanceHolder0062.Invoke(this.openButton, new ItemClickEventHandler(this.HandleOpenClick));
      InstanceHolder1114.Invoke(this.printItem, ResourceStrings.GetString(19190));
      // SingletonHolder10810 takes a payload flag. It is applied to seven items: printItem,
      // exportItem, closeButton, deleteItem, addButton, multiplyButton and aboutButton2.
      SingletonHolder10810.Invoke(this.printItem, EmbeddedPayload.ReadInt32(79444) != 0);
      ItemIdSetter.Invoke(this.printItem, EmbeddedPayload.ReadInt32(79448));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.printItem), SingletonHolder0305.Call());
      SingletonHolder0272.Invoke(this.printItem, InstanceHolder015.Call((Keys) EmbeddedPayload.ReadInt32(79452)));
      InstanceHolder0204.Invoke(this.printItem, ResourceStrings.GetString(166162));
      ShortcutDisplaySetter.Invoke(this.printItem, ResourceStrings.GetString(166213));
      ToolTipTextSetter.Invoke(toolTipTitleItem7, ResourceStrings.GetString(166230));
      SingletonHolder1045.Invoke(toolTipItem7, EmbeddedPayload.ReadInt32(79456));
      ToolTipTextSetter.Invoke(toolTipItem7, ResourceStrings.GetString(166265));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip7), toolTipTitleItem7);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip7), toolTipItem7);
      SingletonHolder0406.Invoke(this.printItem, superToolTip7);
      InstanceHolder0062.Invoke(this.printItem, new ItemClickEventHandler(this.HandleSaveClick));
      InstanceHolder1114.Invoke(this.exportItem, ResourceStrings.GetString(166326));
      SingletonHolder10810.Invoke(this.exportItem, EmbeddedPayload.ReadInt32(79460) != 0);
      ItemIdSetter.Invoke(this.exportItem, EmbeddedPayload.ReadInt32(79464));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.exportItem), InstanceHolder1142.Call());
      SingletonHolder0272.Invoke(this.exportItem, InstanceHolder015.Call((Keys) EmbeddedPayload.ReadInt32(79468)));
      InstanceHolder0204.Invoke(this.exportItem, ResourceStrings.GetString(44464));
      ShortcutDisplaySetter.Invoke(this.exportItem, ResourceStrings.GetString(166351));
      ToolTipTextSetter.Invoke(toolTipTitleItem8, ResourceStrings.GetString(164418));
      SingletonHolder1045.Invoke(toolTipItem8, EmbeddedPayload.ReadInt32(79472));
      ToolTipTextSetter.Invoke(toolTipItem8, ResourceStrings.GetString(166384));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip8), toolTipTitleItem8);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip8), toolTipItem8);
      SingletonHolder0406.Invoke(this.exportItem, superToolTip8);
      InstanceHolder0062.Invoke(this.exportItem, new ItemClickEventHandler(this.HandlePrintClick));
      InstanceHolder1114.Invoke(this.closeButton, ResourceStrings.GetString(164242));
      SingletonHolder10810.Invoke(this.closeButton, EmbeddedPayload.ReadInt32(79476) != 0);
      ItemIdSetter.Invoke(this.closeButton, EmbeddedPayload.ReadInt32(79480));
      // From closeButton on, no item gets a shortcut except filterItem, which gets one without a
      // ShortcutDisplaySetter text.
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.closeButton), SingletonHolder0174.Call());
      InstanceHolder0204.Invoke(this.closeButton, ResourceStrings.GetString(166467));
      ToolTipTextSetter.Invoke(toolTipTitleItem9, ResourceStrings.GetString(166520));
      ToolTipTextSetter.Invoke(toolTipItem9, ResourceStrings.GetString(166551));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip9), toolTipTitleItem9);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip9), toolTipItem9);
      SingletonHolder0406.Invoke(this.closeButton, superToolTip9);
      InstanceHolder0062.Invoke(this.closeButton, new ItemClickEventHandler(this.HandleToggleClick));
      InstanceHolder1114.Invoke(this.deleteItem, ResourceStrings.GetString(88123));
      SingletonHolder10810.Invoke(this.deleteItem, EmbeddedPayload.ReadInt32(79484) != 0);
      ItemIdSetter.Invoke(this.deleteItem, EmbeddedPayload.ReadInt32(79488));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.deleteItem), Holder073.Call());
      InstanceHolder0204.Invoke(this.deleteItem, ResourceStrings.GetString(166600));
      ToolTipTextSetter.Invoke(toolTipTitleItem10, ResourceStrings.GetString(63609));
      ToolTipTextSetter.Invoke(toolTipItem10, ResourceStrings.GetString(166659));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip10), toolTipTitleItem10);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip10), toolTipItem10);
      SingletonHolder0406.Invoke(this.deleteItem, superToolTip10);
      InstanceHolder0062.Invoke(this.deleteItem, new ItemClickEventHandler(this.HandleCloseClick));
      // undoButton and redoButton are configured like the group buttons, but they are linked into
      // the status bar rather than into a page group.
      InstanceHolder1114.Invoke(this.undoButton, ResourceStrings.GetString(166730));
      ItemIdSetter.Invoke(this.undoButton, EmbeddedPayload.ReadInt32(79492));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.undoButton), SingletonHolder0664.Call());
      InstanceHolder0204.Invoke(this.undoButton, ResourceStrings.GetString(166765));
      ToolTipTextSetter.Invoke(toolTipTitleItem11, ResourceStrings.GetString(166730));
      ToolTipTextSetter.Invoke(toolTipItem11, ResourceStrings.GetString(166814));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip11), toolTipTitleItem11);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip11), toolTipItem11);
      SingletonHolder0406.Invoke(this.undoButton, superToolTip11);
      InstanceHolder0062.Invoke(this.undoButton, new ItemClickEventHandler(this.OnOpenSettingClick));
      InstanceHolder1114.Invoke(this.redoButton, ResourceStrings.GetString(166919));
      ItemIdSetter.Invoke(this.redoButton, EmbeddedPayload.ReadInt32(79496));
      // RedoImageSource is also used for homePage's image, so both show an image from the same
      // source.
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.redoButton), RedoImageSource.Call());
      InstanceHolder0204.Invoke(this.redoButton, ResourceStrings.GetString(166938));
      ToolTipTextSetter.Invoke(toolTipTitleItem12, ResourceStrings.GetString(166919));
      ToolTipTextSetter.Invoke(toolTipItem12, ResourceStrings.GetString(166981));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip12), toolTipTitleItem12);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip12), toolTipItem12);
      SingletonHolder0406.Invoke(this.redoButton, superToolTip12);
      InstanceHolder0062.Invoke(this.redoButton, new ItemClickEventHandler(this.OnLaunchClick));
      InstanceHolder1114.Invoke(this.copyItem, ResourceStrings.GetString(167064));
      ItemIdSetter.Invoke(this.copyItem, EmbeddedPayload.ReadInt32(79500));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.copyItem), CopyImageSource.Call());
      InstanceHolder0204.Invoke(this.copyItem, ResourceStrings.GetString(167103));
      ToolTipTextSetter.Invoke(toolTipTitleItem13, ResourceStrings.GetString(167154));
      ToolTipTextSetter.Invoke(toolTipItem13, ResourceStrings.GetString(167211));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip13), toolTipTitleItem13);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip13), toolTipItem13);
      SingletonHolder0406.Invoke(this.copyItem, superToolTip13);
      InstanceHolder0062.Invoke(this.copyItem, new ItemClickEventHandler(this.HandleUndoClick));
      InstanceHolder1114.Invoke(this.addButton, ResourceStrings.GetString(167345));
      SingletonHolder10810.Invoke(this.addButton, EmbeddedPayload.ReadInt32(79504) != 0);
      ItemIdSetter.Invoke(this.addButton, EmbeddedPayload.ReadInt32(79508));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.addButton), AddImageSource.Call());
      InstanceHolder0204.Invoke(this.addButton, ResourceStrings.GetString(167382));
      ToolTipTextSetter.Invoke(toolTipTitleItem14, ResourceStrings.GetString(167439));
      ToolTipTextSetter.Invoke(toolTipItem14, ResourceStrings.GetString(167494));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip14), toolTipTitleItem14);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip14), toolTipItem14);
      SingletonHolder0406.Invoke(this.addButton, superToolTip14);
      InstanceHolder0062.Invoke(this.addButton, new ItemClickEventHandler(this.HandleSettingsClick));
      InstanceHolder1114.Invoke(this.cutItem, ResourceStrings.GetString(167730));
      ItemIdSetter.Invoke(this.cutItem, EmbeddedPayload.ReadInt32(79512));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.cutItem), SingletonHolder0946.Call());
      InstanceHolder0204.Invoke(this.cutItem, ResourceStrings.GetString(167769));
      ToolTipTextSetter.Invoke(toolTipTitleItem15, ResourceStrings.GetString(167730));
      ToolTipTextSetter.Invoke(toolTipItem15, ResourceStrings.GetString(167828));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip15), toolTipTitleItem15);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip15), toolTipItem15);
      SingletonHolder0406.Invoke(this.cutItem, superToolTip15);
      InstanceHolder0062.Invoke(this.cutItem, new ItemClickEventHandler(this.HandleHelpClick));
      InstanceHolder1114.Invoke(this.multiplyButton, ResourceStrings.GetString(167980));
      SingletonHolder10810.Invoke(this.multiplyButton, EmbeddedPayload.ReadInt32(79516) != 0);
      ItemIdSetter.Invoke(this.multiplyButton, EmbeddedPayload.ReadInt32(79520));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.multiplyButton), MultiplyImageSource.Call());
      InstanceHolder0204.Invoke(this.multiplyButton, ResourceStrings.GetString(168015));
      ToolTipTextSetter.Invoke(toolTipTitleItem16, ResourceStrings.GetString(168070));
      ToolTipTextSetter.Invoke(toolTipItem16, ResourceStrings.GetString(168113));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip16), toolTipTitleItem16);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip16), toolTipItem16);
      SingletonHolder0406.Invoke(this.multiplyButton, superToolTip16);
      InstanceHolder0062.Invoke(this.multiplyButton, new ItemClickEventHandler(this.HandleExportClick));
      InstanceHolder1114.Invoke(this.divideButton, ResourceStrings.GetString(168218));
      ItemIdSetter.Invoke(this.divideButton, EmbeddedPayload.ReadInt32(79524));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.divideButton), SingletonHolder433.Call());
      InstanceHolder0204.Invoke(this.divideButton, ResourceStrings.GetString(168255));
      ToolTipTextSetter.Invoke(toolTipTitleItem17, ResourceStrings.GetString(168218));
      ToolTipTextSetter.Invoke(toolTipItem17, ResourceStrings.GetString(168318));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip17), toolTipTitleItem17);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip17), toolTipItem17);
      SingletonHolder0406.Invoke(this.divideButton, superToolTip17);
      InstanceHolder0062.Invoke(this.divideButton, new ItemClickEventHandler(this.HandleAboutClick));
      // statusLabel is the most heavily configured label. It gets a link alignment, caption, id,
      // the same image source as printItem (SingletonHolder0305), an int through
      // SingletonHolder130, a name, a paint style, a tooltip and a visibility value. It has no
      // click handler.
      InstanceHolder141.Invoke(this.statusLabel, (BarItemLinkAlignment) EmbeddedPayload.ReadInt32(79528));
      InstanceHolder1114.Invoke(this.statusLabel, ResourceStrings.GetString(168448));
      ItemIdSetter.Invoke(this.statusLabel, EmbeddedPayload.ReadInt32(79532));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.statusLabel), SingletonHolder0305.Call());
      SingletonHolder130.Invoke(this.statusLabel, EmbeddedPayload.ReadInt32(79536));
      InstanceHolder0204.Invoke(this.statusLabel, ResourceStrings.GetString(168465));
      SingletonHolder1146.Invoke(this.statusLabel, (BarItemPaintStyle) EmbeddedPayload.ReadInt32(79540));
      ToolTipTextSetter.Invoke(toolTipTitleItem18, ResourceStrings.GetString(168508));
      ToolTipTextSetter.Invoke(toolTipItem18, ResourceStrings.GetString(168533));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip18), toolTipTitleItem18);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip18), toolTipItem18);
      SingletonHolder0406.Invoke(this.statusLabel, superToolTip18);
      SingletonHolder1198.Invoke(this.statusLabel, (BarItemVisibility) EmbeddedPayload.ReadInt32(79544));
      InstanceHolder1114.Invoke(this.cutButton, ResourceStrings.GetString(110043));
      ItemIdSetter.Invoke(this.cutButton, EmbeddedPayload.ReadInt32(79548));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.cutButton), CutImageSource.Call());
      InstanceHolder0204.Invoke(this.cutButton, ResourceStrings.GetString(168644));
      ToolTipTextSetter.Invoke(toolTipTitleItem19, ResourceStrings.GetString(110043));
      ToolTipTextSetter.Invoke(toolTipItem19, ResourceStrings.GetString(168687));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip19), toolTipTitleItem19);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip19), toolTipItem19);
      SingletonHolder0406.Invoke(this.cutButton, superToolTip19);
      InstanceHolder0062.Invoke(this.cutButton, new ItemClickEventHandler(this.HandleLogoutClick));
      InstanceHolder1114.Invoke(this.copyButton, ResourceStrings.GetString(168762));
      ItemIdSetter.Invoke(this.copyButton, EmbeddedPayload.ReadInt32(79552));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.copyButton), InstanceHolder1115.Call());
      InstanceHolder0204.Invoke(this.copyButton, ResourceStrings.GetString(168791));
      ToolTipTextSetter.Invoke(toolTipTitleItem20, ResourceStrings.GetString(168838));
      ToolTipTextSetter.Invoke(toolTipItem20, ResourceStrings.GetString(168875));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip20), toolTipTitleItem20);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip20), toolTipItem20);
      SingletonHolder0406.Invoke(this.copyButton, superToolTip20);
      InstanceHolder0062.Invoke(this.copyButton, new ItemClickEventHandler(this.HandleExitClick));
      InstanceHolder1114.Invoke(this.filterItem, ResourceStrings.GetString(103623));
      ItemIdSetter.Invoke(this.filterItem, EmbeddedPayload.ReadInt32(79556));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.filterItem), FilterImageSource.Call());
      SingletonHolder0272.Invoke(this.filterItem, InstanceHolder015.Call((Keys) EmbeddedPayload.ReadInt32(79560)));
      InstanceHolder0204.Invoke(this.filterItem, ResourceStrings.GetString(168932));
      ToolTipTextSetter.Invoke(toolTipTitleItem21, ResourceStrings.GetString(168977));
      ToolTipTextSetter.Invoke(toolTipItem21, ResourceStrings.GetString(169012));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip21), toolTipTitleItem21);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip21), toolTipItem21);
      SingletonHolder0406.Invoke(this.filterItem, superToolTip21);
      InstanceHolder0062.Invoke(this.filterItem, new ItemClickEventHandler(this.HandleReportClick));
      // clockLabel gets no tooltip and no click handler, and it shares its image source with
      // copyButton. Its appearance, reached through SingletonHolder0173 then SingletonHolder0902,
      // takes a font from key 55927, a color from ControlTextColor and two payload flags. Key
      // 55927 is also the font family of homePage, viewPage and filePage.
      InstanceHolder1114.Invoke(this.clockLabel, ResourceStrings.GetString(169077));
      ItemIdSetter.Invoke(this.clockLabel, EmbeddedPayload.ReadInt32(79564));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.clockLabel), InstanceHolder1115.Call());
      StaticSelfHolder078.Invoke(SingletonHolder0902.Invoke(SingletonHolder0173.Invoke(this.clockLabel)), FontFactory.Call(ResourceStrings.GetString(55927), EmbeddedPayload.ReadSingle(79568), (FontStyle) EmbeddedPayload.ReadInt32(79572), (GraphicsUnit) EmbeddedPayload.ReadInt32(79576), (byte) EmbeddedPayload.ReadInt32(79580)));
      StateHolder102.Invoke(SingletonHolder0902.Invoke(SingletonHolder0173.Invoke(this.clockLabel)), ControlTextColor.Call());
      UseFontSetter.Invoke(InstanceHolder1214.Invoke(SingletonHolder0902.Invoke(SingletonHolder0173.Invoke(this.clockLabel))), EmbeddedPayload.ReadInt32(79584) != 0);
      StateHolder099.Invoke(InstanceHolder1214.Invoke(SingletonHolder0902.Invoke(SingletonHolder0173.Invoke(this.clockLabel))), EmbeddedPayload.ReadInt32(79588) != 0);
      InstanceHolder0204.Invoke(this.clockLabel, ResourceStrings.GetString(169098));
      SingletonHolder1146.Invoke(this.clockLabel, (BarItemPaintStyle) EmbeddedPayload.ReadInt32(79592));
      InstanceHolder1114.Invoke(this.aboutButton2, ResourceStrings.GetString(169147));
      SingletonHolder10810.Invoke(this.aboutButton2, EmbeddedPayload.ReadInt32(79596) != 0);
      ItemIdSetter.Invoke(this.aboutButton2, EmbeddedPayload.ReadInt32(79600));
      ItemImageHelper.Invoke(StaticSelfHolder130.Invoke(this.aboutButton2), ItemGroupFactory.Call());
      InstanceHolder0204.Invoke(this.aboutButton2, ResourceStrings.GetString(169162));
      ToolTipTextSetter.Invoke(toolTipTitleItem22, ResourceStrings.GetString(169221));
      ToolTipTextSetter.Invoke(toolTipItem22, ResourceStrings.GetString(169258));
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip22), toolTipTitleItem22);
      SingletonHolder1064.Invoke(SingletonHolder0110.Invoke(superToolTip22), toolTipItem22);
      SingletonHolder0406.Invoke(this.aboutButton2, superToolTip22);
      InstanceHolder0062.Invoke(this.aboutButton2, new ItemClickEventHandler(this.HandleRefreshClick));
      // homePage, viewPage and filePage follow one pattern. Each gets a SingletonHolder0555 font
      // from key 55927, a color from StateHolder067, two flags, an image with its size, a name and
      // further text. editPage gets only a name, one text and a visibility flag. homePage is the
      // only page that gets groups and the only one whose visibility is not set here.
      StaticSelfHolder078.Invoke(SingletonHolder0175.Invoke(this.homePage), SingletonHolder0555.Call(ResourceStrings.GetString(55927), EmbeddedPayload.ReadSingle(79604), (FontStyle) EmbeddedPayload.ReadInt32(79608)));
      StateHolder102.Invoke(SingletonHolder0175.Invoke(this.homePage), StateHolder067.Call());
      UseFontSetter.Invoke(InstanceHolder1214.Invoke(SingletonHolder0175.Invoke(this.homePage)), EmbeddedPayload.ReadInt32(79612) != 0);
      StateHolder099.Invoke(InstanceHolder1214.Invoke(SingletonHolder0175.Invoke(this.homePage)), EmbeddedPayload.ReadInt32(79616) != 0);
      RibbonPageGroupCollection homeGroups = PageGroupsGetter.Invoke(this.homePage);
      // The three groups go in through SingletonHolder0917 under the same rule as the other
      // arrays: a length of at least three and distinct indices.
      RibbonPageGroup[] ribbonPageGroupArray = new RibbonPageGroup[EmbeddedPayload.ReadInt32(79620)];
      ribbonPageGroupArray[EmbeddedPayload.ReadInt32(79624)] = this.clipboardGroup;
      ribbonPageGroupArray[EmbeddedPayload.ReadInt32(79628)] = this.calculatorGroup;
      ribbonPageGroupArray[EmbeddedPayload.ReadInt32(79632)] = this.editGroup;
      SingletonHolder0917.Invoke(homeGroups, ribbonPageGroupArray);
      ItemImageHelper.Invoke(SingletonHolder193.Invoke(this.homePage), RedoImageSource.Call());
      InstanceHolder0785.Invoke(SingletonHolder193.Invoke(this.homePage), new Size(EmbeddedPayload.ReadInt32(79636), EmbeddedPayload.ReadInt32(79640)));
      PageNameSetter.Invoke(this.homePage, ResourceStrings.GetString(169385));
      SingletonHolder3.Invoke(this.homePage, ResourceStrings.GetString(103837));
      // Links are appended in call order, which fixes their sequence in the group: newButton,
      // cutItem, openButton, closeButton, printItem, exportItem, multiplyButton, deleteItem,
      // aboutButton2. LinkWithGroupAdder replaces SingletonHolder14010 where a link takes an extra
      // payload flag, here for cutItem, printItem and multiplyButton.
      InstanceHolder0873.Invoke(this.clipboardGroup, (DefaultBoolean) EmbeddedPayload.ReadInt32(79644));
      SingletonHolder14010.Invoke(InstanceHolder0055.Invoke(this.clipboardGroup), this.newButton);
      LinkWithGroupAdder.Invoke(InstanceHolder0055.Invoke(this.clipboardGroup), this.cutItem, EmbeddedPayload.ReadInt32(79648) != 0);
      SingletonHolder14010.Invoke(InstanceHolder0055.Invoke(this.clipboardGroup), this.openButton);
      SingletonHolder14010.Invoke(InstanceHolder0055.Invoke(this.clipboardGroup), this.closeButton);
      LinkWithGroupAdder.Invoke(InstanceHolder0055.Invoke(this.clipboardGroup), this.printItem, EmbeddedPayload.ReadInt32(79652) != 0);
      SingletonHolder14010.Invoke(InstanceHolder0055.Invoke(this.clipboardGroup), this.exportItem);
      LinkWithGroupAdder.Invoke(InstanceHolder0055.Invoke(this.clipboardGroup), this.multiplyButton, EmbeddedPayload.ReadInt32(79656) != 0);
      SingletonHolder14010.Invoke(InstanceHolder0055.Invoke(this.clipboardGroup), this.deleteItem);
      SingletonHolder14010.Invoke(InstanceHolder0055.Invoke(this.clipboardGroup), this.aboutButton2);
      GroupNameSetter.Invoke(this.clipboardGroup, ResourceStrings.GetString(45915));
      StaticSelfHolder084.Invoke(this.clipboardGroup, ResourceStrings.GetString(61429));
      // calculatorGroup links addButton, copyItem and divideButton. divideButton is the only one
      // added with a flag, and this group gets no InstanceHolder0873 value.
      SingletonHolder14010.Invoke(InstanceHolder0055.Invoke(this.calculatorGroup), this.addButton);
      SingletonHolder14010.Invoke(InstanceHolder0055.Invoke(this.calculatorGroup), this.copyItem);
      LinkWithGroupAdder.Invoke(InstanceHolder0055.Invoke(this.calculatorGroup), this.divideButton, EmbeddedPayload.ReadInt32(79660) != 0);
      GroupNameSetter.Invoke(this.calculatorGroup, ResourceStrings.GetString(103582));
      StaticSelfHolder084.Invoke(this.calculatorGroup, ResourceStrings.GetString(169414));
      // editGroup, like clipboardGroup, receives a DefaultBoolean cast from the payload through
      // InstanceHolder0873.
      InstanceHolder0873.Invoke(this.editGroup, (DefaultBoolean) EmbeddedPayload.ReadInt32(79664));
      SingletonHolder14010.Invoke(InstanceHolder0055.Invoke(this.editGroup), this.cutButton);
      SingletonHolder14010.Invoke(InstanceHolder0055.Invoke(this.editGroup), this.copyButton);
      SingletonHolder14010.Invoke(InstanceHolder0055.Invoke(this.editGroup), this.filterItem);
      GroupNameSetter.Invoke(this.editGroup, ResourceStrings.GetString(169429));
      StaticSelfHolder084.Invoke(this.editGroup, ResourceStrings.GetString(169472));
      StaticSelfHolder078.Invoke(SingletonHolder0175.Invoke(this.viewPage), SingletonHolder0555.Call(ResourceStrings.GetString(55927), EmbeddedPayload.ReadSingle(79668), (FontStyle) EmbeddedPayload.ReadInt32(79672)));
      StateHolder102.Invoke(SingletonHolder0175.Invoke(this.viewPage), StateHolder067.Call());
      UseFontSetter.Invoke(InstanceHolder1214.Invoke(SingletonHolder0175.Invoke(this.viewPage)), EmbeddedPayload.ReadInt32(79676) != 0);
      StateHolder099.Invoke(InstanceHolder1214.Invoke(SingletonHolder0175.Invoke(this.viewPage)), EmbeddedPayload.ReadInt32(79680) != 0);
      ItemImageHelper.Invoke(SingletonHolder193.Invoke(this.viewPage), SingletonHolder0455.Call());
      InstanceHolder0785.Invoke(SingletonHolder193.Invoke(this.viewPage), new Size(EmbeddedPayload.ReadInt32(79684), EmbeddedPayload.ReadInt32(79688)));
      PageNameSetter.Invoke(this.viewPage, ResourceStrings.GetString(169489));
      // SingletonHolder0084 is set only on viewPage and filePage, each with its own resource
      // string.
      SingletonHolder0084.Invoke(this.viewPage, ResourceStrings.GetString(162508));
      SingletonHolder3.Invoke(this.viewPage, ResourceStrings.GetString(169526));
      // Visibility flags for viewPage, editPage and filePage come from the payload. As with every
      // comparison against zero in this method, any nonzero int means true.
      PageVisibilitySetter.Invoke(this.viewPage, EmbeddedPayload.ReadInt32(79692) != 0);
      PageNameSetter.Invoke(this.editPage, ResourceStrings.GetString(169539));
      SingletonHolder3.Invoke(this.editPage, ResourceStrings.GetString(106116));
      PageVisibilitySetter.Invoke(this.editPage, EmbeddedPayload.ReadInt32(79696) != 0);
      StaticSelfHolder078.Invoke(SingletonHolder0175.Invoke(this.filePage), SingletonHolder0555.Call(ResourceStrings.GetString(55927), EmbeddedPayload.ReadSingle(79700), (FontStyle) EmbeddedPayload.ReadInt32(79704)));
      StateHolder102.Invoke(SingletonHolder0175.Invoke(this.filePage), StateHolder067.Call());
      UseFontSetter.Invoke(InstanceHolder1214.Invoke(SingletonHolder0175.Invoke(this.filePage)), EmbeddedPayload.ReadInt32(79708) != 0);
      StateHolder099.Invoke(InstanceHolder1214.Invoke(SingletonHolder0175.Invoke(this.filePage)), EmbeddedPayload.ReadInt32(79712) != 0);
      ItemImageHelper.Invoke(SingletonHolder193.Invoke(this.filePage), SingletonHolder0382.Call());
      InstanceHolder0785.Invoke(SingletonHolder193.Invoke(this.filePage), new Size(EmbeddedPayload.ReadInt32(79716), EmbeddedPayload.ReadInt32(79720)));
      PageNameSetter.Invoke(this.filePage, ResourceStrings.GetString(169574));
      SingletonHolder0084.Invoke(this.filePage, ResourceStrings.GetString(162531));
      SingletonHolder3.Invoke(this.filePage, ResourceStrings.GetString(169617));
      PageVisibilitySetter.Invoke(this.filePage, EmbeddedPayload.ReadInt32(79724) != 0);
      // The status bar holds undoButton, redoButton and statusLabel in that order.
      SingletonHolder14010.Invoke(SingletonHolder0376.Invoke(this.statusBar), this.undoButton);
      SingletonHolder14010.Invoke(SingletonHolder0376.Invoke(this.statusBar), this.redoButton);
      SingletonHolder14010.Invoke(SingletonHolder0376.Invoke(this.statusBar), this.statusLabel);
      LocationSetter.Invoke(this.statusBar, new Point(EmbeddedPayload.ReadInt32(79728), EmbeddedPayload.ReadInt32(79732)));
      InstanceHolder041.Invoke(this.statusBar, ResourceStrings.GetString(147516));
      // This gives the status bar the ribbon, matching the earlier call that gave the ribbon the
      // status bar.
      SingletonHolder0534.Invoke(this.statusBar, this.ribbonControl);
      InstanceHolder0722.Invoke(this.statusBar, new Size(EmbeddedPayload.ReadInt32(79736), EmbeddedPayload.ReadInt32(79740)));
      // The tab manager gets two border styles, a TabButtons value and a header location. Holder57
      // then receives the form itself, which ties the manager to this window.
      SingletonHolder0656.Invoke(this.shortcutHandler, (DevExpress.XtraEditors.Controls.BorderStyles) EmbeddedPayload.ReadInt32(79744));
      PageBorderStyleSetter.Invoke(this.shortcutHandler, (DevExpress.XtraEditors.Controls.BorderStyles) EmbeddedPayload.ReadInt32(79748));
      Marker008.Invoke(this.shortcutHandler, (TabButtons) EmbeddedPayload.ReadInt32(79752));
      SingletonHolder45.Invoke(this.shortcutHandler, (TabHeaderLocation) EmbeddedPayload.ReadInt32(79756));
      Holder57.Invoke(this.shortcutHandler, this);
      // Scaling dimensions come from two floats, followed by the AutoScaleMode and a size. All are
      // set before the child controls are added.
      InstanceHolder0522.Call(this, new SizeF(EmbeddedPayload.ReadSingle(79760), EmbeddedPayload.ReadSingle(79764)));
      SingletonHolder0687.Call(this, (AutoScaleMode) EmbeddedPayload.ReadInt32(79768));
      Holder130.Call(this, new Size(EmbeddedPayload.ReadInt32(79772), EmbeddedPayload.ReadInt32(79776)));
      // The backstage view, status bar and ribbon are added in that order. WinForms lays out
      // docked controls from the last-added back to the first, so if these controls dock,
      // reordering the calls can change which one takes the outer edge.
      StateHolder036.Invoke(ControlsAccessor2.Call(this), this.backstageView);
      StateHolder036.Invoke(ControlsAccessor2.Call(this), this.statusBar);
      StateHolder036.Invoke(ControlsAccessor2.Call(this), this.ribbonControl);
      SingletonHolder0292.Call(this, (FormBorderEffect) EmbeddedPayload.ReadInt32(79780));
      JasperBeacon.Call(this, EmbeddedPayload.ReadInt32(79784) != 0);
      MetaCellMarker.Invoke(this, new Size(EmbeddedPayload.ReadInt32(79788), EmbeddedPayload.ReadInt32(79792)));
      InstanceHolder041.Call(this, ResourceStrings.GetString(15083));
      // SingletonHolder0494 hands the ribbon to the form separately from adding it as a child
      // control above.
      SingletonHolder0494.Invoke(this, this.ribbonControl);
      InstanceHolder1344.Call(this, (FormStartPosition) EmbeddedPayload.ReadInt32(79796));
      StatusBarSetter.Invoke(this, this.statusBar);
      StateHolder046.Invoke(this, ResourceStrings.GetString(149635));
      // The window state is an int from the payload cast to FormWindowState, with no range check.
      WindowStateSetter.Call(this, (FormWindowState) EmbeddedPayload.ReadInt32(79800));
      SingletonHolder58.Invoke(this.ribbonControl);
      SingletonHolder58.Invoke(this.backstageView);
      // The two LayoutResumer calls take payload flags. Together with the SingletonHolder58 calls,
      // they close the objects in the same relative order in which the calls near the top of the
      // method opened them.
      LayoutResumer.Invoke(this.backstageView, EmbeddedPayload.ReadInt32(79804) != 0);
      LayoutResumer.Invoke(this.backstageClient, EmbeddedPayload.ReadInt32(79808) != 0);
      SingletonHolder58.Invoke(this.recentItemControl);
      SingletonHolder58.Invoke(this.shortcutHandler);
      // These two calls act on the form itself, the first with a payload flag. They come after all
      // six per-object closing calls.
      SingletonHolder1119.Call(this, EmbeddedPayload.ReadInt32(79812) != 0);
      SingletonHolder1344.Call(this);
    }
  }
}
