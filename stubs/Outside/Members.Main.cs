// Stand-in for the maker's Communicator library: the export type the settings keep (its values
// are not known).
namespace Communicator
{
    public enum ExportType
    {
    }
}
