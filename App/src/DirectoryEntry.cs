/*
 * Holds a directory name, a tree-list folder node and a pronoun label on top of BindingInfo, and
 * builds display strings for the entry from resource text. The constructors chain so that each
 * longer overload first runs every shorter one, then hands its one extra argument to a helper.
 * GetFileName and GetPath return the same helper result. GetChildrenSummary collects nested nodes
 * of two types under a helper-resolved node and picks a label by their counts.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraTreeList.Nodes;

    public sealed class DirectoryEntry : BindingInfo, IDescribable
    {
        string directoryName;

        TreeListNode folderNode;

        /// <summary>
        /// Field initializers run before any constructor body, so pronoun already holds the
        /// formatted default when the chained constructors' helpers run.
        /// </summary>
        string pronoun = DirectoryEntry.FormatLabel(ResourceStrings.GetString(10052));

        public DirectoryEntry()
            : base()
        {
        }

        public DirectoryEntry(string prefix) : this()
        {
            // For the three-argument constructor the order is this() → prefix helper → name helper
            // → folder-node helper, so each helper sees the effects of the ones before it.
            StaticSelfHolder064.Invoke(this, prefix);
        }

        public DirectoryEntry(string prefix, string name) : this(prefix)
        {
            InstanceHolder0512.Invoke(this, name);
        }

        public DirectoryEntry(string prefix, string name, TreeListNode folderNode) : this(prefix, name)
        {
            InstanceHolder1275.Invoke(this, folderNode);
        }

        public string DirectoryName
        {
            get { return this.directoryName; }
            set { this.directoryName = value; }
        }

        public string Pronoun
        {
            get { return this.pronoun; }
            set { this.pronoun = value; }
        }

        public TreeListNode FolderNode
        {
            get { return this.folderNode; }
            set { this.folderNode = value; }
        }

        /// <summary>
        /// Every label this class produces, the pronoun default included, goes through this one
        /// formatting call with Localizer.LabelFormat.
        /// </summary>
        static string FormatLabel(string text)
        {
            return InstanceHolder0735.Call(Localizer.LabelFormat, text);
        }

        public string[] CreateFields()
        {
            // The array length is a stored payload value, and every element starts out null.
            return new String[EmbeddedPayload.ReadInt32(6716)];
        }

        public string GetFileName()
        {
            return Holder71.Invoke(this);
        }

        public string GetDefaultName()
        {
            return ResourceStrings.GetString(10527);
        }

        public string GetDisplayText()
        {
            // The middle argument is a second helper result combined with a resource string when
            // the check on it is false, otherwise it is empty.
            return SingletonHolder1404.Invoke(ResourceStrings.GetString(13513), !SingletonHolder059.Invoke(SingletonHolder0062.Invoke(this)) ? SingletonHolder0885.Create(SingletonHolder0062.Invoke(this), ResourceStrings.GetString(13526)) : string.Empty, Holder71.Invoke(this));
        }

        public string GetChildrenSummary()
        {
            // With no node to search, the method returns the same default label as the final
            // fallback.
            if (StateHolder138.Invoke(this) == null)
                return DirectoryEntry.FormatLabel(ResourceStrings.GetString(13533));

            List<Drawing2> el = TreeListHelper.CollectNestedNodes<Drawing2>(StateHolder138.Invoke(this));
            // Drawing2 nodes are counted first, and when their count is above the stored threshold
            // the NodeItem search never runs; the count is passed along with the formatted label.
            if (StateHolder015.Call(el) > EmbeddedPayload.ReadInt32(6720))
                return InstanceHolder1312.Invoke(DirectoryEntry.FormatLabel(ResourceStrings.GetString(13560)), StateHolder015.Call(el));

            List<NodeItem> mll = TreeListHelper.CollectNestedNodes<NodeItem>(StateHolder138.Invoke(this));
            if (Holder97.Call(mll) > EmbeddedPayload.ReadInt32(6724))
                return InstanceHolder1312.Invoke(DirectoryEntry.FormatLabel(ResourceStrings.GetString(13583)), Holder97.Call(mll));

            return DirectoryEntry.FormatLabel(ResourceStrings.GetString(13533));
        }

        public string GetPath()
        {
            // Same call as GetFileName, so both methods always agree.
            return Holder71.Invoke(this);
        }
    }
}
