using System;
using System.Data;
using System.Globalization;
using DevExpress.Data.Filtering;

namespace App
{
    /// <summary>
    /// The calculation library of the expression editor: evaluates an arithmetic expression
    /// given as text, such as "2*(3+4)".
    /// </summary>
    public sealed partial class CalcLib : IFunctionDescriptor
    {
        public string Name { get; set; } = nameof(CalcLib);

        public string FunctionCategory => Name;

        public string FunctionDescription => Localizer.Current.Translate(nameof(CalcLib));

        public string FunctionSyntax => Name + "(expression)";

        public string DisplayName => Name;

        public object Image => null;

        public string Description => FunctionDescription;

        public FunctionCategory Category => DevExpress.Data.Filtering.FunctionCategory.Math;

        public int MinOperandCount => 1;

        public int MaxOperandCount => 1;

        public bool IsValidOperandCount(int count) => count == 1;

        public bool IsValidOperandType(int operandIndex, int operandCount, Type type) => true;

        public object Evaluate(params object[] operands)
        {
            return Convert.ToDouble(new DataTable().Compute(Convert.ToString(operands[0], CultureInfo.InvariantCulture), null), CultureInfo.InvariantCulture);
        }

        public Type ResultType(params Type[] operands) => typeof(double);
    }

    /// <summary>
    /// The text library of the expression editor: joins its operands into one text.
    /// </summary>
    public sealed partial class StrLib : IFunctionDescriptor
    {
        public string Name { get; set; } = nameof(StrLib);

        public string FunctionCategory => Name;

        public string FunctionDescription => Localizer.Current.Translate(nameof(StrLib));

        public string FunctionSyntax => Name + "(text, ...)";

        public string DisplayName => Name;

        public object Image => null;

        public string Description => FunctionDescription;

        public FunctionCategory Category => DevExpress.Data.Filtering.FunctionCategory.Text;

        public int MinOperandCount => 1;

        public int MaxOperandCount => -1;

        public bool IsValidOperandCount(int count) => count >= 1;

        public bool IsValidOperandType(int operandIndex, int operandCount, Type type) => true;

        public object Evaluate(params object[] operands) => string.Concat(operands);

        public Type ResultType(params Type[] operands) => typeof(string);
    }
}
