/*
 * Holds four settings with preset defaults in a mutable class nested privately inside CuttingForm,
 * so only code within that form can create or change them.
 */
namespace App
{
    public sealed partial class CuttingForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private sealed class CuttingOptions
        {
            string resultSheetName = "生化";
            /// <summary>
            /// Unlike the other two numeric fields, this one has no initializer and so starts at
            /// zero.
            /// </summary>
            int colsCode;
            int colsBasedLength = 12;
            int colsCount = 6;

            public string ResultSheetName { get => resultSheetName; set => resultSheetName = value; }
            public int ColsCode { get => colsCode; set => colsCode = value; }
            public int ColsBasedLength { get => colsBasedLength; set => colsBasedLength = value; }
            public int ColsCount { get => colsCount; set => colsCount = value; }
        }
    }
}
