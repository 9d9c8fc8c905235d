/*
 * Holds the result of DelegateCache2.BuildRow: the row text, the derived number, the keyed value
 * table and the details they came from. The IRecordSource getters return them unchanged.
 */
using System.Collections.Generic;
using DimensionX.Entity.Report;

namespace App
{
    internal sealed class RowResult : IRecordSource
    {
        private readonly string _text;
        private readonly int _number;
        private readonly SortedDictionary<int, object> _table;
        private readonly RptRowDetails _details;

        public RowResult(string text, int number, SortedDictionary<int, object> table, RptRowDetails details)
        {
            _text = text;
            _number = number;
            _table = table;
            _details = details;
        }

        public string GetText()
        {
            return _text;
        }

        public int GetNumber()
        {
            return _number;
        }

        /// <summary>
        /// Returns the stored dictionary itself, so any change a caller makes shows up in later
        /// calls.
        /// </summary>
        public SortedDictionary<int, object> GetTable()
        {
            return _table;
        }

        public RptRowDetails GetDetails()
        {
            return _details;
        }
    }
}
