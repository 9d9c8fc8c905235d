/*
 * Nests in MainForm a serializable helper that maps a spreadsheet worksheet to a name string, with
 * one shared Default instance.
 */
namespace App
{
    public sealed partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        [System.Serializable]
        internal sealed class WorksheetNameProvider
        {
            public static System.Func<DevExpress.Spreadsheet.Worksheet, string> NameSelector;
            /// <summary>
            /// Built once, at type initialization, by
            /// InstanceHolder0144.CreateWorksheetNameProvider.
            /// </summary>
            public static readonly MainForm.WorksheetNameProvider Default = InstanceHolder0144.CreateWorksheetNameProvider();
            public WorksheetNameProvider()
            {
            }
            /// <summary>
            /// Returns InstanceHolder0613.GetWorksheetName's result and reads no instance state.
            /// </summary>
            internal string GetSheetName(DevExpress.Spreadsheet.Worksheet worksheet)
            {
                return InstanceHolder0613.GetWorksheetName(worksheet);
            }
        }
    }
}
