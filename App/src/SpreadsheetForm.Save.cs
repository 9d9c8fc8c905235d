/*
 * Lets the user pin a data range on a ribbon spreadsheet form, clear it, and save the document's
 * column and range settings back to a source object. Saving first checks that the configured sheet
 * still exists, then loads the document through DxXlsFsLibItem and keeps the result in
 * WorkingData. Only if that result is a SpreadsheetDocumentLoader are the column indexes, sheet
 * name and range copied onto the source. The range handlers and the save share the document object
 * and IsDirty: editing the range sets the flag and a successful save clears it.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.Spreadsheet;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;

    public sealed partial class SpreadsheetForm : RibbonForm
    {
        /// <summary>
        /// Accepts the selection only on the configured sheet, as one block covering every
        /// configured column; otherwise it shows a message and leaves the stored range unchanged.
        /// </summary>
        private void ExportSelection(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(document.SheetName) || spreadsheet.ActiveWorksheet.Name != document.SheetName)
            {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(20385)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            IList<CellRange> ranges = spreadsheet.ActiveWorksheet.GetSelectedRanges();
            if (ranges.Count != 1)
            {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(20434)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The block must span from the lowest to the highest configured column. With key 3 and
            // value 1 the span is 1..3, and an optional column at 5 widens it to 1..5. A negative
            // optional index leaves the span as it is.
            int minimumColumn = Math.Min(document.KeyColumnIndex, document.ValueColumnIndex);
            int maximumColumn = Math.Max(document.KeyColumnIndex, document.ValueColumnIndex);
            if (document.OptionalColumnIndex >= 0)
            {
                minimumColumn = Math.Min(minimumColumn, document.OptionalColumnIndex);
                maximumColumn = Math.Max(maximumColumn, document.OptionalColumnIndex);
            }

            // For a span of 1..5, a selection that starts at column 2 or ends at column 4 is
            // rejected.
            if (ranges[0].LeftColumnIndex > minimumColumn || ranges[0].RightColumnIndex < maximumColumn)
            {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(46825)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The range is stored in A1 notation, and the link label shows that same text.
            document.DataRange = ranges[0].GetReferenceA1();
            fileLinkLabel.Text = document.DataRange;
            IsDirty = true;

            XtraMessageBox.Show(string.Format(Localize(ResourceStrings.GetString(20598)), document.DataRange), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ClearFileName(object sender, EventArgs e)
        {
            // Does nothing when no range is set, so clearing an empty range does not mark the form
            // dirty.
            if (!string.IsNullOrEmpty(document.DataRange))
            {
                document.DataRange = string.Empty;
                fileLinkLabel.Text = Localize(ResourceStrings.GetString(19928));
                IsDirty = true;
            }
        }

        private void ShowAbout(object sender, EventArgs e)
        {
            XtraMessageBox.Show(Localize(ResourceStrings.GetString(20385)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void SaveAndClose(object sender, EventArgs e)
        {
            // DialogResult is set only on success; after a failed save the form stays open behind
            // the warning already shown.
            if (SaveWithPrompt())
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void OnSaveItemClick(object sender, ItemClickEventArgs e)
        {
            SaveAndClose(sender, e);
        }

        private bool TrySaveDocument()
        {
            if (!spreadsheet.Document.Worksheets.Contains(document.SheetName))
            {
                XtraMessageBox.Show(string.Format(Localize(ResourceStrings.GetString(20287)), document.SheetName), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            try
            {
                // Any exception from loading is caught and shown with the sheet name and message,
                // and the method then returns false.
                var loaded = DxXlsFsLibItem.LoadDocument(spreadsheet, (DocumentModel)document);
                SpreadsheetDocumentLoader loader;
                // WorkingData is assigned even when the cast yields null, in which case the method
                // reports failure.
                WorkingData = loader = (object)loaded as SpreadsheetDocumentLoader;
                return loader != null;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format(Localize(ResourceStrings.GetString(20637)), document.SheetName, ex.Message), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        private bool SaveWithPrompt()
        {
            if (TrySaveDocument())
            {
                // The source is updated only after a successful load, so a failed save leaves it
                // untouched.
                SpreadsheetSource source = (SpreadsheetSource)(object)DxXlsFsLibItem.Source;
                source.KeyColumnIndex = document.KeyColumnIndex;
                source.ValueColumnIndex = document.ValueColumnIndex;
                source.OptionalColumnIndex = document.OptionalColumnIndex;
                source.SheetName = document.SheetName;
                source.DataRange = document.DataRange;
                IsDirty = false;
                return true;
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
