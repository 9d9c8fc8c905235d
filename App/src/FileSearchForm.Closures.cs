/*
 * Holds the helper classes behind FileSearchForm's menu handlers, folder scan, tree rows and
 * layout switches, plus two small data types. ScanWorker walks Owner.pendingPaths and hands every
 * folder to Owner.ScanFolder with one shared entry list and one shared visited-path set. It then
 * publishes the results to static fields, saves settings and queues MonitorScan through
 * Owner.RunOnUiThread. Each FileChecker adds one tree row and appends the matching PathEntry to
 * its EntryContext's Entries list. PathEntry pairs a Building with a path string, and ScanSession
 * carries Paths and Results lists to and from JSON.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace App {
    public sealed partial class FileSearchForm : DevExpress.XtraEditors.XtraForm {

        private void OnRemoveItemClick(object sender, EventArgs e) {
            // The as casts yield null when sender is not a DXMenuItem or the tag value is not a
            // PathEntry, and that null is passed on unchanged.
            PathEntry temp = MenuTagReader.Call(sender as DevExpress.Utils.Menu.DXMenuItem) as PathEntry;

            ShowNodeDialog(temp);
        }

        private void OnEditItemClick(object sender, EventArgs e) {
            PathEntry temp = MenuTagReader.Call(sender as DevExpress.Utils.Menu.DXMenuItem) as PathEntry;

            SingletonHolder0385.Invoke(this, EntryLabelReader.Call(temp));

            // The DialogResult comes from an int in EmbeddedPayload cast to the enum, so no check
            // limits it to a defined member.
            DialogResultBinder.Invoke(this, (System.Windows.Forms.DialogResult)EmbeddedPayload.ReadInt32(86768));
        }

        [Serializable]
        internal sealed class DelegateCache
        {
            public static Func<string, string> FormatPath2;
            public static Func<PathEntry, string> GetEntryLabel;
            public static Func<string, PathEntry> CreateEntry2;
            /// <summary>
            /// Created once by DelegateCacheFactory when the class is first initialized, and shared
            /// by every caller.
            /// </summary>
            public static readonly FileSearchForm.DelegateCache Instance = DelegateCacheFactory.Invoke();

            public DelegateCache() {
            }

            internal string FormatPath(string value) {
                // Uses the same InstanceHolder1312 formatting call as EntryContext.UpdateCaption,
                // with a resource string as the template and value as the argument.
                return InstanceHolder1312.Invoke(ResourceStrings.GetString(172180), value);
            }

            internal string GetEntryLabel2(PathEntry entry) {
                return EntryLabelReader.Call(entry);
            }

            internal PathEntry CreateEntry(string path) {
                PathEntry entry = new PathEntry();
                SingletonHolder0804.Call(entry, path);
                // Receives null here where FileChecker.AddTreeNode passes the Building, so entries
                // made this way carry a path but no building.
                InstanceHolder1204.Call(entry, null);
                return entry;
            }
        }

        private sealed class ScanWorker
        {
            public FileSearchForm Owner;
            public string Pattern;
            public string IncludeFilter;
            public string ExcludeFilter;
            public ThreadStart ScanThread;

            internal void RunScan() {
                // Both collections are created once per run and shared across every folder, so the
                // visited set spans all pending paths, not just one folder.
                List<PathEntry> entries = SingletonHolder0652.Invoke();
                HashSet<string> visited = PathSetFactory.Invoke();
                // List<string>.Enumerator is a struct, so it is passed by ref to the helpers; a
                // copy would never advance and the loop would not progress.
                List<string>.Enumerator folders = Holder002.Call(Owner.pendingPaths);
                try {
                    while (SingletonHolder0722.Invoke(ref folders)) {
                        string folder = SingletonHolder0463.Invoke(ref folders);
                        // closeRequested is passed by ref, so ScanFolder works on the field
                        // itself, not a copy, and any write it makes lands on Owner.
                        Owner.ScanFolder(entries, visited, folder, Pattern, IncludeFilter, ExcludeFilter, ref Owner.closeRequested);
                    }
                } finally {
                    // Runs even when ScanFolder throws, so the enumerator is always disposed.
                    folders.Dispose();
                }

                // ToList copies pendingPaths, so later edits to pendingPaths do not change
                // recentPaths; both static fields are shared by every form instance.
                FileSearchForm.recentPaths = Owner.pendingPaths.ToList();
                FileSearchForm.pathEntries = entries;
                Owner.SaveSettings();

                // A single value decides both closeRequested and the busy state, so the two stay
                // in step.
                bool busy = EmbeddedPayload.ReadInt32(108624) != 0;
                Owner.closeRequested = busy;
                Owner.SetBusy(busy);

                if (ScanThread == null) {
                    // Built on the first run only and reused on later runs.
                    ScanThread = new ThreadStart(MonitorScan);
                }
                Owner.RunOnUiThread(ScanThread);
            }

            internal void MonitorScan() {
                // Marker001 runs only when InstanceHolder0444's result for the tree's nodes is
                // strictly greater than the payload threshold; equal values do nothing.
                if (InstanceHolder0444.Call(SingletonHolder662.Call(Owner.entryTree)) > EmbeddedPayload.ReadInt32(108628)) {
                    Marker001.Call(Owner.entryTree);
                }
            }
        }

        private sealed class EntryContext
        {
            public FileSearchForm Owner;
            public string pathText;
            public List<PathEntry> Entries;
            internal void UpdateCaption() {
                StateHolder046.Call(
                    Owner.hintLabel,
                    InstanceHolder1312.Invoke(
                        FileSearchForm.Localize(ResourceStrings.GetString(235948)),
                        pathText));
            }
        }

        private sealed class NameFilter
        {
            public string pattern;
            internal bool Matches(string value) {
                // The value goes through SingletonHolder0787 before matching, so the pattern is
                // compared with that result, not the raw string.
                return PatternMatcher.Call(SingletonHolder0787.Call(value), pattern);
            }
        }

        private sealed class FileChecker
        {
            public string nodeLabel;
            public Building sourceBuilding;
            public EntryContext context;
            internal void AddTreeNode() {
                TreeListNodes nd = SingletonHolder662.Call(context.Owner.entryTree);
                // Every index read below must be smaller than this size, or the store throws
                // IndexOutOfRangeException.
                object[] obj = new object[EmbeddedPayload.ReadInt32(108632)];

                // A null sourceBuilding throws here, before any row is added.
                obj[EmbeddedPayload.ReadInt32(108636)] = sourceBuilding.Code;
                obj[EmbeddedPayload.ReadInt32(108640)] = sourceBuilding.Name;
                obj[EmbeddedPayload.ReadInt32(108644)] = sourceBuilding.Kind;
                obj[EmbeddedPayload.ReadInt32(108648)] = sourceBuilding.Version;
                obj[EmbeddedPayload.ReadInt32(108652)] = sourceBuilding.Notes;
                obj[EmbeddedPayload.ReadInt32(108656)] = nodeLabel;

                TreeListNode tr = SingletonHolder683.Call(nd, obj);

                PathEntry tem = new PathEntry();
                InstanceHolder1204.Call(tem, sourceBuilding);
                SingletonHolder0804.Call(tem, nodeLabel);
                PathEntry temp1 = tem;

                // Ties the new row to its PathEntry, so the row and the Entries list refer to the
                // same object.
                SingletonHolder1220.Call(tr, temp1);

                int m;
                NodeImageSetter.Call(tr,
                    m = EmbeddedPayload.ReadInt32(108660));
                NodeSelectImageSetter.Call(tr, m);

                StaticSelfHolder103.Call(context.Entries, temp1);
            }
        }

        private sealed class LayoutUpdater
        {
            public FileSearchForm Owner;
            public bool isFolderMode;
            internal void UpdateLayout() {
                SimpleButton b3 = Owner.cancelButton;
                SimpleButton b2 = Owner.confirmButton;
                TextEdit b1 = Owner.folderTextBox;
                TextEdit b0 = Owner.excludeTextBox;
                bool bOk , b9, b8, bZ;
                SingletonHolder0237.Call(Owner.patternTextBox,
                  bZ = (isFolderMode ? 1 : 0) == EmbeddedPayload.ReadInt32(108664));
                SingletonHolder0237.Call(b0, b8 = bZ);
                SingletonHolder0237.Call(b1, b9 = b8);
                SingletonHolder0237.Call(b2, bOk = b9);
                SingletonHolder0237.Call(b3, bOk);
                // The hint label is visible only in folder mode, and the remove button's text,
                // image and size below switch on the same flag.
                ControlVisibilitySetter.Call(Owner.hintLabel, isFolderMode);
                var button = Owner.removeButton;
                string sCo;
                if (!isFolderMode) {
                    sCo = FileSearchForm.Localize(ResourceStrings.GetString(175185));
                } else {
                    sCo = FileSearchForm.Localize(ResourceStrings.GetString(235977));
                }
                StateHolder046.Call(button, sCo);
                ItemImageHelper.Call(ControlAnchorGetter.Call(
                    Owner.removeButton),
                    isFolderMode ? SingletonHolder0044.Invoke() : SingletonHolder0946.Invoke());
                InstanceHolder0785.Call(ControlAnchorGetter.Call(
                    Owner.removeButton),
                    isFolderMode ?
                    new System.Drawing.Size(EmbeddedPayload.ReadInt32(108676), EmbeddedPayload.ReadInt32(108680)) :
                    new System.Drawing.Size(EmbeddedPayload.ReadInt32(108668), EmbeddedPayload.ReadInt32(108672)));
            }
        }

        private sealed class ErrorReport
        {
            public Exception exception;
            internal void ShowError() {
                // The buttons and icon are payload ints cast to their enums, and the caption is
                // localized.
                DialogResult result = InstanceHolder1263.Show(
                    ExceptionFormatter.Call(exception),
                    FileSearchForm.Localize(ResourceStrings.GetString(235988)),
                    (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(108684), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(108688));
            }
        }
    }

    internal sealed partial class PathEntry : IDescribable {
        private Building building;
        private string path;

        public PathEntry() {
        }

        public Building TheBuilding {
            get { return building; }
            set { building = value; }
        }

        public string Path {
            get { return path; }
            set { path = value; }
        }

        #region Methods
        public string GetLabel() {
            // Each of the three methods calls DescriptionSource.Invoke anew for this entry and
            // forwards to the object it returns.
            return DescriptionSource.Invoke(this).GetLabel();
        }
        public string GetSummary() {
            return DescriptionSource.Invoke(this).GetSummary();
        }
        public string GetKey() {
            return DescriptionSource.Invoke(this).GetKey();
        }
        #endregion
    }

    internal sealed class ScanSession
    {
        /// <summary>
        /// Both lists start empty rather than null, but the setters accept any value, including
        /// null from deserialization.
        /// </summary>
        private List<string> paths = new List<string>();
        private List<string> results = new List<string>();

        public ScanSession()
        {
        }

        /// <summary>
        /// The explicit names fix the JSON keys as Paths and Results, independent of the C#
        /// property names.
        /// </summary>
        [JsonProperty("Paths")]
        public List<string> Paths
        {
            get { return paths; }
            set { paths = value; }
        }

        [JsonProperty("Results")]
        public List<string> Results
        {
            get { return results; }
            set { results = value; }
        }

        #region Methods
        /// <summary>
        /// The serializer output is wrapped by Localizer.Encode, so the returned text is not the
        /// raw JSON.
        /// </summary>
        public string ToJson() { return Localizer.Encode(PackageListSerializer.Invoke(this)); }

        /// <summary>
        /// Runs the text through Localizer.Decode before Json.NET parses it, matching the Encode
        /// step in ToJson.
        /// </summary>
        public static ScanSession FromJson(string text) { return JsonConvert.DeserializeObject<ScanSession>(Localizer.Decode(text)); }
        #endregion
    }
}
