namespace App
{
    /// <summary>
    /// Names of the report spreadsheet functions.
    /// </summary>
    public static class QSC_GetFuncNames
    {
        public static string RepGetSumDownLineName => "RepGetSumDownLine";
    }
}
