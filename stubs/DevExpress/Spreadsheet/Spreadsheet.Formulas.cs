// Stand-in for the DevExpress suite: DevExpress.Spreadsheet.Formulas, formulas parsed by ClosedXML.Parser into an expression tree;
// calls of registered custom functions are evaluated, other built-in functions give #NAME?.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ClosedXML.Parser;
using DevExpress.Spreadsheet.Functions;

namespace DevExpress.Spreadsheet.Formulas
{
    public partial class ExpressionContext
    {
        public ExpressionContext(int column, int row, Worksheet sheet)
        {
            Column = column;
            Row = row;
            Sheet = sheet;
        }
        public int Column { get; }
        public int Row { get; }
        public Worksheet Sheet { get; }
    }

    public partial class ParsedExpression
    {
        internal ParsedExpression(Expression expression, string text) { Expression = expression; Text = text; }
        public Expression Expression { get; }
        internal string Text { get; }
        public override string ToString() { return Text; }
    }

    public partial class FormulaEngine
    {
        readonly Workbook workbook;
        internal FormulaEngine(Workbook workbook) { this.workbook = workbook; }

        public ParsedExpression Parse(string formula)
        {
            var text = formula.StartsWith("=") ? formula.Substring(1) : formula;
            try
            {
                var node = FormulaParser<object, Expression, ParseContext>.CellFormulaA1(text, new ParseContext(workbook), AstFactory.Instance);
                return new ParsedExpression(node, "=" + text);
            }
            catch (Exception ex) when (ex is ParsingException || ex is NotSupportedException)
            {
                throw new ArgumentException("Invalid formula: " + formula, ex);
            }
        }

        public ParameterValue Evaluate(string formula, ExpressionContext context)
        {
            var parsed = Parse(formula);
            var sheet = context.Sheet ?? workbook.Worksheets.ActiveWorksheet;
            var evaluation = new EvaluationContext(workbook, sheet, context.Row, context.Column);
            return new ParameterValue(FormulaCalculator.Scalar(parsed.Expression.Evaluate(evaluation)));
        }
    }

    sealed class ParseContext
    {
        internal ParseContext(Workbook workbook) { Workbook = workbook; }
        internal readonly Workbook Workbook;
        internal List<(SymbolRange range, string sheet, ReferenceArea area)> References;
    }

    // Moves the row references of a formula that point at or below an inserted or removed block of rows;
    // a reference into removed rows becomes #REF!.
    static class RowShifter
    {
        internal static string Shift(string formula, Cell cell, string changedSheet, int start, int count)
        {
            var text = formula.Substring(1);
            var context = new ParseContext(cell.Worksheet.Workbook) { References = new List<(SymbolRange, string, ReferenceArea)>() };
            FormulaParser<object, Expression, ParseContext>.CellFormulaA1(text, context, AstFactory.Instance);
            foreach (var reference in context.References.OrderByDescending(r => r.range.Start))
            {
                if (!string.Equals(reference.sheet ?? cell.Worksheet.Name, changedSheet, StringComparison.OrdinalIgnoreCase) || reference.area.First.RowType == ReferenceAxisType.None)
                    continue;
                var token = text.Substring(reference.range.Start, reference.range.Length);
                var moved = Move(reference.area, start + 1, count);
                var replacement = moved == null ? "#REF!" : token.Substring(0, token.LastIndexOf('!') + 1) + moved.Value.GetDisplayStringA1();
                text = text.Substring(0, reference.range.Start) + replacement + text.Substring(reference.range.End);
            }
            return "=" + text;
        }

        static ReferenceArea? Move(ReferenceArea area, int start, int count)
        {
            var first = area.First;
            bool single = area.Second.RowType == ReferenceAxisType.None && area.Second.ColumnType == ReferenceAxisType.None;
            var second = single ? first : area.Second;
            int top = first.RowValue, bottom = second.RowValue;
            if (count > 0)
            {
                top += top >= start ? count : 0;
                bottom += bottom >= start ? count : 0;
            }
            else
            {
                int end = start - count;
                if (top >= start && bottom < end)
                    return null;
                top = top < start ? top : top >= end ? top + count : start;
                bottom = bottom < start ? bottom : bottom >= end ? bottom + count : start - 1;
            }
            var newFirst = new RowCol(first.RowType, top, first.ColumnType, first.ColumnValue, first.Style);
            return single ? new ReferenceArea(newFirst) : new ReferenceArea(newFirst, new RowCol(second.RowType, bottom, second.ColumnType, second.ColumnValue, second.Style));
        }
    }

