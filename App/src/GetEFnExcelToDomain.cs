using DevExpress.Data.Filtering;

namespace App
{
    /// <summary>
    /// Which filter functions have their field names translated between the sheet (Excel) names
    /// and the entity (domain) names.
    /// </summary>
    public sealed class GetEFnExcelToDomain
    {
        public static GetEFnExcelToDomain Domain { get; } = new GetEFnExcelToDomain();

        public static GetEFnExcelToDomain Excel { get; } = new GetEFnExcelToDomain();

        // A call of one of the program's own filter functions.
        public bool IsFilterFunction(FunctionOperator function) => function.OperatorType == FunctionOperatorType.Custom;

        // A filter function that takes two text arguments after its name.
        public bool IsDoubleStringFilterFunction(FunctionOperator function) => IsFilterFunction(function) && function.Operands.Count == 3;
    }
}
