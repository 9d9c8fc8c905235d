/*
 * Manages the form's tab pages, each holding a ChangeHandler view bound to a Drawing2. ShowPage
 * configures a view from its drawing's settings, refills Tree and outlineTree, refreshes ribbon,
 * status and selection, and can wire the view's events to the form's handlers. TryFindPage and
 * TryFindView locate a page by its string tag and the first ChangeHandler among its controls.
 * ReloadPage unloads a page's views, resets both trees and the two caption items, and can remove
 * the page; ReloadAllPages applies it to every page. The isUpdating field is assigned around
 * tab-collection changes, and HandleTabPageChanged does its drawing lookup only while that field
 * is false.
 */
namespace App {
    using DevExpress.XtraBars.Ribbon;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraTab;
    using DevExpress.XtraTreeList.Nodes;

    public sealed partial class MainRibbonForm2 : RibbonForm {

        /// <summary>
        /// The group node and node list are read from treeList3 first, so that UpdateRibbonState
        /// and UpdateSelection later get the state as it was on entry. With subscribe false, both
        /// event wiring and restoring the saved view state are skipped; since wiring uses +=,
        /// running it twice on one view would attach every handler twice.
        /// </summary>
        private void ShowPage(object sender, XtraTabPage page, ChangeHandler view, Drawing2 drawing, bool subscribe = true) {
            List<NodeItem> nodes;
            NodeItem groupNode;
            TreeListHelper.GetFirstGroupNode(treeList3, out nodes, out groupNode);
            // Read-only state is set when either the stored setting or the path match asks for it,
            // so a matching path forces read-only on.
            view.SetReadOnly(drawing.Settings.IsReadOnly || TextMatcher.Invoke(SingletonHolder0787.Invoke(drawing.FilePath), ResourceStrings.GetString(114919)));
            // SetLocked runs only when the drawing is locked; a failure there is logged and the
            // page still opens.
            if (drawing.Settings.IsLocked) {
                try {
                    view.SetLocked(drawing.Settings.IsLocked);
                }
                catch (Exception ex) {
                    Model.LogError(ex, ResourceStrings.GetString(149858));
                }
            }
            ControlShower.Invoke(view);
            ControlSizeSetter.Invoke(view, SingletonHolder244.Invoke(page));
            UpdateRibbonState(sender, drawing, groupNode);
            // Column visibility is pushed only when the value DuneRack returns for the column
            // names exceeds a stored threshold; otherwise the view keeps its current columns. Each
            // name is mapped through the cached ReturnText and IsSupported delegates into the
            // dictionary.
            if (DuneRack.Invoke(drawing.ColumnNames) > EmbeddedPayload.ReadInt32(66508)) {
                Dictionary<string, bool> visibility = DictionaryBuilder.Build<string, string, bool>(drawing.ColumnNames, DelegateCache.Instance.ReturnText, DelegateCache.Instance.IsSupported);
                view.SetColumnVisibility(visibility);
            }
            // Tree is refilled from the view's nodes, filtered by a resource string, and
            // outlineTree from the drawing's indexed items around its page index.
            int filteredCount = TreeListHelper.AddFilteredNodes(Tree, view.GetNodes(), ResourceStrings.GetString(149915));
            int indexedCount = TreeListHelper.AddIndexedItems(outlineTree, drawing.GetIndexedItems(), drawing.PageIndex, EmbeddedPayload.ReadInt32(66512) != 0);
            view.SelectPage(sender, drawing.PageIndex);
            UpdateControlStates();
            UpdateStatus(drawing.PageIndex);
            if (subscribe) {
                SubscribePageEvents(view);
            }
            // Uses the group node and list captured at the start of this method.
            UpdateSelection(sender, groupNode, nodes);
            if (subscribe) {
                // The saved view state is applied last, after all handlers are attached.
                view.ApplyState(Model.GetViewState(drawing));
            }
        }

