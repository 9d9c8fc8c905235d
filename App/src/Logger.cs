using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    /// <summary>
    /// The program log as the spreadsheet views use it, over the Localizer's log, and the
    /// look-up of library rows by the keys pasted into a sheet.
    /// </summary>
    public static class Logger
    {
        public static Localizer Instance => Localizer.Instance;

        public static Localizer GetInstance() => Localizer.Instance;

        // Notes written beside saved files start with the user who saved them.
        public static string Prefix => Environment.UserName;

        public static void LogException(Exception ex, string message) => Localizer.Instance.LogError(ex, message);

        public static void LogError(Exception ex, string message) => Localizer.Instance.LogError(ex, message);

        public static void Error(Exception ex, string message) => Localizer.Instance.LogError(ex, message);

        /// <summary>
        /// Rows of the open project's library items whose code is one of the keys.
        /// </summary>
        public static List<BindingInfo> FindByPrimaryKeys(List<string> keys) => FindRows(keys, document => document.Code);

        /// <summary>
        /// Rows of the open project's library items whose name is one of the keys.
        /// </summary>
        public static List<BindingInfo> FindBySecondaryKeys(List<string> keys) => FindRows(keys, document => document.Name);

        private static List<BindingInfo> FindRows(List<string> keys, Func<DocumentInfo, string> key)
        {
            var wanted = new HashSet<string>(keys);
            return FindRows(document => wanted.Contains(key(document))).ToList<BindingInfo>();
        }

        /// <summary>
        /// Rows of the open project's library items whose document matches (also the item
        /// picker's search).
        /// </summary>
        public static IEnumerable<GridRowItem> FindRows(Func<DocumentInfo, bool> match)
        {
            return Localizer.Instance.Entries
                .SelectMany(entry => entry.Items)
                .Where(item => item.Document != null && match(item.Document))
                .Select(item => new GridRowItem { Id = item.Document.Id.ToString(), Code = item.Document.Code, Name = item.Document.Name, Description = item.Document.Remark });
        }
    }
}
