/*
 * Runs a dialog with two tree lists. The left tree (treeList) is filled from the Transformers list
 * when the form is first shown. The right tree (fieldTree) is rebuilt from a fixed set of built-in
 * criteria followed by the host's configured criteria, and nodes with a category are grouped under
 * one parent node per category. Double-click and context-menu handlers act only on nodes whose Tag
 * is a Criterion, and an extra menu is offered over empty tree space. Captions are localized once
 * in the constructor, after the designer controls exist.
 */
namespace App
{
    #region using

    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.ComponentModel;

    using DevExpress.Utils.Menu;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Menu;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.Utils;
    #endregion

    public sealed partial class TreeListForm3 : DevExpress.XtraEditors.XtraForm
    {
        #region 字段
        private IContainer components;
        private PanelControl buttonPanel;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private TreeList treeList;
        private TreeListColumn nameColumn;
        private TreeListColumn valueColumn;
        private ToolTipController toolTipController;
        private SplitContainerControl splitContainer;
        private CheckEdit collapseCheck;
        private TreeList fieldTree;
        private TreeListColumn targetNameColumn;
        private TreeListColumn targetValueColumn;
        private SvgImageCollection svgImages;
        /// <summary>
        /// Starts as an empty list, so OnShown has nothing to add when the caller never assigns
        /// Transformers.
        /// </summary>
        List<Criterion> transformers = new List<Criterion>();

        #endregion
        #region  构造函数
        public TreeListForm3()
        {
            // Must run first, because ApplyCaptions writes to columns and buttons that are created
            // here.
            InitializeComponent();
            SingletonHolder682.Apply(this, SingletonHolder0036.Get());
            ApplyCaptions();
        }

        #endregion
        #region 属性
        public ErrorLogger Host
        {
            // Fetched anew on every access rather than stored in the form.
            get { return InstanceHolder007.Get(); }
        }

        /// <summary>
        /// Read only in OnShown, so assigning it after the form is shown does not change the left
        /// tree.
        /// </summary>
        public List<Criterion> Transformers
        {
            get => transformers;
            set => transformers = value;
        }

        #endregion

        #region 方法
        /// <summary>
        /// Each paired column shares one caption, so the left and right trees show the same
        /// headers.
        /// </summary>
        protected void ApplyCaptions()
        {
            nameColumn.Caption = targetNameColumn.Caption = Localize(ResourceStrings.GetString(153188));
            valueColumn.Caption = targetValueColumn.Caption = Localize(ResourceStrings.GetString(14627));
            collapseCheck.Text = Localize(ResourceStrings.GetString(153213));
            okButton.Text = Localize(ResourceStrings.GetString(47543));
            cancelButton.Text = Localize(ResourceStrings.GetString(19071));
        }

