/*
 * Event handlers and helpers for a ribbon form that keep three tree lists and the active page view
 * in step with model changes. Each handler resolves the affected tree node, then either updates
 * the view directly or packs owner, item and sender into a worker object whose method goes through
 * RunOnUiThread. The Add/Remove/UpdateMatchingItems helpers share one path: filter against
 * CurrentNode, look up its page with TryFindPage, then call the page's ChangeHandler. AddNode
 * resolves an id, item or node into a selected treeList3 node, guarded by the isReordering flag.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace App
{
	public sealed partial class MainRibbonForm2 : RibbonForm
	{
		/// <summary>
		/// Acts only when a current node exists and its key equals the key taken from args via
		/// StringEquality; otherwise the selection is ignored.
		/// </summary>
		private void SyncSelectedNode(object sender, SelectionInfo args)
		{
			Drawing2 cstab;
			if ((cstab = this.CurrentNode) != null && StringEquality.Invoke(cstab.Key, SingletonHolder0442.Call(args).Key))
			{
				TreeListNode treeListNode = TreeListHelper.EnsureItemNode(this.outlineTree, SelectionItemProxy.Call(args));
			}
		}

		private void HandleNodeDrop(object sender, NodeItem item)
		{
			TreeListNode treeListNode = TreeListHelper.GetOrCreateModuleNode(this.treeList3, item);
			// The finally block makes Marker073 run on treeList3 even if one of the three calls
			// between it and TreeListProxy throws.
			TreeListProxy.Call(this.treeList3);
			try
			{
				SingletonHolder140.Call(this.treeList3);
				InstanceHolder1096.Call(this.treeList3, treeListNode);
				InstanceHolder024.Call(this.treeList3, treeListNode);
			}
			finally
			{
				Marker073.Call(this.treeList3);
			}
			// The threshold comes from EmbeddedPayload, so whether items are added depends on both
			// the sender check and that value.
			if (this.IsSupportedControl(sender) && SingletonHolder0512.Call(item.Items) > EmbeddedPayload.ReadInt32(55664))
			{
				this.AddMatchingItems(item.Items);
			}
		}

		private void HandleNodeChanged(object sender, NodeItem item)
		{
			bool flag = TreeListHelper.HasGroupNode(this.treeList3, item);
			// Items are removed before the secondary tree is checked, so the pages tab is shown
			// after the current page has been updated.
			if (this.IsSupportedControl(sender) && SingletonHolder0512.Call(item.Items) > EmbeddedPayload.ReadInt32(55668))
			{
				this.RemoveMatchingItems(item.Items);
			}
			if (this.HasSecondaryTree && TreeListHelper.HasGroupNode(this.treeList2, item))
			{
				this.ShowPagesTab();
			}
		}

		private void HandleNodeShown(object sender, NodeItem item)
		{
			// Both trees get the same item, but each call reads its two flags from its own
			// embedded offsets.
			TreeListNode treeListNode = TreeListHelper.UpdateGroupNode(this.treeList3, item, EmbeddedPayload.ReadInt32(55672) != 0, EmbeddedPayload.ReadInt32(55676) != 0);
			if (this.HasSecondaryTree)
			{
				bool ignoresParent = EmbeddedPayload.ReadInt32(55680) != 0;
				bool ignoresCreated = EmbeddedPayload.ReadInt32(55684) != 0;
				TreeListNode receiverNode = TreeListHelper.UpdateGroupNode(this.treeList2, item, ignoresParent, ignoresCreated);
			}
		}

		private void StartPageLoad(object sender, NodeItem item)
		{
			PageLoadWorker worker = new PageLoadWorker
			{
				Owner = this,
				Item = item
			};
			// The worker carries the form and item, so Run can reach both once RunOnUiThread
			// executes it.
			this.RunOnUiThread(new ThreadStart(worker.Run));
		}

		private void ShowNode(object sender, NodeItem item)
		{
			ChangeHandler cdocsHelper;
			if ((cdocsHelper = this.ActiveView) != null)
			{
				cdocsHelper.ShowItem(item);
				return;
			}
		}

		private void RefreshNodes(object sender, List<NodeItem> nodes)
		{
			// Refreshes raised by treeList3 itself are ignored, so the splash and child reload run
			// only for other senders.
			if (sender == this.treeList3)
			{
				return;
			}
			SplashScreenController splash = new SplashScreenController();
			try
			{
				bool started = splash.TryInitializeSplash();
				splash.SendLogMessage(Translate(ResourceStrings.GetString(76684), EmbeddedPayload.ReadInt32(55688) != 0));
				this.LoadChildNodes(EmbeddedPayload.ReadInt32(55692) != 0);
			}
			finally
			{
				// The finally block releases the splash even when the log message or
				// LoadChildNodes throws.
				if (splash != null)
				{
					SingletonHolder0096.Call(splash);
				}
			}
			// Reached only if the try block completed without an exception.
			if (this.HasSecondaryTree)
			{
				this.ShowPagesTab();
			}
		}

		private void BeginRefreshAsync(object sender, ItemInfo args)
		{
			NodeUpdateContext worker = new NodeUpdateContext
			{
				Item = args,
				Owner = this,
				Sender = sender
			};
			// Each Begin*Async method below follows this pattern: a context object holds the form,
			// the event args and, where present, the sender, and one of its methods runs through
			// RunOnUiThread.
			this.RunOnUiThread(new ThreadStart(worker.AddItems));
		}

		private void BeginSaveAsync(object sender, ItemInfo args)
		{
			NodeRefreshContext worker = new NodeRefreshContext
			{
				Item = args,
				Owner = this,
				Sender = sender
			};
			this.RunOnUiThread(new ThreadStart(worker.RemoveItems));
		}

		private void BeginImportAsync(object sender, ItemInfo args)
		{
			ImportWorker worker = new ImportWorker
			{
				Owner = this,
				Item = args
			};
			this.RunOnUiThread(new ThreadStart(worker.CountNodes));
		}

		private void BeginExportAsync(object sender, ItemRef args)
		{
			ExportWorker worker = new ExportWorker
			{
				Owner = this,
				Item = args
			};
			this.RunOnUiThread(new ThreadStart(worker.CountNodes));
		}

		private void BeginDeleteAsync(object sender, ItemInfo args)
		{
			DeleteWorker worker = new DeleteWorker
			{
				Owner = this,
				Item = args
			};
			this.RunOnUiThread(new ThreadStart(worker.UpdateItems));
		}

		private void BeginMoveAsync(object sender, ItemInfo args)
		{
			MoveWorker worker = new MoveWorker
			{
				Owner = this,
				Item = args
			};
			this.RunOnUiThread(new ThreadStart(worker.FocusItemNode));
		}

		private void ActivatePageSafely(object sender, Drawing2 page)
		{
			XtraTabPage ctabPage;
			ChangeHandler cdocsHelper;
			// Nothing happens when no tab page matches the page key.
			if (this.TryFindPage(page.Key, out ctabPage, out cdocsHelper))
			{
				try
				{
					this.ShowPage(sender, page, EmbeddedPayload.ReadInt32(55696) != 0, EmbeddedPayload.ReadInt32(55700) != 0);
				}
				catch (Exception ex)
				{
					// On failure all pages are reloaded before the error is logged and shown, so
					// the user sees the message over a rebuilt set of pages.
					this.ReloadAllPages();
					this.Model.LogError(ex, ResourceStrings.GetString(114043));
					DialogResult value = InstanceHolder1263.Show(SingletonHolder0885.Create(Translate(ResourceStrings.GetString(114066), EmbeddedPayload.ReadInt32(55704) != 0), ExceptionFormatter.Call(ex)), Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(55708) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(55712), (MessageBoxIcon)EmbeddedPayload.ReadInt32(55716));
					return;
				}
			}
		}

		private void AddMatchingItems(IList<PageItem> items)
		{
			AddFilter filter = new AddFilter();
			if ((filter.Cell = this.CurrentNode) == null)
			{
				return;
			}
			// An empty filtered list is still passed to the handler when the page is found.
			List<PageItem> i = items.Where(new Func<PageItem, bool>(filter.Matches)).ToList<PageItem>();
			XtraTabPage ctabPage;
			ChangeHandler cdocsHelper;
			if (this.TryFindPage(filter.Cell.Key, out ctabPage, out cdocsHelper))
			{
				cdocsHelper.AddItems(i);
				return;
			}
			return;
		}

		private void RemoveMatchingItems(IList<PageItem> items)
		{
			ItemMatchCheck filter = new ItemMatchCheck();
			if ((filter.Cell = this.CurrentNode) == null)
			{
				return;
			}
			List<PageItem> i = items.Where(new Func<PageItem, bool>(filter.Matches)).ToList<PageItem>();
			XtraTabPage ctabPage;
			ChangeHandler cdocsHelper;
			if (this.TryFindPage(filter.Cell.Key, out ctabPage, out cdocsHelper))
			{
				// Removal uses the ItemMatchCheck filter, which is separate from the AddFilter
				// used when adding.
				cdocsHelper.RemoveItems(i);
				return;
			}
			return;
		}

		private void UpdateMatchingItems(IList<PageItem> items, bool replace = false)
		{
			ItemMatchTest filter = new ItemMatchTest();
			if ((filter.Cell = this.CurrentNode) == null)
			{
				return;
			}
			List<PageItem> i = items.Where(new Func<PageItem, bool>(filter.Matches)).ToList<PageItem>();
			XtraTabPage ctabPage;
			ChangeHandler cdocsHelper;
			if (this.TryFindPage(filter.Cell.Key, out ctabPage, out cdocsHelper))
			{
				// With replace set, the filtered items are removed and then added again instead of
				// going through UpdateItems.
				if (replace)
				{
					cdocsHelper.RemoveItems(i);
					cdocsHelper.AddItems(i);
					return;
				}
				cdocsHelper.UpdateItems(i);
				return;
			}
			return;
		}

		private void RunOnUiThread(ThreadStart action)
		{
			// Both paths swallow every exception, so callers never learn whether the action ran or
			// failed.
			if (Holder101.Invoke(this))
			{
				try
				{
					object result = Marker003.Invoke(this, action);
					return;
				}
				catch
				{
					return;
				}
			}
			try
			{
				Holder1092.Call(action);
			}
			catch { }
		}

		private TreeListNode FindPageNode(Drawing2 page)
		{
			TreeListNode treeListNode;
			// Returns null when the page has no node in treeList; otherwise its children are
			// sorted and the node is passed to NodeSelector before it is returned.
			if ((treeListNode = TreeListHelper.FindNodeByRecord<Drawing2>(this.treeList, page)) == null)
			{
				return null;
			}
			TreeListHelper.SortNodeChildren(treeListNode);
			int index = NodeSelector.Call(this.treeList, treeListNode);
			return treeListNode;
		}

		/// <summary>
		/// Returns null when the model has no item for the id; otherwise the item overload
		/// continues.
		/// </summary>
		public TreeListNode AddNode(string id, string caption = null, string path = null)
		{
			NodeItem cattachment;
			if (!this.Model.TryGetItem(id, out cattachment))
			{
				return null;
			}
			return this.AddNode(cattachment, caption, path);
		}

		public TreeListNode AddNode(NodeItem item, string caption = null, string path = null)
		{
			TreeListNode treeListNode;
			// Only items that already have a node in treeList3 can be selected; others give null.
			if ((treeListNode = TreeListHelper.FindNodeByRecord<NodeItem>(this.treeList3, item)) == null)
			{
				return null;
			}
			return this.AddNode(treeListNode, caption, path);
		}

		private TreeListNode AddNode(TreeListNode node, string caption = null, string path = null)
		{
			NameListFilter filter = new NameListFilter();
			filter.Key = caption;
			// A nested call made while the flag is set returns the node unchanged without any
			// selection work.
			if (this.isReordering)
			{
				return node;
			}
			this.isReordering = EmbeddedPayload.ReadInt32(55720) != 0;
			try
			{
				string cnom;
				NodeItem cattachment = InstanceHolder032.Call(node) as NodeItem;
				// A null or unparsable path leaves Names null, so the filter then matches on Key
				// alone.
				if (path == null || !PageItem.TryParse(path, out filter.Names, out cnom))
				{
					filter.Names = null;
				}
				PageItem cusrT = StateHolder037.Call(cattachment.Items, new Predicate<PageItem>(filter.Matches));
				// A non-null caption wins; for example caption "A" gives name "A" even when an
				// item with another name matched, and with no caption and no match the name is
				// null.
				string name = filter.Key ?? cusrT?.Name;
				string corgName = name;
				Drawing2 page;
				// Leaves the selection untouched when the name resolves to a model page that has
				// no node in treeList. The looked-up page is checked, so no matching item is
				// needed.
				if (!SingletonHolder059.Invoke(corgName) && this.Model.TryGetPage(corgName, out page) && this.FindPageNode(page) == null)
				{
					// This return is inside the try, so the flag is still reset, but RebuildTree
					// below is skipped.
					return node;
				}
				this.ShowPagesTab();
				TreeListHelper.SortNodeChildren(node);
				List<TreeListNode>.Enumerator enumerator = InstanceHolder0315.Call(SingletonHolder1055.Invoke(NodeListSource.Call(this.treeList3)));
				try
				{
					while (InstanceHolder075.Invoke(ref enumerator))
					{
						TreeListNode cnode = SingletonHolder1227.Invoke(ref enumerator);
						// The second argument is true only for the target node and false for every
						// other node returned by the enumerator.
						NodeStateProxy.Call(cnode, cnode == node);
					}
				}
				finally
				{
					enumerator.Dispose();
				}
				NodeSelector.Call(this.treeList3, node);
				// An item is selected in the active view only when the filter found one.
				if (cusrT != null && this.ActiveView != null)
				{
					this.ActiveView.SelectItem(cusrT);
				}
			}
			finally
			{
				// Resetting in finally keeps the guard from staying set after an exception.
				this.isReordering = EmbeddedPayload.ReadInt32(55724) != 0;
			}
			// Runs only when no exception and no early return left the try block.
			this.RebuildTree(this.treeList3);
			return node;
		}
	}
}
