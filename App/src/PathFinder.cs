/*
 * Turns the first worksheet of a report spreadsheet into typed row lists, one list type per report
 * kind. ReadReportRows picks the reader from qso.RptType. When no control is passed in, it first
 * borrows one from SpreadsheetHost and fills it with Load, and it always hands that borrowed
 * control back. Each reader walks the used range in fixed row strides of 7, 12, 18 or 26 rows. A
 * stride counts as a record only when a looked-up cell in it is non-empty; its fixed columns are
 * then read and its nested rows are left to ReadDetails.
 */
using System.Collections;
using System.Collections.Generic;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DimensionX.Entity.Report;

namespace App
{
    /// <summary> 帳表類別 </summary>
    public static partial class PathFinder
    {
        private static string emptyText = string.Empty;
        /// <summary>
        /// Read once when the class is first initialised, so every caller shares the same value.
        /// </summary>
        private static double rateScale = EmbeddedPayload.ReadDouble(107364);

        /// <summary>
        /// 取得標準分項表資料
        /// </summary>
        private static IList ReadReportRows(RecordItem server, CellItem qso, SpreadsheetControl spreadsheetControl = null)
        {
            // A value of -1 means this call borrowed nothing, so the finally block releases only a
            // control this method acquired and never one supplied by the caller.
            int handle = -1;
            try
            {
                if (spreadsheetControl == null)
                {
                    // The handle is assigned before Load runs, so if loading throws, the finally
                    // block still returns the borrowed control.
                    handle = SpreadsheetHost.Acquire(out spreadsheetControl);
                    Load(new CellValueBinding(server, qso), spreadsheetControl);
                }

                // Only the first worksheet is read; data on any other sheet is ignored.
                Worksheet ws = spreadsheetControl.Document.Worksheets[0];
                var rptType = qso.RptType;

                if (rptType == BindingKind.SubtotalDetail)
                    return ReadSubtotalRows(ws);
                if (rptType == BindingKind.SubtotalDetailVn)
                    return ReadSubtotalVnlRows(ws);
                if (rptType == BindingKind.QuantityDetail)
                    return ReadQuantityRows(ws);
                if (rptType == BindingKind.RateDetail)
                    return ReadRateRows(ws);

                // An unmatched report type gives null rather than an empty list, so callers must
                // check for null.
                return null;
            }
            finally
            {
                if (handle >= 0)
                    SpreadsheetHost.Release(handle);
            }
        }

