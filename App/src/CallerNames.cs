using System.Diagnostics;
using System.Globalization;

namespace App
{
    // Members first-commit callers use under these names and forms; they keep those call sites
    // as written.

    static partial class Startup
    {
        /// <summary>
        /// The full edition is neither the trial nor the free one, and its module is licensed for
        /// the signed-in user (the licence check of the sign-in sets that flag).
        /// </summary>
        public static bool IsFullEdition() => !IsTrial && !IsFree && SessionFlags.ModuleEnabled;
    }

    public static partial class ProcessStarter
    {
        public static Process Invoke(string fileName) => Start(fileName);
    }

    public static partial class SettingsAccess
    {
        public static AlignmentLabels Invoke(SettingsForm form) => GetSettings(form);
    }

    internal sealed partial class PathEntry
    {
        public PathEntry(string path)
        {
            this.path = path;
        }
    }

    public partial class EntryRecord
    {
        /// <summary>
        /// An entry whose text is an item's number.
        /// </summary>
        public EntryRecord(string name, double value)
            : this(name, value.ToString(CultureInfo.InvariantCulture))
        {
        }
    }

    public partial class Localizer
    {
        /// <summary>
        /// Whether the project has a drawing of that key, id or name.
        /// </summary>
        public bool Contains(string name) => TryGetDrawing(name, out _);
    }

    public sealed partial class ReportStorage
    {
        /// <summary>
        /// Makes this storage the one the report designer reads and saves through.
        /// </summary>
        public void Show() => RegisterExtensionGlobal(this);
    }

    public partial class NodeItem
    {
        /// <summary>
        /// The group this group sits in. Groups sit at the top of the project, so it is none.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public NodeItem Parent { get; set; }
    }
}
