/*
 * Ribbon click handlers that read the active sheet or active editor, change one flag on its Format
 * object, and then pass the sheet to Presenter.ApplyFormat or the form to Presenter.RefreshView so
 * the change shows. A handler that finds no active sheet or editor returns without doing anything.
 * Bold and italic are paired: turning one on also writes the other's format flag and its button's
 * down state from one stored value. Other handlers query clipboardState, show message boxes, or
 * send the active cell's data to the host's status text. Dispose releases the form's components.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.UI;
using SystemCommunicator;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainForm2 : RibbonForm
    {
        /// <summary>
        /// Managed cleanup runs only when disposing is true. barController is detached before
        /// components is disposed, and both steps are skipped when components is null. base.Dispose
        /// runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    SingletonHolder1262.Detach(barController, null);
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The active sheet and the active editor are checked separately. When both exist, the user
        /// is asked twice and each is reset on its own answer.
        /// </summary>
        private void ConfirmAndReset(object sender, ItemClickEventArgs e)
        {
            var sheet = ActiveSheet;
            if (sheet != null)
            {
                var answer = (int)InstanceHolder1263.Show(Localize(ResourceStrings.GetString(87333), EmbeddedPayload.ReadInt32(46180) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(46184) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(46188), (MessageBoxIcon)EmbeddedPayload.ReadInt32(46192));
                // The dialog result is cast to int and compared with a stored value. ResetItem is
                // called only on a match.
                if (answer == EmbeddedPayload.ReadInt32(46196))
                {
                    ResetItem(sheet);
                }
            }
            var editor = ActiveEditor;
            if (editor != null)
            {
                var answer = (int)InstanceHolder1263.Show(Localize(ResourceStrings.GetString(87333), EmbeddedPayload.ReadInt32(46200) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(46204) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(46208), (MessageBoxIcon)EmbeddedPayload.ReadInt32(46212));
                if (answer == EmbeddedPayload.ReadInt32(46216))
                {
                    ResetItem(editor);
                }
            }
        }

        /// <summary>
        /// Returns early when clipboardState has no spreadsheet or no sheet info. Otherwise it
        /// updates the host's status text, but only while the host reports no active item.
        /// </summary>
        private void PasteCellFormat(object sender, ItemClickEventArgs e)
        {
            var spreadsheet = clipboardState.Spreadsheet;
            if (spreadsheet == null) return;
            var sheetInfo = clipboardState.CurrentSheetInfo;
            if (sheetInfo == null) return;
            var activeCell = ActiveCellAccess.GetActiveCell(spreadsheet);
            var host = RibbonHostHelper.GetHost(this) as MainRibbonForm;
            if (host.HasActiveItem == false)
            {
                CellItem cellItem = null;
                CellValueBinding binding = null;
                // If there is no active cell or either lookup fails, both cellItem and binding are
                // reset to null. This keeps a partial result from the first lookup from reaching
                // UpdateStatusText.
                if (activeCell == null
                    || !CellExtensions.TryGetRangeSheetInfo(activeCell, out binding)
                    || !CellExtensions.TryGetCellInfo(activeCell, out cellItem))
                {
                    cellItem = null;
                    binding = null;
                }
                // When there is no binding, the count falls back to a stored default instead of
                // the binding's Count.
                var count = binding?.Count ?? EmbeddedPayload.ReadInt32(46220);
                host.UpdateStatusText(cellItem, sheetInfo, count);
            }
        }

        /// <summary>
        /// Queries clipboardState with a stored phase value. A warning box appears only when the
        /// result is a bool equal to false; a null or non-bool result is ignored.
        /// </summary>
        private void WarnIfNotAllowed(object sender, ItemClickEventArgs e)
        {
            if (clipboardState.Spreadsheet == null) return;
            var result = clipboardState.QueryCommand((LoadPhase)EmbeddedPayload.ReadInt32(46224), null);
            if (result != null && result is bool flag)
            {
                if (!flag)
                {
                    InstanceHolder1263.Show(Localize(ResourceStrings.GetString(87386), EmbeddedPayload.ReadInt32(46228) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(46232) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(46236), (MessageBoxIcon)EmbeddedPayload.ReadInt32(46240));
                    return;
                }
            }
        }

        /// <summary>
        /// Bold takes the value Holder111.ToBool returns for boldItem, and the same value decides
        /// whether the pairing below runs.
        /// </summary>
        private void ToggleBold(object sender, ItemClickEventArgs e)
        {
            var sheet = ActiveSheet;
            if (sheet == null) return;
            bool isSet;
            sheet.Format.Bold = isSet = Holder111.ToBool(boldItem);
            // Once bold is on, one stored value sets both backstageCloseButton's down state and
            // the italic flag, so that button and the format stay in step.
            if (isSet)
            {
                var format = sheet.Format;
                var otherButton = backstageCloseButton;
                int value = EmbeddedPayload.ReadInt32(46244);
                isSet = value != 0;
                SingletonHolder0711.SetDown(otherButton, value != 0);
                format.Italic = isSet;
            }
            // All four flags passed to ApplyFormat come from stored values, as in every sheet
            // handler here.
            Presenter.ApplyFormat(this, sheet, EmbeddedPayload.ReadInt32(46248) != 0, EmbeddedPayload.ReadInt32(46252) != 0, EmbeddedPayload.ReadInt32(46256) != 0, EmbeddedPayload.ReadInt32(46260) != 0);
        }

        /// <summary>
        /// Mirrors ToggleBold with the roles swapped: italic comes from backstageCloseButton, and
        /// when it is set, boldItem's down state and the bold flag are written from one stored
        /// value.
        /// </summary>
        private void ToggleItalic(object sender, ItemClickEventArgs e)
        {
            var sheet = ActiveSheet;
            if (sheet == null) return;
            bool isSet;
            sheet.Format.Italic = isSet = Holder111.ToBool(backstageCloseButton);
            if (isSet)
            {
                var format = sheet.Format;
                var otherButton = boldItem;
                int value = EmbeddedPayload.ReadInt32(46264);
                isSet = value != 0;
                SingletonHolder0711.SetDown(otherButton, value != 0);
                format.Bold = isSet;
            }
            Presenter.ApplyFormat(this, sheet, EmbeddedPayload.ReadInt32(46268) != 0, EmbeddedPayload.ReadInt32(46272) != 0, EmbeddedPayload.ReadInt32(46276) != 0, EmbeddedPayload.ReadInt32(46280) != 0);
        }

        /// <summary>
        /// Underline copies insertColumnButton's state, with no pairing to any other flag.
        /// </summary>
        private void ToggleUnderline(object sender, ItemClickEventArgs e)
        {
            var sheet = ActiveSheet;
            if (sheet == null) return;
            sheet.Format.Underline = Holder111.ToBool(insertColumnButton);
            Presenter.ApplyFormat(this, sheet, EmbeddedPayload.ReadInt32(46284) != 0, EmbeddedPayload.ReadInt32(46288) != 0, EmbeddedPayload.ReadInt32(46292) != 0, EmbeddedPayload.ReadInt32(46296) != 0);
        }

        /// <summary>
        /// Strikethrough copies deleteColumnButton's state in the same way as underline.
        /// </summary>
        private void ToggleStrikethrough(object sender, ItemClickEventArgs e)
        {
            var sheet = ActiveSheet;
            if (sheet == null) return;
            sheet.Format.Strikethrough = Holder111.ToBool(deleteColumnButton);
            Presenter.ApplyFormat(this, sheet, EmbeddedPayload.ReadInt32(46300) != 0, EmbeddedPayload.ReadInt32(46304) != 0, EmbeddedPayload.ReadInt32(46308) != 0, EmbeddedPayload.ReadInt32(46312) != 0);
        }

        /// <summary>
        /// The new WrapText is true when the current flag, read as 0 or 1, equals a stored value.
        /// For example, with WrapText currently true (1), the new flag stays true only if that
        /// value is 1.
        /// </summary>
        private void ToggleWrapText(object sender, ItemClickEventArgs e)
        {
            var sheet = ActiveSheet;
            if (sheet == null) return;
            sheet.Format.WrapText = (sheet.Format.WrapText ? 1 : 0) == EmbeddedPayload.ReadInt32(46316);
            // autoSumButton shows the checked image while WrapText is on; passing null clears the
            // image.
            ItemImageHelper.SetImage(StaticSelfHolder130.GetImageOptions(autoSumButton), sheet.Format.WrapText ? StaticSelfHolder087.GetCheckedImage() : null);
            Presenter.ApplyFormat(this, sheet, EmbeddedPayload.ReadInt32(46320) != 0, EmbeddedPayload.ReadInt32(46324) != 0, EmbeddedPayload.ReadInt32(46328) != 0, EmbeddedPayload.ReadInt32(46332) != 0);
        }

        /// <summary>
        /// Subscript uses the same compare-with-stored-value rule and checked image as
        /// ToggleWrapText, shown on functionButton.
        /// </summary>
        private void ToggleSubscript(object sender, ItemClickEventArgs e)
        {
            var sheet = ActiveSheet;
            if (sheet == null) return;
            sheet.Format.Subscript = (sheet.Format.Subscript ? 1 : 0) == EmbeddedPayload.ReadInt32(46336);
            ItemImageHelper.SetImage(StaticSelfHolder130.GetImageOptions(functionButton), sheet.Format.Subscript ? StaticSelfHolder087.GetCheckedImage() : null);
            Presenter.ApplyFormat(this, sheet, EmbeddedPayload.ReadInt32(46340) != 0, EmbeddedPayload.ReadInt32(46344) != 0, EmbeddedPayload.ReadInt32(46348) != 0, EmbeddedPayload.ReadInt32(46352) != 0);
        }

        /// <summary>
        /// Superscript follows the same pattern, with its image shown on aboutButton.
        /// </summary>
        private void ToggleSuperscript(object sender, ItemClickEventArgs e)
        {
            var sheet = ActiveSheet;
            if (sheet == null) return;
            sheet.Format.Superscript = (sheet.Format.Superscript ? 1 : 0) == EmbeddedPayload.ReadInt32(46356);
            ItemImageHelper.SetImage(StaticSelfHolder130.GetImageOptions(aboutButton), sheet.Format.Superscript ? StaticSelfHolder087.GetCheckedImage() : null);
            Presenter.ApplyFormat(this, sheet, EmbeddedPayload.ReadInt32(46360) != 0, EmbeddedPayload.ReadInt32(46364) != 0, EmbeddedPayload.ReadInt32(46368) != 0, EmbeddedPayload.ReadInt32(46372) != 0);
        }

        /// <summary>
        /// AlignRight copies alignRightItem's state and is then applied like the other sheet flags.
        /// </summary>
        private void ToggleAlignRight(object sender, ItemClickEventArgs e)
        {
            var sheet = ActiveSheet;
            if (sheet == null) return;
            sheet.Format.AlignRight = Holder111.ToBool(alignRightItem);
            Presenter.ApplyFormat(this, sheet, EmbeddedPayload.ReadInt32(46376) != 0, EmbeddedPayload.ReadInt32(46380) != 0, EmbeddedPayload.ReadInt32(46384) != 0, EmbeddedPayload.ReadInt32(46388) != 0);
        }

        /// <summary>
        /// Acts on the active editor instead of the sheet and refreshes the whole view rather than
        /// calling ApplyFormat.
        /// </summary>
        private void ApplySecondaryStrikethrough(object sender, ItemClickEventArgs e)
        {
            var editor = ActiveEditor;
            if (editor == null) return;
            editor.Format.Strikethrough = Holder111.ToBool(fullScreenButton);
            Presenter.RefreshView(this);
        }

        /// <summary>
        /// Sets the editor's Marked flag from layoutButton's state, then refreshes the view like
        /// the handler above.
        /// </summary>
        private void CancelSecondaryChange(object sender, ItemClickEventArgs e)
        {
            var editor = ActiveEditor;
            if (editor == null) return;
            editor.Format.Marked = Holder111.ToBool(layoutButton);
            Presenter.RefreshView(this);
        }
    }
}
