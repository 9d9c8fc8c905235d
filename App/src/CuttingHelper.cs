using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;

namespace App
{
    /// <summary>
    /// Plans how the pieces listed on a sheet are cut from stock bars: reads the pieces, fits
    /// them onto the bars longest first, and writes the plan as a record.
    /// </summary>
    public static class CuttingHelper
    {
        /// <summary>
        /// Reads one piece per row from the first row to the last: its code, length and count in
        /// the given columns. Empty rows are skipped; a length outside the limits is an error
        /// (a maximum of zero means no upper limit).
        /// </summary>
        public static bool TryReadSegments(Worksheet sheet, int firstRow, int lastRow, int codeColumn, int lengthColumn, int countColumn, int minLength, int maxLength, out List<RangeSegment> segments, out string error)
        {
            segments = new List<RangeSegment>();
            error = null;
            for (int row = firstRow; row <= lastRow; row++)
            {
                Cell lengthCell = sheet[row, lengthColumn];
                if (lengthCell.Value.IsEmpty)
                {
                    continue;
                }
                if (!lengthCell.Value.IsNumeric || lengthCell.Value.NumericValue < minLength || (maxLength > 0 && lengthCell.Value.NumericValue > maxLength))
                {
                    error = sheet.Name + "!" + lengthCell.GetReferenceA1();
                    return false;
                }
                CellValue count = sheet[row, countColumn].Value;
                segments.Add(new RangeSegment
                {
                    Code = sheet[row, codeColumn].Value.ToString(),
                    Length = lengthCell.Value.NumericValue,
                    Count = count.IsNumeric ? (int)count.NumericValue : 1,
                });
            }
            return true;
        }

        /// <summary>
        /// Fits the pieces onto the stock, longest piece first, each onto the first bar with room
        /// for it. Every bar loses the margin at its ends and the kerf after each piece. A stock
        /// count of zero means as many bars of that length as needed.
        /// </summary>
        public static bool TryBuildCuts(List<RangeSegment> segments, List<CuttingStorage> stock, int margin, int kerf, ref List<CutResult> cuts, ref string error)
        {
            cuts = new List<CutResult>();
            var remaining = new Dictionary<CutResult, double>();
            var available = stock.Where(bar => bar.Length > 0).ToDictionary(bar => bar, bar => bar.Count);
            foreach (RangeSegment segment in segments.OrderByDescending(segment => segment.Length))
            {
                for (int i = 0; i < segment.Count; i++)
                {
                    CutResult bar = cuts.FirstOrDefault(cut => remaining[cut] >= segment.Length);
                    if (bar == null)
                    {
                        CuttingStorage source = available.Keys.Where(candidate => candidate.Length - 2 * margin >= segment.Length && (candidate.Count == 0 || available[candidate] > 0)).OrderBy(candidate => candidate.Length).FirstOrDefault();
                        if (source == null)
                        {
                            error = segment.Code;
                            return false;
                        }
                        available[source]--;
                        bar = new CutResult { Length = source.Length };
                        cuts.Add(bar);
                        remaining[bar] = source.Length - 2 * margin;
                    }
                    bar.Pieces.Add(new CuttingStorage { Code = segment.Code, Length = segment.Length, Count = 1 });
                    remaining[bar] -= segment.Length + kerf;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the plan as a record: one row per bar with its length, the pieces cut from it
        /// and the length left over.
        /// </summary>
        public static bool TryBuildRecord(List<CutResult> cuts, ref RecordItem record, ref string error)
        {
            if (cuts == null || cuts.Count == 0)
            {
                return false;
            }
            record = new RecordItem();
            for (int row = 0; row < cuts.Count; row++)
            {
                CutResult cut = cuts[row];
                double used = cut.Pieces.Sum(piece => piece.Length);
                AddCell(record.Root, row, 0, cut.Length);
                AddCell(record.Root, row, 1, string.Join(", ", cut.Pieces.Select(piece => piece.Code + " " + piece.Length)));
                AddCell(record.Root, row, 2, cut.Length - used);
            }
            return true;
        }

        private static void AddCell(CellItem root, int row, int column, object value)
        {
            root.AddItem(new CellItem { Row = row, Column = column, Value = value }, true);
        }
    }
}
