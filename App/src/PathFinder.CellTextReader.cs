/*
 * Turns row and cell contexts into report details and reads values from those details through
 * configured delegates. BuildRow derives a text, a number and a keyed table from one RptRowDetails
 * and wraps them in a RowResult. CellTextReader builds new RptCellDetails on every call and reads
 * text or a description from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DimensionX.Entity.Report;

namespace App
{
    public static partial class PathFinder
    {
        private sealed partial class DelegateCache2
        {
            internal IRecordSource BuildRow(RowContext context)
            {
                RptRowDetails details = PathFinder.BuildRowDetails(context);
                string text = Getter(details)?.ToString();
                // A missing or empty text gives no row result at all, and no other getter runs.
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }

                object numberSource = Setter(details);
                // The number keeps this default unless Setter yields text of exactly the required
                // length whose chosen character, uppercased, falls in the accepted range. In that
                // case the number becomes that character's code minus a fixed offset.
                int number = EmbeddedPayload.ReadInt32(109012);
                if (numberSource != null)
                {
                    string numberText = numberSource.ToString();
                    if (!string.IsNullOrEmpty(numberText)
                        && numberText.Length == EmbeddedPayload.ReadInt32(109016))
                    {
                        char letter = numberText.ToUpper().ElementAt(EmbeddedPayload.ReadInt32(109020));
                        if (EmbeddedPayload.ReadInt32(109024) <= letter && letter <= EmbeddedPayload.ReadInt32(109028))
                        {
                            number = letter - EmbeddedPayload.ReadInt32(109032);
                        }
                    }
                }

                var values = new SortedDictionary<int, object>();
                foreach (KeyValuePair<int, Func<object, object>> pair in GettersByKey)
                {
                    // Each getter runs on the same details. SortedDictionary keeps the keys in
                    // ascending order, and Add throws if a key repeats.
                    values.Add(pair.Key, pair.Value(details));
                }

                return new RowResult(text, number, values, details);
            }
        }

        private sealed class CellTextReader
        {
            public Func<object, object> textGetter;
            public Func<object, object> descriptionGetter;

            internal string ReadText(CellContext context)
            {
                RptCellDetails details = PathFinder.BuildCellDetails(context);
                // The as cast gives null when the getter returns something other than a string.
                return textGetter(details) as string;
            }

            internal string ReadDescription(CellContext context)
            {
                RptCellDetails details = PathFinder.BuildCellDetails(context);
                return descriptionGetter(details) as string;
            }
        }
    }
}
