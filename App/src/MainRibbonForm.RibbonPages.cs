/*
 * Builds the context menu for a pinned recent item and keeps ribbon pages and the status bar in
 * step with the active MDI child form. BuildRecentPinMenu creates four menu items. Their click
 * handlers reach the form and the item through a shared PinMenuContext. The confirm methods ask
 * through a message box before changing PinStore and the recent panel. The merge handlers run as a
 * pair: OnRibbonMerging sets editPage visibility and unmerges the status bar, then OnRibbonMerged
 * reapplies page state and merges the child's status bar.
 */
namespace App{using System;using System.Collections.Generic;using System.Windows.Forms;using H=DevExpress.Utils.Menu.DXMenuItem;using I=DevExpress.XtraBars.Ribbon.RecentPinItem;using L=DevExpress.XtraBars.Ribbon.RibbonForm;using N=DevExpress.XtraBars.Ribbon.RibbonPageChangingEventArgs;public sealed partial class MainRibbonForm:L{List<H> BuildRecentPinMenu(I pinItem){MainRibbonForm.PinMenuContext text=new MainRibbonForm.PinMenuContext();
// The context carries the owner and the item, so OnUnpinClick, OnPinClick and OnAddClick act on
// this item. A new context for each build keeps menus from sharing state.
text.Owner=this;
text.PinItem=pinItem;
List<H>items = InstanceHolder1222.Create();
H unpinMenuItem = SingletonHolder1408.Create(LocalizeText(ResourceStrings.GetString(77313),EmbeddedPayload.ReadInt32(78440)!=0),new EventHandler(
text.OnUnpinClick),ImageProvider8.GetImage(),(DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(78444));
MenuItemTagSetter.SetTag(unpinMenuItem,text.PinItem);
H unpinEntry = unpinMenuItem;
// The toggle entry's caption and image both follow Marker080.Check on the item, so this branch
// must stay in step with the ternary on the image argument below.
string caption;if (!Marker080.Check(text.PinItem)){
caption=LocalizeText(ResourceStrings.GetString(162307),EmbeddedPayload.ReadInt32(78448)!=0);
}else{
caption=LocalizeText(ResourceStrings.GetString(162314),EmbeddedPayload.ReadInt32(78452)!=0);
}
// The toggle handler is created once and cached in Callbacks.ClickHandler, so every menu reuses
// one delegate. That delegate learns the item only from the tag set below.
H toggleMenuItem = SingletonHolder1408.Create(caption,
MainRibbonForm.Callbacks.ClickHandler??
(MainRibbonForm.Callbacks.ClickHandler=new EventHandler(
MainRibbonForm.Callbacks.Instance.OnPinMenuClick)),
Marker080.Check(text.PinItem)?SingletonHolder604.GetImage():SingletonHolder0102.GetImage(),(DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(78456));
MenuItemTagSetter.SetTag(toggleMenuItem,text.PinItem);
H toggleEntry=toggleMenuItem;
H pinMenuItem = SingletonHolder1408.Create(LocalizeText(ResourceStrings.GetString(65032),EmbeddedPayload.ReadInt32(78460)!=0),new EventHandler(
text.OnPinClick),Holder132.GetImage(),(DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(78464));
MenuItemTagSetter.SetTag(pinMenuItem,text.PinItem);
InstanceHolder0096.SetFlag(pinMenuItem,EmbeddedPayload.ReadInt32(78468)!=0);
H pinEntry=pinMenuItem;
H addMenuItem = SingletonHolder1408.Create(LocalizeText(ResourceStrings.GetString(162325),EmbeddedPayload.ReadInt32(78472)!=0),new EventHandler(
text.OnAddClick),KestrelLedger.GetImage(),(DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(78476));
MenuItemTagSetter.SetTag(addMenuItem,text.PinItem);
H addEntry=addMenuItem;
// Entries are added in a fixed order: unpin, toggle, pin, add.
SingletonHolder1373.Add(items,unpinEntry);
SingletonHolder1373.Add(items,toggleEntry);
SingletonHolder1373.Add(items,pinEntry);
SingletonHolder1373.Add(items,addEntry);
return items;
}
/// <summary>
/// Passes RemoveRecentItem to EnqueueAction with the item as its argument, then calls
/// RefreshRibbonState.
/// </summary>
private void RunPinInBackground(I item)
{EnqueueAction(new System.Threading.ParameterizedThreadStart(
RemoveRecentItem),item);RefreshRibbonState();
}
/// <summary>
/// The tag string is the PinStore key and also the source of the short name in the prompt. The
/// short name is the text starting a fixed offset past a marker character.
/// </summary>
private void ConfirmAndRemovePin(I item)
{string tagText =Holder001.GetTag(item)as string;string shortName
=SingletonHolder0996.Substring(tagText,TextSlicer.
IndexOf(tagText,(char)EmbeddedPayload.
ReadInt32(78480))+EmbeddedPayload.
ReadInt32(78484));if((int)InstanceHolder1263.Show(InstanceHolder1312.Join(LocalizeText(ResourceStrings.
GetString(162350),EmbeddedPayload.
ReadInt32(78488)!=0),shortName),LocalizeText(ResourceStrings.
GetString(11312),EmbeddedPayload.
ReadInt32(78492)!=0),(System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.
ReadInt32(78496),(System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.
ReadInt32(78500))==EmbeddedPayload.ReadInt32(78504))
{PinStore.Remove(tagText);
// The entry is removed only when the dialog result matches the expected value: first from PinStore
// by its tag, then from the recent panel's item list.
InstanceHolder0954.Remove(InstanceHolder135.
GetItems(recentPanel),item);}
}
/// <summary>
/// pinned chooses which detail text is joined to the prompt and which entries PinStore drops. On
/// confirmation, the recent list is rebuilt so the panel matches the store.
/// </summary>
private void ConfirmPinChange(bool pinned)
{string message=LocalizeText(ResourceStrings.
GetString(162413),EmbeddedPayload.
ReadInt32(78508)!=0);string detail=pinned?LocalizeText(ResourceStrings.
GetString(162495),EmbeddedPayload.
ReadInt32(78516)!=0):LocalizeText(ResourceStrings.
GetString(162478),EmbeddedPayload.
ReadInt32(78512)!=0);if((int)InstanceHolder1263.Show(InstanceHolder1312.Join(message,detail),LocalizeText(ResourceStrings.
GetString(11312),EmbeddedPayload.
ReadInt32(78520)!=0),(System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.
ReadInt32(78524),(System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.
ReadInt32(78528))==EmbeddedPayload.ReadInt32(78532))
{PinStore.RemoveByPinState(pinned);
RebuildRecentItems();}
}
/// <summary>
/// Returns early when the new page or its value is null, so the key conversion below never sees
/// missing data.
/// </summary>
private void OnRibbonPageChanging(object sender,N e)
{if(InstanceHolder16.GetPage(e)==null||Holder069.
GetValue(InstanceHolder16.GetPage(e))==null)return;
string pageKey=InstanceHolder1045.
ToText(Holder069.
GetValue(InstanceHolder16.
GetPage(e)));
// Two page keys are recognised: the first runs the Marker034 instance, the second runs the
// AppSession instance. Any other key does nothing.
if(!StringEquality.AreEqual(pageKey,
ResourceStrings.
GetString(162508))){if(!StringEquality.AreEqual(pageKey,
ResourceStrings.
GetString(162531)))return;}else
{InstanceHolder0886.Run(
Marker034.GetInstance());
return;
}
InstanceHolder0886.Run(
AppSession.GetInstance());
}
private void OnRibbonMerging(object sender,
DevExpress.XtraBars.Ribbon.RibbonMergeEventArgs e)
{Form activeForm = AmberShelf.GetActiveChild(this);
PageVisibilitySetter.SetVisible(editPage,(activeForm==null?EmbeddedPayload.
ReadInt32(78536):(object)activeForm==(object)
Marker034.GetInstance()?1:0)!=0);
// The main status bar is unmerged before the merge, so OnRibbonMerged starts from an unmerged bar.
StatusBarUnmerger.Apply(
SingletonHolder103.GetStatusBar(ribbonControl));
}
/// <summary>
/// Page state is applied first, then the status bar of the child from the merge arguments is merged
/// into the ribbon's.
/// </summary>
private void OnRibbonMerged(object sender,
DevExpress.XtraBars.Ribbon.RibbonMergeEventArgs e)
{UpdateRibbonForActiveForm();SingletonHolder0583.
Merge(SingletonHolder103.GetStatusBar(
ribbonControl),SingletonHolder103.
GetStatusBar(InstanceHolder0396.
GetChild(e)));
}
/// <summary>
/// Applies the same editPage rule as OnRibbonMerging, then refreshes the active form and selects
/// its page: viewPage for Marker034, filePage for AppSession. Any other form keeps the current
/// page.
/// </summary>
private void UpdateRibbonForActiveForm()
{Form activeForm = AmberShelf.GetActiveChild(this);
PageVisibilitySetter.SetVisible(editPage,
activeForm!=null?(object)activeForm==(object)Marker034.GetInstance():EmbeddedPayload.ReadInt32(78540)!=0);
if((object)activeForm==(object)Marker034.GetInstance()){Marker034.GetInstance().
RefreshView();SelectHomePage();}else if((object)activeForm==(object)AppSession.GetInstance()){AppSession.GetInstance().RefreshView();
SelectFilePage();}
}
/// <summary>
/// Each Select method changes the page only when it differs from the selected one.
/// </summary>
public void SelectHomePage()
{if((object)ActivePageReader.GetSelectedPage(ribbonControl)!=(object)viewPage){InstanceHolder1396.SetSelectedPage(ribbonControl,viewPage);
}
}
public void SelectPinnedPage()
{if((object)ActivePageReader.GetSelectedPage(ribbonControl)!=(object)editPage){InstanceHolder1396.SetSelectedPage(ribbonControl,editPage);
}
}
public void SelectFilePage()
{if((object)ActivePageReader.GetSelectedPage(ribbonControl)!=(object)filePage){InstanceHolder1396.SetSelectedPage(ribbonControl,filePage);
}
}
/// <summary>
/// The five form fields are removed from the list so the loop below skips them. Of these, only
/// commandRouter is released, and only when it is non-null and alive.
/// </summary>
private void DisposeOpenForms()
{List<Form>openForms = OpenFormsProvider.GetOpenForms();
InstanceHolder1025.Remove(openForms,
mainView);InstanceHolder1025.Remove(openForms,
commandRouter);InstanceHolder1025.Remove(openForms,
fourthChildForm);InstanceHolder1025.Remove(openForms,
currentItem);InstanceHolder1025.Remove(openForms,
fifthChildForm);if(commandRouter!=null&&AmberAnchor.IsAlive(
commandRouter))SingletonHolder0473.Release(commandRouter);
List<Form>.Enumerator enumerator=StaticSelfHolder107.GetEnumerator(openForms);
// Null or no-longer-alive forms are skipped. The enumerator is disposed in finally even if a
// release throws.
try{while(SingletonHolder1036.MoveNext(ref enumerator))
{Form form=InstanceHolder0682.GetCurrent(ref enumerator);if(form!=null){if(AmberAnchor.IsAlive(form))SingletonHolder0473.Release(form);}}}
finally{enumerator.Dispose();}
}
/// <summary>
/// When DescriptionCellMarker.Check is false, pageManager is placed at a fixed left so its bottom
/// sits one status-bar height above the form's bottom. For example, top 100 and form height 800
/// give bottom 900; with pageManager height 200 and status bar height 30, y = 900 - 200 - 30 = 670.
/// Otherwise its visibility comes from a stored flag.
/// </summary>
private void PositionStatusBar()
{if(!DescriptionCellMarker.Check(pageManager))
{MemoForm panelForm=pageManager;int left =
EmbeddedPayload.ReadInt32(78544);System.Drawing.Point location =FormLocationReader.
GetLocation(this);int top =SingletonHolder0637.GetY(
ref location);System.Drawing.Size size=FormSizeReader.GetFormSize(this);int bottom=top+SingletonHolder0623.GetHeight(ref size);
// size is reused here for pageManager's size, so the form height must be read before this line.
size=FormSizeReader.GetSize(pageManager);
SingletonHolder313.SetLocation(panelForm,new System.Drawing.Point(left,
bottom-SingletonHolder0623.GetHeight(ref size)-HeightReader.GetHeight(statusBar)));ControlShower.Show(pageManager);}

else ControlVisibilitySetter.SetVisible(pageManager,EmbeddedPayload.
ReadInt32(78548)!=0);}
}
}
