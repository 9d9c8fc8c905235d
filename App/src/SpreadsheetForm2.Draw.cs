using DevExpress.XtraSpreadsheet;

namespace App
{
    public sealed partial class SpreadsheetForm2
    {
        // Marked and linked cells are drawn as on the level sheets.
        private void OnCustomDrawCellBackground(object sender, CustomDrawCellBackgroundEventArgs e) => SpreadsheetPanel.DrawSheetCellBackground(sender, e);

        private void OnCustomDrawCell(object sender, CustomDrawCellEventArgs e) => SpreadsheetPanel.DrawSheetCell(sender, e);
    }
}
