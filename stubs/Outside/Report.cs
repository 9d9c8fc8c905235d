// Stand-in for the maker's report entity library (namespace DimensionX.Entity.Report, also
// written GalbeTix.Entity.Report in some files): the row, cell and context records that reports
// and the expression editors read through reflection and criteria. Only the members the program
// uses. Every public property carries DisplayName, Category and Description, which the editors
// require.
namespace DimensionX.Entity.Report
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// One row of a report table together with the workbook, table and row it was built from.
    /// </summary>
    public partial class RptRowDetails
    {
        public RptRowDetails(object record, int number, object table, object row, int rowIndex, string caption)
        {
            Record = record;
            Number = number;
            Table = table;
            Row = row;
            RowIndex = rowIndex;
            Caption = caption;
        }

        [DisplayName("Record"), Category("Source"), Description("Record")]
        public object Record { get; private set; }

        [DisplayName("Number"), Category("Source"), Description("Number")]
        public int Number { get; set; }

        [DisplayName("Table"), Category("Source"), Description("Table")]
        public object Table { get; private set; }

        [DisplayName("Row"), Category("Source"), Description("Row")]
        public object Row { get; private set; }

        [DisplayName("RowIndex"), Category("Source"), Description("RowIndex")]
        public int RowIndex { get; private set; }

        [DisplayName("Caption"), Category("Source"), Description("Caption")]
        public string Caption { get; private set; }

        [DisplayName("CellValue"), Category("Row"), Description("CellValue")]
        public string CellValue { get; set; }

        [DisplayName("ADTIONALSTYLE1"), Category("Row"), Description("ADTIONALSTYLE1")]
        public string ADTIONALSTYLE1 { get; set; }

        [DisplayName("ADTIONALSTYLE2"), Category("Row"), Description("ADTIONALSTYLE2")]
        public string ADTIONALSTYLE2 { get; set; }

        [DisplayName("ADTIONALSTYLE3"), Category("Row"), Description("ADTIONALSTYLE3")]
        public string ADTIONALSTYLE3 { get; set; }

        [DisplayName("ConvertDir"), Category("Row"), Description("ConvertDir")]
        public string ConvertDir { get; set; }

        [DisplayName("FormulaContent"), Category("Row"), Description("FormulaContent")]
        public string FormulaContent { get; set; }

        [DisplayName("SubjDirection"), Category("Chart"), Description("SubjDirection")]
        public string SubjDirection { get; set; }

        [DisplayName("ChartValSubjRange"), Category("Chart"), Description("ChartValSubjRange")]
        public string ChartValSubjRange { get; set; }

        [DisplayName("ChartCatSubjRange"), Category("Chart"), Description("ChartCatSubjRange")]
        public string ChartCatSubjRange { get; set; }

        [DisplayName("ChartTitle"), Category("Chart"), Description("ChartTitle")]
        public string ChartTitle { get; set; }
    }

    /// <summary>
    /// The style of one report cell.
    /// </summary>
    public partial class RptCellDetails
    {
        public RptCellDetails(Color fillColor, Color fontColor, string borderStyle, Color borderColor)
        {
            FillColor = fillColor;
            FontColor = fontColor;
            BorderStyle = borderStyle;
            BorderColor = borderColor;
        }

        [DisplayName("FillColor"), Category("Cell"), Description("FillColor")]
        public Color FillColor { get; private set; }

        [DisplayName("FontColor"), Category("Cell"), Description("FontColor")]
        public Color FontColor { get; private set; }

        [DisplayName("BorderStyle"), Category("Cell"), Description("BorderStyle")]
        public string BorderStyle { get; private set; }

        [DisplayName("BorderColor"), Category("Cell"), Description("BorderColor")]
        public Color BorderColor { get; private set; }
    }

    /// <summary>
    /// Fields shared by the item lines of the rate, quantity and subtotal reports.
    /// </summary>
    public abstract partial class RptItemLine
    {
        [DisplayName("SerialNo"), Category("Item"), Description("SerialNo")]
        public int SerialNo { get; set; }

        [DisplayName("ItemNo"), Category("Item"), Description("ItemNo")]
        public string ItemNo { get; set; }

        [DisplayName("ItemName"), Category("Item"), Description("ItemName")]
        public string ItemName { get; set; }

        [DisplayName("Details"), Category("Item"), Description("Details")]
        public string Details { get; set; }
    }

    public partial class RptRateL : RptItemLine
    {
        [DisplayName("Quantity"), Category("Rate"), Description("Quantity")]
        public double Quantity { get; set; }

        [DisplayName("Unit"), Category("Rate"), Description("Unit")]
        public string Unit { get; set; }

        [DisplayName("BidPrice"), Category("Rate"), Description("BidPrice")]
        public double BidPrice { get; set; }

        [DisplayName("BaseRate"), Category("Rate"), Description("BaseRate")]
        public double BaseRate { get; set; }

        [DisplayName("ScheduleRate"), Category("Rate"), Description("ScheduleRate")]
        public double ScheduleRate { get; set; }

        [DisplayName("ActualRate"), Category("Rate"), Description("ActualRate")]
        public double ActualRate { get; set; }
    }

    public partial class RptQuantityL : RptItemLine
    {
        [DisplayName("BidQty"), Category("Quantity"), Description("BidQty")]
        public double BidQty { get; set; }

        [DisplayName("PreviousQty"), Category("Quantity"), Description("PreviousQty")]
        public double PreviousQty { get; set; }

        [DisplayName("CurrentQty"), Category("Quantity"), Description("CurrentQty")]
        public double CurrentQty { get; set; }

        [DisplayName("AccumulatedQty"), Category("Quantity"), Description("AccumulatedQty")]
        public double AccumulatedQty { get; set; }

        [DisplayName("EDDesign"), Category("Quantity"), Description("EDDesign")]
        public double EDDesign { get; set; }

        [DisplayName("EDActual"), Category("Quantity"), Description("EDActual")]
        public double EDActual { get; set; }
    }

    public partial class RptSubtotalL : RptItemLine
    {
        [DisplayName("Quantity"), Category("Subtotal"), Description("Quantity")]
        public double Quantity { get; set; }

        [DisplayName("Unit"), Category("Subtotal"), Description("Unit")]
        public string Unit { get; set; }

        [DisplayName("Price1"), Category("Subtotal"), Description("Price1")]
        public double Price1 { get; set; }

        [DisplayName("Price2"), Category("Subtotal"), Description("Price2")]
        public double Price2 { get; set; }

        [DisplayName("Price3"), Category("Subtotal"), Description("Price3")]
        public double Price3 { get; set; }

        [DisplayName("Total"), Category("Subtotal"), Description("Total")]
        public double Total { get; set; }
    }

    public partial class RptSubtotalVNL : RptItemLine
    {
        [DisplayName("Quantity"), Category("Subtotal"), Description("Quantity")]
        public double Quantity { get; set; }

        [DisplayName("Unit"), Category("Subtotal"), Description("Unit")]
        public string Unit { get; set; }

        [DisplayName("Bid1Price"), Category("Subtotal"), Description("Bid1Price")]
        public double Bid1Price { get; set; }

        [DisplayName("Bid1Sum"), Category("Subtotal"), Description("Bid1Sum")]
        public double Bid1Sum { get; set; }

        [DisplayName("Bid2Price"), Category("Subtotal"), Description("Bid2Price")]
        public double Bid2Price { get; set; }

        [DisplayName("Bid2Sum"), Category("Subtotal"), Description("Bid2Sum")]
        public double Bid2Sum { get; set; }

        [DisplayName("Cost"), Category("Subtotal"), Description("Cost")]
        public double Cost { get; set; }

        [DisplayName("Bid3Price"), Category("Subtotal"), Description("Bid3Price")]
        public double Bid3Price { get; set; }

        [DisplayName("Bid3Sum"), Category("Subtotal"), Description("Bid3Sum")]
        public double Bid3Sum { get; set; }

        [DisplayName("Bid4Price"), Category("Subtotal"), Description("Bid4Price")]
        public double Bid4Price { get; set; }

        [DisplayName("Bid4Sum"), Category("Subtotal"), Description("Bid4Sum")]
        public double Bid4Sum { get; set; }

        [DisplayName("Sum"), Category("Subtotal"), Description("Sum")]
        public double Sum { get; set; }
    }

    // Registered by type only (MainRibbonForm.RegisterReportTypes); no member is used.
    public partial class RptRawL
    {
    }

    public partial class RptSubtotal
    {
    }

    public partial class RptSubtotalVN
    {
    }

    /// <summary>
    /// The item context offered to the expression editor; its Barcodes property is left out of
    /// the editor's columns.
    /// </summary>
    public partial class RptDxItemContext
    {
        [DisplayName("Barcodes"), Category("Item"), Description("Barcodes")]
        public string Barcodes { get; set; }
    }

    /// <summary>
    /// The object description a report page filter is tested against.
    /// </summary>
    public partial class RptDxObjectDescContext
    {
    }

    /// <summary>
    /// The command contract the spreadsheet add-in calls across process boundaries.
    /// </summary>
    public partial interface IQsxMsExcelAddinCmd
    {
        List<Tuple<string, string>> GenerateNewFormula(List<string> formula);
    }
}
