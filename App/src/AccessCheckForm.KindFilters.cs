using Newtonsoft.Json;
using System.Windows.Forms;

namespace App
{
    public sealed partial class AccessCheckForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True only when the resolved kind equals the per-form instance's DocumentKind; the
        /// comparison uses the kind type's equality operator.
        /// </summary>
        private bool IsDocumentKind(Template template)
        {
            return DocumentKindResolver.GetKind(template) == InstanceHolder0544.GetInstance(this).Format;
        }
        
        /// <summary>
        /// Same check as IsDocumentKind, against the per-form ReportKind instead.
        /// </summary>
        private bool IsReportKind(BulkOption item)
        {
            return LayoutReader.GetKind(item) == InstanceHolder0544.GetInstance(this).Layout;
        }
    }
}
