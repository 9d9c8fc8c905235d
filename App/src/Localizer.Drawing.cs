using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
    /// <summary>
    /// The drawing side of the model: the project's drawings with their zones and labels, the
    /// groups with their measured items, and the events the drawing window follows. Each change
    /// marks the project modified and raises the events that let open views follow; where the
    /// window's handler does not do it, it also updates the tree it is given (when a TreeList).
    /// </summary>
    public partial class Localizer
    {
        public event EventHandler<bool> LayoutChanged;

        public event EventHandler<bool> CacheCleared;

        public event EventHandler<NodeEventArgs> ItemSelected;

        public event EventHandler<Drawing2> PageSelected;

        public event EventHandler<Drawing2> PageAdded;

        public event EventHandler<Drawing2> PageInserted;

        public event EventHandler<Drawing2> PageUpdated;

        public event EventHandler<List<Drawing2>> PagesLoaded;

        public event EventHandler<SelectionInfo> SelectionAdded;

        public event EventHandler<SelectionInfo> SelectionRemoved;

        public event EventHandler<SelectionInfo> SelectionChanged;

        public event EventHandler<NodeItem> NodeDropped;

        public event EventHandler<NodeItem> NodeChanged;

        public event EventHandler<NodeItem> NodeShown;

        public event EventHandler<NodeItem> PageLoadStarted;

        public event EventHandler<NodeItem> ShowNodeRequested;

        public event EventHandler<List<NodeItem>> NodesRefreshed;

        /// <summary>
        /// Items were added to groups; views showing their drawing add them.
        /// </summary>
        public event EventHandler<ItemInfo> RefreshRequested;

        /// <summary>
        /// Items were taken out of their groups; views drop them.
        /// </summary>
        public event EventHandler<ItemInfo> SaveRequested;

        /// <summary>
        /// Items changed; views redraw them (or replace them when the info says so).
        /// </summary>
        public event EventHandler<ItemInfo> DeleteRequested;

        public event EventHandler<ItemInfo> ImportRequested;

        public event EventHandler<ItemInfo> ExportRequested;

        public event EventHandler<ItemInfo> MoveRequested;

        /// <summary>
        /// The drawings of the open project.
        /// </summary>
        public List<Drawing2> Drawings
        {
            get { return DrawingTable.Values.ToList(); }
        }

        /// <summary>
        /// The groups of the open project.
        /// </summary>
        public List<NodeItem> Nodes
        {
            get { return NodeTable.Values.ToList(); }
        }

        public List<NodeItem> ReportViewers
        {
            get { return Nodes; }
        }

        /// <summary>
        /// Folder of the project file; converted pages and images are kept under it.
        /// </summary>
        public string WorkFolder
        {
            get { return string.IsNullOrEmpty(FilePath) ? Path.GetTempPath() : Path.GetDirectoryName(FilePath); }
        }

        private Dictionary<string, Drawing2> DrawingTable
        {
            get { return CurrentBuilding?.Drawings ?? new Dictionary<string, Drawing2>(); }
        }

        private Dictionary<string, NodeItem> NodeTable
        {
            get { return CurrentBuilding?.Nodes ?? new Dictionary<string, NodeItem>(); }
        }

        public List<NodeItem> GetNodes()
        {
            return Nodes.OrderBy(node => node.Order).ToList();
        }

        public bool IsEnabled(string commandName)
        {
            return CurrentBuilding != null;
        }

        public bool TryGetDrawing(string name, out Drawing2 drawing)
        {
            drawing = DrawingTable.Values.FirstOrDefault(d => d.Key == name || d.Id == name)
                ?? DrawingTable.Values.FirstOrDefault(d => d.Name == name);
            return drawing != null;
        }

        public bool TryGetPage(string name, out Drawing2 page)
        {
            return TryGetDrawing(name, out page);
        }

        public Drawing2 Resolve(string source)
        {
            Drawing2 drawing;
            return TryGetDrawing(source, out drawing) ? drawing : null;
        }

        public bool TryGetNode(string name, out NodeItem node)
        {
            node = NodeTable.Values.FirstOrDefault(n => n.Id == name || n.Key == name)
                ?? NodeTable.Values.FirstOrDefault(n => n.Name == name);
            return node != null;
        }

        public bool TryGetItem(string id, out NodeItem node)
        {
            return TryGetNode(id, out node);
        }

        public bool TryGetNodeItem(string name, out NodeItem node)
        {
            return TryGetNode(name, out node);
        }

        /// <summary>
        /// Finds a drawing already made from the same source file and gives its name.
        /// </summary>
        public bool TryFindExisting(string kind, string sourceName, out string existingName)
        {
            Drawing2 found = DrawingTable.Values.FirstOrDefault(d =>
                string.Equals(d.Source as string, sourceName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(d.FileName, sourceName, StringComparison.OrdinalIgnoreCase));
            existingName = found?.Name;
            return found != null;
        }

        public List<string> GetCategories()
        {
            return DistinctTexts(DrawingTable.Values.Select(d => d.Category));
        }

        public List<string> GetGroups()
        {
            return DistinctTexts(DrawingTable.Values.Select(d => d.Group));
        }

        public List<string> GetFolderPaths()
        {
            return DistinctTexts(NodeTable.Values.Select(n => n.Path));
        }

        public List<string> GetNameSource()
        {
            return DistinctTexts(NodeTable.Values.Select(n => n.Name));
        }

        /// <summary>
        /// Saved view settings of a drawing (zoom, texts, grid).
        /// </summary>
        public DocumentSettings GetViewState(Drawing2 drawing)
        {
            return drawing.Settings;
        }

        /// <summary>
        /// The groups with items on the drawing: how many, and whether the group is locked.
        /// </summary>
        public List<Tuple<NodeItem, int, bool>> GetReferences(Drawing2 drawing)
        {
            List<Tuple<NodeItem, int, bool>> result = new List<Tuple<NodeItem, int, bool>>();
            foreach (NodeItem node in GetNodes())
            {
                int count = node.Items.Count(item => item.IsOn(drawing));
                if (count > 0)
                {
                    result.Add(Tuple.Create(node, count, node.IsLocked));
                }
            }
            return result;
        }

        public List<Tuple<NodeItem, int, bool>> FindUsages(Drawing2 drawing)
        {
            return GetReferences(drawing);
        }

        public List<Tuple<NodeItem, int, bool>> GetColumnUsages(Drawing2 drawing)
        {
            return GetReferences(drawing);
        }

        /// <summary>
        /// The groups whose measures a zone of the drawing changes, with their item counts.
        /// </summary>
        public List<Tuple<NodeItem, int>> GetAffectedItems(Drawing2 drawing, CalibrationZone zone)
        {
            return GetReferences(drawing).Select(t => Tuple.Create(t.Item1, t.Item2)).ToList();
        }

        /// <summary>
        /// The drawings the group's items lie on, with the item count on each.
        /// </summary>
        public List<Tuple<Drawing2, int>> GetUsages(NodeItem node)
        {
            List<Tuple<Drawing2, int>> result = new List<Tuple<Drawing2, int>>();
            foreach (Drawing2 drawing in DrawingTable.Values)
            {
                int count = node.Items.Count(item => item.IsOn(drawing));
                if (count > 0)
                {
                    result.Add(Tuple.Create(drawing, count));
                }
            }
            return result;
        }

        public Drawing2 AddNode(object tree, Drawing2 drawing, string parentName, bool insert)
        {
            drawing.ParentName = parentName;
            if (string.IsNullOrEmpty(drawing.Key))
            {
                drawing.Key = drawing.Id;
            }
            DrawingTable[drawing.Key] = drawing;
            Changed();
            // The window adds the drawing's node; the last of several added takes the focus.
            ItemSelected?.Invoke(tree, new NodeEventArgs(drawing, insert));
            (insert ? PageInserted : PageAdded)?.Invoke(tree, drawing);
            return drawing;
        }

        public Drawing2 UpdateNode(object tree, Drawing2 drawing, string group, string parentName, string key)
        {
            List<PageItem> placed = ItemsOn(drawing);
            DrawingTable.Remove(drawing.Key ?? string.Empty);
            drawing.Group = group;
            drawing.ParentName = parentName;
            drawing.Key = string.IsNullOrEmpty(key) ? drawing.Key : key;
            // The items placed on the drawing follow its new key.
            placed.ForEach(item => item.DrawingKey = drawing.Key);
            DrawingTable[drawing.Key] = drawing;
            RefreshTree(tree, drawing, true, false, false, false, true);
            return drawing;
        }

        /// <summary>
        /// Takes the drawing out of the project; items placed on it stay in their groups.
        /// </summary>
        public void RemoveNode(object tree, Drawing2 drawing)
        {
            DrawingTable.Remove(drawing.Key ?? string.Empty);
            Changed();
            // The window closes the drawing's tab and deletes its node.
            PageSelected?.Invoke(tree, drawing);
            PagesLoaded?.Invoke(tree, Drawings);
        }

        public void RemoveItem(object tree, Drawing2 drawing)
        {
            RemoveNode(tree, drawing);
        }

        /// <summary>
        /// Removes the drawing together with the items placed on it.
        /// </summary>
        public void DeleteNode(object tree, Drawing2 drawing)
        {
            foreach (NodeItem node in NodeTable.Values)
            {
                List<PageItem> placed = node.Items.Where(item => item.IsOn(drawing)).ToList();
                if (placed.Count > 0)
                {
                    RemoveItems(tree, false, placed, false, false, false);
                }
            }
            RemoveNode(tree, drawing);
        }

        /// <summary>
        /// Shows a changed drawing again: its tree row, and with the zone flag its zone list.
        /// </summary>
        public void RefreshTree(object sender, Drawing2 drawing, bool entry, bool zones, bool items, bool view, bool modified)
        {
            TreeList treeList = sender as TreeList;
            if (treeList != null)
            {
                if (entry)
                {
                    TreeListHelper.SyncEntryNode(treeList, drawing);
                }
                if (zones)
                {
                    TreeListHelper.AddIndexedItems(treeList, drawing.GetIndexedItems(), drawing.ZoneId);
                }
            }
            if (items)
            {
                OnItemsChanged(sender, ItemsOn(drawing), false);
            }
            if (modified)
            {
                Changed();
            }
            PageUpdated?.Invoke(sender, drawing);
        }

        public void UpdateItems(object tree, List<Drawing2> drawings)
        {
            UpdateNodes(tree, drawings);
        }

        public void UpdateNodes(object tree, List<Drawing2> drawings)
        {
            foreach (Drawing2 drawing in drawings)
            {
                RefreshTree(tree, drawing, true, false, false, false, true);
            }
        }

        /// <summary>
        /// The drawing's own scale or offset changed: its items measure differently.
        /// </summary>
        public void UpdateItem(object sender, Drawing2 drawing, bool entry, bool zones, bool items, bool view, bool modified)
        {
            RefreshTree(sender, drawing, entry, zones, true, view, true);
        }

        public void AddZone(object tree, Drawing2 drawing, CalibrationZone zone)
        {
            drawing.Zones.Add(zone);
            // The window adds the zone's node when it shows the drawing.
            SelectionRemoved?.Invoke(tree, new SelectionInfo(drawing, zone));
            RefreshTree(tree, drawing, true, false, false, false, true);
        }

        public void UpdateZone(object sender, Drawing2 drawing, CalibrationZone zone, bool layoutChanged, bool valuesChanged)
        {
            zone.ModifiedDate = DateTime.Now;
            TreeList treeList = sender as TreeList;
            if (treeList != null && layoutChanged)
            {
                TreeListHelper.EnsureItemNode(treeList, zone);
            }
            RefreshTree(sender, drawing, false, false, valuesChanged, false, true);
        }

        public void RefreshZone(object sender, Drawing2 drawing, CalibrationZone zone, bool layoutChanged, bool valuesChanged)
        {
            UpdateZone(sender, drawing, zone, layoutChanged, valuesChanged);
        }

        public void UpdatePoint(object sender, Drawing2 drawing, CalibrationZone zone, bool layoutChanged, bool valuesChanged)
        {
            UpdateZone(sender, drawing, zone, layoutChanged, valuesChanged);
        }

        public void RemoveZone(object tree, Drawing2 drawing, CalibrationZone zone)
        {
            drawing.Zones.Remove(zone);
            if (drawing.ZoneId == zone.Id)
            {
                drawing.ZoneId = 0;
            }
            // The window deletes the zone's node; the tree given is the drawings' tree.
            SelectionAdded?.Invoke(tree, new SelectionInfo(drawing, zone));
            RefreshTree(tree, drawing, true, false, true, false, true);
        }

        /// <summary>
        /// Adds items to a group (to the group they already name when none is given).
        /// </summary>
        public IList<PageItem> AddItems(object sender, bool sameView, IList<PageItem> items, NodeItem group)
        {
            foreach (PageItem item in items)
            {
                NodeItem target = group ?? item.Parent;
                if (target != null && !target.Items.Contains(item))
                {
                    target.Items.Add(item);
                }
                item.Parent = target;
                Place(item);
            }
            Changed();
            ItemInfo info = new ItemInfo(items.ToList(), sameView);
            RefreshRequested?.Invoke(sender, info);
            SyncRequested?.Invoke(sender, info);
            return items;
        }

        /// <summary>
        /// Adds items to the groups they name.
        /// </summary>
        public void AddItems(object sender, bool sameView, List<PageItem> items, bool refreshTree, bool refreshView, bool modified)
        {
            AddItems(sender, sameView, items, null);
        }

        public void AddNodes(object tree, bool sameView, IList<PageItem> items, NodeItem group)
        {
            AddItems(tree, sameView, items, group);
            ShowItems(tree, items);
        }

        public void InsertItems(object tree, bool sameView, IList<PageItem> items, NodeItem group)
        {
            AddNodes(tree, sameView, items, group);
        }

        /// <summary>
        /// Moves the child at index to position within its group.
        /// </summary>
        public void InsertItem(object tree, bool sameView, NodeItem parent, int index, int position)
        {
            PageItem item = parent.Items[index];
            parent.Items.RemoveAt(index);
            parent.Items.Insert(Math.Max(0, Math.Min(position, parent.Items.Count)), item);
            RefreshGroup(tree, parent);
            Changed();
            MoveRequested?.Invoke(tree, new ItemInfo(new List<PageItem> { item }, sameView));
        }

        /// <summary>
        /// Takes items out of their groups.
        /// </summary>
        public void RemoveItems(object sender, bool sameView, IList<PageItem> items, bool refreshTree, bool refreshView, bool modified)
        {
            TreeList treeList = sender as TreeList;
            foreach (PageItem item in items)
            {
                item.Parent?.Items.Remove(item);
                if (treeList != null)
                {
                    TreeListHelper.RemoveProfileNode(treeList, item);
                }
            }
            Changed();
            SaveRequested?.Invoke(sender, new ItemInfo(items.ToList(), sameView));
        }

        public void RemoveNodes(object tree, bool sameView, List<PageItem> items)
        {
            RemoveItems(tree, sameView, items, true, true, true);
        }

        public void DeleteNodes(object tree, bool sameView, List<PageItem> items)
        {
            RemoveItems(tree, sameView, items, true, true, true);
        }

        /// <summary>
        /// Reads the items' drawings again and redraws them; gives how many are placed on a
        /// drawing of the project.
        /// </summary>
        public int ReloadItems(object sender, bool sameView, IList<PageItem> items)
        {
            foreach (PageItem item in items)
            {
                Place(item);
            }
            OnItemsChanged(sender, items.ToList(), true);
            return items.Count(item => item.Drawing != null);
        }

        public void UpdateItems(object tree, bool sameView, NodeItem parent, IList<int> indices)
        {
            UpdateNodes(tree, sameView, indices.Select(index => parent.Items[index]).ToList(), true, true, true);
        }

        public void UpdateItems(object sender, bool sameView, List<PageItem> items, bool layout, bool data, bool modified)
        {
            UpdateNodes(sender, sameView, items, layout, data, modified);
        }

        public void RefreshNodes(object tree, bool sameView, List<PageItem> items, bool layout, bool data, bool modified)
        {
            UpdateNodes(tree, sameView, items, layout, data, modified);
        }

        public void UpdateNodes(object tree, bool sameView, List<PageItem> items, bool layout, bool data, bool modified)
        {
            TreeList treeList = tree as TreeList;
            if (treeList != null && layout)
            {
                foreach (PageItem item in items)
                {
                    TreeListHelper.GetProfileNode(treeList, item, data);
                }
            }
            if (modified)
            {
                Changed();
            }
            OnItemsChanged(tree, items, sameView);
        }

        /// <summary>
        /// Adds copies of groups to the project.
        /// </summary>
        public void InsertNodes(object tree, List<NodeItem> nodes)
        {
            foreach (NodeItem node in nodes)
            {
                if (string.IsNullOrEmpty(node.Key))
                {
                    node.Key = node.Id;
                }
                NodeTable[node.Key] = node;
                TreeList treeList = tree as TreeList;
                if (treeList != null)
                {
                    TreeListHelper.GetOrCreateModuleNode(treeList, node);
                }
                FileNodeExpanded?.Invoke(tree, node);
            }
            Changed();
        }

        public void UpdateNodes(object tree, List<NodeItem> nodes)
        {
            foreach (NodeItem node in nodes)
            {
                RefreshGroup(tree, node);
            }
            Changed();
            RefreshGroups(tree, nodes);
        }

        /// <summary>
        /// Shows an edited group again. A changed value (code, unit) redraws its items too.
        /// </summary>
        public void UpdateNode(object tree, NodeItem node, bool renamed, int order, bool moved, bool valuesChanged, bool styleChanged, bool other)
        {
            node.Order = order;
            TreeList treeList = tree as TreeList;
            if (treeList != null)
            {
                TreeListHelper.UpdateGroupNode(treeList, node, moved, valuesChanged);
            }
            if (valuesChanged || styleChanged)
            {
                OnItemsChanged(tree, node.Items.ToList(), false);
            }
            Changed();
            NodeShown?.Invoke(tree, node);
            FileNodeLoading?.Invoke(tree, node);
        }

        public void RefreshNode(object tree, NodeItem node, bool renamed, int order, bool moved, bool valuesChanged, bool styleChanged, bool other)
        {
            UpdateNode(tree, node, renamed, order, moved, valuesChanged, styleChanged, other);
        }

        public void ApplyChanges(object tree, NodeItem node, bool renamed, int order, bool moved, bool valuesChanged, bool styleChanged, bool other)
        {
            UpdateNode(tree, node, renamed, order, moved, valuesChanged, styleChanged, other);
        }

        public void ApplyRename(object sender, List<NodeItem> nodes)
        {
            UpdateNodes(sender, nodes);
        }

        /// <summary>
        /// Orders the groups as the tree shows them.
        /// </summary>
        public void Update(object sender, List<NodeItem> nodes)
        {
            TreeList treeList = sender as TreeList;
            List<NodeItem> shown = treeList == null ? nodes : TreeListHelper.CollectNodesOfType<NodeItem>(treeList);
            for (int i = 0; i < shown.Count; i++)
            {
                shown[i].Order = i;
            }
            Changed();
            RefreshGroups(sender, nodes);
        }

        /// <summary>
        /// Takes a group and its items out of the project.
        /// </summary>
        public void RemoveNode(object tree, NodeItem node)
        {
            RemoveNodeDetails(tree, node);
            NodeTable.Remove(node.Key ?? string.Empty);
            TreeList treeList = tree as TreeList;
            TreeListNode treeNode = treeList == null ? null : TreeListHelper.TryGetModuleNode(treeList, node);
            if (treeNode != null)
            {
                treeList.DeleteNode(treeNode);
            }
            Changed();
            NodeChanged?.Invoke(tree, node);
            FileNodeCollapsed?.Invoke(tree, node);
        }

        /// <summary>
        /// Empties a group.
        /// </summary>
        public void RemoveNodeDetails(object tree, NodeItem node)
        {
            List<PageItem> items = node.Items.ToList();
            RemoveItems(tree, false, items, true, true, true);
        }

        /// <summary>
        /// Items of the same groups that show the same drawing as the given ones.
        /// </summary>
        public IList<PageItem> GetMatchingNodes(object tree, List<PageItem> items, bool sameDrawing)
        {
            return items.Where(item => item.Parent != null)
                .SelectMany(item => item.Parent.Items.Where(other => !sameDrawing || other.DrawingName == item.DrawingName))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// The value setters of the value dialog. Each sets one value on the items, or clears it
        /// when the dialog's default box is ticked, and gives the items that changed.
        /// </summary>
        public IList<PageItem> SelectMatching(object tree, List<PageItem> items, double value, bool useDefault)
        {
            return SetValue(tree, items, item => item.PrimaryValue, (item, v) => item.PrimaryValue = v, value, useDefault);
        }

        public IList<PageItem> SelectAlternateMatching(object tree, List<PageItem> items, double value, bool useDefault)
        {
            return SetValue(tree, items, item => item.SecondaryValue, (item, v) => item.SecondaryValue = v, value, useDefault);
        }

        public IList<PageItem> ApplyValue(object tree, List<PageItem> items, double value, bool useDefault)
        {
            return SetValue(tree, items, item => item.Value, (item, v) => item.Value = v, value, useDefault);
        }

        public IList<PageItem> ApplyDetailedValue(object tree, List<PageItem> items, double value, bool useDefault)
        {
            return SetValue(tree, items, item => item.DetailValue, (item, v) => item.DetailValue = v, value, useDefault);
        }

        public IList<PageItem> SummarizeItems(object tree, List<PageItem> items, double value, bool useDefault)
        {
            return SetValue(tree, items, item => item.Description, (item, v) => item.Description = v, value, useDefault);
        }

        /// <summary>
        /// Positions of the items within their groups, read before they move.
        /// </summary>
        public static IList<int> GetIndices(IEnumerable<PageItem> items)
        {
            return items.Select(item => item.Parent == null ? -1 : item.Parent.Items.IndexOf(item)).ToList();
        }

        public static string NormalizeCategory(string category)
        {
            return (category ?? string.Empty).Trim();
        }

        public static string NormalizeName(string name)
        {
            return (name ?? string.Empty).Trim();
        }

        /// <summary>
        /// A folder path with '/' between parts, no empty parts and no slash at the ends.
        /// </summary>
        public static string NormalizePath(string path)
        {
            string[] parts = (path ?? string.Empty).Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            return string.Join("/", parts.Select(part => part.Trim()).Where(part => part.Length > 0));
        }

        private IList<PageItem> SetValue(object tree, List<PageItem> items, Func<PageItem, double> get, Action<PageItem, double> set, double value, bool useDefault)
        {
            double target = useDefault ? 0.0 : value;
            List<PageItem> changed = items.Where(item => get(item) != target).ToList();
            foreach (PageItem item in changed)
            {
                set(item, target);
            }
            if (changed.Count > 0)
            {
                UpdateNodes(tree, true, changed, true, true, true);
            }
            return changed;
        }

        private void OnItemsChanged(object sender, List<PageItem> items, bool replace)
        {
            DeleteRequested?.Invoke(sender, new ItemInfo(items, replace));
        }

        private void ShowItems(object tree, IEnumerable<PageItem> items)
        {
            TreeList treeList = tree as TreeList;
            if (treeList == null)
            {
                return;
            }
            foreach (PageItem item in items)
            {
                TreeListHelper.AddPageNode(treeList, item);
            }
        }

        private void RefreshGroup(object tree, NodeItem node)
        {
            TreeList treeList = tree as TreeList;
            if (treeList != null)
            {
                TreeListHelper.UpdateGroupNode(treeList, node, true, true);
            }
        }

        /// <summary>
        /// Groups changed in bulk: the windows reload their group lists.
        /// </summary>
        private void RefreshGroups(object sender, List<NodeItem> nodes)
        {
            FileTreeRefreshing?.Invoke(sender, nodes);
            NodesRefreshed?.Invoke(sender, nodes);
        }

        /// <summary>
        /// Links an item to its drawing, found by key or name.
        /// </summary>
        private void Place(PageItem item)
        {
            Drawing2 drawing;
            item.Drawing = TryGetDrawing(item.DrawingKey ?? item.DrawingName, out drawing) ? drawing : null;
        }

        private List<PageItem> ItemsOn(Drawing2 drawing)
        {
            return NodeTable.Values.SelectMany(node => node.Items).Where(item => item.IsOn(drawing)).ToList();
        }

        private void Changed()
        {
            IsModified = true;
        }

        private static List<string> DistinctTexts(IEnumerable<string> texts)
        {
            return texts.Where(text => !string.IsNullOrEmpty(text)).Distinct().OrderBy(text => text).ToList();
        }
    }
}
