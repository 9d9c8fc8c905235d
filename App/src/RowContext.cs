/*
 * Holds the inputs that PathFinder.BuildRowDetails reads: the workbook, level index and cell, plus
 * an optional row index and row.
 */
namespace App
{
    internal sealed class RowContext
    {
        public RowContext(RecordItem workbook, int levelIndex, CellItem cell)
        {
            TheWorkbook = workbook;
            LevelIndex = levelIndex;
            TheDxCell = cell;
            // A context built without a row gets a fixed default index and a null row.
            RowIndex = EmbeddedPayload.ReadInt32(107372);
            TheDxRow = null;
        }

        public RowContext(RecordItem workbook, int levelIndex, CellItem cell, int rowIndex, PathLayer row)
            : this(workbook, levelIndex, cell)
        {
            // This runs after the chained constructor and overrides its defaults.
            RowIndex = rowIndex;
            TheDxRow = row;
        }

        public RecordItem TheWorkbook { get; set; }

        public int LevelIndex { get; set; }

        public CellItem TheDxCell { get; set; }

        public int RowIndex { get; set; }

        public PathLayer TheDxRow { get; set; }
    }
}
