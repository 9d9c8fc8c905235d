using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainForm2 : RibbonForm
    {
        /// <summary>
        /// Brings the window's ribbon and buttons up to the sheet it shows, as when that sheet is
        /// activated; the shell calls it when the window comes to the front or a project is shown.
        /// </summary>
        public void RefreshView()
        {
            UpdateButtons(this, clipboardState.Spreadsheet);
        }
    }
}
