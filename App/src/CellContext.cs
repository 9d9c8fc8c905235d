/*
 * Carries the workbook, level index and cell that PathFinder.BuildCellDetails reads, optionally
 * with a second current cell. All four values can still be set after construction.
 */
namespace App
{
    internal sealed partial class CellContext
    {
        public CellContext(RecordItem workbook, int levelIndex, CellItem cell)
        {
            TheWorkbook = workbook;
            LevelIndex = levelIndex;
            TheDxCell = cell;
            // Without a current cell argument, TheCurrentDxCell stays null, so readers of it must
            // allow for null.
            TheCurrentDxCell = null;
        }

        public CellContext(RecordItem workbook, int levelIndex, CellItem cell, CellItem currentCell)
        {
            TheWorkbook = workbook;
            LevelIndex = levelIndex;
            TheDxCell = cell;
            TheCurrentDxCell = currentCell;
        }

        public RecordItem TheWorkbook { get; set; }

        public int LevelIndex { get; set; }

        public CellItem TheDxCell { get; set; }

        public CellItem TheCurrentDxCell { get; set; }
    }
}
