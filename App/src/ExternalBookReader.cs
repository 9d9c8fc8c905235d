using System.IO;
using DevExpress.Spreadsheet;

namespace App
{
    /// <summary>
    /// Reads one cell of a workbook file that is not open in the program.
    /// </summary>
    public static class ExternalBookReader
    {
        /// <summary>
        /// The cell at the address on the named sheet of the file, as an entry named after the
        /// book; null when the file or the sheet is missing.
        /// </summary>
        public static EntryItem ReadEntry(string bookName, string path, string address, string sheetName)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            using (var workbook = new Workbook())
            {
                if (!workbook.LoadDocument(path))
                {
                    return null;
                }
                Worksheet sheet = workbook.Worksheets[sheetName];
                if (sheet == null)
                {
                    return null;
                }
                DevExpress.Spreadsheet.Functions.ParameterValue value = sheet.Range[address][0, 0].Value;
                return new EntryItem { Name = bookName, Value = value };
            }
        }
    }
}
