/*
 * Pairs a cell with the record source built for it.
 */
namespace App
{
    internal sealed class CellWithInfo
    {
        public CellItem Cell { get; set; }

        public IRecordSource Info { get; set; }
    }
}
