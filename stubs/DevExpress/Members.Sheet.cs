// Stand-in for the DevExpress WinForms suite: members the spreadsheet, formula and report files call.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraSpreadsheet
{
    public partial class SpreadsheetControl
    {
        public BorderStyles BorderStyle { get; set; }
    }
}
