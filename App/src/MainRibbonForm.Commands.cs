/*
 * Routes ribbon button clicks to other methods of the main form, and fills, places and shows its
 * child windows. RestorePage, ShowSidePanel and UpdateStatusText share one pattern: load content
 * into a child window, then either position it against the main form and show it, or, if it is
 * already visible, set its visibility from an embedded flag. OpenOptionsDialog and ShowPreview
 * create their forms on first use and keep them in fields, so later calls reuse the same window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainRibbonForm : RibbonForm
    {
        /// <summary>
        /// Chooses the tag, image-index and name callbacks for mainView by page kind before loading
        /// the groups, so LoadGroups renders with them. A kind not named in the switch keeps
        /// whatever callbacks were set before.
        /// </summary>
        public void RestorePage(Dictionary<string, List<ChildItem>> def, PageKind productType, string code)
        {
            switch (productType)
            {
                case PageKind.Bom:
                    mainView.TagGenerator = GetRecentFile;
                    mainView.ImageIndexSelector = Callbacks.Instance.GetItemValue;
                    mainView.NameRenderer = Callbacks.Instance.GetItemText;
                    break;
                case PageKind.Bim:
                    mainView.TagGenerator = GetRecentFolder;
                    mainView.ImageIndexSelector = Callbacks.Instance.GetItemCount;
                    mainView.NameRenderer = Callbacks.Instance.GetItemName;
                    break;
                case PageKind.Drawing:
                    mainView.TagGenerator = Callbacks.Instance.WrapValue;
                    mainView.ImageIndexSelector = Callbacks.Instance.GetItemIndex;
                    mainView.NameRenderer = Callbacks.Instance.GetItemLabel;
                    break;
            }
            mainView.Text = code;
            mainView.LoadGroups(def);
            if (!mainView.Visible)
            {
                // Horizontal spot is the form's left edge plus a fraction of its width, minus a
                // fraction of the view's width, with both divisors read from the embedded payload.
                // Vertically, the view's bottom sits a status-bar height above the form's bottom:
                // Y=100, Height=800, view 300, status bar 25 gives 100+800-300-25=575.
                int left = Location.X + Size.Width / EmbeddedPayload.ReadInt32(78552) - mainView.Size.Width / EmbeddedPayload.ReadInt32(78556);
                int top = Location.Y + Size.Height - mainView.Size.Height - statusBar.Height;
                mainView.Location = new Point(left, top);
                mainView.Show();
                // Returning here keeps the visibility assignment below from acting on a window
                // that was just shown.
                return;
            }
            // Only reached when the view was already open; whether it stays or hides depends on
            // the embedded value.
            mainView.Visible = EmbeddedPayload.ReadInt32(78560) != 0;
        }

        public bool HasActiveItem { get { return currentItem.Visible; } }

        #region 按钮单击事件,其他文件部分类
        /// <summary>
        /// Each handler ignores its arguments and makes one call. The method called, not the
        /// handler's name, decides what the button does.
        /// </summary>
        private void HandleNewClick(object sender, ItemClickEventArgs e)
        {
            SaveRecordSet();
        }
        private void HandleOpenClick(object sender, ItemClickEventArgs e)
        {
            BrowseForFile();
        }
        private void HandleToggleClick(object sender, ItemClickEventArgs e)
        {
            Context.Toggle();
        }
        private void HandleSaveClick(object sender, ItemClickEventArgs e)
        {
            UpdateStatusIndicator();
        }
        private void HandlePrintClick(object sender, ItemClickEventArgs e)
        {
            RequestFolderBrowse();
        }
        private void HandleCloseClick(object sender, ItemClickEventArgs e)
        {
            SyncSelection();
        }
        private void HandleRefreshClick(object sender, ItemClickEventArgs e)
        {
            SaveDocument();
        }
        private void HandleExportClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // A null or empty output path makes the click do nothing.
                if (string.IsNullOrEmpty(Context.OutputPath)) { return; }
                ShellHelper.SelectInExplorer(Context.OutputPath);
            }
            catch (Exception ex)
            {
                // Any failure while selecting the path is reported through the context with a
                // resource message instead of escaping the click handler.
                Context.WriteError(ex, ResourceStrings.GetString(162603));
            }
        }
        private void HandleSettingsClick(object sender, ItemClickEventArgs e)
        {
            ExportFile();
        }
        private void HandleHelpClick(object sender, ItemClickEventArgs e)
        {
            ApplyCurrentItem();
        }
        private void HandleUndoClick(object sender, ItemClickEventArgs e)
        {
            RemoveCurrentItem();
        }
        private void HandleAboutClick(object sender, ItemClickEventArgs e)
        {
            // A new editor is built on every click and disposed once its modal dialog closes.
            using (var editor = new FormulaEditorForm())
            {
                editor.ShowDialog();
            }
        }
        private void HandleLogoutClick(object sender, ItemClickEventArgs e)
        {
            ShowAboutDialog();
        }
        private void HandleExitClick(object sender, ItemClickEventArgs e)
        {
            ShowOptionsDialog();
        }
        private void HandleReportClick(object sender, ItemClickEventArgs e)
        {
            ApplySettings();
        }
        #endregion

        #region 其他界面显示
        public void ShowSidePanel(Drawing2 drawing)
        {
            commandRouter.Text = LocalizeText(ResourceStrings.GetString(121921), EmbeddedPayload.ReadInt32(78564) != 0);
            commandRouter.Drawing = drawing;
            // The drawing is assigned before the tree is rebuilt so that the tree reflects it.
            commandRouter.RebuildTree();
            if (!commandRouter.Visible)
            {
                // The panel's right edge is placed inside the form's right edge, using the
                // status-bar height as the margin: X=50, Width=1000, panel 300, bar 25 gives 725.
                int left = Location.X + Size.Width - commandRouter.Size.Width - statusBar.Height;
                int top = Location.Y + Size.Height / EmbeddedPayload.ReadInt32(78568) - commandRouter.Size.Height / EmbeddedPayload.ReadInt32(78572);
                commandRouter.Location = new Point(left, top);
                commandRouter.Show();
                return;
            }
            commandRouter.Visible = EmbeddedPayload.ReadInt32(78576) != 0;
        }
        public void OpenOptionsDialog(SpreadsheetPanel panel)
        {
            // Built once and reused. TopMost is reapplied and Show is called on every request.
            if (fourthChildForm == null)
            {
                fourthChildForm = new SpreadsheetForm3();
            }
            fourthChildForm.TopMost = EmbeddedPayload.ReadInt32(78580) != 0;
            fourthChildForm.CurrentMLSpreadsheet = panel;
            fourthChildForm.Show();
        }
        public void ShowPreview(RecordItem record)
        {
            if (fifthChildForm == null)
            {
                fifthChildForm = new WorkbookDialog();
            }
            // The window is shown before its title and workbook are set, so an already-open
            // preview is updated in place.
            if (!fifthChildForm.Visible)
            {
                fifthChildForm.Show();
            }
            fifthChildForm.Text = string.Format(ResourceStrings.GetString(66880), LocalizeText(ResourceStrings.GetString(9910), EmbeddedPayload.ReadInt32(78584) != 0), record.Name);
            fifthChildForm.LoadWorkbook(record);
        }
        public void UpdateStatusText(CellItem cell, RecordItem record, int index)
        {
            SpreadsheetForm2 form = currentItem;
            string text;
            // If either the cell or the record is missing, the title drops the record name and
            // address. LoadSheetData still receives the null values.
            if (cell == null || record == null)
            {
                text = string.Concat(LocalizeText(ResourceStrings.GetString(19709), EmbeddedPayload.ReadInt32(78588) != 0), ResourceStrings.GetString(15165));
            }
            else
            {
                text = string.Format(ResourceStrings.GetString(162558), LocalizeText(ResourceStrings.GetString(9910), EmbeddedPayload.ReadInt32(78592) != 0), record.Name, cell.GetAddress());
            }
            // Placement and visibility follow the same rules as RestorePage, with the divisors
            // again read from the payload.
            form.Text = text;
            form.LoadSheetData(cell, record, index);
            if (!form.Visible)
            {
                int left = Location.X + Size.Width / EmbeddedPayload.ReadInt32(78596) - form.Size.Width / EmbeddedPayload.ReadInt32(78600);
                int top = Location.Y + Size.Height - form.Size.Height - statusBar.Height;
                form.Location = new Point(left, top);
                form.Show();
                return;
            }
            form.Visible = EmbeddedPayload.ReadInt32(78604) != 0;
        }
        #endregion

    }
}
