/*
 * Builds the context-menu item lists for a tree: one list for a single node and one for the tree
 * list as a whole. Each item is made by SingletonHolder1408.Create from a caption, a click handler
 * on this form, an image and a priority. The caption comes from ResourceStrings and passes through
 * Translate. The Translate flag, the priority and any shortcut or flag setting are read from
 * EmbeddedPayload at fixed offsets. The tree menu gains two extra items only when the tree's node
 * count passes a stored threshold.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace App;

public sealed partial class MainRibbonForm2 : RibbonForm
{
/// <summary>
/// Returns a new list of four items wired to OnNodeTextCopyClick, OnNodeDeleteClick,
/// OnNodeRenameClick and OnNodeMoveClick, in that order, and each is tagged with the node passed
/// in.
/// </summary>
protected internal List<DXMenuItem> BuildNodeMenuItems(TreeListNode node)
{
List<DXMenuItem> items = InstanceHolder1222.Create();
// copyList, deleteList, renameList and moveList are only aliases of items, so each Add lands in
// the returned list.
List<DXMenuItem> copyList = items;
DXMenuItem copyItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(117091),
EmbeddedPayload.ReadInt32(58020) != 0), OnNodeTextCopyClick,
SingletonHolder0947.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58024));
MenuItemTagSetter.SetTag(copyItem, node);
SingletonHolder1373.Add(copyList, copyItem);
List<DXMenuItem> deleteList = items;
DXMenuItem deleteItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(77355),
EmbeddedPayload.ReadInt32(58028) != 0), OnNodeDeleteClick, InstanceHolder0092.Create(),
(DXMenuItemPriority)EmbeddedPayload.ReadInt32(58032));
// Only the delete item gets InstanceHolder0096.SetFlag in this menu, and its value comes from the
// payload.
InstanceHolder0096.SetFlag(deleteItem, EmbeddedPayload.ReadInt32(58036) != 0);
MenuItemTagSetter.SetTag(deleteItem, node);
// The copy item gets no shortcut, while delete, rename and move each get one from the payload.
SingletonHolder1104.SetShortcut(deleteItem, (System.Windows.Forms.Shortcut)EmbeddedPayload.ReadInt32(58040));
SingletonHolder1373.Add(deleteList, deleteItem);
List<DXMenuItem> renameList = items;
DXMenuItem renameItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(77364),
EmbeddedPayload.ReadInt32(58044) != 0), OnNodeRenameClick, SingletonHolder0810.Create(),
(DXMenuItemPriority)EmbeddedPayload.ReadInt32(58048));
MenuItemTagSetter.SetTag(renameItem, node);
SingletonHolder1104.SetShortcut(renameItem, (System.Windows.Forms.Shortcut)EmbeddedPayload.ReadInt32(58052));
SingletonHolder1373.Add(renameList, renameItem);
List<DXMenuItem> moveList = items;
DXMenuItem moveItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(114444),
EmbeddedPayload.ReadInt32(58056) != 0), OnNodeMoveClick, Holder132.Create(),
(DXMenuItemPriority)EmbeddedPayload.ReadInt32(58060));
MenuItemTagSetter.SetTag(moveItem, node);
SingletonHolder1104.SetShortcut(moveItem, (System.Windows.Forms.Shortcut)EmbeddedPayload.ReadInt32(58064));
SingletonHolder1373.Add(moveList, moveItem);
return items;
}
/// <summary>
/// Builds reset, toggle, show-dialog, start and stop items in that order, then may append two more
/// items. None of these first five items is tagged, unlike the items in the node menu.
/// </summary>
protected internal List<DXMenuItem> BuildTreeMenuItems(TreeList treeList)
{
List<DXMenuItem> items = InstanceHolder1222.Create();
List<DXMenuItem> resetList = items;
DXMenuItem resetItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(55059),
EmbeddedPayload.ReadInt32(58068) != 0), OnNodeResetClick,
SingletonHolder0947.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58072));
SingletonHolder1104.SetShortcut(resetItem, (System.Windows.Forms.Shortcut)EmbeddedPayload.ReadInt32(58076));
SingletonHolder1373.Add(resetList, resetItem);
List<DXMenuItem> toggleList = items;
// The captions for toggle, show-dialog, start and stop are passed with resource string 15165
// through SingletonHolder0885.Create, while reset uses the translated text alone.
DXMenuItem toggleItem = SingletonHolder1408.Create(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(112751),
EmbeddedPayload.ReadInt32(58080) != 0), ResourceStrings.GetString(15165)), OnToggleFlagClick, InstanceHolder1142.Create(),
(DXMenuItemPriority)EmbeddedPayload.ReadInt32(58084));
InstanceHolder0096.SetFlag(toggleItem, EmbeddedPayload.ReadInt32(58088) != 0);
SingletonHolder1373.Add(toggleList, toggleItem);
SingletonHolder1373.Add(items, SingletonHolder1408.Create(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(112786),
EmbeddedPayload.ReadInt32(58092) != 0), ResourceStrings.GetString(15165)), OnShowDialogClick, ImageProvider8.Create(),
(DXMenuItemPriority)EmbeddedPayload.ReadInt32(58096)));
SingletonHolder1373.Add(items, SingletonHolder1408.Create(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(112821),
EmbeddedPayload.ReadInt32(58100) != 0), ResourceStrings.GetString(15165)), OnStartClick, InstanceHolder1142.Create(),
(DXMenuItemPriority)EmbeddedPayload.ReadInt32(58104)));
List<DXMenuItem> stopList = items;
DXMenuItem stopItem = SingletonHolder1408.Create(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(117136),
EmbeddedPayload.ReadInt32(58108) != 0), ResourceStrings.GetString(15165)), OnStopClick,
Holder053.Create(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(58112));
InstanceHolder0096.SetFlag(stopItem, EmbeddedPayload.ReadInt32(58116) != 0);
SingletonHolder1373.Add(stopList, stopItem);
// result, resetList, toggleList and stopList all refer to the same list as items.
List<DXMenuItem> result = items;
// The comparison is strict, so if the node count equals the payload threshold the list keeps its
// five items.
if (InstanceHolder0444.GetCount(SingletonHolder662.GetNodes(treeList)) >
EmbeddedPayload.ReadInt32(58120))
{
List<DXMenuItem> resultList = result;
List<DXMenuItem> subItems = InstanceHolder1222.Create();
List<DXMenuItem> firstSubList = subItems;
// The ??= builds the handler only while DelegateCache.TreeItemClickHandler is null. Later builds
// reuse the stored delegate.
DXMenuItem firstSubItem = SingletonHolder1408.Create(Translate(ResourceStrings.GetString(117183),
EmbeddedPayload.ReadInt32(58124) != 0), DelegateCache.TreeItemClickHandler ??= new EventHandler(DelegateCache.Instance.OnTreeItemClick), AddIconProvider.Create(),
(DXMenuItemPriority)EmbeddedPayload.ReadInt32(58128));
InstanceHolder0096.SetFlag(firstSubItem, EmbeddedPayload.ReadInt32(58132) != 0);
// These two items carry the tree list as their tag, not a node.
MenuItemTagSetter.SetTag(firstSubItem, treeList);
SingletonHolder1104.SetShortcut(firstSubItem, (System.Windows.Forms.Shortcut)EmbeddedPayload.ReadInt32(58136));
SingletonHolder1373.Add(firstSubList, firstSubItem);
List<DXMenuItem> secondSubList = subItems;
string secondCaption = Translate(ResourceStrings.GetString(117202), EmbeddedPayload.ReadInt32(58140) != 0);
EventHandler secondHandler = DelegateCache.TreeItemClickHandler2 ??= new EventHandler(DelegateCache.Instance.OnTreeItemClick2);
DXMenuItem secondSubItem = SingletonHolder1408.Create(secondCaption, secondHandler, SingletonHolder1318.Create(),
(DXMenuItemPriority)EmbeddedPayload.ReadInt32(58144));
MenuItemTagSetter.SetTag(secondSubItem, treeList);
SingletonHolder1104.SetShortcut(secondSubItem, (System.Windows.Forms.Shortcut)EmbeddedPayload.ReadInt32(58148));
SingletonHolder1373.Add(secondSubList, secondSubItem);
// The sub-items are collected in their own list and appended as a block with AddRange, so they
// follow the stop item in the returned list.
SingletonHolder0812.AddRange(resultList, subItems);
}
return result;
}
}
