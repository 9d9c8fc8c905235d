using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainRibbonForm : RibbonForm
    {
        protected void InitializeRibbon()
        {
            homePage.Text = LocalizeText(ResourceStrings.GetString(60486), EmbeddedPayload.ReadInt32(77496) != 0).ToUpper();
            clipboardGroup.Text = LocalizeText(ResourceStrings.GetString(159169), EmbeddedPayload.ReadInt32(77500) != 0);
            calculatorGroup.Text = LocalizeText(ResourceStrings.GetString(159188), EmbeddedPayload.ReadInt32(77504) != 0);
            editGroup.Text = LocalizeText(ResourceStrings.GetString(159199), EmbeddedPayload.ReadInt32(77508) != 0);
            viewPage.Text = LocalizeText(ResourceStrings.GetString(111718), EmbeddedPayload.ReadInt32(77512) != 0).ToUpper();
            editPage.Text = LocalizeText(ResourceStrings.GetString(111749), EmbeddedPayload.ReadInt32(77516) != 0);
            filePage.Text = LocalizeText(ResourceStrings.GetString(68186), EmbeddedPayload.ReadInt32(77520) != 0).ToUpper();
            clockLabel.Caption = (SingletonHolder0232.IsEnabled()
                ? LocalizeText(ResourceStrings.GetString(159237), EmbeddedPayload.ReadInt32(77528) != 0)
                : SingletonHolder0262.IsEnabled()
                    ? LocalizeText(ResourceStrings.GetString(159212), EmbeddedPayload.ReadInt32(77524) != 0)
                    : string.Empty).ToUpper();
            backstageTab.Caption = string.Concat(LocalizeText(ResourceStrings.GetString(159260), EmbeddedPayload.ReadInt32(77532) != 0), ResourceStrings.GetString(82425));
            recentItemControl.Title = LocalizeText(ResourceStrings.GetString(159260), EmbeddedPayload.ReadInt32(77536) != 0);

            string caption = LocalizeText(ResourceStrings.GetString(47698), EmbeddedPayload.ReadInt32(77540) != 0);
            backstageSaveButton.Caption = caption;
            newButton.Caption = caption;

            caption = LocalizeText(ResourceStrings.GetString(77313), EmbeddedPayload.ReadInt32(77544) != 0);
            backstagePrintButton.Caption = caption;
            openButton.Caption = caption;

            caption = LocalizeText(ResourceStrings.GetString(159289), EmbeddedPayload.ReadInt32(77548) != 0);
            backstageExportButton.Caption = caption;
            closeButton.Caption = caption;

            caption = LocalizeText(ResourceStrings.GetString(19062), EmbeddedPayload.ReadInt32(77552) != 0);
            backstageHelpButton.Caption = caption;
            printItem.Caption = caption;

            caption = LocalizeText(ResourceStrings.GetString(19745), EmbeddedPayload.ReadInt32(77556) != 0);
            backstageOptionsButton.Caption = caption;
            exportItem.Caption = caption;

            multiplyButton.Caption = LocalizeText(ResourceStrings.GetString(159300), EmbeddedPayload.ReadInt32(77560) != 0);

            caption = LocalizeText(ResourceStrings.GetString(75444), EmbeddedPayload.ReadInt32(77564) != 0);
            backstageLinkButton.Caption = caption;
            deleteItem.Caption = caption;

            aboutButton2.Caption = LocalizeText(ResourceStrings.GetString(159357), EmbeddedPayload.ReadInt32(77568) != 0);
            addButton.Caption = LocalizeText(ResourceStrings.GetString(159374), EmbeddedPayload.ReadInt32(77572) != 0);
            cutItem.Caption = LocalizeText(ResourceStrings.GetString(159405), EmbeddedPayload.ReadInt32(77576) != 0);
            copyItem.Caption = LocalizeText(ResourceStrings.GetString(159434), EmbeddedPayload.ReadInt32(77580) != 0);
            divideButton.Caption = LocalizeText(ResourceStrings.GetString(159477), EmbeddedPayload.ReadInt32(77584) != 0);

            caption = LocalizeText(ResourceStrings.GetString(108828), EmbeddedPayload.ReadInt32(77588) != 0);
            backstageNewButton.Caption = caption;
            cutButton.Caption = caption;

            caption = LocalizeText(ResourceStrings.GetString(159514), EmbeddedPayload.ReadInt32(77592) != 0);
            aboutButton.Caption = caption;
            copyButton.Caption = caption;

            caption = LocalizeText(ResourceStrings.GetString(75262), EmbeddedPayload.ReadInt32(77596) != 0);
            backstageCloseButton.Caption = caption;
            filterItem.Caption = caption;

            backstageAboutButton.Caption = LocalizeText(ResourceStrings.GetString(159555), EmbeddedPayload.ReadInt32(77600) != 0);
            undoButton.Caption = LocalizeText(ResourceStrings.GetString(159564), EmbeddedPayload.ReadInt32(77604) != 0);
            redoButton.Caption = LocalizeText(ResourceStrings.GetString(159587), EmbeddedPayload.ReadInt32(77608) != 0);

            (statusLabel.SuperTip.Items[EmbeddedPayload.ReadInt32(77612)] as ToolTipItem).Text = LocalizeText(ResourceStrings.GetString(159604), EmbeddedPayload.ReadInt32(77616) != 0);

            BarButtonItem[] buttons = new BarButtonItem[]
            {
                newButton,
                openButton,
                closeButton,
                printItem,
                exportItem,
                multiplyButton,
                deleteItem,
                aboutButton2,
                addButton,
                cutItem,
                copyItem,
                divideButton,
                cutButton,
                copyButton,
                filterItem
            };
            foreach (BarButtonItem button in buttons)
            {
                (button.SuperTip.Items[EmbeddedPayload.ReadInt32(77688)] as ToolTipItem).Text = LocalizeText(string.Format(ResourceStrings.GetString(76399), button.Caption), EmbeddedPayload.ReadInt32(77692) != 0);
                (button.SuperTip.Items[EmbeddedPayload.ReadInt32(77696)] as ToolTipItem).Text = LocalizeText(string.Format(ResourceStrings.GetString(76432), button.Caption), EmbeddedPayload.ReadInt32(77700) != 0);
            }

            BackstageViewButtonItem[] backstageButtons = new BackstageViewButtonItem[]
            {
                backstageNewButton,
                aboutButton,
                backstageCloseButton,
                backstageAboutButton
            };
            foreach (BackstageViewButtonItem button in backstageButtons)
            {
                (button.SuperTip.Items[EmbeddedPayload.ReadInt32(77732)] as ToolTipItem).Text = LocalizeText(string.Format(ResourceStrings.GetString(76399), button.Caption), EmbeddedPayload.ReadInt32(77736) != 0);
                (button.SuperTip.Items[EmbeddedPayload.ReadInt32(77740)] as ToolTipItem).Text = LocalizeText(string.Format(ResourceStrings.GetString(76432), button.Caption), EmbeddedPayload.ReadInt32(77744) != 0);
            }
        }

        private static string LocalizeText(string text, bool replace = false)
        {
            if (!replace)
            {
                return Localizer.Current.Translate(text);
            }
            return Localizer.Current.Translate(text).Replace(ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
        }
    }
}
