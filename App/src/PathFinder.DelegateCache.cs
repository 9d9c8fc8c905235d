using System;
using System.Collections.Generic;

namespace App
{
    public static partial class PathFinder
    {
        private sealed partial class DelegateCache2
        {
            public Func<object, object> Getter;
            public Func<object, object> Setter;
            public Dictionary<int, Func<object, object>> GettersByKey;
        }

        /// <summary>
        /// The shared instance whose methods serve as the index and key selectors of the path
        /// finders, and the slots that keep the delegates made from them.
        /// </summary>
        private sealed partial class DelegateCache
        {
            public static readonly DelegateCache Instance = new DelegateCache();

            public static Func<RowContext, IEnumerable<int>> RowIndexSelector;
            public static Func<RowContext, IEnumerable<int>> ColumnIndexSelector;
            public static Func<RowContext, IEnumerable<int>> MergedIndexSelector;

            // The kept indexes of a row are the columns of its own cells: an item under one of
            // them stays a plain cell and is not searched.
            internal IEnumerable<int> SelectRowIndexes(RowContext context)
            {
                return context.TheDxRow.Cells.Keys;
            }

            internal IEnumerable<int> SelectColumnIndexes(RowContext context)
            {
                return context.TheDxRow.Cells.Keys;
            }

            // The removed indexes are the columns the grouped rows take over from the row.
            internal IEnumerable<int> SelectMergedIndexes(RowContext context)
            {
                return context.TheDxRow.Cells.Keys;
            }

            internal string SelectCellValue(VtInfo row)
            {
                return row.MainVtCode;
            }
        }
    }
}
