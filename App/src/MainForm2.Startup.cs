using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace App
{
	public sealed partial class MainForm2 : RibbonForm
	{
		/// <summary>
		/// Builds a path from Localizer.BaseDirectory and fileName with one helper. When
		/// applySubstitution is true, that path goes with two resource strings through a second
		/// helper and the result of that call is returned. Otherwise the first result is returned
		/// as is.
		/// </summary>
		private static string Localize(string fileName, bool applySubstitution = false)
		{
			return !applySubstitution ? InstanceHolder0735.Invoke(Localizer.BaseDirectory, fileName) : InstanceHolder1044.Invoke(InstanceHolder0735.Invoke(Localizer.BaseDirectory, fileName), ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
		}

        /// <summary>
        /// Intercepts two keys before normal dispatch, with both key codes read from the embedded
        /// payload. In every case the keystroke still reaches the base implementation afterwards,
        /// so the form's other shortcuts keep working.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((int)keyData == EmbeddedPayload.ReadInt32(41280))
            {
                // Collects the RecordItem nodes of pageTree. A document is opened only when a
                // helper applied to this list returns the payload value, and then it is the
                // element at a payload-supplied index.
                List<RecordItem> list = TreeListHelper.CollectNodesOfType<RecordItem>(pageTree);
                if (SingletonHolder0985.Invoke(list) == EmbeddedPayload.ReadInt32(41284))
                {
                    OpenDocument(ListElementAt.Invoke(list, EmbeddedPayload.ReadInt32(41288)));
                }
            }
            else if ((int)keyData == EmbeddedPayload.ReadInt32(41292))
            {
                DeleteCheckedNodes();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

		/// <summary>
		/// Registers the clipboard's custom functions before barController receives the clipboard's
		/// default control, then passes null through the same helper. fileMenuItem and
		/// documentLinksSubMenu then go through one helper with the controller's collection, and
		/// documentLinksSubMenu is handed to editingGroup's links.
		/// </summary>
		private void InitializeToolbars()
		{
			SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
			clipboardState.RegisterCustomFunctions();
			SingletonHolder1262.Invoke(barController, clipboardState.DefaultControl);
			SingletonHolder1262.Invoke(barController, null);
			bool removedFileMenu = SingletonHolder049.Invoke(Holder031.Invoke(barController), fileMenuItem);
			bool removedLinksMenu = SingletonHolder049.Invoke(Holder031.Invoke(barController), documentLinksSubMenu);
			SingletonHolder394.Invoke(InstanceHolder0055.Invoke(editingGroup), documentLinksSubMenu);
			// The paste controller is not kept in a field; only Attach connects it to
			// clipboardState and autoReloadItem.
			CellPasteController pasteController = new CellPasteController();
			pasteController.Attach(clipboardState, autoReloadItem);
		}

		/// <summary>
		/// Each += adds a handler, so calling this method twice makes every handler run twice per
		/// event. The watcher and the startup file are handled only after all subscriptions are in
		/// place.
		/// </summary>
		public void SubscribeEvents()
		{
			Presenter.WatchPathChanged += new EventHandler<bool>(ApplyWatchPath);
			Presenter.FileNodeExpanded += new EventHandler<NodeItem>(OnFileNodeExpanded);
			Presenter.FileNodeCollapsed += new EventHandler<NodeItem>(OnFileNodeCollapsed);
			Presenter.FileNodeLoading += new EventHandler<NodeItem>(OnFileNodeLoading);
			Presenter.PageLoadRequested += new EventHandler<NodeItem>(OnPageLoadRequested);
			Presenter.FileTreeRefreshing += new EventHandler<List<NodeItem>>(OnFileTreeRefreshing);
			Presenter.SyncRequested += new EventHandler<ItemInfo>(OnSyncRequested);
			Presenter.ExportRequested += new EventHandler<ItemInfo>(OnExportRequested);
			Presenter.PrintRequested += new EventHandler<ItemInfo>(OnPrintRequested);
			Presenter.RefreshRequested += new EventHandler<ItemRef>(OnRefreshRequested);
			Presenter.SaveRequested += new EventHandler<ItemInfo>(OnSaveRequested);
			Presenter.PageNodeAdded += new EventHandler<RecordItem>(OnPageNodeAdded);
			Presenter.PageNodeRemoved += new EventHandler<RecordItem>(OnPageNodeRemoved);
			Presenter.PageNodeCreated += new EventHandler<RecordItem>(OnPageNodeCreated);
			Presenter.SelectedNodeDeselected += new EventHandler<RecordItem>(OnSelectedNodeDeselected);
			Presenter.SelectedNodeFocused += new EventHandler<RecordItem>(OnSelectedNodeFocused);
			Presenter.FocusedNodeAdded += new EventHandler<TreeNodeData>(OnFocusedNodeAdded);
			Presenter.FocusedNodeChecked += new EventHandler<TreeNodeData>(OnFocusedNodeChecked);
			Presenter.FocusedNodeLoaded += new EventHandler<TreeNodeData>(OnFocusedNodeLoaded);
			Presenter.FocusedNodeChanged += new EventHandler<TreeNodeData>(OnFocusedNodeChanged);
			Presenter.MessageNodeStateChanged += new EventHandler<EntryRoot>(OnMessageNodeStateChanged);
			Presenter.MessageNodeChanged += new EventHandler<EntryRoot>(OnMessageNodeChanged);
			Presenter.MessageNodeCreated += new EventHandler<EntryRoot>(OnMessageNodeCreated);
			Presenter.MessageAdded += new EventHandler<EntryRoot>(OnMessageAdded);
			Presenter.MessageDeleting += new EventHandler<EntryRoot>(OnMessageDeleting);
			Presenter.LibraryItemAdded += new EventHandler<LibraryItem>(OnModuleRefAdded);
			Presenter.LibraryItemRemoved += new EventHandler<LibraryItem>(OnModuleRefChanged);
			Presenter.LibraryItemUpdated += new EventHandler<LibraryItem>(OnModuleRefRemoved);
			Presenter.RenameRequested += new EventHandler<ValueTuple<string, string>>(OnModelLoadRequested);
			Presenter.StatusChanged += new EventHandler<LibraryItem>(OnStatusChanged);
			Presenter.FieldAdded += new EventHandler<CalculatedFields>(OnOptionAdded);
			Presenter.FieldRemoved += new EventHandler<CalculatedFields>(OnOptionChanged);
			Presenter.FieldUpdated += new EventHandler<CalculatedFields>(OnOptionRemoved);
			Presenter.FieldCopied += new EventHandler<CalculatedFields>(OnOptionRenamed);
			StartFileWatcher();
			LoadStartupFile();
		}

		/// <summary>
		/// Sets the watcher's notify filters from a payload value, then attaches
		/// OnSettingsFileChanged through Holder075.
		/// </summary>
		private void StartFileWatcher()
		{
			SingletonHolder0533.Invoke(fileWatcher, (NotifyFilters)EmbeddedPayload.ReadInt32(41296));
			Holder075.Invoke(fileWatcher, new FileSystemEventHandler(OnSettingsFileChanged));
		}

		public void SaveCurrentDocument()
		{
			// The type pattern fails on null and on any other type, so nothing is saved unless
			// CurrentDocument is a DocumentSession.
			if (CurrentDocument is DocumentSession session)
			{
				SaveDocument(session);
			}
		}

		/// <summary>
		/// Clears and refills pageTree from Presenter.Records and then Presenter.References, each
		/// enumerator disposed in its own finally. The outer finally makes the closing call on
		/// pageTree even if adding a node throws.
		/// </summary>
		private void RefreshPageTree()
		{
			List<EntryRoot> list = Presenter.Entries;
			Predicate<EntryRoot> predicate;
			// The predicate is stored in FilterCache.IsNullValue on first use, so later refreshes
			// reuse the same delegate instead of creating another.
			if ((predicate = FilterCache.IsNullValue) == null)
			{
				predicate = (FilterCache.IsNullValue = FilterCache.Default.IsNullItem);
			}
			// flag is computed once from Presenter.Entries with that predicate and compared to a
			// payload value. The same flag is then passed to every record node added below.
			bool flag = (SingletonHolder1107.Invoke(list, predicate) ? 1 : 0) == EmbeddedPayload.ReadInt32(41300);
			// treeList2 is cleared outside the update bracket of pageTree.
			TreeClearer.Invoke(treeList2);
			TreeBeginUpdate.Invoke(pageTree);
			try
			{
				TreeClearer.Invoke(pageTree);
				List<RecordItem>.Enumerator enumerator = FrostRelay.Invoke(Presenter.Records);
				try
				{
					while (StaticSelfHolder127.Invoke(ref enumerator))
					{
						RecordItem record = RecordEnumeratorCurrent.Invoke(ref enumerator);
						TreeListHelper.AddValueNode(pageTree, record, flag);
					}
				}
				finally
				{
					enumerator.Dispose();
				}
				List<TreeNodeData>.Enumerator enumerator2 = NodeDataEnumeratorGetter.Invoke(Presenter.References);
				try
				{
					while (NodeDataEnumeratorMoveNext.Invoke(ref enumerator2))
					{
						TreeNodeData nodeData = InstanceHolder100.Invoke(ref enumerator2);
						TreeListHelper.AddReferenceNode(pageTree, nodeData);
					}
				}
				finally
				{
					enumerator2.Dispose();
				}
				// Selection is reset only after both lists are added, with a payload value as its
				// argument.
				ResetSelection(EmbeddedPayload.ReadInt32(41304) != 0);
				return;
			}
			finally
			{
				Marker073.Invoke(pageTree);
			}
		}

		/// <summary>
		/// Rebuilds bookmarkTree from Presenter.GetModuleItems through GetOrCreateModuleNode, then
		/// collapses it before the closing call in finally.
		/// </summary>
		private void RefreshBookmarkTree()
		{
			TreeBeginUpdate.Invoke(bookmarkTree);
			try
			{
				TreeClearer.Invoke(bookmarkTree);
				List<NodeItem>.Enumerator enumerator = InstanceHolder1172.Invoke(Presenter.GetModuleItems());
				try
				{
					while (InstanceHolder0255.Invoke(ref enumerator))
					{
						NodeItem item = SegmentCurrent.Invoke(ref enumerator);
						TreeListHelper.GetOrCreateModuleNode(bookmarkTree, item);
					}
				}
				finally
				{
					enumerator.Dispose();
				}
				TreeCollapser.Invoke(bookmarkTree);
			}
			finally
			{
				Marker073.Invoke(bookmarkTree);
			}
		}

		/// <summary>
		/// Adds one module node per entry in Presenter.Entries. Each node's saved flag comes from
		/// TrySaveWorkbook called with a null first argument, so rebuilding this tree also makes
		/// that call once per entry.
		/// </summary>
		private void RebuildLinkTree()
		{
			TreeBeginUpdate.Invoke(treeList);
			try
			{
				TreeClearer.Invoke(treeList);
				List<EntryRoot>.Enumerator enumerator = InstanceHolder0476.Invoke(Presenter.Entries);
				try
				{
					while (InstanceHolder0893.Invoke(ref enumerator))
					{
						EntryRoot entry = SingletonHolder11410.Invoke(ref enumerator);
						bool saved = TrySaveWorkbook(null, entry);
						TreeListNode node = TreeListHelper.AddModuleNode(treeList, entry, saved);
					}
					return;
				}
				finally
				{
					enumerator.Dispose();
				}
			}
			finally
			{
				Marker073.Invoke(treeList);
			}
		}

		private void SelectDefaultTab()
		{
			SingletonHolder1083.Invoke(detailTabs, overviewTab);
		}

		/// <summary>
		/// The path is built from a resource string and a helper's value, and it is handed to the
		/// ribbon only when the check on its FileInfo passes. Any exception is shown in a message
		/// box rather than ending startup.
		/// </summary>
		private void LoadStartupFile()
		{
			try
			{
				string text = InstanceHolder1312.Invoke(ResourceStrings.GetString(76469), JasperRelay.Invoke());
				if (Marker018.Invoke(FileInfoFactory.Invoke(text)))
				{
					StaticSelfHolder092.Invoke(SingletonHolder1144.Invoke(ribbonControl), text);
				}
			}
			catch (Exception ex)
			{
				DialogResult result = InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), ResourceStrings.GetString(76522), (MessageBoxButtons)EmbeddedPayload.ReadInt32(41308), (MessageBoxIcon)EmbeddedPayload.ReadInt32(41312));
			}
			// Attached after the try block, so the collection-changed handler is registered
			// whether or not loading the file succeeded.
			HarborBeacon.Invoke(SingletonHolder1144.Invoke(ribbonControl), new LinksChangedEventHandler(RefreshRibbonOnCollectionChange));
		}

		/// <summary>
		/// Serializes copies of Presenter.Fields to a file named by a resource string, then shows a
		/// message built from another resource string.
		/// </summary>
		private void ExportSettings()
		{
			List<CalculatedFields> list = SingletonHolder503.Invoke();
			List<CalculatedFields>.Enumerator enumerator = Marker098.Invoke(Presenter.Fields);
			try
			{
				while (EnumeratorMoveNext.Invoke(ref enumerator))
				{
					// Each field is cloned, so the live fields keep their IsModified, FilePath and
					// LastError. Only the copies are reset before serialization.
					CalculatedFields field = Holder67.Invoke(ref enumerator).Clone();
					field.IsModified = EmbeddedPayload.ReadInt32(41316) != 0;
					// The chained assignment sets both LastError and FilePath to the empty string.
					field.FilePath = (field.LastError = "");
					Holder83.Invoke(list, field);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
			DialogResult result;
			// The using block disposes the writer before the message is shown.
			using (StreamWriter streamWriter = WriterFactory.Invoke(ResourceStrings.GetString(76607)))
			{
				StateHolder104.Invoke(streamWriter, PackageListSerializer.Invoke(list));
			}
			result = SingletonHolder993.Invoke(ResourceStrings.GetString(76642));
		}

		/// <summary>
		/// Reacts to watcher events only for the file open in ActiveEditor. FormScope carries this
		/// form and that editor into ConfirmAndSave.
		/// </summary>
		private void OnSettingsFileChanged(object sender, FileSystemEventArgs e)
		{
			MainForm2.FormScope scope = new MainForm2.FormScope();
			scope.Owner = this;
			scope.Store = ActiveEditor;
			if (scope.Store != null)
			{
				if (StringEquality.Invoke(scope.Store.GetFilePath(), EventPathGetter.Invoke(e)))
				{
					// elapsed is the difference between a current time value and a time value
					// taken from the editor. The handler proceeds only when all of these hold: the
					// seconds of elapsed exceed a payload threshold, the change type matches one
					// of three payload values, and the call on lastReloadTicks returns the payload
					// value.
					TimeSpan elapsed = InstanceHolder0642.Invoke(SingletonHolder061.Invoke(), SingletonHolder0862.Invoke(scope.Store));
					if (TimeSpanSeconds.Invoke(ref elapsed) > EmbeddedPayload.ReadDouble(41320) && ((int)ChangeTypeGetter.Invoke(e) == EmbeddedPayload.ReadInt32(41328) || (int)ChangeTypeGetter.Invoke(e) == EmbeddedPayload.ReadInt32(41332) || (int)ChangeTypeGetter.Invoke(e) == EmbeddedPayload.ReadInt32(41336)) && InstanceHolder0423.Invoke(ref lastReloadTicks) == EmbeddedPayload.ReadInt32(41340))
					{
						// Marker140 is called on the watcher with one payload flag before
						// ConfirmAndSave and with another after it, bracketing the UI call.
						Marker140.Invoke(fileWatcher, EmbeddedPayload.ReadInt32(41344) != 0);
						// Runs on the UI thread through RunOnUiThread, because FileSystemWatcher
						// raises events on a thread-pool thread and forms controls must not be
						// touched from there.
						RunOnUiThread(new ThreadStart(scope.ConfirmAndSave));
						Marker140.Invoke(fileWatcher, EmbeddedPayload.ReadInt32(41348) != 0);
					}
				}
			}
		}
	}
}
