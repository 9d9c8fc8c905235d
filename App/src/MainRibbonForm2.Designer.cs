using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainRibbonForm2
    {
        private void InsertItem(string sourceName, bool markLast, ref string group)
        {
            {
                if (Model.TryFindExisting(ResourceStrings.GetString(114946), sourceName, out var existingName))
                {
                    if ((int)InstanceHolder1263.Show(SingletonHolder1404.Call(Translate(ResourceStrings.GetString(80491), EmbeddedPayload.ReadInt32(56472) != 0), existingName, ResourceStrings.GetString(114946)), Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(56476) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(56480), (MessageBoxIcon)EmbeddedPayload.ReadInt32(56484)) != EmbeddedPayload.ReadInt32(56488))
                    {
                        return;
                    }
                }

                var pageSelector = new PdfPageSelectorForm();
                Holder047.Invoke(pageSelector, sourceName);
                try
                {
                    if ((int)SingletonHolder1114.Invoke(pageSelector, this) == EmbeddedPayload.ReadInt32(56492))
                    {
                        var items = NodeListFactory.Call();
                        var pages = ListEnumeratorSource.Invoke(SingletonHolder1159.Invoke(pageSelector));
                        try
                        {
                            while (EnumeratorAdvance.Call(ref pages))
                            {
                                var page = ListEnumeratorCurrent.Call(ref pages);
                                var item = new Drawing2
                                {
                                    Source = sourceName,
                                };
                                string prefix = InstanceHolder0702.Call(sourceName);
                                string pageFormat = ResourceStrings.GetString(115023);
                                int pageNumber = PageNumberGetter.Invoke(page) + EmbeddedPayload.ReadInt32(56496);
                                item.Caption = SingletonHolder0885.Create(prefix, InstanceHolder1312.Call(pageFormat, InstanceHolder1075.Call(ref pageNumber, ResourceStrings.GetString(10065))));
                                item.Details = new ConfirmableItem
                                {
                                    PageIndex = PageNumberGetter.Invoke(page),
                                    PageName = InstanceHolder0553.Invoke(page),
                                    SourceFile = InstanceHolder0746.Invoke(pageSelector),
                                };
                                item.Key = TreeNodeBuilder.BuildKey(item.Caption, EmbeddedPayload.ReadInt32(56500) != 0);
                                ListAppender.Invoke(items, item);
                            }
                        }
                        finally
                        {
                            pages.Dispose();
                        }

                        var curDictionaryItemName = existingName;
                        Drawing2 backItem = null;
                        for (int i = EmbeddedPayload.ReadInt32(56504); i < StateHolder015.Invoke(items); i += EmbeddedPayload.ReadInt32(56548))
                        {
                            var item = HarborRack.Invoke(items, i);
                            if (null != backItem)
                            {
                                item.Group = group;
                                item.ParentName = curDictionaryItemName;
                                item.PageSetting1 = backItem.PageSetting1;
                                item.PageSetting2 = backItem.PageSetting2;
                                item.PageSetting3 = backItem.PageSetting3;
                                item.PageSetting4 = backItem.PageSetting4;
                                item.PageSetting5 = backItem.PageSetting5;
                                item.PageSetting6 = backItem.PageSetting6;
                                item.PageSetting7 = backItem.PageSetting7;
                                item.PageSetting8 = backItem.PageSetting8;
                                item.PageSetting9 = backItem.PageSetting9;
                                item.PageSetting10 = backItem.PageSetting10;
                                bool be = (!markLast ? EmbeddedPayload.ReadInt32(56512) : (i == StateHolder015.Invoke(items) - EmbeddedPayload.ReadInt32(56508) ? 1 : 0)) != 0;
                                var newNode = Model.AddNode(treeList, item, curDictionaryItemName, be);
                            }
                            else
                            {
                                item.Group = group;
                                var accessCheck = new AccessCheckForm();
                                CobaltPivot.Invoke(accessCheck, EmbeddedPayload.ReadInt32(56516) != 0);
                                SingletonHolder0792.Invoke(accessCheck, i < StateHolder015.Invoke(items) - EmbeddedPayload.ReadInt32(56520));
                                AccessItemSetter.Invoke(accessCheck, item);
                                try
                                {
                                    if ((int)SingletonHolder1114.Invoke(accessCheck, this) == EmbeddedPayload.ReadInt32(56524))
                                    {
                                        if (!ConfirmRemoval())
                                            return;
                                        try
                                        {
                                            bool bInsert = (!markLast ? EmbeddedPayload.ReadInt32(56532) : (i == StateHolder015.Invoke(items) - EmbeddedPayload.ReadInt32(56528) ? 1 : 0)) != 0;
                                            Model.AddNode(treeList, InstanceHolder0544.Invoke(accessCheck), curDictionaryItemName, bInsert);
                                            group = InstanceHolder0544.Invoke(accessCheck).Group;
                                            curDictionaryItemName = InstanceHolder0544.Invoke(accessCheck).ParentName;
                                            if (InstanceHolder0744.Invoke(accessCheck))
                                            {
                                                backItem = InstanceHolder0544.Invoke(accessCheck);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), Translate(ResourceStrings.GetString(114963), EmbeddedPayload.ReadInt32(56536) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(56540), (MessageBoxIcon)EmbeddedPayload.ReadInt32(56544));
                                        }
                                        continue;
                                    }

                                    return;
                                }
                                finally
                                {
                                    if (accessCheck != null)
                                    {
                                        SingletonHolder0096.Invoke(accessCheck);
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (pageSelector != null)
                    {
                        SingletonHolder0096.Invoke(pageSelector);
                    }
                }
            }
        }

        private void EditEntry(Drawing2 entry)
        {
            var inputDialog = new InputDialog();
            StateHolder046.Invoke(inputDialog, Translate(ResourceStrings.GetString(115034), EmbeddedPayload.ReadInt32(56552) != 0));
            KestrelAnchor.Invoke(inputDialog, Translate(ResourceStrings.GetString(57838), EmbeddedPayload.ReadInt32(56556) != 0));
            SingletonHolder0565.Invoke(inputDialog, entry.Caption);
            LabelSetter.Invoke(inputDialog, Translate(ResourceStrings.GetString(52334), EmbeddedPayload.ReadInt32(56560) != 0));
            inputDialog.Validator = IsPermitted;
            FrostShelf.Invoke(inputDialog, Translate(ResourceStrings.GetString(10052), EmbeddedPayload.ReadInt32(56564) != 0));
            SingletonHolder1292.Invoke(inputDialog, entry.Group);
            SingletonHolder792.Invoke(inputDialog, EmbeddedPayload.ReadInt32(56568) != 0);
            InstanceHolder0215.Invoke(inputDialog, Model.GetGroups());
            try
            {
                if ((int)SingletonHolder1114.Invoke(inputDialog, this) == EmbeddedPayload.ReadInt32(56572))
                {
                    if (ConfirmRemoval())
                    {
                        try
                        {
                            var newGroup = SingletonHolder147.Invoke(inputDialog);
                            var curDictionaryItemName = InstanceHolder1395.Invoke(inputDialog);
                            var key = TreeNodeBuilder.Normalize(InstanceHolder1045.Invoke(DialogValueGetter.Invoke(inputDialog)));

                            var updatedItem = Model.UpdateNode(treeList, entry, newGroup, curDictionaryItemName, key);
                        }
                        catch (Exception ex)
                        {
                            InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), Translate(ResourceStrings.GetString(115061), EmbeddedPayload.ReadInt32(56576) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(56580), (MessageBoxIcon)EmbeddedPayload.ReadInt32(56584));
                        }
                    }
                }
            }
            finally
            {
                if (inputDialog != null)
                {
                    SingletonHolder0096.Invoke(inputDialog);
                }
            }
        }

        private void ShowEntryDetails(Drawing2 entry)
        {
            if (!IsValid(entry)) return;

            StringBuilder message = BirchLedger.Call(InstanceHolder1312.Call(Translate(ResourceStrings.GetString(115104), EmbeddedPayload.ReadInt32(56588) != 0), entry.Caption));
            var usages = Model.GetColumnUsages(entry);

            if (!IsValid(usages.Select(DelegateCache.ColumnSelector ?? (DelegateCache.ColumnSelector = DelegateCache.Instance.SelectColumn)))) return;
            if (Holder118.Invoke(usages) > EmbeddedPayload.ReadInt32(56592))
            {
                SingletonHolder1059.Invoke(message, Translate(ResourceStrings.GetString(115165), EmbeddedPayload.ReadInt32(56596) != 0), entry.Caption, usages.Sum(DelegateCache.CountSelector ?? (DelegateCache.CountSelector = DelegateCache.Instance.SelectCount)), Holder118.Invoke(usages));
                var usageEnumerator = InstanceHolder0586.Invoke(usages);
                try
                {
                    while (Marker118.Call(ref usageEnumerator))
                    {
                        var usage = EnumeratorCurrent2.Call(ref usageEnumerator);
                        SingletonHolder1059.Invoke(message, Translate(ResourceStrings.GetString(115268), EmbeddedPayload.ReadInt32(56600) != 0), ItemIndexSelector.Invoke(usage), SingletonHolder1424.Invoke(usage), TupleFlagGetter.Invoke(usage) ? Translate(ResourceStrings.GetString(115315), EmbeddedPayload.ReadInt32(56604) != 0) : string.Empty);
                    }
                }
                finally
                {
                    usageEnumerator.Dispose();
                }
            }

            if ((int)InstanceHolder1263.Show(InstanceHolder1045.Invoke(message), Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(56608) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(56612), (MessageBoxIcon)EmbeddedPayload.ReadInt32(56616)) == EmbeddedPayload.ReadInt32(56620))
            {
                Model.RemoveNode(treeList, entry);
            }
        }
    }
}
