// Stand-in for the DevExpress WinForms suite: members the main windows (MainRibbonForm,
// MainRibbonForm2, MainForm2 and their dialogs) call.
using System;

namespace DevExpress.XtraReports.Extensions
{
    public partial class ReportStorageExtension
    {
        /// <summary>
        /// The storage the report designer opens and saves layouts through.
        /// </summary>
        public static ReportStorageExtension Global { get; private set; }

        public static void RegisterExtensionGlobal(ReportStorageExtension extension)
        {
            Global = extension;
        }
    }
}