    public abstract partial class Expression
    {
        public abstract void Visit(ExpressionVisitor visitor);
        public void Accept(ExpressionVisitor visitor) { Visit(visitor); }
        internal abstract object Evaluate(EvaluationContext context);
    }

    public partial class ConstantExpression : Expression
    {
        public ConstantExpression(CellValue value) { Value = value; }
        public CellValue Value { get; }
        public override void Visit(ExpressionVisitor visitor) { visitor.Visit(this); }
        internal override object Evaluate(EvaluationContext context) { return Value.Raw; }
    }

    public partial class FunctionExpression : Expression
    {
        public FunctionExpression(IFunction function, IList<Expression> innerExpressions)
        {
            Function = function;
            InnerExpressions = innerExpressions;
        }
        public IFunction Function { get; }
        public IList<Expression> InnerExpressions { get; }
        public override void Visit(ExpressionVisitor visitor) { visitor.Visit(this); }

        internal override object Evaluate(EvaluationContext context)
        {
            var custom = Function as ICustomFunction;
            if (custom == null)
                return CellValue.ErrorName.Raw;
            var arguments = new List<ParameterValue>();
            foreach (var inner in InnerExpressions)
            {
                var value = inner.Evaluate(context);
                arguments.Add(value is CellRange range && range.RowCount * range.ColumnCount > 1 ? new ParameterValue(range) : new ParameterValue(FormulaCalculator.Scalar(value)));
            }
            try
            {
                var result = custom.Evaluate(arguments, context);
                return result == null ? null : result.Range != null ? (object)result.Range : result.Raw;
            }
            catch (Exception)
            {
                return CellValue.ErrorInvalidValueInFunction.Raw;
            }
        }
    }

    public partial class ExpressionVisitor
    {
        public virtual void Visit(ConstantExpression expression) { }
        public virtual void Visit(FunctionExpression expression)
        {
            foreach (var inner in expression.InnerExpressions)
                inner.Visit(this);
        }
    }

    sealed class ReferenceExpression : Expression
    {
        readonly string sheetName;
        readonly int top, left, bottom, right;
        internal ReferenceExpression(string sheetName, ReferenceArea area)
        {
            this.sheetName = sheetName;
            top = area.First.RowType == ReferenceAxisType.None ? 0 : area.First.RowValue - 1;
            left = area.First.ColumnType == ReferenceAxisType.None ? 0 : area.First.ColumnValue - 1;
            var second = area.Second.RowType == ReferenceAxisType.None && area.Second.ColumnType == ReferenceAxisType.None ? area.First : area.Second;
            bottom = second.RowType == ReferenceAxisType.None ? CellRange.MaxRow : second.RowValue - 1;
            right = second.ColumnType == ReferenceAxisType.None ? CellRange.MaxColumn : second.ColumnValue - 1;
        }
        public override void Visit(ExpressionVisitor visitor) { }
        internal override object Evaluate(EvaluationContext context)
        {
            var sheet = sheetName == null ? context.Sheet : context.Sheet.Workbook.Worksheets.Find(sheetName);
            if (sheet == null)
                return CellValue.ErrorReference.Raw;
            return new CellRange(sheet, top, left, bottom, right);
        }
    }

    sealed class OperatorExpression : Expression
    {
        readonly string op;
        readonly Expression[] operands;
        internal OperatorExpression(string op, params Expression[] operands) { this.op = op; this.operands = operands; }
        public override void Visit(ExpressionVisitor visitor)
        {
            foreach (var operand in operands)
                operand.Visit(visitor);
        }
        internal override object Evaluate(EvaluationContext context)
        {
            var values = operands.Select(o => FormulaCalculator.Scalar(o.Evaluate(context))).ToArray();
            return FormulaCalculator.Apply(op, values);
        }
    }

    static class FormulaCalculator
    {
        internal static object Scalar(object value)
        {
            if (value is CellRange range)
                return range.Worksheet.GetCell(range.TopRowIndex, range.LeftColumnIndex).Value.Raw;
            return value;
        }

        static bool TryNumber(object value, out double number, out object error)
        {
            error = null;
            number = 0;
            switch (value)
            {
                case null: return true;
                case double d: number = d; return true;
                case bool b: number = b ? 1 : 0; return true;
                case DateTime t: number = t.ToOADate(); return true;
                case string s when double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out number): return true;
                case ErrorValueInfo _: error = value; return false;
                default: error = CellValue.ErrorInvalidValueInFunction.Raw; return false;
            }
        }

