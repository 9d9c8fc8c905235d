/*
 * Implements a spreadsheet custom function that takes a book name, a sheet name and an address as
 * text and returns the value of the referenced cell. Evaluate checks the arguments, resolves the
 * address through WorkbookManager, and lets the parsed entry's Mode pick the path. In None mode
 * the cell is built into a pooled SpreadsheetControl and read back from it; in OutRef mode the
 * value is read from an external book. A static counter limits how many evaluations run at once,
 * and any exception is logged and turned into a not-available result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Functions;
using DevExpress.XtraSpreadsheet;

namespace App
{
    public sealed class CellValueFunction : ICustomFunction
    {
        /// <summary>
        /// Positions in the argument list: BookName is argument 0, SheetName 1 and Addr 2; the
        /// optional fourth argument has no entry and is never read.
        /// </summary>
        private enum ParameterInfos
        {
            BookName,
            SheetName,
            Addr
        }

        /// <summary>
        /// Copied into functionName, so Name and GetName return the same text.
        /// </summary>
        private static readonly string defaultFunctionName = "CrystalRef";

        /// <summary>
        /// 函数的名称。
        /// </summary>
        public static string FunctionName { get { return defaultFunctionName; } }

        /// <summary>
        /// 自定义函数的参数列表。
        /// </summary>
        protected readonly ParameterInfo[] parameterInfos = new ParameterInfo[]
        {
                new ParameterInfo(ParameterType.Value, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Value, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Value, ParameterAttributes.Required),
                new ParameterInfo(ParameterType.Value, ParameterAttributes.Optional)
        };

        /// <summary>
        /// 函数本地化名称。
        /// </summary>
        protected readonly string functionName = FunctionName;

        /// <summary>
        /// 线程计数
        /// </summary>
        private static int threadCount = 0;

        /// <summary>
        /// 获取函数名称。
        /// </summary>
        public string Name { get { return functionName; } }

        /// <summary>
        /// 返回函数本地化名称。
        /// </summary>
        public string GetName(CultureInfo culture)
        {
            // The culture is ignored, so every culture gets the same name.
            return functionName;
        }

        /// <summary>
        /// 获取返回类型。
        /// </summary>
        public ParameterType ReturnType { get { return ParameterType.Value; } }

        /// <summary>
        /// 获取参数列表。
        /// </summary>
        public ParameterInfo[] Parameters { get { return parameterInfos; } }

        /// <summary>
        /// 获取函数是否 volatile。
        /// </summary>
        public bool Volatile { get { return false; } }

        /// <summary>
        /// 计算函数过程。
        /// </summary>
        public ParameterValue Evaluate(IList<ParameterValue> parameters, EvaluationContext context)
        {
            // Filled by TryFindSheet; cellItem is filled only on the None path.
            DocumentInfo document = default;
            CellItem2 cellItem = default;
            // Checking the count first keeps the indexing below in range when fewer than three
            // arguments are passed.
            if (parameters.Count < 3 ||
                !parameters[(int)ParameterInfos.Addr].IsText ||
                !parameters[(int)ParameterInfos.SheetName].IsText ||
                !parameters[(int)ParameterInfos.BookName].IsText)
            {
                return ParameterValue.ErrorInvalidValueInFunction;
            }

            string addr = parameters[(int)ParameterInfos.Addr].TextValue;
            string sheetname = parameters[(int)ParameterInfos.SheetName].TextValue;
            string bookname = parameters[(int)ParameterInfos.BookName].TextValue;

            if (string.IsNullOrEmpty(addr) || string.IsNullOrEmpty(sheetname) || string.IsNullOrEmpty(bookname))
            {
                return ParameterValue.ErrorInvalidValueInFunction;
            }

            EntryRoot visit;
            // Both the parse and the sheet lookup must succeed, and the lookup fills document;
            // otherwise the result is #REF.
            if (!WorkbookManager.Instance.TryParseReference(addr, out visit) || !visit.TryFindSheet(sheetname, ref document))
            {
                return ParameterValue.ErrorReference;
            }

            // Taken from the parsed entry and used only on the OutRef path.
            string address = visit.GetAddress();
            string worksheetName = visit.GetWorksheetName();

            try
            {
                // The increment comes before the test, so a rejected call still counts until the
                // finally block undoes it; with five calls running, a sixth sees 6 and returns not
                // available.
                if (Interlocked.Increment(ref threadCount) > 5)
                {
                    return ParameterValue.ErrorValueNotAvailable;
                }
                // Any mode other than the two handled falls through to the not-available result.
                switch (visit.Mode)
                {
                    case PageMode.None:
                        {
                            // Looks the cell up by the raw argument strings, not by the parsed
                            // address.
                            if (!WorkbookManager.Instance.TryGetCellItem(bookname, addr, sheetname, ref cellItem))
                            {
                                return ParameterValue.ErrorReference;
                            }

                            SpreadsheetControl control;
                            // The slot must be released in the finally below, so the control goes
                            // back to the host even on an early return or an exception.
                            int slot = SpreadsheetHost.Acquire(out control);
                            try
                            {
                                CellValueBinding sheetInfo;
                                // If the calling cell carries binding info, its Context becomes
                                // the record passed to the binding and to BuildCells; otherwise
                                // the record is null.
                                RecordItem record = CellExtensions.TryGetRangeSheetInfo(context.Sheet[context.Row, context.Column], out sheetInfo) ? sheetInfo.Context : null;
                                IWorkbook workbook = control.Document;
                                CellValueBinding binding = new CellValueBinding(record, new CellItem { Value = CellEvaluatorFunction.FormatValue((char)0x22) });
                                binding.PrimaryValue = BindingKind.Reference;
                                // The binding is attached to the pooled workbook before the cells
                                // are built.
                                CellExtensions.SetWorkbookInfo(workbook, binding);

                                // Row 1, column 0 of the first worksheet is the target that
                                // BuildCells writes and that is read back afterwards.
                                Cell refCell = control.Document.Worksheets[0][1, 0];
                                // BeginUpdate and EndUpdate are paired in try/finally so the
                                // control is not left in update mode if BuildCells throws.
                                control.BeginUpdate();
                                try
                                {
                                    CellBinder.BuildCells(cellItem, control, record, refCell, false);
                                }
                                finally
                                {
                                    control.EndUpdate();
                                }

                                return (ParameterValue)refCell.Value;
                            }
                            finally
                            {
                                SpreadsheetHost.Release(slot);
                            }
                        }
                    case PageMode.OutRef:
                        {
                            // The document found by TryFindSheet supplies the source path of the
                            // external book.
                            string sourcePath = (document as PriceService).SourcePath;
                            EntryItem entry = ExternalBookReader.ReadEntry(bookname, sourcePath, address, worksheetName);
                            if (entry == null)
                            {
                                return ParameterValue.ErrorReference;
                            }

                            return (ParameterValue)entry.Value;
                        }
                }
                return ParameterValue.ErrorValueNotAvailable;
            }
            catch (Exception ex)
            {
                // The message names the book, address and sheet; control then reaches the final
                // return.
                WorkbookManager.Instance.LogError(ex, string.Format(ResourceStrings.GetString(8537), bookname, addr, sheetname));
            }
            finally
            {
                // Runs on every exit, including the over-limit return, so the counter stays
                // balanced.
                Interlocked.Decrement(ref threadCount);
            }
            return ParameterValue.ErrorValueNotAvailable;
        }
        public static string FormatMessage(string bookName, string sheetName, string address)
        {
            var format = ResourceStrings.GetString(8154);
            // Fills the placeholders with the function name, book, sheet and address, in that
            // order.
            return string.Format(format, FunctionName, bookName, sheetName, address);
        }
    }
}