        private static List<RptRateL> ReadRateRows(Worksheet ws)
        {

            var rate_ = new List<RptRateL>();
            CellRange cr = ws.GetUsedRange();
            // Each record takes up a block of seven rows; with a top row of 0 the loop checks rows
            // 0, 7, 14 and so on, and rows in between are reached only through ReadDetails.
            for (int i = cr.TopRowIndex; i <= cr.BottomRowIndex; i += 7)
            {
                // The address is built from i + 1 because the formatted address is one-based while
                // i is a zero-based index, so i = 0 checks row 1; an empty cell skips the block,
                // but the stride still advances.
                if (!ws[string.Format(ResourceStrings.GetString(234117), i + 1)].Value.IsEmpty)
                {
                    RptRateL rc = new RptRateL();
                    // SerialNo holds the zero-based sheet row, not a running count, so numbers
                    // jump by the stride and leave gaps wherever blocks were skipped.
                    rc.SerialNo = i;
                    rc.ItemNo = ReadText(ws.Cells[i, 0]);
                    rc.ItemName = ReadText(ws.Cells[i, 1]); //項目
                    rc.Quantity = ReadNumber(ws.Cells[i, 2]);
                    rc.Unit = ReadText(ws.Cells[i, 3]);     // 單位
                    rc.BidPrice = ReadNumber(ws.Cells[i, 4]);
                    rc.BaseRate = ReadNumber(ws.Cells[i, 5]);
                    rc.ScheduleRate = ReadNumber(ws.Cells[i, 6]);
                    rc.ActualRate = ReadNumber(ws.Cells[i, 7]);
                    // The block's start row and the same used range are passed on, so detail
                    // reading works within the bounds found above.
                    rc.Details = ReadDetails(ws, i, cr);
                    rate_.Add(rc);
                }
            }
            return rate_;
        }
        /// <summary>
        /// 讀取數量
        /// </summary>
        private static List<RptQuantityL> ReadQuantityRows(Worksheet ws)
        {
            var quantity_ = new List<RptQuantityL>();
            CellRange cr = ws.GetUsedRange();
            // Quantity records use twelve-row blocks, for example rows 0, 12, 24 when the used
            // range starts at row 0.
            for (int i = cr.TopRowIndex; i <= cr.BottomRowIndex; i += 12)
            {
                if (!ws[string.Format(ResourceStrings.GetString(234117), i + 1)].Value.IsEmpty)
                {
                    RptQuantityL rc = new RptQuantityL();
                    rc.SerialNo = i;   //行號
                    rc.ItemNo = ReadText(ws.Cells[i, 0]);        //代號
                    rc.ItemName = ReadText(ws.Cells[i, 1]);      //項目
                    rc.BidQty = ReadNumber(ws.Cells[i, 2]);
                    rc.PreviousQty = ReadNumber(ws.Cells[i, 3]);
                    rc.CurrentQty = ReadNumber(ws.Cells[i, 4]);
                    rc.AccumulatedQty = ReadNumber(ws.Cells[i, 5]);
                    rc.EDDesign = ReadNumber(ws.Cells[i, 6]);
                    rc.EDActual = ReadNumber(ws.Cells[i, 7]);
                    rc.Details = ReadDetails(ws, i, cr);
                    quantity_.Add(rc);
                }
            }
            return quantity_;
        }
        /// <summary>
        /// 讀取小計
        /// </summary>
        private static List<RptSubtotalL> ReadSubtotalRows(Worksheet ws)
        {
            var subtotalL_ = new List<RptSubtotalL>();
            var cr = ws.GetUsedRange();
            // Subtotal records use eighteen-row blocks; a change in the sheet layout requires this
            // step to match it.
            for (var row = cr.TopRowIndex; row <= cr.BottomRowIndex; row += 18)
            {
                if (!ws[string.Format(ResourceStrings.GetString(234117), row + 1)].Value.IsEmpty)
                {
                    var rc = new RptSubtotalL();
                    rc.SerialNo = row;   //行號
                    rc.ItemNo = ReadText(ws.Cells[row, 0]);        //代號
                    rc.ItemName = ReadText(ws.Cells[row, 1]);      //項目
                    rc.Quantity = ReadNumber(ws.Cells[row, 2]);
                    rc.Unit = ReadText(ws.Cells[row, 3]);          // 單位
                    rc.Price1 = ReadNumber(ws.Cells[row, 4]);
                    rc.Price2 = ReadNumber(ws.Cells[row, 5]);
                    rc.Price3 = ReadNumber(ws.Cells[row, 6]);
                    rc.Total = ReadNumber(ws.Cells[row, 7]);
                    rc.Details = ReadDetails(ws, row, cr);
                    subtotalL_.Add(rc);
                }
            }
            return subtotalL_;
        }
        /// <summary>
        /// 讀取小計-越南語
        /// </summary>
        private static List<RptSubtotalVNL> ReadSubtotalVnlRows(Worksheet ws)
        {
            var subtotalVNL_ = new List<RptSubtotalVNL>();
            var cr = ws.GetUsedRange();
            // This layout uses twenty-six-row blocks and fourteen data columns, 0 through 13.
            for (int i = cr.TopRowIndex; i <= cr.BottomRowIndex; i += 26)
            {
                // Unlike the other readers, this one formats a different resource string, so its
                // test for the start of a record looks at a different cell address.
                if (!ws[string.Format(ResourceStrings.GetString(234136), i + 1)].Value.IsEmpty)
                {
                    var rc = new RptSubtotalVNL();
                    rc.SerialNo = i;   //行號
                    rc.ItemNo = ReadText(ws.Cells[i, 0]);        //代號
                    rc.ItemName = ReadText(ws.Cells[i, 1]);      //項目
                    rc.Quantity = ReadNumber(ws.Cells[i, 2]);
                    rc.Unit = ReadText(ws.Cells[i, 3]);          //單位
                    rc.Bid1Price = ReadNumber(ws.Cells[i, 4]);
                    rc.Bid1Sum = ReadNumber(ws.Cells[i, 5]);
                    rc.Bid2Price = ReadNumber(ws.Cells[i, 6]);
                    rc.Bid2Sum = ReadNumber(ws.Cells[i, 7]);
                    rc.Cost = ReadNumber(ws.Cells[i, 8]);
                    rc.Bid3Price = ReadNumber(ws.Cells[i, 9]);
                    rc.Bid3Sum = ReadNumber(ws.Cells[i, 10]);
                    rc.Bid4Price = ReadNumber(ws.Cells[i, 11]);
                    rc.Bid4Sum = ReadNumber(ws.Cells[i, 12]);
                    rc.Sum = ReadNumber(ws.Cells[i, 13]);
                    rc.Details = ReadDetails(ws, i, cr);
                    subtotalVNL_.Add(rc);
                }
            }
            return subtotalVNL_;
        }
    }
}
