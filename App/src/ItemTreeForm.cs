/*
 * Shows a dictionary of keyed item groups as a tree inside a dialog. LoadGroups turns each key
 * into a tag through TagGenerator and feeds that tag to NameRenderer, GetPath and
 * ImageIndexSelector. GetOrCreatePathNode builds or reuses the folder nodes the group node sits
 * under, and each item becomes a child row whose tag is its ChildItem. Double-click, a key in
 * ProcessCmdKey and the context menu read that tag back and open the item through the app session,
 * while NodeItem tags open through a separate instance. A tooltip handler shows a rich tip only
 * for nodes whose tag is IDescribable.
 */
namespace App
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Collections.Generic;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.Utils.Svg;
    using DevExpress.XtraTreeList.Menu;
    using DevExpress.XtraTreeList.Columns;

    /// <summary>
    /// Because the class is sealed, its protected members, ApplyLocalizedTexts and the HasEverShown
    /// setter, can only be reached from inside this class.
    /// </summary>
    public sealed class ItemTreeForm : DevExpress.XtraEditors.XtraForm
    {
        public const int LevelSeven = 7;
        public const int LevelEight = 8;
        public const int LevelNine = 9;
        /// <summary>
        /// Backing fields for the four delegate properties. The constructor fills only nameRenderer
        /// and getPath, so imageIndexSelector and tagGenerator stay null until a caller assigns
        /// them.
        /// </summary>
        private System.Func<object, string> nameRenderer;
        private Func<Object, String> getPath;
        private Func<Object, Int32> imageIndexSelector;
        private Func<String, Object> tagGenerator;
        /// <summary>
        /// Set only in OnShown, and nothing shown here resets it, so once set it keeps its value
        /// for the life of the form.
        /// </summary>
        private bool hasEverShown;
        /// <summary>
        /// Owns the SVG image collection and the tooltip controller, which are created with it in
        /// InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn valueColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn cellColumn;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.Utils.SvgImageCollection smallSvgImages;
        private DevExpress.XtraTreeList.Columns.TreeListColumn countColumn;

        /// <summary>
        /// Default delegates are assigned before InitializeComponent, so a form built with only the
        /// constructor can already render names and paths. Captions are localized last so they
        /// replace the designer texts.
        /// </summary>
        public ItemTreeForm()
            : base()
        {
            // A null tag renders as a fixed resource text instead of being passed to the text
            // conversion. Any other value goes through that conversion.
            this.NameRenderer = delegate(object value) { if (value == null) { return ResourceStrings.GetString(235929); } else { return InstanceHolder1045.ToText(value); } };
            // With this default every tag yields an empty path, so GetOrCreatePathNode returns
            // null and all groups are appended at root level.
            this.GetPath = delegate(object value) { return string.Empty; };
            InitializeComponent();
            // Runs after InitializeComponent, so the helper receives the form with its controls
            // already created.
            SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
            // Runs after InitializeComponent so the localized captions overwrite the designer's
            // fixed texts.
            this.ApplyLocalizedTexts();
        }

        /// <summary>
        /// Receives the tag produced by TagGenerator, not the raw dictionary key. Its result
        /// becomes the label cell of the group row.
        /// </summary>
        public System.Func<object, string> NameRenderer
        {
            get
            {
                return this.nameRenderer;
            }

            set
            {
                this.nameRenderer = value;
            }
        }

        /// <summary>
        /// Receives the generated tag. The string it returns is split by GetOrCreatePathNode on two
        /// separator characters into folder segments.
        /// </summary>
        public Func<Object, String> GetPath
        {
            get
            {
                return this.getPath;
            }

            set
            {
                this.getPath = value;
            }
        }

        /// <summary>
        /// The returned index points into smallSvgImages. LoadGroups uses it for both the normal
        /// and the selected image of a group node, so the icon stays the same when the node gains
        /// focus.
        /// </summary>
        public Func<Object, Int32> ImageIndexSelector
        {
            get
            {
                return this.imageIndexSelector;
            }

            set
            {
                this.imageIndexSelector = value;
            }
        }

        /// <summary>
        /// Maps a dictionary key to the object stored as the group node's tag. That object is what
        /// the other three delegates receive and what the tooltip and menu handlers later test by
        /// type.
        /// </summary>
        public Func<String, Object> TagGenerator
        {
            get
            {
                return this.tagGenerator;
            }

            set
            {
                this.tagGenerator = value;
            }
        }

        /// <summary>
        /// Readable by callers so they can tell whether the form has been displayed at least once.
        /// The setter is only used by OnShown.
        /// </summary>
        public bool HasEverShown
        {
            get
            {
                return this.hasEverShown;
            }

            protected set
            {
                this.hasEverShown = value;
            }
        }

        /// <summary>
        /// Each text is passed through Localize, so the active localizer decides the final caption.
        /// countColumn is not re-captioned here and keeps the caption set in InitializeComponent.
        /// </summary>
        protected void ApplyLocalizedTexts()
        {
            StateHolder046.SetText(this, Localize(ResourceStrings.GetString(174131)));
            InstanceHolder142.SetCaption(nameColumn, Localize(ResourceStrings.GetString(119694)));
            InstanceHolder142.SetCaption(valueColumn, Localize(ResourceStrings.GetString(9910)));
            InstanceHolder142.SetCaption(cellColumn, Localize(ResourceStrings.GetString(174170)));
        }

        /// <summary>
        /// Localizer.Current is read on every call, so each caption uses whichever localizer is
        /// current when ApplyLocalizedTexts runs.
        /// </summary>
        private static string Localize(string key)
        {
            return InstanceHolder0735.Translate(Localizer.Current, key);
        }

        /// <summary>
        /// Handles a few keys itself and then always passes the key on to the base dispatch, so
        /// default handling still runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            var tl = treeList;
            int key = (int)keyData;
            // The raw key value is compared against stored constants. Two specific keys are tested
            // inside this first range check, and two more are tested one by one after it.
            if (key <= EmbeddedPayload.ReadInt32(85252))
            {
                if (key == EmbeddedPayload.ReadInt32(85256))
                {
                    StaticSelfHolder109.Invoke(this);
                }
                else if (key == EmbeddedPayload.ReadInt32(85260))
                {
                    // The focused node can be null, for example when the tree is empty, so nothing
                    // happens in that case.
                    var node = Holder143.GetFocusedNode(tl);
                    if (node != null)
                    {
                        // An expanded node is collapsed first; only an already collapsed node
                        // moves focus up to its parent, and a root node stays where it is.
                        if (CodeCellMarker.IsExpanded(node))
                        {
                            SingletonHolder0672.SetExpanded(node, EmbeddedPayload.ReadInt32(85292) != 0);
                        }
                        else if (SingletonHolder0317.GetParentNode(node) != null)
                        {
                            NodeSelector.SetFocusedNode(tl, SingletonHolder0317.GetParentNode(node));
                        }
                    }
                }
            }
            else if (key == EmbeddedPayload.ReadInt32(85264))
            {
                // When no node has focus this branch does nothing.
                var node = Holder143.GetFocusedNode(tl);
                // Only collapsed nodes are expanded, so repeating the key on an open node does
                // nothing here.
                if (node != null && !CodeCellMarker.IsExpanded(node))
                {
                    InstanceHolder1235.SetExpanded(node, EmbeddedPayload.ReadInt32(85288) != 0);
                }
            }
            else if (key == EmbeddedPayload.ReadInt32(85268))
            {
                // Items are checked before nodes: when the item count matches, an item is opened
                // and nodes are not considered.
                var rs1 = TreeListHelper.CollectNodesOfType<ChildItem>(tl);
                // Both collections are gathered before either count is tested, so the tree is
                // scanned twice even when the item branch wins.
                var rs2 = TreeListHelper.CollectNodesOfType<NodeItem>(tl);
                if (SingletonHolder1442.Count(rs1) == EmbeddedPayload.ReadInt32(85272))
                {
                    // The element is taken at a stored position only after the count check, so an
                    // index past the end is not reached through this path.
                    this.OpenItem(ListElementReader.ElementAt(rs1, EmbeddedPayload.ReadInt32(85276)));
                }
                else if (Holder97.Count(rs2) == EmbeddedPayload.ReadInt32(85280))
                {
                    this.OpenNode(Holder29.ElementAt(rs2, EmbeddedPayload.ReadInt32(85284)));
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// base.OnShown runs first, so handlers of the Shown event see HasEverShown as it was
        /// before this showing.
        /// </summary>
        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            HasEverShown = EmbeddedPayload.ReadInt32(85296) != 0;
        }

        /// <summary>
        /// The cancel flag is written before the helper and before base.OnClosing, so Closing
        /// subscribers see the value already set.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            SingletonHolder1162.SetCancel(e, EmbeddedPayload.ReadInt32(85300) != 0);
            SingletonHolder0473.Invoke(this);
            base.OnClosing(e);
        }

        /// <summary>
        /// Rebuilds the whole tree from the groups: each key becomes a group node placed under its
        /// folder path, with one child row per item. TagGenerator and ImageIndexSelector have no
        /// default in the constructor, so both must be set before this is called or the first group
        /// throws.
        /// </summary>
        public void LoadGroups(System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<ChildItem>> groups)
        {
            var tl = treeList;
            // The matching end call sits in the finally block, so the tree leaves unbound-load
            // mode even when a caller-supplied delegate throws partway through.
            UnboundLoadStarter.Begin(tl);
            try
            {
                // Clearing first means repeated calls replace the tree rather than append to it,
                // and folder nodes are rebuilt from scratch each time.
                NodesClearer.Clear(tl);
                foreach (var kvp in groups)
                {
                    // Every later value (name, path, image) is derived from the generated tag
                    // rather than from the raw key, so the delegates must all accept what
                    // TagGenerator returns.
                    var id = this.TagGenerator(kvp.Key);
                    var name = this.NameRenderer(id);
                    var path = this.GetPath(id);
                    var img = this.ImageIndexSelector(id);
                    // A null parent (blank or empty path) puts the group at root level.
                    var parent = this.GetOrCreatePathNode(path);
                    // The value array size and slot positions are stored constants. Slots not
                    // written here stay null in the new row.
                    var values = new Object[EmbeddedPayload.ReadInt32(85304)];
                    values[EmbeddedPayload.ReadInt32(85308)] = name;
                    // The count column holds the number of items in the group, so an empty list
                    // still yields a group node showing zero with no children.
                    values[EmbeddedPayload.ReadInt32(85312)] = SingletonHolder1442.Count(kvp.Value);
                    // The generated tag goes onto the group node. This is what lets the tooltip
                    // handler test for IDescribable and the menu handler test for NodeItem or
                    // EntryRoot.
                    var tlnode = InstanceHolder069.AppendNode(tl, values, parent, id);
                    NodeImageSetter.SetImageIndex(tlnode, img);
                    NodeSelectImageSetter.SetSelectImageIndex(tlnode, img);
                    foreach (var item in kvp.Value)
                    {
                        var cells = new Object[EmbeddedPayload.ReadInt32(85316)];
                        cells[EmbeddedPayload.ReadInt32(85320)] = InstanceHolder1045.ToText(item);
                        cells[EmbeddedPayload.ReadInt32(85324)] = String.Empty;
                        // Item.Value is shown through a resource format string rather than its raw
                        // ToString text.
                        cells[EmbeddedPayload.ReadInt32(85328)] = InstanceHolder1312.Format(ResourceStrings.GetString(19917), item.Value);
                        // Items with no cells show a placeholder text; otherwise only the last
                        // cell is displayed.
                        cells[EmbeddedPayload.ReadInt32(85332)] = InstanceHolder0034.Count(item.Cells) == 0 ? ResourceStrings.GetString(46703) : item.Cells.Last().ToDisplayString();
                        // Item rows are added straight to the group node's own Nodes collection
                        // rather than through AppendNode. They therefore carry no tag until SetTag
                        // is called below.
                        var child = SingletonHolder683.Add(SingletonHolder594.GetNodes(tlnode), cells);
                        // Every item row gets the same fixed image index from the stored value,
                        // whatever the item holds.
                        int childImage = EmbeddedPayload.ReadInt32(85336);
                        NodeImageSetter.SetImageIndex(child, childImage);
                        NodeSelectImageSetter.SetSelectImageIndex(child, childImage);
                        // The item is stored as the tag so double-click, Enter and the context
                        // menu can recover it by type.
                        SingletonHolder1220.SetTag(child, item);
                    }
                }

                // The tree is expanded only when the number of groups equals a stored count.
                // Otherwise nodes keep their default collapsed or expanded state.
                if (MarkerSet.Count(groups) == EmbeddedPayload.ReadInt32(85340))
                {
                    TreeExpander.Run(tl);
                }
            }
            finally
            {
                Marker073.End(tl);
            }
        }

        /// <summary>
        /// Walks or builds the folder chain for a path and returns the deepest node, or null when
        /// the path has no non-blank segments. For example, "A/B" and then "A/C" share one "A"
        /// node, giving A with children B and C.
        /// </summary>
        private TreeListNode GetOrCreatePathNode(System.String path)
        {
            var tl = treeList;
            // Two separator characters are recognised, so a path may mix both, and each one splits
            // segments in the same way.
            var separators = new Char[EmbeddedPayload.ReadInt32(85344)];
            separators[EmbeddedPayload.ReadInt32(85348)] = (char)EmbeddedPayload.ReadInt32(85352);
            separators[EmbeddedPayload.ReadInt32(85356)] = (char)EmbeddedPayload.ReadInt32(85360);
            // Blank segments are dropped here, so leading, trailing or doubled separators create
            // no empty folders.
            var ws = SingletonHolder1137.Split(path, separators).Where(s => (SingletonHolder059.IsBlank(s) ? 1 : 0) == EmbeddedPayload.ReadInt32(108620)).ToList();
            TreeListNode current = null;
            foreach (var s in ws)
            {
                // Segments are trimmed before matching and naming. For example, " A / B" yields
                // folders "A" and "B", the same as "A/B".
                var name = SingletonHolder922.Trim(s);
                if (SingletonHolder059.IsBlank(name))
                {
                    continue;
                }

                // Reset for each segment; it stays null when no matching folder exists at the
                // current level, which sends control to the create branch.
                TreeListNode child = null;
                // Searches only the direct children of the current level, so the same name under
                // different parents yields separate nodes.
                foreach (TreeListNode n in (current != null) ? SingletonHolder594.GetNodes(current) : SingletonHolder662.GetRootNodes(tl))
                {
                    // Only folder nodes tagged with a DirectoryEntry are candidates; a group or
                    // item node that happens to share the name is never reused as a folder.
                    if ((InstanceHolder032.GetTag(n) != null) && (InstanceHolder032.GetTag(n) is DirectoryEntry))
                    {
                        // The comparison mode passed here decides whether names differing only in
                        // case share a folder.
                        if (InstanceHolder0356.AreEqual(Holder71.GetName(InstanceHolder032.GetTag(n) as DirectoryEntry), name, (StringComparison)EmbeddedPayload.ReadInt32(85364)))
                        {
                            child = n;
                            break;
                        }
                    }
                }

                if (child != null)
                {
                    current = child;
                }
                else
                {
                    var values = new Object[EmbeddedPayload.ReadInt32(85368)];
                    values[EmbeddedPayload.ReadInt32(85372)] = name;
                    // The new folder gets a DirectoryEntry tag. Later segments and later calls can
                    // then find and reuse it through the tag check above.
                    var node = InstanceHolder069.AppendNode(tl, values, current, new DirectoryEntry(name));
                    NodeImageSetter.SetImageIndex(node, EmbeddedPayload.ReadInt32(85376));
                    NodeSelectImageSetter.SetSelectImageIndex(node, EmbeddedPayload.ReadInt32(85380));
                    NodeFlagSetter.Set(node, EmbeddedPayload.ReadInt32(85384) != 0);
                    // The entry is given a back-reference to its own tree node after the node
                    // exists, since the entry is created before the node.
                    InstanceHolder1275.SetNode(InstanceHolder032.GetTag(node) as DirectoryEntry, node);
                    current = node;
                }
            }

            // Null when every segment was blank; LoadGroups then appends the group at root level.
            return current;
        }

        /// <summary>
        /// Hit-tests at the current mouse position, so a double-click on empty space or on a folder
        /// or group node opens nothing.
        /// </summary>
        private void OnTreeListDoubleClick(object sender, System.EventArgs e)
        {
            // The position is read from the cursor when the handler runs and converted to the
            // tree's client coordinates before hit-testing.
            var info = InstanceHolder1092.CalcHitInfo(sender as DevExpress.XtraTreeList.TreeList, InstanceHolder0223.PointToClient(sender as DevExpress.XtraTreeList.TreeList, Holder131.GetMousePosition()));
            if (SingletonHolder59.GetNode(info) != null)
            {
                // Soft cast: folder and group nodes carry other tag types and give null here, so
                // they open nothing.
                var node = InstanceHolder032.GetTag(SingletonHolder59.GetNode(info)) as ChildItem;
                if (node != null)
                {
                    this.OpenItem(node);
                }
            }
        }

        /// <summary>
        /// Builds a rich tooltip only for nodes whose tag is IDescribable and whose display text,
        /// children summary and path are all non-blank; any blank one suppresses the tip entirely.
        /// </summary>
        private void OnToolTipGetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // The controller can serve other controls, so requests for anything other than a
            // TreeList are ignored.
            if (!(Marker116.GetSelectedControl(e) is DevExpress.XtraTreeList.TreeList))
            {
                return;
            }

            var info = InstanceHolder1092.CalcHitInfo((DevExpress.XtraTreeList.TreeList)Marker116.GetSelectedControl(e), SingletonHolder1072.GetControlMousePosition(e));
            if (SingletonHolder59.GetNode(info) != null)
            {
                // The texts start empty, so a node whose tag is not IDescribable fails the blank
                // check below and gets no tip.
                string t0 = "", t1 = "", t2 = "";
                if (InstanceHolder032.GetTag(SingletonHolder59.GetNode(info)) is IDescribable)
                {
                    t0 = (InstanceHolder032.GetTag(SingletonHolder59.GetNode(info)) as IDescribable).GetDisplayText();
                    t1 = (InstanceHolder032.GetTag(SingletonHolder59.GetNode(info)) as IDescribable).GetChildrenSummary();
                    t2 = (InstanceHolder032.GetTag(SingletonHolder59.GetNode(info)) as IDescribable).GetPath();
                }

                if (SingletonHolder059.IsBlank(t0) || SingletonHolder059.IsBlank(t1) || SingletonHolder059.IsBlank(t2))
                {
                    return;
                }

                // The tip is built as a title holding the display text, then a separator, then an
                // item holding the children summary.
                var tipinfo = SingletonHolder0015.Create();
                var sp = StaticSelfHolder119.Create();
                var item1 = SingletonHolder10610.Create();
                ToolTipTextSetter.SetText(item1, t1);
                var item0 = SingletonHolder573.AddTitle(SingletonHolder0110.GetItems(sp), t0);
                var ign = ToolTipSeparatorAdder.AddSeparator(SingletonHolder0110.GetItems(sp));
                var ign2 = SingletonHolder1064.Add(SingletonHolder0110.GetItems(sp), item1);
                InstanceHolder1256.SetSuperTip(tipinfo, sp);
                // The path is set as the tip's object so the controller treats nodes with
                // different paths as different tips.
                SingletonHolder064.SetObject(tipinfo, t2);
                // Assigning the info is what makes the controller show a tip. The early returns
                // above leave it unset, so no tip appears for those nodes.
                SingletonHolder414.SetInfo(e, tipinfo);
            }
        }

        /// <summary>
        /// Tag types are tried in order (ChildItem, then NodeItem, then EntryRoot); the first match
        /// replaces the default node menu and returns.
        /// </summary>
        private void OnTreeListPopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            // Only the per-node menu is customised. Menus for column headers or empty space keep
            // their default items.
            if (MenuSource.GetMenu(e) is DevExpress.XtraTreeList.Menu.TreeListNodeMenu)
            {
                // The hit test uses the point carried by the event rather than the current cursor
                // position.
                var info = InstanceHolder1092.CalcHitInfo(sender as DevExpress.XtraTreeList.TreeList, StaticSelfHolder104.GetPoint(e));
                if (SingletonHolder59.GetNode(info) != null)
                {
                    var node = InstanceHolder032.GetTag(SingletonHolder59.GetNode(info)) as ChildItem;
                    if (node != null)
                    {
                        var items = this.CreateItemMenu(node);
                        // The built-in items are removed before adding ours, so the menu shows
                        // only the items built here.
                        InstanceHolder1105.Clear(SubMenuItems.GetItems(MenuSource.GetMenu(e)));
                        foreach (var item in items)
                        {
                            var ign = Holder33.Add(SubMenuItems.GetItems(MenuSource.GetMenu(e)), item);
                        }

                        // The allow flag comes from a stored value and decides whether the rebuilt
                        // menu is actually shown.
                        SingletonHolder06.SetAllow(e, EmbeddedPayload.ReadInt32(85388) != 0);
                        return;
                    }
                }

                if (SingletonHolder59.GetNode(info) != null)
                {
                    var nodeItem = InstanceHolder032.GetTag(SingletonHolder59.GetNode(info)) as NodeItem;
                    if (nodeItem != null)
                    {
                        var items = this.CreateNodeMenu(nodeItem);
                        InstanceHolder1105.Clear(SubMenuItems.GetItems(MenuSource.GetMenu(e)));
                        foreach (var item in items)
                        {
                            var ign = Holder33.Add(SubMenuItems.GetItems(MenuSource.GetMenu(e)), item);
                        }

                        SingletonHolder06.SetAllow(e, EmbeddedPayload.ReadInt32(85392) != 0);
                        return;
                    }
                }

                // Reached only when the tag is neither a ChildItem nor a NodeItem. Any other tag
                // type leaves the default menu untouched.
                if (SingletonHolder59.GetNode(info) != null)
                {
                    var root = InstanceHolder032.GetTag(SingletonHolder59.GetNode(info)) as EntryRoot;
                    if (root != null)
                    {
                        // This list is always empty, so a root node's default items are cleared
                        // and nothing is put in their place.
                        var items = this.CreateRootMenu(root);
                        InstanceHolder1105.Clear(SubMenuItems.GetItems(MenuSource.GetMenu(e)));
                        foreach (var item in items)
                        {
                            var ign = Holder33.Add(SubMenuItems.GetItems(MenuSource.GetMenu(e)), item);
                        }

                        SingletonHolder06.SetAllow(e, EmbeddedPayload.ReadInt32(85396) != 0);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the single "open" entry for an item; the item is stored in the menu tag because
        /// the shared click handler reads it back from there.
        /// </summary>
        private List<DXMenuItem> CreateItemMenu(ChildItem item)
        {
            // A new list on every call, so each menu opening builds a fresh item bound to the
            // clicked ChildItem.
            var ret = InstanceHolder1222.Create();
            var list = ret;
            // The caption, image, priority and shortcut are all fixed, so every item row gets the
            // same single entry.
            var dxmi4 = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(174187)), new EventHandler(this.OnOpenItemMenuClick), SingletonHolder982.Invoke(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(85400));
            MenuItemTagSetter.SetTag(dxmi4, item);
            SingletonHolder1104.SetShortcut(dxmi4, (System.Windows.Forms.Shortcut)EmbeddedPayload.ReadInt32(85404));
            SingletonHolder1373.Add(list, dxmi4);
            return ret;
        }

        /// <summary>
        /// Activates the session before asking it to open the item.
        /// </summary>
        private void OpenItem(ChildItem item)
        {
            InstanceHolder0886.Activate(AppSession.GetInstance());
            // The item is passed on unchanged; OnOpenItemMenuClick can reach this with null.
            AppSession.GetInstance().ShowRecordDetails(item);
        }

        /// <summary>
        /// Activates the shared instance before calling it, then adds the node with both remaining
        /// arguments null.
        /// </summary>
        private void OpenNode(NodeItem node)
        {
            InstanceHolder0886.Activate(Marker034.GetInstance());
            TreeListNode result = Marker034.GetInstance().AddNode(node, null, null);
        }

        /// <summary>
        /// The click handler uses the captured node rather than the menu tag.
        /// </summary>
        private List<DXMenuItem> CreateNodeMenu(NodeItem node)
        {
            // Same shape as CreateItemMenu, but the click handler captures node in the lambda
            // instead of reading the shared tag handler.
            var ret = InstanceHolder1222.Create();
            var list = ret;
            var dxmi4 = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(16339)), new EventHandler((object sender, EventArgs e) =>
            {
                object tag = MenuTagReader.GetTag(sender as DevExpress.Utils.Menu.DXMenuItem);
                this.OpenNode(node);
            }), SingletonHolder982.Invoke(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(85408));
            MenuItemTagSetter.SetTag(dxmi4, node);
            SingletonHolder1104.SetShortcut(dxmi4, (System.Windows.Forms.Shortcut)EmbeddedPayload.ReadInt32(85412));
            SingletonHolder1373.Add(list, dxmi4);
            return ret;
        }

        /// <summary>
        /// Returns a new, empty list.
        /// </summary>
        private List<DXMenuItem> CreateRootMenu(EntryRoot root)
        {
            return InstanceHolder1222.Create();
        }

        /// <summary>
        /// components is only disposed when disposing is true, so the image collection and the
        /// tooltip controller are released through Dispose() and not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    SingletonHolder0096.Dispose(components);
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit calls and SuspendLayout at the start are paired with the EndInit calls and
        /// ResumeLayout at the end, so the tree and the image collection take their settings as one
        /// batch. Columns are added as one range in array order. The SVG images are added in a
        /// fixed sequence, and image indexes from ImageIndexSelector and the stored indexes in
        /// LoadGroups and GetOrCreatePathNode refer to positions in that sequence, so reordering
        /// the adds changes the icons shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = SingletonHolder0476.CreateContainer();
            System.ComponentModel.ComponentResourceManager resources = InstanceHolder0925.CreateResourceManager(SingletonHolder145.GetTypeFromHandle(typeof(ItemTreeForm).TypeHandle));
            this.treeList = SingletonHolder444.CreateTreeList();
            this.nameColumn = StaticSelfHolder075.CreateColumn();
            this.countColumn = StaticSelfHolder075.CreateColumn();
            this.valueColumn = StaticSelfHolder075.CreateColumn();
            this.cellColumn = StaticSelfHolder075.CreateColumn();
            this.smallSvgImages = Holder60.CreateSvgImageCollection(this.components);
            this.toolTipController = ToolTipControllerFactory.Create(this.components);
            Holder041.BeginInit(this.treeList);
            Holder041.BeginInit(this.smallSvgImages);
            LayoutSuspender.SuspendLayout(this);
            SingletonHolder863.SetBorderStyle(this.treeList, (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedPayload.ReadInt32(85416));
            var columns = InstanceHolder1063.GetColumns(this.treeList);
            var columnArray = new DevExpress.XtraTreeList.Columns.TreeListColumn[EmbeddedPayload.ReadInt32(85420)];
            columnArray[EmbeddedPayload.ReadInt32(85424)] = this.nameColumn;
            columnArray[EmbeddedPayload.ReadInt32(85428)] = this.countColumn;
            columnArray[EmbeddedPayload.ReadInt32(85432)] = this.valueColumn;
            columnArray[EmbeddedPayload.ReadInt32(85436)] = this.cellColumn;
            ColumnRangeAdder.AddRange(columns, columnArray);
            InstanceHolder0023.Apply(this.treeList, SingletonHolder0244.Get());
            SingletonHolder0256.SetDock(this.treeList, (System.Windows.Forms.DockStyle)EmbeddedPayload.ReadInt32(85440));
            LocationSetter.SetLocation(this.treeList, new System.Drawing.Point(EmbeddedPayload.ReadInt32(85444), EmbeddedPayload.ReadInt32(85448)));
            InstanceHolder041.SetName(this.treeList, ResourceStrings.GetString(174228));
            Marker047.SetFlag(SingletonHolder0507.GetOptions(this.treeList), EmbeddedPayload.ReadInt32(85452) != 0);
            LunarRelay.SetFocusRectStyle(SingletonHolder0782.GetViewOptions(this.treeList), (DevExpress.XtraTreeList.DrawFocusRectStyle)EmbeddedPayload.ReadInt32(85456));
            GraniteRelay.SetFlag(SingletonHolder0782.GetViewOptions(this.treeList), EmbeddedPayload.ReadInt32(85460) != 0);
            Marker076.SetFlag(SingletonHolder0782.GetViewOptions(this.treeList), EmbeddedPayload.ReadInt32(85464) != 0);
            InstanceHolder1095.SetValue(SingletonHolder0782.GetViewOptions(this.treeList), (DevExpress.Utils.DefaultBoolean)EmbeddedPayload.ReadInt32(85468));
            StaticSelfHolder060.SetFlag(SingletonHolder0782.GetViewOptions(this.treeList), EmbeddedPayload.ReadInt32(85472) != 0);
            Holder14.SetImages(this.treeList, this.smallSvgImages);
            InstanceHolder0722.SetSize(this.treeList, new System.Drawing.Size(EmbeddedPayload.ReadInt32(85476), EmbeddedPayload.ReadInt32(85480)));
            StateHolder115.SetTabIndex(this.treeList, EmbeddedPayload.ReadInt32(85484));
            InstanceHolder1164.SetToolTipController(this.treeList, this.toolTipController);
            KestrelCache.AddPopupMenuShowing(this.treeList, new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.OnTreeListPopupMenuShowing));
            DoubleClickBinder.Attach(this.treeList, new System.EventHandler(this.OnTreeListDoubleClick));
            InstanceHolder142.SetCaption(this.nameColumn, ResourceStrings.GetString(174263));
            InstanceHolder0305.SetFieldName(this.nameColumn, ResourceStrings.GetString(119694));
            SingletonHolder0063.SetName(this.nameColumn, ResourceStrings.GetString(174282));
            InstanceHolder0116.SetFlag(SingletonHolder0575.GetOptions(this.nameColumn), EmbeddedPayload.ReadInt32(85488) != 0);
            SingletonHolder0642.SetFlag(SingletonHolder1163.GetOptions(this.nameColumn), EmbeddedPayload.ReadInt32(85492) != 0);
            ColumnVisibleSetter.SetVisible(this.nameColumn, EmbeddedPayload.ReadInt32(85496) != 0);
            ColumnIndexSetter.SetVisibleIndex(this.nameColumn, EmbeddedPayload.ReadInt32(85500));
            ColumnWidthSetter.SetWidth(this.nameColumn, EmbeddedPayload.ReadInt32(85504));
            HarborPivot.SetUseTextOptions(Holder076.GetOptions(InstanceHolder0054.GetAppearanceCell(this.countColumn)), EmbeddedPayload.ReadInt32(85508) != 0);
            Holder49.SetHAlignment(FrostVault.GetTextOptions(InstanceHolder0054.GetAppearanceCell(this.countColumn)), (DevExpress.Utils.HorzAlignment)EmbeddedPayload.ReadInt32(85512));
            HarborPivot.SetUseTextOptions(InstanceHolder1214.GetOptions(HeaderAppearanceReader.GetAppearance(this.countColumn)), EmbeddedPayload.ReadInt32(85516) != 0);
            Holder49.SetHAlignment(FrostVault.GetTextOptions(HeaderAppearanceReader.GetAppearance(this.countColumn)), (DevExpress.Utils.HorzAlignment)EmbeddedPayload.ReadInt32(85520));
            InstanceHolder142.SetCaption(this.countColumn, ResourceStrings.GetString(174319));
            InstanceHolder0305.SetFieldName(this.countColumn, ResourceStrings.GetString(174346));
            SingletonHolder0063.SetName(this.countColumn, ResourceStrings.GetString(174375));
            InstanceHolder0116.SetFlag(SingletonHolder0575.GetOptions(this.countColumn), EmbeddedPayload.ReadInt32(85524) != 0);
            ColumnVisibleSetter.SetVisible(this.countColumn, EmbeddedPayload.ReadInt32(85528) != 0);
            ColumnIndexSetter.SetVisibleIndex(this.countColumn, EmbeddedPayload.ReadInt32(85532));
            ColumnWidthSetter.SetWidth(this.countColumn, EmbeddedPayload.ReadInt32(85536));
            HarborPivot.SetUseTextOptions(Holder076.GetOptions(InstanceHolder0054.GetAppearanceCell(this.valueColumn)), EmbeddedPayload.ReadInt32(85540) != 0);
            Holder49.SetHAlignment(FrostVault.GetTextOptions(InstanceHolder0054.GetAppearanceCell(this.valueColumn)), (DevExpress.Utils.HorzAlignment)EmbeddedPayload.ReadInt32(85544));
            HarborPivot.SetUseTextOptions(InstanceHolder1214.GetOptions(HeaderAppearanceReader.GetAppearance(this.valueColumn)), EmbeddedPayload.ReadInt32(85548) != 0);
            Holder49.SetHAlignment(FrostVault.GetTextOptions(HeaderAppearanceReader.GetAppearance(this.valueColumn)), (DevExpress.Utils.HorzAlignment)EmbeddedPayload.ReadInt32(85552));
            InstanceHolder142.SetCaption(this.valueColumn, ResourceStrings.GetString(17925));
            InstanceHolder0305.SetFieldName(this.valueColumn, ResourceStrings.GetString(9910));
            SingletonHolder0063.SetName(this.valueColumn, ResourceStrings.GetString(104145));
            InstanceHolder0116.SetFlag(SingletonHolder0575.GetOptions(this.valueColumn), EmbeddedPayload.ReadInt32(85556) != 0);
            ColumnVisibleSetter.SetVisible(this.valueColumn, EmbeddedPayload.ReadInt32(85560) != 0);
            ColumnIndexSetter.SetVisibleIndex(this.valueColumn, EmbeddedPayload.ReadInt32(85564));
            ColumnWidthSetter.SetWidth(this.valueColumn, EmbeddedPayload.ReadInt32(85568));
            HarborPivot.SetUseTextOptions(Holder076.GetOptions(InstanceHolder0054.GetAppearanceCell(this.cellColumn)), EmbeddedPayload.ReadInt32(85572) != 0);
            Holder49.SetHAlignment(FrostVault.GetTextOptions(InstanceHolder0054.GetAppearanceCell(this.cellColumn)), (DevExpress.Utils.HorzAlignment)EmbeddedPayload.ReadInt32(85576));
            HarborPivot.SetUseTextOptions(InstanceHolder1214.GetOptions(HeaderAppearanceReader.GetAppearance(this.cellColumn)), EmbeddedPayload.ReadInt32(85580) != 0);
            Holder49.SetHAlignment(FrostVault.GetTextOptions(HeaderAppearanceReader.GetAppearance(this.cellColumn)), (DevExpress.Utils.HorzAlignment)EmbeddedPayload.ReadInt32(85584));
            InstanceHolder142.SetCaption(this.cellColumn, ResourceStrings.GetString(174420));
            InstanceHolder0305.SetFieldName(this.cellColumn, ResourceStrings.GetString(173836));
            SingletonHolder0063.SetName(this.cellColumn, ResourceStrings.GetString(174433));
            InstanceHolder0116.SetFlag(SingletonHolder0575.GetOptions(this.cellColumn), EmbeddedPayload.ReadInt32(85588) != 0);
            ColumnVisibleSetter.SetVisible(this.cellColumn, EmbeddedPayload.ReadInt32(85592) != 0);
            ColumnIndexSetter.SetVisibleIndex(this.cellColumn, EmbeddedPayload.ReadInt32(85596));
            ColumnWidthSetter.SetWidth(this.cellColumn, EmbeddedPayload.ReadInt32(85600));
            SingletonHolder1295.Add(this.smallSvgImages, ResourceStrings.GetString(47388), (DevExpress.Utils.Svg.SvgImage)ResourceObjectReader.GetObject(resources, ResourceStrings.GetString(174472)));
            SingletonHolder1295.Add(this.smallSvgImages, ResourceStrings.GetString(47399), (DevExpress.Utils.Svg.SvgImage)ResourceObjectReader.GetObject(resources, ResourceStrings.GetString(174535)));
            SingletonHolder1295.Add(this.smallSvgImages, ResourceStrings.GetString(47412), (DevExpress.Utils.Svg.SvgImage)ResourceObjectReader.GetObject(resources, ResourceStrings.GetString(174600)));
            SingletonHolder1295.Add(this.smallSvgImages, ResourceStrings.GetString(47421), (DevExpress.Utils.Svg.SvgImage)ResourceObjectReader.GetObject(resources, ResourceStrings.GetString(174661)));
            SingletonHolder1295.Add(this.smallSvgImages, ResourceStrings.GetString(106688), (DevExpress.Utils.Svg.SvgImage)ResourceObjectReader.GetObject(resources, ResourceStrings.GetString(174730)));
            SingletonHolder1295.Add(this.smallSvgImages, ResourceStrings.GetString(47451), (DevExpress.Utils.Svg.SvgImage)ResourceObjectReader.GetObject(resources, ResourceStrings.GetString(174795)));
            SingletonHolder1295.Add(this.smallSvgImages, ResourceStrings.GetString(106831), (DevExpress.Utils.Svg.SvgImage)ResourceObjectReader.GetObject(resources, ResourceStrings.GetString(174860)));
            SingletonHolder1295.Add(this.smallSvgImages, ResourceStrings.GetString(174925), (DevExpress.Utils.Svg.SvgImage)ResourceObjectReader.GetObject(resources, ResourceStrings.GetString(174936)));
            SingletonHolder1295.Add(this.smallSvgImages, ResourceStrings.GetString(14597), (DevExpress.Utils.Svg.SvgImage)ResourceObjectReader.GetObject(resources, ResourceStrings.GetString(174999)));
            SingletonHolder1295.Add(this.smallSvgImages, ResourceStrings.GetString(10052), (DevExpress.Utils.Svg.SvgImage)ResourceObjectReader.GetObject(resources, ResourceStrings.GetString(147955)));
            SingletonHolder027.SetValue(this.toolTipController, EmbeddedPayload.ReadInt32(85604));
            ToolTipObjectInfoBinder.Attach(this.toolTipController, new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.OnToolTipGetActiveObjectInfo));
            InstanceHolder0522.SetAutoScaleDimensions(this, new System.Drawing.SizeF(EmbeddedPayload.ReadSingle(85608), EmbeddedPayload.ReadSingle(85612)));
            SingletonHolder0687.SetAutoScaleMode(this, (System.Windows.Forms.AutoScaleMode)EmbeddedPayload.ReadInt32(85616));
            Holder130.SetClientSize(this, new System.Drawing.Size(EmbeddedPayload.ReadInt32(85620), EmbeddedPayload.ReadInt32(85624)));
            StateHolder036.Add(ControlsAccessor2.GetControls(this), this.treeList);
            InstanceHolder0703.SetFormBorderStyle(this, (System.Windows.Forms.FormBorderStyle)EmbeddedPayload.ReadInt32(85628));
            MaximizeBoxSetter.Set(this, EmbeddedPayload.ReadInt32(85632) != 0);
            InstanceHolder030.Set(this, EmbeddedPayload.ReadInt32(85636) != 0);
            InstanceHolder041.SetFormName(this, ResourceStrings.GetString(15083));
            StateHolder020.Set(this, EmbeddedPayload.ReadInt32(85640) != 0);
            InstanceHolder1344.SetStartPosition(this, (System.Windows.Forms.FormStartPosition)EmbeddedPayload.ReadInt32(85644));
            StateHolder046.SetText(this, ResourceStrings.GetString(175066));
            SpanCellMarker.Set(this, EmbeddedPayload.ReadInt32(85648) != 0);
            SingletonHolder58.EndInit(this.treeList);
            SingletonHolder58.EndInit(this.smallSvgImages);
            SingletonHolder1119.ResumeLayout(this, EmbeddedPayload.ReadInt32(85652) != 0);
        }

        /// <summary>
        /// The tag is read with a soft cast, so a menu item whose tag is not a ChildItem passes
        /// null on to OpenItem.
        /// </summary>
        private void OnOpenItemMenuClick(object sender, System.EventArgs e)
        {
            var payload = MenuTagReader.GetTag(sender as DevExpress.Utils.Menu.DXMenuItem) as ChildItem;
            this.OpenItem(payload);
        }
    }
}
