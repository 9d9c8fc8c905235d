/*
 * Runs the spreadsheet side of the main form: it opens an .xlsx file, lets the user pick a target
 * sheet and four columns, highlights those columns, blocks edits and exports a chosen range. After
 * worksheets load, OnWorksheetsLoaded stores the user's choices in colorScheme and calls
 * RebuildStyleIndexes, which fills cellHighlightIndex with each chosen column index mapped to a
 * slot from 0 to 3. Both custom-draw handlers read that shared dictionary: cells in mapped columns
 * get a theme-dependent background, and their headers show the column name plus the matching
 * pageTitles entry. IsModified follows document changes, file loads and column selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using System.Data;


namespace App
{
    public sealed partial class MainForm : RibbonForm
    {
        #region Private Methods

        #region EventHandler

        /// <summary>
        /// این تابع برای رنگ آمیزی ستون های فعال انتخاب شده استفاده می شود
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCustomDrawCell(object sender, CustomDrawCellEventArgs e)
        {
            // Only the sheet named in colorScheme is painted; cells on every other sheet draw
            // normally.
            if (e.Cell.Worksheet.Name != colorScheme.SheetName) return;

            int columnIndex = e.Cell.ColumnIndex;

            // دیکشنری برای رنگین کردن ستون استفاده می شود
            if (cellHighlightIndex.ContainsKey(columnIndex))
            {
                // The fill color depends on the current theme, and each branch reads its three
                // color components from EmbeddedPayload.
                Color color = (AlignmentLabelsSource.Create().Theme == AppTheme.Light) ?
                        Color.FromArgb(EmbeddedPayload.ReadInt32(69608), EmbeddedPayload.ReadInt32(69612), EmbeddedPayload.ReadInt32(69616)) :
                        Color.FromArgb(EmbeddedPayload.ReadInt32(69596), EmbeddedPayload.ReadInt32(69600), EmbeddedPayload.ReadInt32(69604));

                e.Graphics.FillRectangle(new SolidBrush(color), e.Bounds);
            }
        }
        private void OnCustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            // The header event carries no cell, so the sheet test uses the active worksheet's name
            // instead.
            if (spreadsheet.Document.Worksheets.ActiveWorksheet.Name != colorScheme.SheetName) return;

            bool isFilled = false;
            string headerText = "";
            var format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;

            int columnIndex = e.ColumnIndex;
            // The dictionary value is the slot into pageTitles. For example, if
            // colorScheme.CartonCountColumn is 3, column 3's header reads
            // CellItem.GetColumnName(3) followed by " : " and pageTitles[1].
            if (cellHighlightIndex.TryGetValue(columnIndex, out int index))
            {
                headerText = string.Format("{0} : {1}", CellItem.GetColumnName(columnIndex), pageTitles[index]);
                isFilled = true;
            }

            if (isFilled)
            {
                e.Graphics.DrawString(headerText, new Font(e.Font, FontStyle.Bold), e.Cache.GetSolidBrush(e.ForeColor), e.Bounds, format);
                // Setting Handled replaces the default header drawing only for mapped columns, so
                // all other headers keep their normal look.
                e.Handled = true;
            }
        }

        private void OnCellEditing(object sender, SpreadsheetCellCancelEventArgs e)
        {
            // An edit is cancelled whenever the CanEdit flag is false, regardless of which cell is
            // being edited.
            if (!SingletonHolder0525.Create(this).CanEdit)
            {
                e.Cancel = true;
            }
        }

        private void OnDocumentChanged(object sender, EventArgs e)
        {
            // Copies the control's own Modified flag into the form's IsModified on every document
            // change.
            IsModified = spreadsheet.Document.Modified;
        }

        #endregion

        /// <summary>
        /// به منظور رنگ آمیزی ستون ها مقدار دهی متغیرها انجام می شود
        /// </summary>
        private void RebuildStyleIndexes()
        {
            // Dictionary.Add throws on a duplicate key, so if two of the four settings name the
            // same column, this throws before the assignment and cellHighlightIndex keeps its
            // previous contents.
            Dictionary<int, int> dicCols = new Dictionary<int, int>();
            dicCols.Add(colorScheme.PriceUnitColumn, 0);
            dicCols.Add(colorScheme.CartonCountColumn, 1);
            dicCols.Add(colorScheme.TrackingCodeColumn, 2);
            dicCols.Add(colorScheme.SerialNumberColumn, 3);
            // The slot order 0 to 3 is the order in which header drawing indexes pageTitles.
            cellHighlightIndex = dicCols;
        }

        private void OnOpenFileClick(object sender, ItemClickEventArgs e)
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.Filter = "XLSX files (*.xlsx)|*.xlsx";
                // The dialog starts in the folder stored under the ExcelFolder key, and after a
                // successful load the chosen file name is passed to StringCache under that same
                // key.
                openFileDialog1.InitialDirectory = StringCache.Get("ExcelFolder");
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        bool isValid = spreadsheet.LoadDocument(openFileDialog1.FileName);
                        StringCache.LoadFile("ExcelFolder", openFileDialog1.FileName);
                        // A freshly loaded file counts as unmodified. If LoadDocument throws, the
                        // catch shows the error and neither the stored folder nor IsModified is
                        // updated.
                        IsModified = false;
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Localize("Could not open the file: ") + ex.Message, Localize("خطا"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
        }

        private void OnPrintClick(object sender, ItemClickEventArgs e)
        {
            spreadsheet.ShowPrintPreview();
        }

        private void OnWorksheetsLoaded(object sender, EventArgs e)
        {
            WorksheetCollection worksheets = spreadsheet.Document.Worksheets;
            List<string> sheetNames = worksheets.Select(sheet => sheet.Name).ToList();

            // The dialog is pre-filled with the current sheet and columns, and ColsCode, ColsDesc,
            // ColsUnit and ColsResult map in that order to the four colorScheme columns.
            using (ColumnSelectForm form = new ColumnSelectForm
            {
                ResultSheetName = colorScheme.SheetName,
                SheetNameList = sheetNames,
                ColsCode = colorScheme.PriceUnitColumn,
                ColsDesc = colorScheme.CartonCountColumn,
                ColsUnit = colorScheme.TrackingCodeColumn,
                ColsResult = colorScheme.SerialNumberColumn
            })
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    colorScheme.SheetName = form.ResultSheetName;
                    colorScheme.PriceUnitColumn = form.ColsCode;
                    colorScheme.CartonCountColumn = form.ColsDesc;
                    colorScheme.TrackingCodeColumn = form.ColsUnit;
                    colorScheme.SerialNumberColumn = form.ColsResult;

                    statusLabel2.Text = string.Format(Localize("Sheet: {0}  Columns: {1}, {2}, {3}, {4}"),
                        colorScheme.SheetName,
                        CellItem.GetColumnName(colorScheme.PriceUnitColumn),
                        CellItem.GetColumnName(colorScheme.CartonCountColumn),
                        CellItem.GetColumnName(colorScheme.TrackingCodeColumn),
                        CellItem.GetColumnName(colorScheme.SerialNumberColumn));

                    // The indexes are rebuilt before Refresh so the repaint uses the new columns,
                    // and the changed settings mark the form as modified.
                    RebuildStyleIndexes();
                    spreadsheet.Refresh();
                    IsModified = true;
                }
            }
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            // Saving needs both a range address and an existing target sheet, and each missing one
            // stops the save with its own message.
            if (string.IsNullOrEmpty(colorScheme.RangeAddress))
            {
                var result = MessageBox.Show(Localize("The range to save is not set.") + "\r\n" + Localize("Please select the range first."), Localize("خطا"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!spreadsheet.Document.Worksheets.Contains(colorScheme.SheetName))
            {
                var result = MessageBox.Show(string.Format(Localize("برگه {0} در فایل موجود نیست. لطفاً ابتدا برگه مورد نظر را ایجاد کنید."), colorScheme.SheetName), Localize("خطا"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                Worksheet worksheet = spreadsheet.Document.Worksheets[colorScheme.SheetName];
                // The target sheet is made active before the range is built from
                // colorScheme.RangeAddress and passed to ExportRanges.
                spreadsheet.Document.Worksheets.ActiveWorksheet = worksheet;
                List<CellRange> ranges = new List<CellRange>();
                ranges.Add(worksheet.Range[colorScheme.RangeAddress]);
                bool isSaved = ExportRanges(worksheet, ranges);
            }
            catch (Exception ex)
            {
                // An invalid range address or a failure inside ExportRanges ends up here and is
                // shown to the user.
                MessageBox.Show(ex.Message, Localize("خطا در ذخیره سازی"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
