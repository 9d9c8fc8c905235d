// Stand-in for the maker's entity library QsxEntity: the sheet and text helpers the cutting
// dialog calls. Only the called members.
using DevExpress.Spreadsheet;

namespace QsxEntity
{
    public static partial class CTypeHelper
    {
        /// <summary>
        /// Whether the workbook holds the named sheet and the sheet holds a header row followed by
        /// at least one row of data.
        /// </summary>
        public static bool CIsArrayCoordWithHeader(WorksheetCollection worksheets, string sheetName)
        {
            if (string.IsNullOrEmpty(sheetName) || !worksheets.Contains(sheetName))
            {
                return false;
            }
            return worksheets[sheetName].GetUsedRange().BottomRowIndex > 0;
        }
    }

    public static partial class CStringHelper
    {
        public static string CFuncNameString(string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
