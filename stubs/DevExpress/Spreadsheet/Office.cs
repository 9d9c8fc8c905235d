// Stand-in for the DevExpress suite: DevExpress.Office and DevExpress.Import, present only because the program imports them.
namespace DevExpress.Office.Utils
{
    public static partial class Units
    {
    }
}

namespace DevExpress.Office.Services
{
    public partial interface IUriStreamService
    {
    }
}

namespace DevExpress.Import
{
    public partial interface IImporterOptions
    {
    }
}
