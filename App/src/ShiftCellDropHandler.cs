/*
 * Subclasses SpreadsheetExpandTool and only overrides ShouldAskForDownline to return false; all
 * other behaviour comes from the base class.
 */
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
namespace App
{
    public sealed class ShiftCellDropHandler : SpreadsheetExpandTool
    {
        public ShiftCellDropHandler() : base() { }
        protected override bool ShouldAskForDownline
        {
            get
            {
                return false;
            }
        }
    }
}
