using System.Collections.Generic;
using DevExpress.Spreadsheet;

namespace App
{
    /// <summary>
    /// Reads a cutting list from a sheet: below the header row, one piece per row with its code,
    /// length and count in the given columns. Rows without a code are skipped.
    /// </summary>
    internal static class CuttingReader
    {
        /// <summary>
        /// On failure the error is the reference of the first cell that holds no positive number
        /// where a length or count belongs (for example "C7").
        /// </summary>
        internal static bool TryRead(Worksheet sheet, int codeColumn, int lengthColumn, int countColumn, out List<CuttingStorage> cuttings, out string error)
        {
            cuttings = new List<CuttingStorage>();
            error = string.Empty;
            int last = sheet.GetUsedRange().BottomRowIndex;
            for (int row = 1; row <= last; row++)
            {
                CellValue code = sheet[row, codeColumn].Value;
                if (code.IsEmpty || code.ToString().Trim().Length == 0)
                {
                    continue;
                }
                Cell length = sheet[row, lengthColumn];
                Cell count = sheet[row, countColumn];
                if (!length.Value.IsNumeric || length.Value.NumericValue <= 0)
                {
                    error = length.GetReferenceA1();
                    return false;
                }
                if (!count.Value.IsNumeric || count.Value.NumericValue < 1)
                {
                    error = count.GetReferenceA1();
                    return false;
                }
                cuttings.Add(new CuttingStorage
                {
                    Code = code.ToString().Trim(),
                    Length = length.Value.NumericValue,
                    Count = (int)count.Value.NumericValue
                });
            }
            return true;
        }
    }
}
