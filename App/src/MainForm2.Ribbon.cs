/*
 * Assigns display text to the ribbon form's pages, groups, bar items, grid columns, tabs and
 * links, then sets tooltip text on a chosen set of bar items. Every string is fetched from
 * ResourceStrings by id and passed through Localize with a flag read from EmbeddedPayload. The
 * first part hands each control and its string to a holder delegate. The second part fills an
 * array of bar items at payload-given slots, then walks it and writes two tooltip entries per
 * item.
 */
namespace App
{
    public sealed partial class MainForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        protected void BuildRibbonItems()
        {
            // Fetches the text for textId and passes true to Localize when the integer read at
            // flagId is nonzero. A read of 0 gives Localize(text, false); 1 or -1 give
            // Localize(text, true).
            string LocalizedText(int textId, int flagId)
            {
                return Localize(ResourceStrings.GetString(textId), EmbeddedPayload.ReadInt32(flagId) != 0);
            }

            // Text id 9910 is reused for homeGroup and sheetNameColumn, each with its own flag id,
            // so one source string can be localized with different flags.
            StateHolder046.Invoke(this, LocalizedText(9910, 40932));
            // The localized string goes through SingletonHolder082 first, and that result is what
            // SingletonHolder3 receives with the page.
            SingletonHolder3.Invoke(homePage, SingletonHolder082.Invoke(LocalizedText(68186, 40936)));
            SingletonHolder3.Invoke(fileRibbonPage, SingletonHolder082.Invoke(LocalizedText(60486, 40940)));

            // fileGroup and reviewGroup share text id 75262 but read separate flags.
            StaticSelfHolder084.Invoke(homeGroup, LocalizedText(9910, 40944));
            StaticSelfHolder084.Invoke(fileGroup, LocalizedText(75262, 40948));
            StaticSelfHolder084.Invoke(reviewGroup, LocalizedText(75262, 40952));
            StaticSelfHolder084.Invoke(selectionGroup, LocalizedText(75289, 40956));

            // Bar items go through InstanceHolder1114; deleteColumnButton and fullScreenButton
            // both use text id 75654.
            InstanceHolder1114.Invoke(openButton, LocalizedText(75320, 40960));
            InstanceHolder1114.Invoke(cutButton, LocalizedText(60538, 40964));
            InstanceHolder1114.Invoke(copyButton, LocalizedText(75333, 40968));
            InstanceHolder1114.Invoke(pasteButton, LocalizedText(75358, 40972));
            InstanceHolder1114.Invoke(newFileButton, LocalizedText(75395, 40976));
            InstanceHolder1114.Invoke(mainButton, LocalizedText(75444, 40980));
            InstanceHolder1114.Invoke(editSubMenu, LocalizedText(75465, 40984));
            InstanceHolder1114.Invoke(printButton, LocalizedText(75494, 40988));
            InstanceHolder1114.Invoke(previewButton, LocalizedText(75543, 40992));
            InstanceHolder1114.Invoke(recentFilesButton, LocalizedText(75594, 40996));
            InstanceHolder1114.Invoke(insertColumnButton, LocalizedText(75629, 41000));
            InstanceHolder1114.Invoke(deleteColumnButton, LocalizedText(75654, 41004));
            InstanceHolder1114.Invoke(boldItem, LocalizedText(75671, 41008));
            InstanceHolder1114.Invoke(backstageCloseButton, LocalizedText(75700, 41012));
            InstanceHolder1114.Invoke(alignRightItem, LocalizedText(75735, 41016));
            InstanceHolder1114.Invoke(formulaSubMenu, LocalizedText(75752, 41020));
            InstanceHolder1114.Invoke(autoSumButton, LocalizedText(75777, 41024));
            InstanceHolder1114.Invoke(functionButton, LocalizedText(75808, 41028));
            InstanceHolder1114.Invoke(aboutButton, LocalizedText(75837, 41032));
            InstanceHolder1114.Invoke(deleteRowButton, LocalizedText(75884, 41036));
            InstanceHolder1114.Invoke(filterButton, LocalizedText(75907, 41040));
            InstanceHolder1114.Invoke(fullScreenButton, LocalizedText(75654, 41044));
            InstanceHolder1114.Invoke(layoutButton, LocalizedText(733, 41048));
            InstanceHolder1114.Invoke(exportButton, LocalizedText(75930, 41052));
            InstanceHolder1114.Invoke(helpButton, LocalizedText(19709, 41056));
            InstanceHolder1114.Invoke(exportSubMenu, LocalizedText(75959, 41060));
            InstanceHolder1114.Invoke(closeButton, LocalizedText(75980, 41064));

            // Columns go through InstanceHolder142, while the tabs mixed in here use
            // StateHolder046, the delegate used for the form itself.
            InstanceHolder142.Invoke(sheetNameColumn, LocalizedText(9910, 41068));
            InstanceHolder142.Invoke(sheetIndexColumn, LocalizedText(9387, 41072));
            StateHolder046.Invoke(overviewTab, LocalizedText(75997, 41076));
            InstanceHolder142.Invoke(dataNameColumn, LocalizedText(10013, 41080));
            InstanceHolder142.Invoke(dataValueColumn, LocalizedText(9508, 41084));
            InstanceHolder142.Invoke(dataTypeColumn, LocalizedText(18475, 41088));
            InstanceHolder142.Invoke(backstageRecentColumn, LocalizedText(76030, 41092));
            StateHolder046.Invoke(dataTab, LocalizedText(76087, 41096));
            InstanceHolder142.Invoke(previewNameColumn, LocalizedText(10013, 41100));
            InstanceHolder142.Invoke(previewValueColumn, LocalizedText(9508, 41104));
            InstanceHolder142.Invoke(previewTypeColumn, LocalizedText(18475, 41108));
            StateHolder046.Invoke(chartTab, LocalizedText(54808, 41112));
            InstanceHolder142.Invoke(filterNameColumn, LocalizedText(54255, 41116));
            InstanceHolder142.Invoke(filterValueColumn, LocalizedText(14627, 41120));
            InstanceHolder142.Invoke(summaryColumn, LocalizedText(76118, 41124));

