using System;
using DimensionX.Entity.Report;

namespace App
{
    public static partial class PathFinder
    {
        /// <summary>
        /// Holds a compiled row filter so it can be passed on as a row predicate.
        /// </summary>
        private sealed class RowDetailsFilter
        {
            public Func<RptRowDetails, bool> Predicate;

            internal bool Matches(RowContext context) => Predicate(BuildRowDetails(context));
        }
    }
}
