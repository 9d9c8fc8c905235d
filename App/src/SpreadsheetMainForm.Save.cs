/*
 * Save and close handlers for the form. The close and save ribbon items both run CloseForm, which
 * sets DialogResult to OK only when SaveWorkbookWithPrompt succeeds. That method checks that a
 * document and an Excel path exist. It then passes the spreadsheet and documentPath, cast to
 * DocumentModel, to a WorkbookSaveDialog and keeps the result in Tag. Failures show a message box
 * and return false.
 */
using DevExpress.XtraSpreadsheet;
using System;
using System.Windows.Forms;

namespace App
{
    public sealed partial class SpreadsheetMainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void ResetDocument(object sender, EventArgs e)
        {
            // The path is cleared and the link text replaced only when a drawing path is set; a
            // null or empty path changes nothing.
            if (!string.IsNullOrEmpty(this.documentPath.drawingPath))
            {
                this.documentPath.drawingPath = string.Empty;
                this.feedbackLink.Text = ResolveText(ResourceStrings.GetString(19928));
            }
        }

        private void ShowAboutDialog(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(ResolveText(ResourceStrings.GetString(20385)), ResolveText(ResourceStrings.GetString(11312)), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        private void CloseForm(object sender, EventArgs e)
        {
            // On failure DialogResult is left as it was, so a modally shown form stays open.
            if (SaveWorkbookWithPrompt())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void OnCloseItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CloseForm(sender, e);
        }

        private bool SaveWorkbookWithPrompt()
        {
            WorkbookSaveDialog saveFileDialog = new WorkbookSaveDialog();
            if (spreadsheet.Document == null || string.IsNullOrEmpty(documentPath.excelUrl))
            {
                MessageBox.Show(ResolveText(ResourceStrings.GetString(20287)) + documentPath.excelUrl, ResolveText(ResourceStrings.GetString(11312)), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand);
                // No save is tried here, and Tag keeps its earlier value.
                return false;
            }
            try
            {
                object excelDocument = saveFileDialog.Save(spreadsheet, (DocumentModel)documentPath, false);
                PriceWorkingData workingData;
                // Tag gets null whenever the result is null or not a PriceWorkingData, and the
                // method then reports failure.
                this.Tag = workingData = excelDocument as PriceWorkingData;
                return workingData != null;
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(ResolveText(ResourceStrings.GetString(20637)) + documentPath.excelUrl + ex.Message, ResolveText(ResourceStrings.GetString(11312)), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand);
                return false;
            }
        }

        private void OnSaveItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CloseForm(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