            StateHolder046.Invoke(userNameLabel, LocalizedText(76135, 41128));
            StateHolder046.Invoke(backstageHelpLink, LocalizedText(76154, 41132));
            StateHolder046.Invoke(accountLink, LocalizedText(76181, 41136));
            StateHolder046.Invoke(footerHelpLink, LocalizedText(76210, 41140));
            StateHolder046.Invoke(filterTab, LocalizedText(76253, 41144));
            StateHolder046.Invoke(summaryTab, LocalizedText(76262, 41148));
            StateHolder046.Invoke(welcomeTab, LocalizedText(76273, 41152));
            StateHolder046.Invoke(historyTab, LocalizedText(76298, 41156));
            InstanceHolder142.Invoke(historyNameColumn, LocalizedText(76313, 41160));
            InstanceHolder142.Invoke(historyValueColumn, LocalizedText(14627, 41164));
            StateHolder046.Invoke(backstageRecentLink, LocalizedText(76342, 41168));

            // The array length and every slot index come from EmbeddedPayload. A slot no line
            // fills stays null, and two reads giving the same index keep only the later item.
            // autoReloadItem gets a slot without text above, while cutButton, copyButton and
            // pasteButton get text but no slot.
            DevExpress.XtraBars.BarItem[] tipItems = new DevExpress.XtraBars.BarItem[EmbeddedPayload.ReadInt32(41172)];
            tipItems[EmbeddedPayload.ReadInt32(41176)] = openButton;
            tipItems[EmbeddedPayload.ReadInt32(41180)] = mainButton;
            tipItems[EmbeddedPayload.ReadInt32(41184)] = autoReloadItem;
            tipItems[EmbeddedPayload.ReadInt32(41188)] = insertColumnButton;
            tipItems[EmbeddedPayload.ReadInt32(41192)] = deleteColumnButton;
            tipItems[EmbeddedPayload.ReadInt32(41196)] = boldItem;
            tipItems[EmbeddedPayload.ReadInt32(41200)] = alignRightItem;
            tipItems[EmbeddedPayload.ReadInt32(41204)] = backstageCloseButton;
            tipItems[EmbeddedPayload.ReadInt32(41208)] = autoSumButton;
            tipItems[EmbeddedPayload.ReadInt32(41212)] = functionButton;
            tipItems[EmbeddedPayload.ReadInt32(41216)] = aboutButton;
            tipItems[EmbeddedPayload.ReadInt32(41220)] = fullScreenButton;
            tipItems[EmbeddedPayload.ReadInt32(41224)] = layoutButton;
            tipItems[EmbeddedPayload.ReadInt32(41228)] = deleteRowButton;
            tipItems[EmbeddedPayload.ReadInt32(41232)] = filterButton;
            tipItems[EmbeddedPayload.ReadInt32(41236)] = exportButton;
            tipItems[EmbeddedPayload.ReadInt32(41240)] = helpButton;
            tipItems[EmbeddedPayload.ReadInt32(41244)] = closeButton;
            tipItems[EmbeddedPayload.ReadInt32(41248)] = editSubMenu;
            tipItems[EmbeddedPayload.ReadInt32(41252)] = formulaSubMenu;

            // Start and step are payload values, and the loop ends only when index reaches
            // tipItems.Length, which requires a positive step. With start 0 and step 1, every slot
            // is visited in order.
            for (int index = EmbeddedPayload.ReadInt32(41256); index < tipItems.Length; index += EmbeddedPayload.ReadInt32(41276))
            {
                DevExpress.XtraBars.BarItem item = tipItems[index];

                // The item passes through InstanceHolder0955, then SingletonHolder0110, and
                // InstanceHolder0376 picks an element of that result at a payload-given position.
                // The as-cast yields null instead of throwing if the element is not a ToolTipItem.
                DevExpress.Utils.ToolTipItem titleItem = InstanceHolder0376.Invoke(SingletonHolder0110.Invoke(InstanceHolder0955.Invoke(item)), EmbeddedPayload.ReadInt32(41260)) as DevExpress.Utils.ToolTipItem;
                // Title text is resource string 76399 combined with Holder78's value for the item,
                // then localized.
                ToolTipTextSetter.Invoke(titleItem, Localize(InstanceHolder1312.Combine(ResourceStrings.GetString(76399), Holder78.Invoke(item)), EmbeddedPayload.ReadInt32(41264) != 0));

                // Same lookup as the title but at a separately read position, so the two entries
                // can be different elements.
                DevExpress.Utils.ToolTipItem contentItem = InstanceHolder0376.Invoke(SingletonHolder0110.Invoke(InstanceHolder0955.Invoke(item)), EmbeddedPayload.ReadInt32(41268)) as DevExpress.Utils.ToolTipItem;
                // Content uses prefix 76432 with the same per-item value, so an item's two texts
                // differ only by prefix and flag.
                ToolTipTextSetter.Invoke(contentItem, Localize(InstanceHolder1312.Combine(ResourceStrings.GetString(76432), Holder78.Invoke(item)), EmbeddedPayload.ReadInt32(41272) != 0));
            }
        }
    }
}
