// Stand-in for the DevExpress suite: DevExpress.Spreadsheet.Functions, the custom function contract and its values.
using System;
using System.Collections.Generic;

namespace DevExpress.Spreadsheet.Functions
{
    public enum ParameterType { Value, Number, String, Reference, Array, Any }
    public enum ParameterAttributes { None, Optional, Required, IsRequired = Required }

    public partial interface IFunction
    {
        string Name { get; }
    }

    public partial interface ICustomFunction : IFunction
    {
        ParameterValue Evaluate(IList<ParameterValue> parameters, EvaluationContext context);
    }

    public partial class ParameterInfo
    {
        public ParameterInfo(ParameterType type, ParameterAttributes attributes)
        {
            Type = type;
            Attributes = attributes;
        }
        public ParameterType Type { get; }
        public ParameterAttributes Attributes { get; }
    }

    public partial class EvaluationContext
    {
        internal EvaluationContext(Workbook workbook, Worksheet sheet, int row, int column)
        {
            Workbook = workbook;
            Sheet = sheet;
            Row = row;
            Column = column;
        }
        public IWorkbook Workbook { get; }
        public Worksheet Sheet { get; }
        public int Row { get; }
        public int Column { get; }
    }

    public partial class ParameterValue
    {
        internal readonly object Raw;
        internal readonly CellRange Range;
        internal ParameterValue(object raw) { Raw = raw; }
        internal ParameterValue(CellRange range) { Range = range; }
        public static readonly ParameterValue ErrorReference = new ParameterValue(CellValue.ErrorReference.Raw);
        public static readonly ParameterValue ErrorInvalidValueInFunction = new ParameterValue(CellValue.ErrorInvalidValueInFunction.Raw);
        public static readonly ParameterValue ErrorValueNotAvailable = new ParameterValue(CellValue.ErrorValueNotAvailable.Raw);
        public bool IsText { get { return Raw is string; } }
        public bool IsNumeric { get { return Raw is double; } }
        public bool IsError { get { return Raw is ErrorValueInfo; } }
        public string TextValue { get { return Raw as string; } }
        public double NumericValue { get { return Raw is double d ? d : Raw is DateTime t ? t.ToOADate() : 0d; } }
        public string AsString { get { return Range != null ? Range.GetReferenceA1() : ValueText.Format(Raw); } }
        public override string ToString() { return AsString; }
        public static implicit operator ParameterValue(string value) { return new ParameterValue(CellValue.Normalize(value)); }
        public static implicit operator ParameterValue(double value) { return new ParameterValue(value); }
        public static implicit operator ParameterValue(bool value) { return new ParameterValue(value); }
        public static implicit operator ParameterValue(DateTime value) { return new ParameterValue(value); }
        public static implicit operator ParameterValue(CellValue value) { return value == null ? null : new ParameterValue(value.Raw); }
    }
}
