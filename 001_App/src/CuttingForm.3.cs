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
            List<string> sheetNames = (from sheet in worksheets select sheet.Name).ToList<string>();
            ColumnMappingForm mappingForm = new ColumnMappingForm
            {
                SheetIndex = this.document.SheetIndex,
                SheetNames = sheetNames,
                HeaderRow = this.document.HeaderRow,
                NameColumn = this.document.NameColumn,
                ValueColumn = this.document.ValueColumn
            };
            try
            {
                if (mappingForm.ShowDialog() == DialogResult.OK)
                {
                    this.document.SheetIndex = mappingForm.SheetIndex;
                    this.document.HeaderRow = mappingForm.HeaderRow;
                    this.document.NameColumn = mappingForm.NameColumn;
                    this.document.ValueColumn = mappingForm.ValueColumn;
                    // The color map is rebuilt only after all four mapping values are copied, so
                    // it never sees a half-updated mapping.
                    this.LoadCellColorMap();
                    this.spreadsheet.Refresh();
                }
            }
            finally
            {
                // Disposes the mapping dialog even when ShowDialog or the reload throws.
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
                // Setting DialogResult closes the modal form; on failed validation it stays open
                // for correction.
                base.DialogResult = DialogResult.OK;
            }
        }

        private bool ValidateInput()
        {
            if (!CTypeHelper.CIsArrayCoordWithHeader(this.spreadsheet.Document.Worksheets, this.document.SheetIndex))
            {
                DialogResult result = XtraMessageBox.Show(CStringHelper.CFuncNameString(this.LocalizeText(ResourceStrings.GetString(20287)), this.document.SheetIndex), this.LocalizeText(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Runs only once the index check above has passed, so indexing Worksheets here relies
            // on that check; on failure the reader's error text is shown and Cuttings keeps its
            // previous contents.
            if (!CuttingReader.TryRead(this.spreadsheet.Document.Worksheets[this.document.SheetIndex], this.document.HeaderRow, this.document.NameColumn, this.document.ValueColumn, out List<CuttingStorage> cuttings, out string error))
            {
                DialogResult result = XtraMessageBox.Show(CStringHelper.CFuncNameString(this.LocalizeText(ResourceStrings.GetString(20637)), this.document.SheetIndex, error), this.LocalizeText(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Cuttings is replaced, not merged, so confirming twice never duplicates entries.
            this.Cuttings.Clear();
            this.Cuttings.AddRange(cuttings);
            // The unboxing casts throw if either editor's EditValue is null or not a boxed int.
            this.ColumnWidth = (int)this.columnEdit.EditValue;
            this.NameBoxWidth = (int)this.nameBoxEdit.EditValue;
            // Size check comes after Cuttings and both widths are already stored, so a too-small
            // form returns false with those members already overwritten; the dialog result stays
            // unset.
            if (base.Height < 600 || base.Width < 600)
            {
                DialogResult result = XtraMessageBox.Show(ResourceStrings.GetString(74795), this.LocalizeText(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null when the designer created no components.
                if (this.components != null)
                {
                    ((IDisposable)this.components).Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
