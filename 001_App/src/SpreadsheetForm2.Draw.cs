using System.Drawing;
using DevExpress.XtraSpreadsheet;

namespace App
{
    public sealed partial class SpreadsheetForm2
    {
        /// <summary>
        /// Marked cells are drawn on a highlight, as on the level sheets.
        /// </summary>
        private void OnCustomDrawCellBackground(object sender, CustomDrawCellBackgroundEventArgs e)
        {
            CellItem item;
            if (!CellExtensions.TryGetCellInfo(e.Cell, out item) || !item.IsMarked)
                return;
            using (Brush brush = new SolidBrush(Color.LightYellow))
                e.Graphics.FillRectangle(brush, e.Bounds);
            e.Handled = true;
        }

        /// <summary>
        /// Linked cells are drawn underlined, as on the level sheets.
        /// </summary>
        private void OnCustomDrawCell(object sender, CustomDrawCellEventArgs e)
        {
            DrawingMetadata link;
            if (CellExtensions.TryGetCellTextAndLink(e.Cell, out _, out link) && link != null)
                e.Font = new Font(e.Font, e.Font.Style | FontStyle.Underline);
        }
    }
}