        /// <summary>
        /// Looks up the resource text and then swaps every occurrence of one resource string for
        /// another in the result.
        /// </summary>
        private static string Localize(string text)
        {
            return (
                InstanceHolder0735.Lookup(ErrorLogger.Strings, text).Replace(ResourceStrings.GetString(6990), ResourceStrings.GetString(6999)));
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Suspends redraw while nodes are added, and the finally block resumes it even if
            // AddItemNode throws.
            this.treeList.BeginUpdate();
            try
            {
                foreach (var item in this.Transformers)
                {
                    AddItemNode(item);
                }
            }
            finally
            {
                this.treeList.EndUpdate();
            }
            // Runs after the left tree is filled, so the right tree is built once per showing.
            RebuildTargetTree();
        }
        protected void RebuildTargetTree()
        {
            // Built-in criteria go in first, so they come before the host's criteria within each
            // category group and at the top level.
            List<Criterion> trans = new List<Criterion>();
            trans.AddRange(BuildTransformers());
            trans.AddRange(Host.Settings.Criteria);
            this.fieldTree.BeginUpdate();
            try
            {
                // Clears the old nodes so that calling this again rebuilds the tree instead of
                // appending duplicates.
                fieldTree.ClearNodes();
                foreach (var item in trans)
                {
                    NodeMatchClosure match = new NodeMatchClosure();
                    match.Target = item;
                    TreeListNodes nodes = this.fieldTree.Nodes;
                    // A null or empty Category leaves nodes pointing at the root, so the criterion
                    // becomes a top-level node.
                    if (!string.IsNullOrEmpty(match.Target.Category))
                    {
                        // Searches with a predicate bound to the current criterion through the
                        // closure, so a group node is created only when no existing node matches.
                        TreeListNode node1 = this.fieldTree.FindNode(new Predicate<TreeListNode>(match.MatchesTarget));
                        if (null == node1)
                        {
                            node1 = this.fieldTree.Nodes.Add(new object[] { match.Target.Category });
                            int groupImage = EmbeddedPayload.ReadInt32(73360);
                            node1.ImageIndex = groupImage;
                            node1.SelectImageIndex = groupImage;
                            // The group node's Tag is a DirectoryEntry, not a Criterion, so the
                            // double-click and node-menu handlers ignore group nodes.
                            node1.Tag = new DirectoryEntry(match.Target.Category, Localize(ResourceStrings.GetString(153258)));
                        }
                        nodes = node1.Nodes;
                    }
                    TreeListNode node = nodes.Add(new object[] { match.Target.Caption, match.Target.Value });
                    // The image index is the enum's integer value; for example, a Kind whose
                    // underlying value is 3 shows image 3.
                    int kind = (int)match.Target.Kind;
                    node.ImageIndex = kind;
                    node.SelectImageIndex = kind;
                    node.Tag = match.Target;
                }
                // Expands every group so that all criteria are visible after the rebuild.
                TreeExpander.ExpandAll(this.fieldTree);
            }
            finally
            {
                this.fieldTree.EndUpdate();
            }
        }
        protected List<Criterion> BuildTransformers()
        {
            List<Criterion> list = new List<Criterion>();

            // Equals and Contains share one category resource, and StartsWith and EndsWith share
            // another, so each pair lands under a single group node in RebuildTargetTree.
            Criterion equalsItem = Filter.Equals.Create();
            equalsItem.Category = Localize(ResourceStrings.GetString(153291));
            equalsItem.Description = Localize(ResourceStrings.GetString(153340));

            Criterion containsItem = Filter.Contains2.Create();
            containsItem.Category = Localize(ResourceStrings.GetString(153291));
            containsItem.Description = Localize(ResourceStrings.GetString(153405));

            Criterion startsItem = Filter.StartsWith.Create();
            startsItem.Category = Localize(ResourceStrings.GetString(78783));
            startsItem.Description = Localize(ResourceStrings.GetString(153464));

            Criterion endsItem = Filter.EndsWith.Create();
            endsItem.Category = Localize(ResourceStrings.GetString(78783));
            endsItem.Description = Localize(ResourceStrings.GetString(153531));

            Filter splitItem = Filter.Parse(Localize(ResourceStrings.GetString(79328)), (char)EmbeddedPayload.ReadInt32(73376));
            splitItem.Category = Localize(ResourceStrings.GetString(77488));
            splitItem.Description = Localize(ResourceStrings.GetString(153592));

            // The two paths are built from the same pieces and differ only in the final resource
            // string passed to SingletonHolder0885.Create.
            string firstPath = SingletonHolder1404.Combine(ResourceStrings.GetString(79162), InstanceHolder0686.Get(), SingletonHolder0885.Create(Localize(ResourceStrings.GetString(14597)), ResourceStrings.GetString(153661)));
            string secondPath = SingletonHolder1404.Combine(ResourceStrings.GetString(79162), InstanceHolder0686.Get(), SingletonHolder0885.Create(Localize(ResourceStrings.GetString(14597)), ResourceStrings.GetString(153666)));
            ArchiveNode archiveItem = ArchiveNode.Create(firstPath, secondPath);
            archiveItem.Category = Localize(ResourceStrings.GetString(153671));
            archiveItem.Description = Localize(ResourceStrings.GetString(153702));

            DocumentItem2 documentItem = new DocumentItem2(Localize(ResourceStrings.GetString(153749)), InstanceHolder1312.Create(ResourceStrings.GetString(153778), Localize(ResourceStrings.GetString(79406))));
            documentItem.Category = Localize(ResourceStrings.GetString(153749));
            documentItem.Description = Localize(ResourceStrings.GetString(153922));

            list.Add(equalsItem);
            list.Add(containsItem);
            list.Add(startsItem);
            list.Add(endsItem);
            list.Add(splitItem);
            list.Add(archiveItem);
            list.Add(documentItem);
            // Applies the same boolean, read once per item from the payload, to all seven built-in
            // criteria before they are returned.
            foreach (var item in list)
            {
                SingletonHolder0046.Apply(item, EmbeddedPayload.ReadInt32(73380) != 0);
            }
            return list;
        }

        /// <summary>
        /// Matches a CancelEventHandler signature but leaves e.Cancel untouched; it only shows an
        /// information box with an OK button.
        /// </summary>
        private void ShowAbout(object sender, CancelEventArgs e)
        {
            MessageBox.Show(Localize(ResourceStrings.GetString(153967)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void OnTreeMouseDoubleClick(object sender, EventArgs e)
        {
            // EventArgs carries no position, so the current cursor position is converted to
            // tree-client coordinates to find the node under it; the handler expects its sender to
            // be a TreeList.
            TreeListHitInfo hit = (sender as TreeList).CalcHitInfo((sender as TreeList).PointToClient(MousePosition));
            if (hit.Node != null && hit.Node.Tag is Criterion)
            {
                TryOpenNode(hit.Node);
            }
        }
        private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.Menu is TreeListNodeMenu)
            {
                // Node menus get custom items only when the node under the point holds a
                // Criterion.
                TreeListHitInfo hit = (sender as TreeList)?.CalcHitInfo(e.Point);
                List<DXMenuItem> TrackItems = null;
                if (hit?.Node?.Tag is Criterion)
                {
                    TrackItems = BuildNodeContextMenu(hit.Node);
                }
                // When no items are built, the default node menu is left as it is and the
                // customization entries stay visible.
                if (TrackItems != null)
                {
                    foreach (var item in TrackItems)
                    {
                        e.Menu.Items.Add(item);
                    }
                    // Hides the built-in column-customization entries, so only the custom items
                    // are shown.
                    e.ShowCustomizationMenu = false;
                    return;
                }
            }
            else if ((sender as TreeList).CalcHitInfo(e.Point).HitInfoType == HitInfoType.Empty)
            {
                foreach (var item in BuildTreeContextMenu())
                {
                    e.Menu.Items.Add(item);
                }
                e.ShowCustomizationMenu = false;
            }
        }
        #endregion
    }

}
