using System.Linq;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// The drawing window the spreadsheet add-in navigates in and other windows open drawings in:
    /// the one already open, or a new one.
    /// </summary>
    public static class NavigationController
    {
        public static MainRibbonForm2 Instance => Application.OpenForms.OfType<MainRibbonForm2>().FirstOrDefault() ?? new MainRibbonForm2();
    }
}