        /// <summary>
        /// Checks each tab page whose tag is a string against key through StringEquality. On the
        /// first match the result comes from TryFindView for that page. With no match, page and
        /// view stay null and the result comes from a stored payload value.
        /// </summary>
        private bool TryFindPage(string key, out XtraTabPage page, out ChangeHandler view) {
            page = null;
            view = null;
            IEnumerator enumerator = SingletonHolder13910.Invoke(Marker057.Invoke(tabControl));
            try {
                while (SingletonHolder11810.Invoke(enumerator)) {
                    XtraTabPage candidate = (XtraTabPage)CurrentReader.Invoke(enumerator);
                    string tag = EditAccessor.Invoke(candidate) as string;
                    if (tag != null) {
                        if (StringEquality.Call(tag, key)) {
                            page = candidate;
                            return TryFindView(page, out view);
                        }
                    }
                }
            }
            finally {
                // The finally block also runs when a match returns early from inside the loop, so
                // the enumerator is disposed on both paths.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null) {
                    SingletonHolder0096.Invoke(disposable);
                }
            }
            return EmbeddedPayload.ReadInt32(66516) != 0;
        }

        /// <summary>
        /// Only the first control on the page that is a ChangeHandler is returned, and any later
        /// ones are ignored. With none, view is set to null before returning.
        /// </summary>
        private bool TryFindView(XtraTabPage page, out ChangeHandler view) {
            IEnumerator enumerator = EnumeratorGetter.Invoke(ControlsAccessor2.Invoke(page));
            try {
                while (SingletonHolder11810.Invoke(enumerator)) {
                    Control control = (Control)CurrentReader.Invoke(enumerator);
                    if (control is ChangeHandler) {
                        view = control as ChangeHandler;
                        return EmbeddedPayload.ReadInt32(66520) != 0;
                    }
                }
            }
            finally {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null) {
                    SingletonHolder0096.Invoke(disposable);
                }
            }
            view = null;
            return EmbeddedPayload.ReadInt32(66524) != 0;
        }

        private void ReloadAllPages() {
            IEnumerator enumerator = SingletonHolder13910.Invoke(Marker057.Invoke(tabControl));
            try {
                while (SingletonHolder11810.Invoke(enumerator)) {
                    XtraTabPage page = (XtraTabPage)CurrentReader.Invoke(enumerator);
                    // The removePage argument is read from a stored payload value for every page.
                    ReloadPage(page, EmbeddedPayload.ReadInt32(66528) != 0);
                }
            }
            finally {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null) {
                    SingletonHolder0096.Invoke(disposable);
                }
            }
            // The flag is set for the tab-collection call and restored in finally, even if that
            // call throws.
            isUpdating = EmbeddedPayload.ReadInt32(66532) != 0;
            try {
                InstanceHolder1105.Invoke(Marker057.Invoke(tabControl));
            }
            finally {
                isUpdating = EmbeddedPayload.ReadInt32(66536) != 0;
            }
        }

        /// <summary>
        /// Views are collected in a first pass. The second loop then unloads each view and passes
        /// it along with the page's control collection to SingletonHolder1028. This keeps that
        /// collection from being touched while it is still being enumerated.
        /// </summary>
        private void ReloadPage(XtraTabPage page, bool removePage = false) {
            List<ChangeHandler> views = InstanceHolder15.Call();
            IEnumerator enumerator = EnumeratorGetter.Invoke(ControlsAccessor2.Invoke(page));
            ChangeHandler view;
            IDisposable disposable;
            try {
                while (SingletonHolder11810.Invoke(enumerator)) {
                    view = (Control)CurrentReader.Invoke(enumerator) as ChangeHandler;
                    if (view != null) {
                        SingletonHolder0483.Invoke(views, view);
                    }
                }
            }
            finally {
                disposable = enumerator as IDisposable;
                if (disposable != null) {
                    SingletonHolder0096.Invoke(disposable);
                }
            }
            List<ChangeHandler>.Enumerator viewEnumerator = InstanceHolder0112.Invoke(views);
            ChangeHandler current;
            try {
                while (InstanceHolder107.Call(ref viewEnumerator)) {
                    current = SingletonHolder0986.Call(ref viewEnumerator);
                    current.Unload();
                    StaticSelfHolder109.Invoke(current);
                    SingletonHolder1028.Invoke(ControlsAccessor2.Invoke(page), current);
                }
            }
            finally {
                viewEnumerator.Dispose();
            }
            // Both trees are reset with fresh sources, and Tree gets a null filter. The chained
            // assignment gives infoItem and captionItem the same empty string.
            int filteredCount = TreeListHelper.AddFilteredNodes(Tree, NodeDictionaryFactory.Call(), null);
            TreeListHelper.AddIndexedItems(outlineTree, Holder025.Call(), EmbeddedPayload.ReadInt32(66540), EmbeddedPayload.ReadInt32(66544) != 0);
            BarStaticItem caption = captionItem;
            string text;
            InstanceHolder1114.Invoke(infoItem, text = string.Empty);
            InstanceHolder1114.Invoke(caption, text);
            // When removePage is set, the page call is bracketed by isUpdating assignments so that
            // HandleTabPageChanged sees the flag while it runs. The flag is restored in finally.
            if (removePage) {
                isUpdating = EmbeddedPayload.ReadInt32(66548) != 0;
                try {
                    InstanceHolder0323.Invoke(Marker057.Invoke(tabControl), page);
                }
                finally {
                    isUpdating = EmbeddedPayload.ReadInt32(66552) != 0;
                }
            }
        }

        /// <summary>
        /// Does nothing unless sender passes IsSupportedControl and ActiveView is set. The node and
        /// the list are applied and logged separately. A null node logs a fixed resource string in
        /// place of a title, and the list's titles are joined with a resource separator.
        /// </summary>
        private void UpdateSelection(object sender, NodeItem node, List<NodeItem> nodes) {
            if (IsSupportedControl(sender)) {
                if (ActiveView != null) {
                    ActiveView.SelectedNode = node;
                    Localizer.Log(InstanceHolder1312.Call(ResourceStrings.GetString(150063), node == null ? ResourceStrings.GetString(150134) : node.Title));
                    ActiveView.SetSelection(nodes);
                    Localizer.Log(InstanceHolder1312.Call(ResourceStrings.GetString(150143), TextJoiner.Call(ResourceStrings.GetString(55119), System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select<NodeItem, string>(nodes, DelegateCache.Instance.GetNodeTitle)))));
                }
            }
        }

        private void HandleTabPageChanged(object sender, TabPageChangedEventArgs e) {
            // Tab control visibility follows whether the value InstanceHolder110 returns for the
            // page collection exceeds a stored threshold. This runs even while isUpdating is set.
            ControlVisibilitySetter.Invoke(tabControl, (InstanceHolder110.Invoke(Marker057.Invoke(tabControl)) > EmbeddedPayload.ReadInt32(66556)));
            string key;
            Drawing2 drawing;
            if (!isUpdating) {
                // The new page's tag is the key. The method returns early if the page, tag,
                // drawing or tree node is missing.
                if (SingletonHolder892.Invoke(e) != null) {
                    key = EditAccessor.Invoke(SingletonHolder892.Invoke(e)) as string;
                    if (key != null) {
                        if (Model.TryGetDrawing(key, out drawing)) {
                            TreeListNode node = TreeListHelper.FindNodeByText<Drawing2>(treeList, key);
                            if (node == null) {
                                return;
                            }
                            int visibleIndex = NodeSelector.Invoke(treeList, node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Most events use +=. NodesSynced, LoadCompleted and DataBound are set by combining their
        /// current value with the new handler through DelegateCombiner and assigning the result
        /// back.
        /// </summary>
        private void SubscribePageEvents(ChangeHandler view) {
            view.ColumnVisibilityChanged += ApplyColumnVisibility;
            view.NodeDetailsRequested += RefreshNodeDetails;
            view.BackgroundRequested += RunInBackground;
            view.TreePopulating += PopulateTreeAsync;
            view.PageValuesRequested += ReadPageValues;
            view.ExportRequested += ExportNodes;
            view.ImportRequested += ImportNodes;
            view.PageIndexChanged += SetPageIndex;
            view.NodesSynced = (EventHandler<List<PageItem>>)DelegateCombiner.Call(view.NodesSynced, new EventHandler<List<PageItem>>(SyncNodes));
            view.ConnectionCheckRequested += CheckConnection;
            view.SelectionLoaded += OnSelectionLoaded;
            view.ContextMenuRequested += ShowContextMenu;
            view.LoadCompleted = (EventHandler<DocumentType>)DelegateCombiner.Call(view.LoadCompleted, new EventHandler<DocumentType>(OnLoadCompleted));
            view.ButtonCommand += ApplyButtonCommand;
            view.MarkerMoved += MoveMarker;
            view.DataBound = (EventHandler<LayoutInfo>)DelegateCombiner.Call(view.DataBound, new EventHandler<LayoutInfo>(OnDataBound));
            view.ScaleChanged += SetScale;
            view.ValuesShown += ShowValues;
            view.SelectionRefreshed += RefreshSelection;
        }
    }
}
