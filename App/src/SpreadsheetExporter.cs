/*
 * Writes lists of records to spreadsheet files through the DevExpress streaming exporter, and
 * reads a flat record sheet back through a spreadsheet control. Each export builds the whole
 * workbook in a MemoryStream. It takes column titles from a comma-separated localized resource
 * string, sizes the columns from those titles, writes a gray header row and then the record rows.
 * The stream is copied to the target path only after the document writer is disposed.
 * ImportRecords reads the same column positions that ExportRecords writes, while the other two
 * exports use their own layouts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using DevExpress.XtraSpreadsheet;
using DevExpress.Export.Xl;
using DevExpress.Spreadsheet;

namespace App
{
    /// <summary>
    /// Stateless holder for the export and import routines: every member is static and no fields
    /// are shared between calls.
    /// </summary>
    public sealed class SpreadsheetExporter
    {
        /// <summary>
        /// Writes one .xlsx sheet to path cl, replacing any file already there, with a header row
        /// and one row per element of bs in list order. Record k goes to row k+1. Columns 0 to 13
        /// hold batch number, name, choice, entry, four values, four texts, amount and a mark-color
        /// cell.
        /// </summary>
        public static void ExportRecords(List<NodeItem> bs, string cl)
        {
            var e = XlExport.CreateExporter(XlDocumentFormat.Xlsx);
            // The workbook is built in memory, so the target file is created only after the
            // exporter has finished. An exception thrown while writing leaves no new file at cl.
            using (var m = new System.IO.MemoryStream())
            {
                using (var xw = e.CreateDocument(m))
                {
                    // Cell values are written under the calling thread's current culture.
                    xw.Options.Culture = CultureInfo.CurrentCulture;
                    using (var wss = xw.CreateSheet())
                    {
                        wss.Name = ResourceStrings.GetString(10093);
                        // The resource text is first used as a key into Localizer's resources. The
                        // localized result is a comma-separated list whose entries become both the
                        // column titles and the basis for the column widths.
                        string headers_ = Localize(ResourceStrings.GetString(10102));
                        var headers = headers_.Split(new char[] { ',' });
                        for (int i = 0; i < headers.Length; i++)
                        {
                            using (var c = wss.CreateColumn(i))
                            {
                                // Width is the title's character count, and the first three
                                // columns are widened 2.5 times. For example, a 6-character title
                                // in column 1 gives a 15-character column. Titles are measured
                                // before trimming, so surrounding spaces count.
                                c.WidthInCharacters = headers[i].Length;
                                if (i <= 2)
                                    c.WidthInCharacters = c.WidthInCharacters * 2.5f;
                            }
                        }
                        // Row 0 is the header: each title is trimmed and given its own light gray
                        // fill.
                        using (var rh = wss.CreateRow(0))
                        {
                            Color clr = Color.LightGray;
                            XlFill xf = XlFill.SolidFill(XlColor.FromArgb(clr.ToArgb()));
                            int ci = 0;
                            foreach (var col in headers)
                            {
                                using (var c = rh.CreateCell(ci++))
                                {
                                    c.Value = col.Trim();
                                    c.ApplyFormatting(xf);
                                }
                            }
                        }
                        // Data rows start at index 1 so they sit below the header. Cells are
                        // written in a fixed order whose positions must match both the header
                        // titles and the reading order in ImportRecords.
                        for (int k = 0; k < bs.Count; k++)
                        {
                            var r = bs[k];

                            using (var r0 = wss.CreateRow(k + 1))
                            {
                                int ci = 0;
                                using (var c0 = r0.CreateCell(ci++))
                                    c0.Value = r.BatchNo;
                                using (var c1 = r0.CreateCell(ci++))
                                    c1.Value = r.Name;
                                // Choice and Entry are stored as text produced by KeyWrapper,
                                // which ImportRecords parses back with the matching KeyWrapper
                                // methods.
                                using (var c2 = r0.CreateCell(ci++))
                                    c2.Value = KeyWrapper.ToText(r.Choice);
                                using (var c3 = r0.CreateCell(ci++))
                                    c3.Value = KeyWrapper.ToText(r.Entry);
                                using (var c5 = r0.CreateCell(ci++))
                                    c5.Value = r.Value1;
                                using (var c6 = r0.CreateCell(ci++))
                                    c6.Value = r.Value2;
                                using (var c7 = r0.CreateCell(ci++))
                                    c7.Value = r.Value3;
                                using (var c8 = r0.CreateCell(ci++))
                                    c8.Value = r.Value4;
                                using (var c9 = r0.CreateCell(ci++))
                                    c9.Value = r.Text1;
                                using (var cA = r0.CreateCell(ci++))
                                    cA.Value = r.Text2;
                                using (var cB = r0.CreateCell(ci++))
                                    cB.Value = r.Text3;
                                using (var cC = r0.CreateCell(ci++))
                                    cC.Value = r.Text4;
                                // Column 12 holds the amount, which ImportRecords skips when
                                // reading.
                                using (var cD = r0.CreateCell(ci++))
                                    cD.Value = r.GetAmount(null, null);
                                // Column 13 carries no value, only a fill in the record's mark
                                // color. Records whose MarkColor is Color.Empty leave this cell
                                // unfilled, and ImportRecords recovers the color from this fill.
                                using (var cE = r0.CreateCell(ci++))
                                {
                                    if (r.MarkColor != Color.Empty)
                                    {
                                        Color clr = r.MarkColor;
                                        cE.ApplyFormatting(XlFill.SolidFill(XlColor.FromArgb(clr.ToArgb())));
                                    }
                                }
                            }
                        }
                    }
                }
                using (var fs = File.Create(cl))
                {
                    m.WriteTo(fs);
                }
            }

        }

        /// <summary>
        /// Writes records in the .xls format to path cl, each record followed by one row per entry
        /// in its Pages list. Record rows are shaded light steel blue and leave column 2 empty, so
        /// every field from Choice on sits one column to the right of the ExportRecords layout.
        /// Page rows are unshaded.
        /// </summary>
        public static void ExportSectionedRecords(List<NodeItem> bs, string cl)
        {
            var e = XlExport.CreateExporter(XlDocumentFormat.Xls);
            using (var m = new System.IO.MemoryStream())
            {
                using (var xw = e.CreateDocument(m))
                {
                    xw.Options.Culture = CultureInfo.CurrentCulture;
                    using (var wss = xw.CreateSheet())
                    {
                        wss.Name = ResourceStrings.GetString(10093);
                        string headers_ = Localize(ResourceStrings.GetString(10139));
                        var headers = headers_.Split(new char[] { ',' });
                        for (int i = 0; i < headers.Length; i++)
                        {
                            using (var c = wss.CreateColumn(i))
                            {
                                c.WidthInCharacters = headers[i].Length;
                                // Only the first three columns are widened, here by 1.6; a
                                // 10-character title becomes a 16-character column.
                                if (i <= 2)
                                    c.WidthInCharacters = c.WidthInCharacters * 1.6f;
                            }
                        }
                        using (var rh = wss.CreateRow(0))
                        {
                            Color clr = Color.LightGray;
                            XlFill xf = XlFill.SolidFill(XlColor.FromArgb(clr.ToArgb()));
                            // The gray fill is set on the whole header row rather than on each
                            // cell as in ExportRecords.
                            rh.ApplyFormatting(xf);
                            int ci = 0;
                            foreach (var col in headers)
                            {
                                using (var c = rh.CreateCell(ci++))
                                {
                                    c.Value = col.Trim();
                                }
                            }

                        }
                        // rn is shared by record rows and page rows and advances once per written
                        // row. For example, with two records of three pages each, the records land
                        // on rows 1 and 5 and their pages on rows 2-4 and 6-8.
                        int rn = 1;
                        Color rbg = Color.LightSteelBlue;
                        XlFill rxf = XlFill.SolidFill(XlColor.FromArgb(rbg.ToArgb()));
                        foreach (var r in bs)
                        {
                            using (var r0 = wss.CreateRow(rn++))
                            {
                                // The fill is set on the row rather than on each cell, so the
                                // shading is not limited to the cells written below.
                                r0.ApplyFormatting(rxf);
                                int ci = 0;
                                using (var c0 = r0.CreateCell(ci++))
                                    c0.Value = r.BatchNo;
                                using (var c1 = r0.CreateCell(ci++))
                                    c1.Value = r.Name;
                                // Skipping index 2 leaves that column blank. Choice moves to
                                // column 3, Entry to 4, the values to 5-8, the texts to 9-12, the
                                // amount to 13 and the mark color to 14.
                                ci++;
                                using (var c2 = r0.CreateCell(ci++))
                                    c2.Value = KeyWrapper.ToText(r.Choice);
                                using (var c3 = r0.CreateCell(ci++))
                                    c3.Value = KeyWrapper.ToText(r.Entry);
                                using (var c5 = r0.CreateCell(ci++))
                                    c5.Value = r.Value1;
                                using (var c6 = r0.CreateCell(ci++))
                                    c6.Value = r.Value2;
                                using (var c7 = r0.CreateCell(ci++))
                                    c7.Value = r.Value3;
                                using (var c8 = r0.CreateCell(ci++))
                                    c8.Value = r.Value4;
                                using (var c9 = r0.CreateCell(ci++))
                                    c9.Value = r.Text1;
                                using (var cA = r0.CreateCell(ci++))
                                    cA.Value = r.Text2;
                                using (var cB = r0.CreateCell(ci++))
                                    cB.Value = r.Text3;
                                using (var cC = r0.CreateCell(ci++))
                                    cC.Value = r.Text4;
                                using (var cD = r0.CreateCell(ci++))
                                    cD.Value = r.GetAmount(null, null);
                                using (var cE = r0.CreateCell(ci++))
                                {
                                    if (r.MarkColor != Color.Empty)
                                    {
                                        Color clr = r.MarkColor;
                                        cE.ApplyFormatting(XlFill.SolidFill(XlColor.FromArgb(clr.ToArgb())));
                                    }
                                }
                            }
                            // Each page becomes its own row directly after its record; an empty
                            // Pages list writes nothing here.
                            foreach (var z in r.Pages)
                            {
                                using (var r2 = wss.CreateRow(rn++))
                                {
                                    // zi skips columns so page data lines up under the record
                                    // columns. Tracing the increments, the page name goes to
                                    // column 2, which is blank in record rows. Level1 to Level4 go
                                    // to columns 5-8, under Value1 to Value4. After four more
                                    // skips, the amount goes to column 13, under the record's
                                    // amount.
                                    int zi = 0;
                                    zi++;
                                    zi++;
                                    using (var z0 = r2.CreateCell(zi++))
                                        z0.Value = z.Name;
                                    zi++;
                                    zi++;
                                    using (var z1 = r2.CreateCell(zi++))
                                        z1.Value = z.Level1;
                                    using (var z2 = r2.CreateCell(zi++))
                                        z2.Value = z.Level2;
                                    using (var z3 = r2.CreateCell(zi++))
                                        z3.Value = z.Level3;
                                    using (var z4 = r2.CreateCell(zi++))
                                        z4.Value = z.Level4;
                                    zi++;
                                    zi++;
                                    zi++;
                                    zi++;
                                    using (var z5 = r2.CreateCell(zi++))
                                        z5.Value = z.GetAmount(false);
                                }
                            }
                        }
                    }
                }
                using (var fs = File.Create(cl))
                {
                    m.WriteTo(fs);
                }
            }

        }
        /// <summary>
        /// Writes an .xlsx sheet of grouped items to path cl. For each element of bs with a
        /// non-empty Items list, it writes a shaded label row holding r.ToString(), then one row
        /// per item with its code, two formatted values and start and end times. Elements with no
        /// items produce no rows at all.
        /// </summary>
        public static void ExportStyledRecords(List<Drawing2> bs, string cl)
        {
            var e = XlExport.CreateExporter(XlDocumentFormat.Xlsx);
            using (var m = new System.IO.MemoryStream())
            {
                using (var xw = e.CreateDocument(m))
                {
                    xw.Options.Culture = CultureInfo.CurrentCulture;
                    using (var wss = xw.CreateSheet())
                    {
                        wss.Name = ResourceStrings.GetString(10093);
                        string headr = Localize(ResourceStrings.GetString(10174));
                        var headres = headr.Split(new char[] { ',' });
                        for (int i = 0; i < headres.Length; i++)
                        {
                            using (var c = wss.CreateColumn(i))
                            {
                                c.WidthInCharacters = headres[i].Length;
                                // Each column is centered both ways by default. Column 0 instead
                                // aligns left, wraps text and is widened by 1.2, while the other
                                // columns are widened by 1.6.
                                XlCellAlignment cs = new XlCellAlignment();
                                cs.VerticalAlignment = XlVerticalAlignment.Center;
                                cs.HorizontalAlignment = XlHorizontalAlignment.Center;
                                var cs0 = cs;
                                if (i == 0)
                                {
                                    c.WidthInCharacters = c.WidthInCharacters * 1.2f;
                                    cs0.HorizontalAlignment = XlHorizontalAlignment.Left;
                                    cs0.WrapText = true;
                                }
                                else
                                    c.WidthInCharacters = c.WidthInCharacters * 1.6f;

                                var xxf = new XlCellFormatting();
                                xxf.Alignment = cs0;
                                c.ApplyFormatting(xxf);
                            }
                        }
                        using (var rh = wss.CreateRow(0))
                        {
                            Color clr = Color.LightGray;
                            XlFill xf = XlFill.SolidFill(XlColor.FromArgb(clr.ToArgb()));
                            int ci = 0;
                            foreach (var thin in headres)
                            {
                                using (var c = rh.CreateCell(ci++))
                                {
                                    c.Value = thin.Trim();
                                    c.ApplyFormatting(xf);
                                }
                            }
                        }
                        foreach (var r in bs)
                        {
                            if (r.Items.Count != 0)
                            {
                                // Rows and cells here are created without an explicit index, so
                                // each call takes the position after the last one created. Because
                                // the header occupies row 0, the first label row falls on row 1.
                                using (var r1 = wss.CreateRow())
                                {
                                    Color clr = Color.LightSteelBlue;
                                    XlFill xf = XlFill.SolidFill(XlColor.FromArgb(clr.ToArgb()));
                                    // The label goes in column 0, and the same fill is repeated on
                                    // columns 1 to 4 so the band spans all five item columns.
                                    using (var c0 = r1.CreateCell())
                                    {
                                        c0.Value = r.ToString();
                                        c0.ApplyFormatting(xf);
                                    }
                                    using (var c1 = r1.CreateCell())
                                    {
                                        c1.ApplyFormatting(xf);
                                    }
                                    using (var c2 = r1.CreateCell())
                                    {
                                        c2.ApplyFormatting(xf);
                                    }
                                    using (var c3 = r1.CreateCell())
                                    {
                                        c3.ApplyFormatting(xf);
                                    }
                                    using (var c4 = r1.CreateCell())
                                    {
                                        c4.ApplyFormatting(xf);
                                    }
                                }
                                // One alignment, indented one level and wrapping, is shared by the
                                // code cells of every item in this group.
                                XlCellAlignment rs = new XlCellAlignment();
                                rs.Indent = 1;
                                rs.WrapText = true;
                                foreach (var zr in r.Items)
                                {
                                    using (var r2 = wss.CreateRow())
                                    {
                                        int ci = 0;
                                        using (var c0 = r2.CreateCell(ci++))
                                        {
                                            c0.Value = zr.Code;
                                            var xf0 = new XlCellFormatting();
                                            xf0.Alignment = rs;
                                            c0.ApplyFormatting(xf0);
                                        }
                                        // Both values are stored as the text returned by the
                                        // item's FormatValue with false, not as raw numbers.
                                        using (var c1 = r2.CreateCell(ci++))
                                            c1.Value = zr.FormatValue(zr.FirstValue, false);
                                        using (var c2 = r2.CreateCell(ci++))
                                            c2.Value = zr.FormatValue(zr.SecondValue, false);
                                        using (var c3 = r2.CreateCell(ci++))
                                        {
                                            // Start and end times both use the number format taken
                                            // from resource 10213, so the two columns display in
                                            // the same pattern.
                                            c3.Value = zr.StartTime;
                                            var xxf0 = new XlCellFormatting();
                                            xxf0.NumberFormat = ResourceStrings.GetString(10213);
                                            c3.ApplyFormatting(xxf0);
                                        }
                                        using (var c4 = r2.CreateCell(ci++))
                                        {
                                            c4.Value = zr.EndTime;
                                            var xxf00 = new XlCellFormatting();
                                            xxf00.NumberFormat = ResourceStrings.GetString(10213);
                                            c4.ApplyFormatting(xxf00);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The file at cl is created or overwritten only now, after the sheet and writer
                // have been disposed and the stream holds the complete workbook.
                using (var fs = File.Create(cl))
                {
                    m.WriteTo(fs);
                }
            }

        }

        /// <summary>
        /// Reads records from the first worksheet of the workbook at path ck, in the column order
        /// ExportRecords writes. The top row of the used range is taken as the header and skipped.
        /// Each row below becomes a NodeItem, which is kept only if it has a non-empty name and a
        /// choice that parsed. A sheet with no rows below the header yields an empty list.
        /// </summary>
        public static List<NodeItem> ImportRecords(string ck)
        {
            // A spreadsheet control is borrowed from SpreadsheetHost. The handle e is passed back
            // in the finally block, so the control is released even when loading or reading
            // throws.
            int e = SpreadsheetHost.Acquire(out var w);
            // These two variables serve as the by-ref parse targets for every row, not just the
            // first.
            ChoiceCode choice = default;
            EntryCode entry = default;
            try
            {
                w.LoadDocument(ck);
                var s = w.Document.Worksheets[0];
                var r = new List<NodeItem>();
                var c = s.GetUsedRange();
                // Reading starts one row below the top of the used range and runs through its
                // bottom row inclusive.
                for (int i = c.TopRowIndex + 1; i <= c.BottomRowIndex; i++)
                {
                    var o = new NodeItem();
                    var b = false;
                    // k is the column index, advanced after each read so each field comes from the
                    // next column.
                    byte k = 0;
                    if (CellExtensions.TryGetCellText(s[i, k++], out var sb))
                        o.BatchNo = sb;
                    if (CellExtensions.TryGetCellText(s[i, k++], out var ss))
                        o.Name = ss;
                    if (CellExtensions.TryGetCellText(s[i, k++], out var ssb))
                    {
                        // Only a successful choice parse sets b, and a row needs b to be kept.
                        if (KeyWrapper.TryParseChoice(ssb, ref choice))
                        {
                            o.Choice = choice;
                            b = true;
                        }
                    }
                    if (CellExtensions.TryGetCellText(s[i, k++], out var se))
                    {
                        if (KeyWrapper.TryParseEntry(se, ref entry))
                            o.Code = entry;
                    }
                    if (CellExtensions.TryGetCellNumber(s[i, k++], out var sf))
                        o.Value1 = sf;
                    if (CellExtensions.TryGetCellNumber(s[i, k++], out var sg))
                        o.Value2 = sg;
                    if (CellExtensions.TryGetCellNumber(s[i, k++], out var sh))
                        o.Value3 = sh;
                    if (CellExtensions.TryGetCellNumber(s[i, k++], out var si))
                        o.Value4 = si;
                    if (CellExtensions.TryGetCellText(s[i, k++], out var sj))
                        o.Text1 = sj;
                    if (CellExtensions.TryGetCellText(s[i, k++], out var sk))
                        o.Text2 = sk;
                    if (CellExtensions.TryGetCellText(s[i, k++], out var sl))
                        o.Text3 = sl;
                    if (CellExtensions.TryGetCellText(s[i, k++], out var sm))
                        o.Text4 = sm;
                    // Column 12, the exported amount, is skipped and not read back.
                    k++;
                    // After the increment k is 14, so s[i, k - 1] addresses the same column-13
                    // cell just checked. Its fill becomes MarkColor only when HasNonDefaultColor
                    // accepts it.
                    if (CellExtensions.HasNonDefaultColor(s[i, k++]))
                        o.MarkColor = s[i, k - 1].FillColor;
                    // The non-short-circuit & evaluates both sides. A row with a blank name or an
                    // unparsed choice is dropped silently.
                    if (!string.IsNullOrEmpty(o.Name) & b)
                        r.Add(o);
                }
                return r;
            }
            finally
            {
                SpreadsheetHost.Release(e);
            }
        }
        /// <summary>
        /// Looks up the given text as a key in Localizer's resource manager, using the current UI
        /// culture.
        /// </summary>
        private static string Localize(string s) { return Localizer.ResourceManager.GetString(s); }
    }
}
