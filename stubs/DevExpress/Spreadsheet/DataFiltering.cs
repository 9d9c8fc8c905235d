// Stand-in for the DevExpress suite: DevExpress.Data.Filtering, criteria text parsed into operators, printed back,
// visited and evaluated against an object's properties.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Filtering
{
    public enum FunctionCategory { DateTime, Logical, Math, Text, All }
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus }
    public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }
    public enum GroupOperatorType { And, Or }
    public enum FunctionOperatorType
    {
        None, Custom, Iif, IsNull, IsNullOrEmpty, Trim, Len, Substring, Upper, Lower, Concat, Contains, StartsWith, EndsWith,
        ToStr, ToInt, ToLong, ToDouble, ToDecimal, Abs, Round, Floor, Ceiling, Max, Min, Replace, Now, Today
    }

    public partial interface ICustomFunctionOperator
    {
        string Name { get; }
        object Evaluate(params object[] operands);
    }

    public partial interface ICustomFunctionOperatorBrowsable : ICustomFunctionOperator
    {
    }

    public partial interface ICustomFunctionDisplayAttributes : ICustomFunctionOperator
    {
    }

    public abstract partial class CriteriaOperator
    {
        static readonly Dictionary<string, ICustomFunctionOperator> customFunctions = new Dictionary<string, ICustomFunctionOperator>(StringComparer.OrdinalIgnoreCase);

        public static CriteriaOperator Parse(string criteria, params object[] parameters) { return CriteriaTextParser.Parse(criteria, parameters); }
        public static void RegisterCustomFunction(ICustomFunctionOperator function) { customFunctions[function.Name] = function; }
        public static ICustomFunctionOperator GetCustomFunction(string functionName)
        {
            customFunctions.TryGetValue(functionName ?? string.Empty, out var function);
            return function;
        }

        internal abstract CriteriaOperator Accept(ClientCriteriaVisitorBase visitor);
        internal abstract object Evaluate(Func<string, object> property);
        internal virtual int Precedence { get { return 9; } }
        internal abstract void Write(StringBuilder text);
        internal void WriteChild(StringBuilder text, CriteriaOperator child, bool strict = false)
        {
            bool wrap = child != null && (child.Precedence < Precedence || strict && child.Precedence == Precedence);
            if (wrap) text.Append('(');
            if (child == null) text.Append("null"); else child.Write(text);
            if (wrap) text.Append(')');
        }

        public override string ToString()
        {
            var text = new StringBuilder();
            Write(text);
            return text.ToString();
        }
    }

    public partial class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        internal override CriteriaOperator Accept(ClientCriteriaVisitorBase visitor) { return visitor.Visit(this); }
        internal override object Evaluate(Func<string, object> property) { return property(PropertyName); }
        internal override void Write(StringBuilder text) { text.Append('[').Append(PropertyName).Append(']'); }
    }

    public partial class OperandValue : CriteriaOperator
    {
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }
        internal override CriteriaOperator Accept(ClientCriteriaVisitorBase visitor) { return visitor.Visit(this); }
        internal override object Evaluate(Func<string, object> property) { return Value; }
        internal override void Write(StringBuilder text) { text.Append(CriteriaTextParser.FormatValue(Value)); }
    }

    public partial class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type)
        {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            OperatorType = type;
        }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
        internal override CriteriaOperator Accept(ClientCriteriaVisitorBase visitor) { return visitor.Visit(this); }
        internal override object Evaluate(Func<string, object> property) { return CriteriaEvaluator.Binary(OperatorType, LeftOperand.Evaluate(property), RightOperand.Evaluate(property)); }
        internal override int Precedence { get { return CriteriaTextParser.BinaryPrecedence(OperatorType); } }
        internal override void Write(StringBuilder text)
        {
            WriteChild(text, LeftOperand);
            text.Append(' ').Append(CriteriaTextParser.BinaryText(OperatorType)).Append(' ');
            WriteChild(text, RightOperand, true);
        }
    }

    public partial class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator(UnaryOperatorType type, CriteriaOperator operand) { OperatorType = type; Operand = operand; }
        public CriteriaOperator Operand { get; set; }
        public UnaryOperatorType OperatorType { get; set; }
        internal override CriteriaOperator Accept(ClientCriteriaVisitorBase visitor) { return visitor.Visit(this); }
        internal override object Evaluate(Func<string, object> property) { return CriteriaEvaluator.Unary(OperatorType, Operand.Evaluate(property)); }
        internal override int Precedence { get { return OperatorType == UnaryOperatorType.Not ? 2 : OperatorType == UnaryOperatorType.IsNull ? 3 : 8; } }
        internal override void Write(StringBuilder text)
        {
            if (OperatorType == UnaryOperatorType.IsNull)
            {
                WriteChild(text, Operand, true);
                text.Append(" Is Null");
                return;
            }
            text.Append(OperatorType == UnaryOperatorType.Not ? "Not " : OperatorType == UnaryOperatorType.Minus ? "-" : OperatorType == UnaryOperatorType.Plus ? "+" : "~");
            WriteChild(text, Operand);
        }
    }

    public partial class GroupOperator : CriteriaOperator
    {
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) { OperatorType = type; Operands = operands.ToList(); }
        public GroupOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get; }
        internal override CriteriaOperator Accept(ClientCriteriaVisitorBase visitor) { return visitor.Visit(this); }
        internal override int Precedence { get { return OperatorType == GroupOperatorType.Or ? 0 : 1; } }
        internal override object Evaluate(Func<string, object> property)
        {
            bool and = OperatorType == GroupOperatorType.And;
            foreach (var operand in Operands)
                if (CriteriaEvaluator.IsTrue(operand.Evaluate(property)) != and)
                    return !and;
            return and;
        }
        internal override void Write(StringBuilder text)
        {
            for (int i = 0; i < Operands.Count; i++)
            {
                if (i > 0) text.Append(OperatorType == GroupOperatorType.And ? " And " : " Or ");
                WriteChild(text, Operands[i], true);
            }
        }
    }

    public partial class InOperator : CriteriaOperator
    {
        public InOperator(CriteriaOperator leftOperand, IEnumerable<CriteriaOperator> operands) { LeftOperand = leftOperand; Operands = operands.ToList(); }
        public CriteriaOperator LeftOperand { get; set; }
        public List<CriteriaOperator> Operands { get; }
        internal override CriteriaOperator Accept(ClientCriteriaVisitorBase visitor) { return visitor.Visit(this); }
        internal override int Precedence { get { return 3; } }
        internal override object Evaluate(Func<string, object> property)
        {
            var value = LeftOperand.Evaluate(property);
            return Operands.Any(o => CriteriaEvaluator.IsTrue(CriteriaEvaluator.Binary(BinaryOperatorType.Equal, value, o.Evaluate(property))));
        }
        internal override void Write(StringBuilder text)
        {
            WriteChild(text, LeftOperand, true);
            text.Append(" In (");
            for (int i = 0; i < Operands.Count; i++)
            {
                if (i > 0) text.Append(", ");
                Operands[i].Write(text);
            }
            text.Append(')');
        }
    }

    public partial class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression)
        {
            TestExpression = testExpression;
            BeginExpression = beginExpression;
            EndExpression = endExpression;
        }
        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }
        internal override CriteriaOperator Accept(ClientCriteriaVisitorBase visitor) { return visitor.Visit(this); }
        internal override int Precedence { get { return 3; } }
        internal override object Evaluate(Func<string, object> property)
        {
            var value = TestExpression.Evaluate(property);
            return CriteriaEvaluator.IsTrue(CriteriaEvaluator.Binary(BinaryOperatorType.GreaterOrEqual, value, BeginExpression.Evaluate(property)))
                && CriteriaEvaluator.IsTrue(CriteriaEvaluator.Binary(BinaryOperatorType.LessOrEqual, value, EndExpression.Evaluate(property)));
        }
        internal override void Write(StringBuilder text)
        {
            WriteChild(text, TestExpression, true);
            text.Append(" Between(");
            BeginExpression.Write(text);
            text.Append(", ");
            EndExpression.Write(text);
            text.Append(')');
        }
    }

    public partial class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator(FunctionOperatorType type, IEnumerable<CriteriaOperator> operands) { OperatorType = type; Operands = operands.ToList(); }
        public FunctionOperator(string customFunctionName, IEnumerable<CriteriaOperator> operands)
            : this(FunctionOperatorType.Custom, new CriteriaOperator[] { new OperandValue(customFunctionName) }.Concat(operands)) { }
        public FunctionOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get; }
        internal override CriteriaOperator Accept(ClientCriteriaVisitorBase visitor) { return visitor.Visit(this); }
        internal override object Evaluate(Func<string, object> property)
        {
            if (OperatorType == FunctionOperatorType.Iif)
            {
                int i = 0;
                for (; i + 1 < Operands.Count; i += 2)
                    if (CriteriaEvaluator.IsTrue(Operands[i].Evaluate(property)))
                        return Operands[i + 1].Evaluate(property);
                return i < Operands.Count ? Operands[i].Evaluate(property) : null;
            }
            var values = Operands.Select(o => o.Evaluate(property)).ToArray();
            return CriteriaEvaluator.Function(OperatorType, values);
        }
        internal override void Write(StringBuilder text)
        {
            var operands = Operands.AsEnumerable();
            if (OperatorType == FunctionOperatorType.Custom)
            {
                text.Append((Operands[0] as OperandValue)?.Value);
                operands = operands.Skip(1);
            }
            else
                text.Append(OperatorType);
            text.Append('(');
            bool first = true;
            foreach (var operand in operands)
            {
                if (!first) text.Append(", ");
                first = false;
                if (operand == null) text.Append("null"); else operand.Write(text);
            }
            text.Append(')');
        }
    }

    public partial class CriteriaCompilerDescriptor
    {
        internal CriteriaCompilerDescriptor(Type type) { Type = type; }
        internal Type Type { get; }
        public static CriteriaCompilerDescriptor Get<T>() { return new CriteriaCompilerDescriptor(typeof(T)); }

        internal object GetValue(object source, string path)
        {
            object current = source;
            foreach (var name in path.Split('.'))
            {
                if (current == null)
                    return null;
                if (name == "This" || name == "^")
                    continue;
                var member = current.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (member != null)
                    current = member.GetValue(current, null);
                else
                {
                    var field = current.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (field == null)
                        throw new InvalidOperationException("Property '" + name + "' not found on " + current.GetType().Name + ".");
                    current = field.GetValue(current);
                }
            }
            return current;
        }
    }

    public static partial class CriteriaCompiler
    {
        public static Func<T, bool> ToPredicate<T>(CriteriaOperator criteria, CriteriaCompilerDescriptor descriptor)
        {
            if (ReferenceEquals(criteria, null))
                return item => true;
            return item => CriteriaEvaluator.IsTrue(criteria.Evaluate(name => descriptor.GetValue(item, name)));
        }

        public static Func<object, object> ToUntypedDelegate(CriteriaOperator criteria, CriteriaCompilerDescriptor descriptor)
        {
            if (ReferenceEquals(criteria, null))
                return item => null;
            return item => criteria.Evaluate(name => descriptor.GetValue(item, name));
        }
    }

    static class CriteriaEvaluator
    {
        internal static bool IsTrue(object value) { return value is bool b && b; }

        static bool IsNumber(object v) { return v is int || v is long || v is short || v is byte || v is sbyte || v is ushort || v is uint || v is ulong || v is double || v is float || v is decimal; }
        static bool IsIntegral(object v) { return IsNumber(v) && !(v is double || v is float || v is decimal); }

        internal static int Compare(object a, object b)
        {
            if (IsNumber(a) && IsNumber(b))
                return a is decimal || b is decimal ? Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)) : Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
            if (a is string sa && b is string sb)
                return string.CompareOrdinal(sa, sb);
            if (a is IComparable ca && b != null && a.GetType() == b.GetType())
                return ca.CompareTo(b);
            if (a is IComparable ca2 && b != null)
                return ca2.CompareTo(Convert.ChangeType(b, a.GetType(), CultureInfo.InvariantCulture));
            return string.CompareOrdinal(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        internal static object Binary(BinaryOperatorType op, object a, object b)
        {
            if (a == null || b == null)
                return op == BinaryOperatorType.Equal ? a == b : op == BinaryOperatorType.NotEqual ? a != b : (object)null;
            switch (op)
            {
                case BinaryOperatorType.Equal: return Compare(a, b) == 0;
                case BinaryOperatorType.NotEqual: return Compare(a, b) != 0;
                case BinaryOperatorType.Greater: return Compare(a, b) > 0;
                case BinaryOperatorType.Less: return Compare(a, b) < 0;
                case BinaryOperatorType.GreaterOrEqual: return Compare(a, b) >= 0;
                case BinaryOperatorType.LessOrEqual: return Compare(a, b) <= 0;
                case BinaryOperatorType.Like: return Like(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
            }
            if (op == BinaryOperatorType.Plus && (a is string || b is string))
                return Convert.ToString(a, CultureInfo.InvariantCulture) + Convert.ToString(b, CultureInfo.InvariantCulture);
            if (IsIntegral(a) && IsIntegral(b))
            {
                long x = Convert.ToInt64(a), y = Convert.ToInt64(b), r;
                switch (op)
                {
                    case BinaryOperatorType.Plus: r = x + y; break;
                    case BinaryOperatorType.Minus: r = x - y; break;
                    case BinaryOperatorType.Multiply: r = x * y; break;
                    case BinaryOperatorType.Divide: r = x / y; break;
                    case BinaryOperatorType.Modulo: r = x % y; break;
                    case BinaryOperatorType.BitwiseAnd: r = x & y; break;
                    case BinaryOperatorType.BitwiseOr: r = x | y; break;
                    default: r = x ^ y; break;
                }
                return a is long || b is long ? (object)r : (int)r;
            }
            if (a is decimal || b is decimal)
            {
                decimal x = Convert.ToDecimal(a, CultureInfo.InvariantCulture), y = Convert.ToDecimal(b, CultureInfo.InvariantCulture);
                switch (op)
                {
                    case BinaryOperatorType.Plus: return x + y;
                    case BinaryOperatorType.Minus: return x - y;
                    case BinaryOperatorType.Multiply: return x * y;
                    case BinaryOperatorType.Divide: return x / y;
                    case BinaryOperatorType.Modulo: return x % y;
                }
            }
            double p = Convert.ToDouble(a, CultureInfo.InvariantCulture), q = Convert.ToDouble(b, CultureInfo.InvariantCulture);
            switch (op)
            {
                case BinaryOperatorType.Plus: return p + q;
                case BinaryOperatorType.Minus: return p - q;
                case BinaryOperatorType.Multiply: return p * q;
                case BinaryOperatorType.Divide: return p / q;
                case BinaryOperatorType.Modulo: return p % q;
                default: throw new InvalidOperationException("Operator " + op + " needs integral operands.");
            }
        }

        static bool Like(string value, string pattern)
        {
            var regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(value, regex, System.Text.RegularExpressions.RegexOptions.Singleline);
        }

        internal static object Unary(UnaryOperatorType op, object value)
        {
            switch (op)
            {
                case UnaryOperatorType.IsNull: return value == null;
                case UnaryOperatorType.Not: return value == null ? null : (object)!IsTrue(value);
                case UnaryOperatorType.Plus: return value;
                case UnaryOperatorType.Minus: return value == null ? null : Binary(BinaryOperatorType.Minus, value is decimal ? 0m : IsIntegral(value) ? (object)0 : 0d, value);
                default: return value == null ? null : (object)~Convert.ToInt64(value);
            }
        }

        internal static object Function(FunctionOperatorType type, object[] v)
        {
            string S(int i) { return i < v.Length ? Convert.ToString(v[i], CultureInfo.InvariantCulture) : null; }
            switch (type)
            {
                case FunctionOperatorType.Custom:
                    var function = CriteriaOperator.GetCustomFunction(S(0)) ?? throw new InvalidOperationException("Unknown function " + S(0) + ".");
                    return function.Evaluate(v.Skip(1).ToArray());
                case FunctionOperatorType.IsNull: return v.Length == 1 ? v[0] == null : (object)(v[0] ?? v[1]);
                case FunctionOperatorType.IsNullOrEmpty: return string.IsNullOrEmpty(S(0));
                case FunctionOperatorType.Trim: return S(0)?.Trim();
                case FunctionOperatorType.Len: return S(0)?.Length;
                case FunctionOperatorType.Substring: return v[0] == null ? null : v.Length > 2 ? S(0).Substring(Convert.ToInt32(v[1]), Convert.ToInt32(v[2])) : S(0).Substring(Convert.ToInt32(v[1]));
                case FunctionOperatorType.Upper: return S(0)?.ToUpper(CultureInfo.CurrentCulture);
                case FunctionOperatorType.Lower: return S(0)?.ToLower(CultureInfo.CurrentCulture);
                case FunctionOperatorType.Concat: return string.Concat(v.Select(x => Convert.ToString(x, CultureInfo.InvariantCulture)));
                case FunctionOperatorType.Contains: return v[0] == null || v[1] == null ? null : (object)S(0).Contains(S(1));
                case FunctionOperatorType.StartsWith: return v[0] == null || v[1] == null ? null : (object)S(0).StartsWith(S(1), StringComparison.Ordinal);
                case FunctionOperatorType.EndsWith: return v[0] == null || v[1] == null ? null : (object)S(0).EndsWith(S(1), StringComparison.Ordinal);
                case FunctionOperatorType.Replace: return S(0)?.Replace(S(1), S(2));
                case FunctionOperatorType.ToStr: return S(0);
                case FunctionOperatorType.ToInt: return v[0] == null ? null : (object)Convert.ToInt32(v[0], CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToLong: return v[0] == null ? null : (object)Convert.ToInt64(v[0], CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToDouble: return v[0] == null ? null : (object)Convert.ToDouble(v[0], CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToDecimal: return v[0] == null ? null : (object)Convert.ToDecimal(v[0], CultureInfo.InvariantCulture);
                case FunctionOperatorType.Abs: return v[0] == null ? null : v[0] is decimal d ? Math.Abs(d) : IsIntegral(v[0]) ? (object)Math.Abs(Convert.ToInt64(v[0])) : Math.Abs(Convert.ToDouble(v[0]));
                case FunctionOperatorType.Round: return v[0] == null ? null : v[0] is decimal m ? Math.Round(m, v.Length > 1 ? Convert.ToInt32(v[1]) : 0) : (object)Math.Round(Convert.ToDouble(v[0]), v.Length > 1 ? Convert.ToInt32(v[1]) : 0);
                case FunctionOperatorType.Floor: return v[0] == null ? null : (object)Math.Floor(Convert.ToDouble(v[0]));
                case FunctionOperatorType.Ceiling: return v[0] == null ? null : (object)Math.Ceiling(Convert.ToDouble(v[0]));
                case FunctionOperatorType.Max: return v[0] == null || v[1] == null ? null : Compare(v[0], v[1]) >= 0 ? v[0] : v[1];
                case FunctionOperatorType.Min: return v[0] == null || v[1] == null ? null : Compare(v[0], v[1]) <= 0 ? v[0] : v[1];
                case FunctionOperatorType.Now: return DateTime.Now;
                case FunctionOperatorType.Today: return DateTime.Today;
                default: throw new InvalidOperationException("Function " + type + " is not supported.");
            }
        }
    }

    sealed class CriteriaTextParser
    {
        readonly string text;
        readonly object[] parameters;
        int pos, parameterIndex;

        CriteriaTextParser(string text, object[] parameters) { this.text = text; this.parameters = parameters ?? new object[0]; }

        internal static CriteriaOperator Parse(string text, object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            var parser = new CriteriaTextParser(text, parameters);
            var result = parser.ParseOr();
            parser.SkipSpace();
            if (parser.pos < text.Length)
                throw parser.Error();
            return result;
        }

        Exception Error() { return new CriteriaParserException("Syntax error at position " + pos + " in criteria: " + text); }

        void SkipSpace() { while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++; }

        bool Symbol(string symbol)
        {
            SkipSpace();
            if (string.CompareOrdinal(text, pos, symbol, 0, symbol.Length) != 0)
                return false;
            pos += symbol.Length;
            return true;
        }

        bool Word(string word)
        {
            SkipSpace();
            if (pos + word.Length > text.Length || string.Compare(text, pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0)
                return false;
            if (pos + word.Length < text.Length && (char.IsLetterOrDigit(text[pos + word.Length]) || text[pos + word.Length] == '_'))
                return false;
            pos += word.Length;
            return true;
        }

        void Expect(string symbol) { if (!Symbol(symbol)) throw Error(); }

        CriteriaOperator ParseOr()
        {
            var left = ParseAnd();
            var operands = new List<CriteriaOperator> { left };
            while (Word("Or") || Symbol("||"))
                operands.Add(ParseAnd());
            return operands.Count == 1 ? left : new GroupOperator(GroupOperatorType.Or, operands.ToArray());
        }

        CriteriaOperator ParseAnd()
        {
            var left = ParseNot();
            var operands = new List<CriteriaOperator> { left };
            while (Word("And") || Symbol("&&"))
                operands.Add(ParseNot());
            return operands.Count == 1 ? left : new GroupOperator(GroupOperatorType.And, operands.ToArray());
        }

        CriteriaOperator ParseNot()
        {
            if (Word("Not") || SymbolNotFollowedBy("!", '='))
                return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            return ParseComparison();
        }

        bool SymbolNotFollowedBy(string symbol, char next)
        {
            SkipSpace();
            if (pos + 1 < text.Length && text[pos + 1] == next)
                return false;
            return Symbol(symbol);
        }

        CriteriaOperator ParseComparison()
        {
            var left = ParseBitwise();
            while (true)
            {
                BinaryOperatorType? op = null;
                if (Symbol("==") || Symbol("=")) op = BinaryOperatorType.Equal;
                else if (Symbol("<>") || Symbol("!=")) op = BinaryOperatorType.NotEqual;
                else if (Symbol("<=")) op = BinaryOperatorType.LessOrEqual;
                else if (Symbol(">=")) op = BinaryOperatorType.GreaterOrEqual;
                else if (Symbol("<")) op = BinaryOperatorType.Less;
                else if (Symbol(">")) op = BinaryOperatorType.Greater;
                else if (Word("Like")) op = BinaryOperatorType.Like;
                if (op != null)
                {
                    left = new BinaryOperator(left, ParseBitwise(), op.Value);
                    continue;
                }
                int start = pos;
                if (Word("Is"))
                {
                    bool not = Word("Not");
                    if (!Word("Null")) { pos = start; return left; }
                    left = new UnaryOperator(UnaryOperatorType.IsNull, left);
                    if (not) left = new UnaryOperator(UnaryOperatorType.Not, left);
                    continue;
                }
                bool negate = Word("Not");
                if (Word("In"))
                {
                    Expect("(");
                    var items = new List<CriteriaOperator>();
                    if (!Symbol(")"))
                    {
                        do items.Add(ParseOr()); while (Symbol(","));
                        Expect(")");
                    }
                    left = new InOperator(left, items);
                }
                else if (Word("Between"))
                {
                    Expect("(");
                    var begin = ParseOr();
                    Expect(",");
                    var end = ParseOr();
                    Expect(")");
                    left = new BetweenOperator(left, begin, end);
                }
                else
                {
                    pos = start;
                    return left;
                }
                if (negate) left = new UnaryOperator(UnaryOperatorType.Not, left);
            }
        }

        CriteriaOperator ParseBitwise()
        {
            var left = ParseAdditive();
            while (true)
            {
                if (SymbolNotFollowedBy("&", '&')) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.BitwiseAnd);
                else if (SymbolNotFollowedBy("|", '|')) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.BitwiseOr);
                else if (Symbol("^")) left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.BitwiseXor);
                else return left;
            }
        }

        CriteriaOperator ParseAdditive()
        {
            var left = ParseMultiplicative();
            while (true)
            {
                if (Symbol("+")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Plus);
                else if (Symbol("-")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Minus);
                else return left;
            }
        }

        CriteriaOperator ParseMultiplicative()
        {
            var left = ParseUnary();
            while (true)
            {
                if (Symbol("*")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Multiply);
                else if (Symbol("/")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Divide);
                else if (Symbol("%")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Modulo);
                else return left;
            }
        }

        CriteriaOperator ParseUnary()
        {
            if (Symbol("-"))
            {
                var operand = ParseUnary();
                if (operand is OperandValue value && value.Value != null && IsNumeric(value.Value))
                    return new OperandValue(CriteriaEvaluator.Unary(UnaryOperatorType.Minus, value.Value));
                return new UnaryOperator(UnaryOperatorType.Minus, operand);
            }
            if (Symbol("+")) return new UnaryOperator(UnaryOperatorType.Plus, ParseUnary());
            if (Symbol("~")) return new UnaryOperator(UnaryOperatorType.BitwiseNot, ParseUnary());
            return ParsePrimary();
        }

        static bool IsNumeric(object v) { return v is int || v is long || v is double || v is decimal || v is float; }

        CriteriaOperator ParsePrimary()
        {
            SkipSpace();
            if (pos >= text.Length)
                throw Error();
            char c = text[pos];
            if (c == '(')
            {
                pos++;
                var inner = ParseOr();
                Expect(")");
                return inner;
            }
            if (c == '[')
            {
                int end = text.IndexOf(']', pos);
                if (end < 0) throw Error();
                var name = text.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                return new OperandProperty(name);
            }
            if (c == '\'')
            {
                var value = new StringBuilder();
                pos++;
                while (true)
                {
                    if (pos >= text.Length) throw Error();
                    if (text[pos] == '\'')
                    {
                        if (pos + 1 < text.Length && text[pos + 1] == '\'') { value.Append('\''); pos += 2; continue; }
                        pos++;
                        break;
                    }
                    value.Append(text[pos++]);
                }
                if (value.Length == 1 && pos < text.Length && text[pos] == 'c') { pos++; return new OperandValue(value[0]); }
                return new OperandValue(value.ToString());
            }
            if (c == '#')
            {
                int end = text.IndexOf('#', pos + 1);
                if (end < 0) throw Error();
                var date = DateTime.Parse(text.Substring(pos + 1, end - pos - 1), CultureInfo.InvariantCulture);
                pos = end + 1;
                return new OperandValue(date);
            }
            if (c == '?')
            {
                pos++;
                var value = parameterIndex < parameters.Length ? parameters[parameterIndex] : null;
                parameterIndex++;
                return new OperandValue(value);
            }
            if (char.IsDigit(c) || c == '.' && pos + 1 < text.Length && char.IsDigit(text[pos + 1]))
                return new OperandValue(ParseNumber());
            if (char.IsLetter(c) || c == '_' || c == '^')
            {
                int start = pos;
                while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '.' || text[pos] == '^'))
                    pos++;
                var name = text.Substring(start, pos - start);
                SkipSpace();
                if (pos < text.Length && text[pos] == '(')
                {
                    pos++;
                    var args = new List<CriteriaOperator>();
                    if (!Symbol(")"))
                    {
                        do args.Add(ParseOr()); while (Symbol(","));
                        Expect(")");
                    }
                    if (Enum.TryParse(name, true, out FunctionOperatorType type) && type != FunctionOperatorType.None && type != FunctionOperatorType.Custom)
                        return new FunctionOperator(type, args);
                    return new FunctionOperator(name, args);
                }
                switch (name.ToLowerInvariant())
                {
                    case "true": return new OperandValue(true);
                    case "false": return new OperandValue(false);
                    case "null": return new OperandValue(null);
                }
                return new OperandProperty(name);
            }
            throw Error();
        }

        object ParseNumber()
        {
            int start = pos;
            while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
                pos++;
            if (pos < text.Length && (text[pos] == 'e' || text[pos] == 'E') && pos + 1 < text.Length && (char.IsDigit(text[pos + 1]) || text[pos + 1] == '-' || text[pos + 1] == '+'))
            {
                pos += 2;
                while (pos < text.Length && char.IsDigit(text[pos])) pos++;
            }
            var number = text.Substring(start, pos - start);
            char suffix = pos < text.Length ? char.ToLowerInvariant(text[pos]) : '\0';
            switch (suffix)
            {
                case 'm': pos++; return decimal.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture);
                case 'f': pos++; return float.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture);
                case 'd': pos++; return double.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture);
                case 'l': pos++; return long.Parse(number, CultureInfo.InvariantCulture);
            }
            if (number.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0)
                return double.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture);
            return int.TryParse(number, NumberStyles.None, CultureInfo.InvariantCulture, out int i) ? (object)i : long.Parse(number, CultureInfo.InvariantCulture);
        }

        internal static string FormatValue(object value)
        {
            switch (value)
            {
                case null: return "null";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case char ch: return "'" + (ch == '\'' ? "''" : ch.ToString()) + "'c";
                case bool b: return b ? "True" : "False";
                case DateTime t: return "#" + t.ToString(t.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
                case decimal m: return m.ToString(CultureInfo.InvariantCulture) + "m";
                case float f: return f.ToString("R", CultureInfo.InvariantCulture) + "f";
                case long l: return l.ToString(CultureInfo.InvariantCulture) + "L";
                case double d:
                    var text = d.ToString("R", CultureInfo.InvariantCulture);
                    return text.IndexOfAny(new[] { '.', 'E' }) >= 0 ? text : text + ".0";
                case IFormattable f2: return f2.ToString(null, CultureInfo.InvariantCulture);
                default: return "'" + value.ToString().Replace("'", "''") + "'";
            }
        }

        internal static int BinaryPrecedence(BinaryOperatorType type)
        {
            switch (type)
            {
                case BinaryOperatorType.Multiply: case BinaryOperatorType.Divide: case BinaryOperatorType.Modulo: return 6;
                case BinaryOperatorType.Plus: case BinaryOperatorType.Minus: return 5;
                case BinaryOperatorType.BitwiseAnd: case BinaryOperatorType.BitwiseOr: case BinaryOperatorType.BitwiseXor: return 4;
                default: return 3;
            }
        }

        internal static string BinaryText(BinaryOperatorType type)
        {
            switch (type)
            {
                case BinaryOperatorType.Equal: return "=";
                case BinaryOperatorType.NotEqual: return "<>";
                case BinaryOperatorType.Greater: return ">";
                case BinaryOperatorType.Less: return "<";
                case BinaryOperatorType.LessOrEqual: return "<=";
                case BinaryOperatorType.GreaterOrEqual: return ">=";
                case BinaryOperatorType.Like: return "Like";
                case BinaryOperatorType.BitwiseAnd: return "&";
                case BinaryOperatorType.BitwiseOr: return "|";
                case BinaryOperatorType.BitwiseXor: return "^";
                case BinaryOperatorType.Divide: return "/";
                case BinaryOperatorType.Modulo: return "%";
                case BinaryOperatorType.Multiply: return "*";
                case BinaryOperatorType.Plus: return "+";
                default: return "-";
            }
        }
    }

    public partial class CriteriaParserException : Exception
    {
        public CriteriaParserException(string message) : base(message) { }
    }
}

