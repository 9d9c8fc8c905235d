// Stand-ins for the maker's QS helper libraries: QS.Common (text resource switch) and
// QS.RadReport.Utils (expression editor set-up). Only the members the program calls.
namespace QS.Common
{
    public static partial class ResourceHelper
    {
        /// <summary>
        /// Returns the text a product shows for a resource text. The per-product variants are not
        /// here, so every product shows the text itself.
        /// </summary>
        public static string GetResourceSwitch(object software, string text)
        {
            return text;
        }
    }
}

namespace QS.RadReport.Utils
{
    using DevExpress.Data.Controls.ExpressionEditor;

    public static partial class CommonMethodUni
    {
        /// <summary>
        /// A new, empty expression editor context; the caller adds the columns.
        /// </summary>
        public static ExpressionEditorContext CreateExpressionEditorContext()
        {
            return new ExpressionEditorContext();
        }
    }
}
