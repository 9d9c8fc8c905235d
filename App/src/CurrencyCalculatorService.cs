namespace App
{
    /// <summary>
    /// The service the down-line sum function is registered under; its function names are
    /// written as ServiceName.Name.
    /// </summary>
    public static class CurrencyCalculatorService
    {
        public static string ServiceName => QSC_GetFuncNames.RepGetSumDownLineName;
    }
}