        internal static object Apply(string op, object[] values)
        {
            var error = values.FirstOrDefault(v => v is ErrorValueInfo);
            if (error != null)
                return error;
            if (op == "&")
                return string.Concat(values.Select(v => ValueText.Format(v)));
            if (op == "=" || op == "<>" || op == "<" || op == ">" || op == "<=" || op == ">=")
            {
                int c = Compare(values[0], values[1]);
                switch (op)
                {
                    case "=": return c == 0;
                    case "<>": return c != 0;
                    case "<": return c < 0;
                    case ">": return c > 0;
                    case "<=": return c <= 0;
                    default: return c >= 0;
                }
            }
            var numbers = new double[values.Length];
            for (int i = 0; i < values.Length; i++)
                if (!TryNumber(values[i], out numbers[i], out var bad))
                    return bad;
            double result;
            switch (op)
            {
                case "+": result = numbers[0] + numbers[1]; break;
                case "-": result = numbers[0] - numbers[1]; break;
                case "*": result = numbers[0] * numbers[1]; break;
                case "/": if (numbers[1] == 0) return CellValue.ErrorDivisionByZero.Raw; result = numbers[0] / numbers[1]; break;
                case "^": result = Math.Pow(numbers[0], numbers[1]); break;
                case "neg": result = -numbers[0]; break;
                case "%": result = numbers[0] / 100; break;
                default: result = numbers[0]; break;
            }
            return double.IsNaN(result) || double.IsInfinity(result) ? CellValue.ErrorInvalidValueInFunction.Raw : result;
        }

