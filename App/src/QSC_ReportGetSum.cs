/*
 * Collects function arguments from parsed spreadsheet formulas and implements a custom cell
 * function that evaluates a cell reference inside a secondary workbook tied to the calling cell.
 * FunctionExpressionVisitor walks a formula tree and checks which function each call node names.
 * For some calls it gathers the text constants; for others it keeps a specialised collector to be
 * read later. CellEvaluatorFunction.Evaluate either finds an open spreadsheet already bound to the
 * calling cell or borrows a pooled one and fills it from the cell's data, then evaluates the
 * reference there. After each evaluation, SetReportDownline copies numeric results of formula
 * cells back onto their attached cell records.
 */
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Functions;
using DevExpress.Spreadsheet.Formulas;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace App
{
    /// <summary>
    /// Expession visitor
    /// </summary>
    public sealed class ConstantValueCollector : ExpressionVisitor
    {
        /// <summary>
        /// Accumulates across visits and nothing clears it, so one collector instance holds the
        /// constants from every tree it has walked.
        /// </summary>
        List<CellValue> prmsList = new List<CellValue>();
        public List<CellValue> PrmsList { get { return prmsList; } private set { prmsList = value; } }
        /// <summary>
        /// Runs for each constant node reached and keeps values of every type; callers filter for
        /// text.
        /// </summary>
        public override void Visit(ConstantExpression expression)
        {
            this.PrmsList.Add(expression.Value);
        }
    }

    /// <summary>
    /// Expession visitor
    /// </summary>
    public sealed partial class FunctionExpressionVisitor : ExpressionVisitor
    {
        /// <summary>
        /// Each collector field holds only the collector for the most recent matching call, because
        /// a later match replaces it.
        /// </summary>
        private LibraryCallCollector dxResultVisitor;
        private ConstantArgumentCollector itemNameResultVisitor;
        private ReferenceCollectorVisitor extRefResultVisitor;
        /// <summary>
        /// Text arguments from CellEvaluatorFunction calls and from CustomFunctionBase calls; both
        /// lists grow with every matching call visited.
        /// </summary>
        List<string> QsxGetDownlineArgs = new List<string>();
        List<string> QsxFunctionArgs = new List<string>();
        public List<string> XGetSumDownlinePrms { get { return QsxGetDownlineArgs; } private set { QsxGetDownlineArgs = value; } }

        public List<string> XGetFuncBasePrms { get { return QsxFunctionArgs; } private set { QsxFunctionArgs = value; } }

        public LibraryCallCollector XGetDxLibPriceVisitorResult { get { return dxResultVisitor; } private set { dxResultVisitor = value; } }

        public ConstantArgumentCollector XGetDxLibItemNameVisitorResult { get { return itemNameResultVisitor; } private set { itemNameResultVisitor = value; } }

        public ReferenceCollectorVisitor XternalRefVisitorResult { get { return extRefResultVisitor; } private set { extRefResultVisitor = value; } }
        /// <summary>
        /// Children are visited first through base.Visit, so nested calls are handled before the
        /// enclosing call. The type checks run in order and each returns on a match, so only the
        /// first matching branch runs.
        /// </summary>
        public override void Visit(FunctionExpression expression)
        {
            base.Visit(expression);
            LastFunction = expression.Function;

            if (expression.Function is CellEvaluatorFunction)
            {
                ConstantValueCollector c = new ConstantValueCollector();
                // The collector walks this call's subtree, and only its text values are kept as
                // arguments.
                expression.Accept(c);
                List<CellValue> prms = c.PrmsList;
                foreach (var i in prms)
                    if (i.IsText)
                        QsxGetDownlineArgs.Add(i.TextValue);
                return;
            }
               

            if (expression.Function is CustomFunctionBase)
            {
                ParameterCollectingVisitor c = new ParameterCollectingVisitor();
                expression.Accept(c);
                List<CellValue> prms = c.PrmsList;
                foreach (var i in prms)
                    if (i.IsText)
                        QsxFunctionArgs.Add(i.TextValue);
                return;
            }
            

            if (expression.Function is CellValueFunction)
            {
                LibraryCallCollector c = new LibraryCallCollector();

                expression.Accept(c);
                // Stored whole rather than flattened; callers read its results through
                // XGetDxLibPriceVisitorResult.
                dxResultVisitor = c;
                return;
            }

            if (expression.Function is LibraryReferenceFunction)
            {
                ConstantArgumentCollector c = new ConstantArgumentCollector();
                expression.Accept(c);
                itemNameResultVisitor = c;
                return;
            }
            if (expression.Function is ExternalCellFunction)
            {
                ReferenceCollectorVisitor c = new ReferenceCollectorVisitor();
                expression.Accept(c);
                extRefResultVisitor = c;
            }
        }
    }

    /// <summary>
    /// Custom spreadsheet function that takes one required text argument, a cell reference, and
    /// returns that reference's value as evaluated in a workbook bound to the calling cell.
    /// </summary>
    public sealed class CellEvaluatorFunction : ICustomFunction
    {
        /// <summary>
        /// Exposed through FunctionName, while Name below reports the service name instead.
        /// </summary>
        static readonly string functionName = QSC_GetFuncNames.RepGetSumDownLineName;

        public static string FunctionName { get { return functionName; } }

        /// <summary>
        /// Joins the service name and the given text with a dot. For example, FormatValue(65) casts
        /// 65 to 'A' and yields the service name followed by ".A".
        /// </summary>
        public static string FormatValue(string localizedName)
        {
            return string.Format("{0}.{1}", CurrencyCalculatorService.ServiceName, localizedName);
        }

        public static string FormatValue(char separator)
        {
            return FormatValue(separator.ToString());
        }

        public static string FormatValue(int separatorCode)
        {
            return FormatValue((char)separatorCode);
        }

        protected readonly ParameterInfo[] ParameterInfos;
        protected readonly string NameValue = CurrencyCalculatorService.ServiceName;

        public CellEvaluatorFunction()
        {
            ParameterInfos = new ParameterInfo[] { new ParameterInfo(ParameterType.String, ParameterAttributes.IsRequired) };
        }
        #region ICustomFunction + IFunction implementation
        public string Name { get { return NameValue; } }
        public string GetName(CultureInfo culture)
        {
            return NameValue;
        }
        public ParameterType ReturnType { get { return ParameterType.String; } }
        public ParameterInfo[] Parameters { get { return ParameterInfos; } }
        /// <summary>
        /// Marked volatile, so the spreadsheet recalculates it on every recalculation.
        /// </summary>
        public bool Volatile { get { return true; } }
        #endregion

        #region Function body
        /// <summary>
        /// A missing, non-text, empty or invalid reference returns the invalid-value error before
        /// any workbook is touched. The validity check fills rowNo, but rowNo is not used
        /// afterwards.
        /// </summary>
        public ParameterValue Evaluate(IList<ParameterValue> parameters, EvaluationContext context)
        {
            int rowNo = 0;
            string cellRefString;

            if (parameters.Count >= 1)
            {
                if (parameters[0].IsText)
                {
                    cellRefString = parameters[0].TextValue;

                    if (string.IsNullOrEmpty(cellRefString) || !CellItem.IsValidCellRef(cellRefString, ref rowNo))
                        return ParameterValue.ErrorInvalidValueInFunction;
                }
                else
                    return ParameterValue.ErrorInvalidValueInFunction;
            }
            else
                return ParameterValue.ErrorInvalidValueInFunction;
            ParameterValue result = null;

            bool IsResultFound = false;
            Cell currentCell = context.Sheet.Cells[context.Row, context.Column];
            // First looks for an open spreadsheet whose workbook binding points at this exact cell
            // object. Reference equality means a different cell object at the same address does
            // not match.
            foreach (SpreadsheetControl control in AppSession.Instance.OpenSpreadsheets)
            {
                IWorkbook workbook = control.Document;
                CellValueBinding binding;
                if (CellExtensions.TryGetWorkbookInfo(workbook, out binding))
                {
                    if (ReferenceEquals(binding.Cell, currentCell))
                    {
                        FormulaEngine engine = control.Document.FormulaEngine;

                        ExpressionContext expressionContext = new ExpressionContext(0, 0, workbook.Worksheets[0]);

                        // The reference is evaluated as an expression in the first worksheet at A1.
                        result = engine.Evaluate(cellRefString, expressionContext);

                        // Copies the freshly computed numbers back onto cell records before the
                        // loop stops at the first match.
                        SetReportDownline(workbook.Worksheets[0], currentCell, result);
                        IsResultFound = true;
                        break;
                    }
                }
            }

            // No open workbook matched, so the cell's own data is loaded into a borrowed pooled
            // spreadsheet instead. A cell with no CellItem yields 0.
            if (!IsResultFound)
            {
                CellItem cellItem;
                if (!CellExtensions.TryGetCellInfo(currentCell, out cellItem))
                    return 0d;

                CellValueBinding rangeBinding;
                // The record is null when the cell has no range binding, and the binding below is
                // still attached with that null record.
                RecordItem record = CellExtensions.TryGetRangeSheetInfo(currentCell, out rangeBinding) ? rangeBinding.Context : null;

                SpreadsheetControl pooledControl;
                // The token must be passed back to Release. The finally block releases it even
                // when evaluation returns the not-available error.
                int token = SpreadsheetHost.Acquire(out pooledControl);
                try
                {
                    CellExtensions.SetWorkbookInfo(pooledControl.Document, new CellValueBinding(record, cellItem));
                    Worksheet sheet = pooledControl.Document.Worksheets[0];
                    try
                    {
                        // Clearing the used range first keeps content left in the pooled sheet
                        // from an earlier use out of this evaluation.
                        sheet.Clear(sheet.GetUsedRange());
                        DataImportOptions options = new DataImportOptions();
                        // Formulas in the imported array are parsed with invariant culture and A1
                        // references, independent of the user's locale.
                        options.FormulaCulture = CultureInfo.InvariantCulture;
                        options.ImportFormulas = true;
                        options.ReferenceStyle = ReferenceStyle.A1;
                        sheet.Import((object[,])cellItem.ToArray(true), 0, 0, options);
                    }
                    catch (Exception ex)
                    {
                        // An import failure is only logged, and evaluation still runs against
                        // whatever the sheet then holds.
                        Logger.Instance.LogError(ex, ResourceStrings.GetString(8432));
                    }

                    try
                    {
                        FormulaEngine engine = pooledControl.Document.FormulaEngine;

                        ExpressionContext expressionContext = new ExpressionContext(0, 0, sheet);

                        result = engine.Evaluate(cellRefString, expressionContext);

                        SetReportDownline(sheet, currentCell, result);
                    }
                    catch (Exception)
                    {
                        // Any failure in evaluation or in copying results back becomes the
                        // not-available error instead of propagating.
                        return ParameterValue.ErrorValueNotAvailable;
                    }
                }
                finally
                {
                    SpreadsheetHost.Release(token);
                }
            }

            return result;
            
        }

        /// <summary>
        /// Updates the record of every formula cell in the used range of ws that has one, then
        /// updates the calling cell. Numeric values are stored, and anything else becomes null.
        /// </summary>
        private void SetReportDownline(Worksheet ws, Cell cellref, ParameterValue pval)
        {
            CellItem currentCellResult;
            foreach (Cell i in ws.GetUsedRange())
            {
                if (i.HasFormula)
                {
                    CellItem item;
                    if (CellExtensions.TryGetCellInfo(i, out item))
                    {
                        item.NumericValue = i.Value.IsNumeric ? i.Value.NumericValue : (double?)null;
                    }
                }
            }

            currentCellResult = cellref.Tag as CellItem;
            // The Tag is tried first, and TryGetCellInfo is consulted only when the Tag holds no
            // CellItem. For example, a result of 12.5 stores 12.5, while a text result, a null
            // result or an error stores null.
            if (currentCellResult != null || CellExtensions.TryGetCellInfo(cellref, out currentCellResult))
            {
                currentCellResult.NumericValue = pval != null && !pval.IsError && pval.IsNumeric ? pval.NumericValue : (double?)null;
            }
        }
        #endregion
    }
}
