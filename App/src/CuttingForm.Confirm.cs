/*
 * Handles column mapping and confirmation for the cutting form. RefreshWorksheets shows a mapping
 * dialog seeded with the current sheet names and column settings, and copies its choices back into
 * the document only on OK. OnOkClicked calls ValidateInput, which runs three checks in order: the
 * result sheet, the rows read from it, and the form size. The document's result sheet and column
 * settings therefore feed both the mapping dialog and the later read of cutting rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;

namespace App
{
    public sealed partial class CuttingForm : RibbonForm
    {
        private void RefreshWorksheets(object sender, EventArgs eventArgs)
        {
            WorksheetCollection worksheets = this.spreadsheet.Document.Worksheets;
            // Sheet names are collected before the dialog opens, so the list offered for the
            // result sheet reflects the workbook at that moment.
            List<string> sheetNames = (from sheet in worksheets select sheet.Name).ToList<string>();
            ColumnMappingForm mappingForm = new ColumnMappingForm
            {
                ResultSheetName = this.document.ResultSheetName,
                SheetNameList = sheetNames,
                ColsCode = this.document.ColsCode,
                ColsBasedLength = this.document.ColsBasedLength,
                ColsCount = this.document.ColsCount
            };
            try
            {
                // On Cancel nothing is written back, and the document keeps its previous sheet
                // name and columns.
                if (mappingForm.ShowDialog() == DialogResult.OK)
                {
                    this.document.ResultSheetName = mappingForm.ResultSheetName;
                    this.document.ColsCode = mappingForm.ColsCode;
                    this.document.ColsBasedLength = mappingForm.ColsBasedLength;
                    this.document.ColsCount = mappingForm.ColsCount;
                    // The color map is reloaded only after all four settings are stored, and then
                    // the spreadsheet is redrawn to show it.
                    this.LoadCellColorMap();
                    this.spreadsheet.Refresh();
                }
            }
            finally
            {
                // The dialog is disposed whether it returned OK, was cancelled or threw.
                if (mappingForm != null)
                {
                    ((IDisposable)mappingForm).Dispose();
                }
            }
        }

        private void OnOkClicked(object sender, EventArgs eventArgs)
        {
            if (this.ValidateInput())
            {
                // Setting DialogResult closes the modal form; when validation fails it stays open
                // so the user can correct the input.
                base.DialogResult = DialogResult.OK;
            }
        }

        private bool ValidateInput()
        {
            if (!CTypeHelper.CIsArrayCoordWithHeader(this.spreadsheet.Document.Worksheets, this.document.ResultSheetName))
            {
                DialogResult result = XtraMessageBox.Show(CStringHelper.CFuncNameString(LocalizeText(ResourceStrings.GetString(20287)), this.document.ResultSheetName), LocalizeText(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Runs only once the index check above has passed, so indexing Worksheets here relies
            // on that check; on failure the reader's error text is shown and CuttingStorages keeps its
            // previous contents.
            if (!CuttingReader.TryRead(this.spreadsheet.Document.Worksheets[this.document.ResultSheetName], this.document.ColsCode, this.document.ColsBasedLength, this.document.ColsCount, out List<CuttingStorage> cuttings, out string error))
            {
                DialogResult result = XtraMessageBox.Show(CStringHelper.CFuncNameString(LocalizeText(ResourceStrings.GetString(20637)), this.document.ResultSheetName, error), LocalizeText(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // CuttingStorages is replaced, not merged, so confirming twice never duplicates entries.
            this.CuttingStorages.Clear();
            this.CuttingStorages.AddRange(cuttings);
            // Both widths are taken by unboxing the editors' EditValue as int.
            this.Margin = (int)this.columnEdit.EditValue;
            this.ItemMargin = (int)this.nameBoxEdit.EditValue;
            // Size check comes after CuttingStorages and both widths are already stored, so a too-small
            // form returns false with those members already overwritten; the dialog result stays
            // unset.
            if (base.Height < 600 || base.Width < 600)
            {
                DialogResult result = XtraMessageBox.Show(ResourceStrings.GetString(74795), LocalizeText(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    ((IDisposable)this.components).Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