        static int Compare(object a, object b)
        {
            if (a is string || b is string)
                return string.Compare(ValueText.Format(a), ValueText.Format(b), StringComparison.CurrentCultureIgnoreCase);
            TryNumber(a, out var x, out _);
            TryNumber(b, out var y, out _);
            return x.CompareTo(y);
        }
    }

    sealed class BuiltInFunction : IFunction
    {
        internal BuiltInFunction(string name) { Name = name; }
        public string Name { get; }
    }

    sealed class AstFactory : IAstFactory<object, Expression, ParseContext>
    {
        internal static readonly AstFactory Instance = new AstFactory();
        static Expression Constant(object raw) { return new ConstantExpression(new CellValue(raw)); }
        static object Error(ReadOnlySpan<char> name)
        {
            var text = name.ToString().ToUpperInvariant();
            foreach (var e in new[] { CellValue.ErrorReference, CellValue.ErrorInvalidValueInFunction, CellValue.ErrorValueNotAvailable, CellValue.ErrorName, CellValue.ErrorDivisionByZero })
                if (e.ErrorValue.Name == text)
                    return e.Raw;
            return new ErrorValueInfo(text);
        }
        static Expression Call(ParseContext ctx, string name, IReadOnlyList<Expression> args)
        {
            var bare = name.StartsWith("_xlfn.", StringComparison.OrdinalIgnoreCase) ? name.Substring(6) : name;
            IFunction function = ctx.Workbook.CustomFunctions.Find(bare) ?? (IFunction)new BuiltInFunction(bare.ToUpperInvariant());
            return new FunctionExpression(function, args.ToList());
        }
        static Exception Unsupported() { return new NotSupportedException("Unsupported formula element."); }

        public object LogicalValue(ParseContext ctx, SymbolRange range, bool value) { return value; }
        public object NumberValue(ParseContext ctx, SymbolRange range, double value) { return value; }
        public object TextValue(ParseContext ctx, SymbolRange range, string text) { return text; }
        public object ErrorValue(ParseContext ctx, SymbolRange range, ReadOnlySpan<char> error) { return Error(error); }
        public Expression ArrayNode(ParseContext ctx, SymbolRange range, int rows, int columns, IReadOnlyList<object> elements) { return Constant(elements.Count > 0 ? elements[0] : null); }
        public Expression BlankNode(ParseContext ctx, SymbolRange range) { return Constant(null); }
        public Expression LogicalNode(ParseContext ctx, SymbolRange range, bool value) { return Constant(value); }
        public Expression ErrorNode(ParseContext ctx, SymbolRange range, ReadOnlySpan<char> error) { return Constant(Error(error)); }
        public Expression NumberNode(ParseContext ctx, SymbolRange range, double value) { return Constant(value); }
        public Expression TextNode(ParseContext ctx, SymbolRange range, string text) { return Constant(text); }
        static Expression Ref(ParseContext ctx, SymbolRange range, string sheet, ReferenceArea reference)
        {
            ctx.References?.Add((range, sheet, reference));
            return new ReferenceExpression(sheet, reference);
        }
        public Expression Reference(ParseContext ctx, SymbolRange range, ReferenceArea reference) { return Ref(ctx, range, null, reference); }
        public Expression SheetReference(ParseContext ctx, SymbolRange range, string sheet, ReferenceArea reference) { return Ref(ctx, range, sheet, reference); }
        public Expression BangReference(ParseContext ctx, SymbolRange range, ReferenceArea reference) { return Ref(ctx, range, null, reference); }
        public Expression Reference3D(ParseContext ctx, SymbolRange range, string firstSheet, string lastSheet, ReferenceArea reference) { return Ref(ctx, range, firstSheet, reference); }
        public Expression ExternalSheetReference(ParseContext ctx, SymbolRange range, int workbookIndex, string sheet, ReferenceArea reference) { throw Unsupported(); }
        public Expression ExternalReference3D(ParseContext ctx, SymbolRange range, int workbookIndex, string firstSheet, string lastSheet, ReferenceArea reference) { throw Unsupported(); }
        public Expression Function(ParseContext ctx, SymbolRange range, ReadOnlySpan<char> functionName, IReadOnlyList<Expression> arguments) { return Call(ctx, functionName.ToString(), arguments); }
        public Expression Function(ParseContext ctx, SymbolRange range, string sheetName, ReadOnlySpan<char> functionName, IReadOnlyList<Expression> arguments) { return Call(ctx, functionName.ToString(), arguments); }
        public Expression ExternalFunction(ParseContext ctx, SymbolRange range, int workbookIndex, string sheetName, ReadOnlySpan<char> functionName, IReadOnlyList<Expression> arguments) { throw Unsupported(); }
        public Expression ExternalFunction(ParseContext ctx, SymbolRange range, int workbookIndex, ReadOnlySpan<char> functionName, IReadOnlyList<Expression> arguments) { throw Unsupported(); }
        public Expression CellFunction(ParseContext ctx, SymbolRange range, RowCol cell, IReadOnlyList<Expression> arguments) { throw Unsupported(); }
        public Expression StructureReference(ParseContext ctx, SymbolRange range, StructuredReferenceArea area, string firstColumn, string lastColumn) { throw Unsupported(); }
        public Expression StructureReference(ParseContext ctx, SymbolRange range, string table, StructuredReferenceArea area, string firstColumn, string lastColumn) { throw Unsupported(); }
        public Expression ExternalStructureReference(ParseContext ctx, SymbolRange range, int workbookIndex, string table, StructuredReferenceArea area, string firstColumn, string lastColumn) { throw Unsupported(); }
        public Expression Name(ParseContext ctx, SymbolRange range, string name) { return Constant(CellValue.ErrorName.Raw); }
        public Expression SheetName(ParseContext ctx, SymbolRange range, string sheet, string name) { return Constant(CellValue.ErrorName.Raw); }
        public Expression BangName(ParseContext ctx, SymbolRange range, string name) { return Constant(CellValue.ErrorName.Raw); }
        public Expression ExternalName(ParseContext ctx, SymbolRange range, int workbookIndex, string name) { throw Unsupported(); }
        public Expression ExternalSheetName(ParseContext ctx, SymbolRange range, int workbookIndex, string sheet, string name) { throw Unsupported(); }
        public Expression Nested(ParseContext ctx, SymbolRange range, Expression node) { return node; }

        public Expression BinaryNode(ParseContext ctx, SymbolRange range, BinaryOperation operation, Expression leftNode, Expression rightNode)
        {
            string op;
            switch (operation)
            {
                case BinaryOperation.Concat: op = "&"; break;
                case BinaryOperation.Addition: op = "+"; break;
                case BinaryOperation.Subtraction: op = "-"; break;
                case BinaryOperation.Multiplication: op = "*"; break;
                case BinaryOperation.Division: op = "/"; break;
                case BinaryOperation.Power: op = "^"; break;
                case BinaryOperation.GreaterOrEqualThan: op = ">="; break;
                case BinaryOperation.LessOrEqualThan: op = "<="; break;
                case BinaryOperation.LessThan: op = "<"; break;
                case BinaryOperation.GreaterThan: op = ">"; break;
                case BinaryOperation.NotEqual: op = "<>"; break;
                case BinaryOperation.Equal: op = "="; break;
                default: throw Unsupported();
            }
            return new OperatorExpression(op, leftNode, rightNode);
        }

        public Expression Unary(ParseContext ctx, SymbolRange range, UnaryOperation operation, Expression node)
        {
            switch (operation)
            {
                case UnaryOperation.Minus: return new OperatorExpression("neg", node);
                case UnaryOperation.Percent: return new OperatorExpression("%", node);
                default: return node;
            }
        }
    }
}
