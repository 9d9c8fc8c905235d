// Stand-in for the maker's SystemCommunicator library. The program imports SystemCommunicator and
// SystemCommunicator.DAO without using them, and reads button and message texts from
// SystemCommunicator.Resource.Resources. The library's texts are not here: each text is its own
// name, which the program then passes to its translator as a key.
namespace SystemCommunicator.DAO
{
    internal static class NamespacePresence
    {
    }
}

namespace SystemCommunicator.Resource.Resources
{
    public static partial class DeleteListStrings
    {
        public static string BtnOk { get { return "BtnOk"; } }

        public static string BtnCancel { get { return "BtnCancel"; } }

        public static string BtnAdd { get { return "BtnAdd"; } }

        public static string BtnDelete { get { return "BtnDelete"; } }

        public static string BtnEdit { get { return "BtnEdit"; } }

        public static string BtnObjectDetails { get { return "BtnObjectDetails"; } }

        public static string BtnUpClone { get { return "BtnUpClone"; } }

        public static string BtnDownClone { get { return "BtnDownClone"; } }

        public static string DeleteObjectsMsg { get { return "DeleteObjectsMsg"; } }
    }

    public static partial class DetailsListStrings
    {
        public static string FormName { get { return "FormName"; } }
    }
}
