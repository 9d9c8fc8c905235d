using System.Collections.Generic;

namespace App
{
    public sealed partial class ReportForm
    {
        /// <summary>
        /// The text a section list shows for a section: its name.
        /// </summary>
        private static string ExportPrimaryValues(object item)
        {
            ExpressionItem section = item as ExpressionItem;
            return section == null ? string.Empty : section.Name;
        }

        /// <summary>
        /// The text an entry list shows for an entry: its key and expression.
        /// </summary>
        private static string ExportWrappedValues(object item)
        {
            if (!(item is KeyValuePair<string, EntryRecord>))
            {
                return string.Empty;
            }
            KeyValuePair<string, EntryRecord> entry = (KeyValuePair<string, EntryRecord>)item;
            return entry.Value == null ? entry.Key : string.Concat(entry.Key, " = ", entry.Value.Expression);
        }
    }
}
