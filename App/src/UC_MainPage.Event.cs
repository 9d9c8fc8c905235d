/*
 * Defines the argument types carried by the panel's events: a parent item with a level, that pair
 * plus a cell range, and a cancellable column index.
 */
namespace App
{
    public class ParentLevelEventArgs : System.EventArgs
    {
        public CellItem ParentData { get; private set; }
        /// <summary>
        /// Both values are fixed by the constructor, while the derived Range stays settable.
        /// </summary>
        public int Level { get; private set; }
        public ParentLevelEventArgs(CellItem parentData, int level)
        {
            ParentData = parentData;
            this.Level = level;
        }
    }

    public sealed class CellRangeEventArgs : ParentLevelEventArgs
    {
        public DevExpress.Spreadsheet.CellRange Range { get; set; }
        public CellRangeEventArgs(CellItem parentData, int level, DevExpress.Spreadsheet.CellRange range) : base(parentData, level)
        {
            this.Range = range;
        }
    }

    #region 参数发生变化事件
    public sealed class ColumnIndexCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public int ColsIndex { get; set; }
        /// <summary>
        /// Cancel starts from QSX.qsxEntity.Instance.IsNewModuleVerify, so when that flag is true,
        /// handlers see the event already cancelled.
        /// </summary>
        public ColumnIndexCancelEventArgs(int colsIndex) { this.Cancel = QSX.qsxEntity.Instance.IsNewModuleVerify; this.ColsIndex = colsIndex; }
    }
    #endregion
}