namespace DevExpress.Data.Filtering.Helpers
{
    // Walks a criteria tree; an operator whose operands come back changed is rebuilt, otherwise it is returned as it is.
    public abstract partial class ClientCriteriaVisitorBase
    {
        public CriteriaOperator Process(CriteriaOperator input) { return ReferenceEquals(input, null) ? null : input.Accept(this); }

        protected internal virtual CriteriaOperator Visit(OperandProperty theOperand) { return theOperand; }
        protected internal virtual CriteriaOperator Visit(OperandValue theOperand) { return theOperand; }

        protected internal virtual CriteriaOperator Visit(BinaryOperator theOperator)
        {
            var left = Process(theOperator.LeftOperand);
            var right = Process(theOperator.RightOperand);
            return ReferenceEquals(left, theOperator.LeftOperand) && ReferenceEquals(right, theOperator.RightOperand) ? theOperator : new BinaryOperator(left, right, theOperator.OperatorType);
        }

        protected internal virtual CriteriaOperator Visit(UnaryOperator theOperator)
        {
            var operand = Process(theOperator.Operand);
            return ReferenceEquals(operand, theOperator.Operand) ? theOperator : new UnaryOperator(theOperator.OperatorType, operand);
        }

        protected internal virtual CriteriaOperator Visit(GroupOperator theOperator)
        {
            var operands = theOperator.Operands.Select(Process).ToList();
            return operands.SequenceEqual(theOperator.Operands) ? theOperator : new GroupOperator(theOperator.OperatorType, operands.ToArray());
        }

        protected internal virtual CriteriaOperator Visit(InOperator theOperator)
        {
            var left = Process(theOperator.LeftOperand);
            var operands = theOperator.Operands.Select(Process).ToList();
            return ReferenceEquals(left, theOperator.LeftOperand) && operands.SequenceEqual(theOperator.Operands) ? theOperator : new InOperator(left, operands);
        }

        protected internal virtual CriteriaOperator Visit(BetweenOperator theOperator)
        {
            var test = Process(theOperator.TestExpression);
            var begin = Process(theOperator.BeginExpression);
            var end = Process(theOperator.EndExpression);
            return ReferenceEquals(test, theOperator.TestExpression) && ReferenceEquals(begin, theOperator.BeginExpression) && ReferenceEquals(end, theOperator.EndExpression)
                ? theOperator : new BetweenOperator(test, begin, end);
        }

        protected internal virtual CriteriaOperator Visit(FunctionOperator theOperator)
        {
            var operands = theOperator.Operands.Select(Process).ToList();
            return operands.SequenceEqual(theOperator.Operands) ? theOperator : new FunctionOperator(theOperator.OperatorType, operands);
        }
    }
}
