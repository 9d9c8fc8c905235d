/*
 * Builds, refreshes, removes and finds TreeList nodes for several kinds of records, keeping each
 * record in its node's Tag and copying its fields into cells and image indexes. Most update and
 * remove methods first locate the node through FindNodeByRecord, which matches on the tag's type
 * and its string or integer key, and then work on that node. Entry and group nodes sit below
 * folder nodes tagged with DirectoryEntry, which are built from the record's path and removed
 * again once they are empty. Image indexes for groups, pages and modules come from lookup tables
 * filled by the static constructor, and many counts, cell slots and flags are values read from
 * EmbeddedPayload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
	/// <summary>
	/// Builds, updates and searches the nodes of TreeList controls.
	/// </summary>
	public sealed partial class TreeListHelper
	{
		public const int NodeKind0 = 0;
		public const int NodeKind1 = 1;
		public const int NodeKind2 = 2;
		public const int NodeKind3 = 3;
		public const int StateImage1 = 1;
		public const int StateImage2 = 2;
		public const int StateImage3 = 3;
		public const int StateImage4 = 4;
		public const int StateImage5 = 5;
		public const int StateImage6 = 6;
		public const int StateImage7 = 7;
		public const int ImageIndex0 = 0;
		public const int ImageIndex1 = 1;
		public const int ImageIndex2 = 2;
		public const int ImageIndex3 = 3;
		public const int ImageIndex4 = 4;
		public const int ImageIndex5 = 5;
		public const int ImageIndex6 = 6;
		public const int ImageIndex7 = 7;
		public const int ImageIndex8 = 8;
		public const int ImageIndex9 = 9;
		public const int ImageIndex10 = 10;

		/// <summary>
		/// Read in this class only as the image index of group and page nodes, keyed by the group's
		/// Code. A code that is not in the table makes the indexer throw KeyNotFoundException.
		/// </summary>
		protected internal static Dictionary<EntryCode, int> ColumnOrder;
		/// <summary>
		/// Image index of top-level module nodes, keyed by the module's Mode; an unknown mode
		/// throws KeyNotFoundException on lookup.
		/// </summary>
		private static Dictionary<PageMode, int> ModuleImageIndexes;
		/// <summary>
		/// Image index of module reference nodes, keyed by the owning module's Mode rather than by
		/// anything on the reference itself.
		/// </summary>
		private static Dictionary<PageMode, int> ModuleRefImageIndexes;

		/// <summary>
		/// Fills the three lookup tables once, before the class is first used, from key and value
		/// pairs read at consecutive EmbeddedPayload offsets. If two reads produce the same key,
		/// Dictionary.Add throws and type initialization fails, so every later use of the class
		/// fails as well.
		/// </summary>
		static TreeListHelper()
		{
			Dictionary<EntryCode, int> columnOrder = new Dictionary<EntryCode, int>();
			columnOrder.Add((EntryCode)EmbeddedPayload.ReadInt32(6596), EmbeddedPayload.ReadInt32(6600));
			columnOrder.Add((EntryCode)EmbeddedPayload.ReadInt32(6604), EmbeddedPayload.ReadInt32(6608));
			columnOrder.Add((EntryCode)EmbeddedPayload.ReadInt32(6612), EmbeddedPayload.ReadInt32(6616));
			columnOrder.Add((EntryCode)EmbeddedPayload.ReadInt32(6620), EmbeddedPayload.ReadInt32(6624));
			columnOrder.Add((EntryCode)EmbeddedPayload.ReadInt32(6628), EmbeddedPayload.ReadInt32(6632));
			columnOrder.Add((EntryCode)EmbeddedPayload.ReadInt32(6636), EmbeddedPayload.ReadInt32(6640));
			columnOrder.Add((EntryCode)EmbeddedPayload.ReadInt32(6644), EmbeddedPayload.ReadInt32(6648));
			columnOrder.Add((EntryCode)EmbeddedPayload.ReadInt32(6652), EmbeddedPayload.ReadInt32(6656));
			columnOrder.Add((EntryCode)EmbeddedPayload.ReadInt32(6660), EmbeddedPayload.ReadInt32(6664));
			ColumnOrder = columnOrder;
			Dictionary<PageMode, int> moduleImages = new Dictionary<PageMode, int>();
			moduleImages.Add((PageMode)EmbeddedPayload.ReadInt32(6668), EmbeddedPayload.ReadInt32(6672));
			moduleImages.Add((PageMode)EmbeddedPayload.ReadInt32(6676), EmbeddedPayload.ReadInt32(6680));
			moduleImages.Add((PageMode)EmbeddedPayload.ReadInt32(6684), EmbeddedPayload.ReadInt32(6688));
			ModuleImageIndexes = moduleImages;
			Dictionary<PageMode, int> moduleRefImages = new Dictionary<PageMode, int>();
			moduleRefImages.Add((PageMode)EmbeddedPayload.ReadInt32(6692), EmbeddedPayload.ReadInt32(6696));
			moduleRefImages.Add((PageMode)EmbeddedPayload.ReadInt32(6700), EmbeddedPayload.ReadInt32(6704));
			moduleRefImages.Add((PageMode)EmbeddedPayload.ReadInt32(6708), EmbeddedPayload.ReadInt32(6712));
			ModuleRefImageIndexes = moduleRefImages;
		}

		protected static Localizer Translator
		{
			get { return Localizer.Instance; }
		}

		#region Entry nodes

		/// <summary>
		/// Adds an entry node below the folder nodes named by its path, creating missing folders.
		/// </summary>
		public static TreeListNode EnsureEntryNode(TreeList treeList, Drawing2 entry)
		{
			// A null parent stands for the tree's root collection, both when searching for an
			// existing folder and when appending a new one.
			TreeListNode parent = null;
			string path = entry.Path;
			if (path == null)
				path = string.Empty;
			// The split characters are built from EmbeddedPayload reads, and the path is split on
			// any of them.
			char[] separators = new char[EmbeddedPayload.ReadInt32(5992)];
			separators[EmbeddedPayload.ReadInt32(5996)] = (char)EmbeddedPayload.ReadInt32(6000);
			separators[EmbeddedPayload.ReadInt32(6004)] = (char)EmbeddedPayload.ReadInt32(6008);
			// The path is trimmed before splitting and each segment is trimmed again below. Empty
			// segments are skipped, so leading, trailing or doubled separators add no folder
			// levels, and a null or blank path puts the entry at the root.
			string[] parts = path.Trim().Split(separators);
			int index;
			for (index = EmbeddedPayload.ReadInt32(6012); index < parts.Length; index += EmbeddedPayload.ReadInt32(6036))
			{
				string part = parts[index].Trim();
				if (string.IsNullOrEmpty(part))
					continue;

				TreeListNode found = null;
				// Only the direct children of the current level are searched. Children that are
				// not folders are ignored even when their caption equals the segment. The name
				// comparison uses a StringComparison read from EmbeddedPayload.
				foreach (TreeListNode child in parent == null ? treeList.Nodes : parent.Nodes)
				{
					DirectoryEntry directory = child.Tag as DirectoryEntry;
					if (directory != null && string.Equals(directory.DirectoryName, part, (StringComparison)EmbeddedPayload.ReadInt32(6016)))
					{
						found = child;
						break;
					}
				}

				if (found != null)
				{
					parent = found;
				}
				else
				{
					object[] folderData = new object[EmbeddedPayload.ReadInt32(6020)];
					folderData[EmbeddedPayload.ReadInt32(6024)] = part;
					// A missing folder is appended with only its caption cell filled and a new
					// DirectoryEntry as its tag. The back-link in FolderNode lets the
					// DirectoryEntry reach its own node later.
					TreeListNode folderNode = treeList.AppendNode(folderData, parent, new DirectoryEntry(part));
					folderNode.ImageIndex = EmbeddedPayload.ReadInt32(6028);
					folderNode.SelectImageIndex = EmbeddedPayload.ReadInt32(6032);
					(folderNode.Tag as DirectoryEntry).FolderNode = folderNode;
					parent = folderNode;
				}
			}

			string range;
			// A one-cell entry (start equals end in both row and column) gets the two-argument
			// format; any other entry gets the four-argument range format.
			if (entry.StartRow == entry.EndRow && entry.StartColumn == entry.EndColumn)
			{
				range = string.Format(ResourceStrings.GetString(13085), entry.StartRow, entry.StartColumn);
			}
			else
			{
				object[] rangeArgs = new object[EmbeddedPayload.ReadInt32(6040)];
				rangeArgs[EmbeddedPayload.ReadInt32(6044)] = entry.StartRow;
				rangeArgs[EmbeddedPayload.ReadInt32(6048)] = entry.StartColumn;
				rangeArgs[EmbeddedPayload.ReadInt32(6052)] = entry.EndRow;
				rangeArgs[EmbeddedPayload.ReadInt32(6056)] = entry.EndColumn;
				range = string.Format(ResourceStrings.GetString(13100), rangeArgs);
			}

			string scale;
			double value;
			// When the minimum equals the maximum, only one number is shown. For example, 5 and 5
			// give a single formatted 5, while 0 and 10 give both numbers through the pair format.
			// A NaN minimum compares unequal, so it takes the pair branch.
			if (entry.MinValue != entry.MaxValue)
			{
				value = entry.MinValue;
				string minText = value.ToString(ResourceStrings.GetString(13182));
				value = entry.MaxValue;
				scale = string.Format(ResourceStrings.GetString(13153), minText, value.ToString(ResourceStrings.GetString(13182)));
			}
			else
			{
				value = entry.MinValue;
				scale = value.ToString(ResourceStrings.GetString(13182));
			}

			// The cells are the name (null becomes empty), the kind's display text, the value, the
			// range text and the scale text, each placed in a slot read from EmbeddedPayload.
			object[] nodeData = new object[EmbeddedPayload.ReadInt32(6060)];
			nodeData[EmbeddedPayload.ReadInt32(6064)] = entry.Name ?? string.Empty;
			nodeData[EmbeddedPayload.ReadInt32(6068)] = KeyWrapper.ToDisplayText(entry.Kind);
			nodeData[EmbeddedPayload.ReadInt32(6072)] = entry.Value;
			nodeData[EmbeddedPayload.ReadInt32(6076)] = range;
			nodeData[EmbeddedPayload.ReadInt32(6080)] = scale;
			// The node is appended under the deepest folder reached, or at the root when the path
			// yielded no folders.
			TreeListNode node = treeList.AppendNode(nodeData, parent, entry);
			// The loop counter is reused here to hold the image index that GetEntryKindCode
			// derives from the entry's Source or file name.
			index = GetEntryKindCode(entry);
			node.SelectImageIndex = index;
			node.ImageIndex = index;
			// Every collapsed ancestor is expanded so the new node is visible.
			SortNodeChildren(node);
			return node;
		}

		/// <summary>
		/// Locates the entry's node by key and refreshes it; returns null when no node carries that
		/// entry.
		/// </summary>
		public static TreeListNode SyncEntryNode(TreeList treeList, Drawing2 entry)
		{
			TreeListNode node = FindNodeByRecord(treeList, entry);
			if (node == null)
				return null;
			return SyncEntryNode(node);
		}

		/// <summary>
		/// Refreshes the columns and icons of an entry node from its tag.
		/// </summary>
		public static TreeListNode SyncEntryNode(TreeListNode node)
		{
			// A node whose tag is not a Drawing2 is left unchanged, and null is returned.
			Drawing2 entry = node.Tag as Drawing2;
			if (entry == null)
				return null;

			string range;
			// The range and scale text repeat the rules in EnsureEntryNode, so a change to either
			// format has to be made in both places to keep new and refreshed nodes alike.
			if (entry.StartRow == entry.EndRow && entry.StartColumn == entry.EndColumn)
			{
				range = string.Format(ResourceStrings.GetString(13085), entry.StartRow, entry.StartColumn);
			}
			else
			{
				object[] rangeArgs = new object[EmbeddedPayload.ReadInt32(6084)];
				rangeArgs[EmbeddedPayload.ReadInt32(6088)] = entry.StartRow;
				rangeArgs[EmbeddedPayload.ReadInt32(6092)] = entry.StartColumn;
				rangeArgs[EmbeddedPayload.ReadInt32(6096)] = entry.EndRow;
				rangeArgs[EmbeddedPayload.ReadInt32(6100)] = entry.EndColumn;
				range = string.Format(ResourceStrings.GetString(13100), rangeArgs);
			}

			string scale;
			double value;
			if (entry.MinValue != entry.MaxValue)
			{
				value = entry.MinValue;
				string minText = value.ToString(ResourceStrings.GetString(13182));
				value = entry.MaxValue;
				scale = string.Format(ResourceStrings.GetString(13153), minText, value.ToString(ResourceStrings.GetString(13182)));
			}
			else
			{
				value = entry.MinValue;
				scale = value.ToString(ResourceStrings.GetString(13182));
			}

			// Columns are addressed by the field names in ResourceStrings. Name is passed as is
			// here, so a null name clears the cell, whereas EnsureEntryNode writes an empty string
			// instead.
			node.SetValue(ResourceStrings.GetString(13195), entry.Name);
			node.SetValue(ResourceStrings.GetString(13210), KeyWrapper.ToDisplayText(entry.Kind));
			node.SetValue(ResourceStrings.GetString(13217), entry.Value);
			node.SetValue(ResourceStrings.GetString(13238), range);
			node.SetValue(ResourceStrings.GetString(13249), scale);
			int imageIndex = GetEntryKindCode(entry);
			node.SelectImageIndex = imageIndex;
			node.ImageIndex = imageIndex;
			return node;
		}

		/// <summary>
		/// HasEntryNode deletes any existing node for the entry, along with folders left empty,
		/// before it answers. When it returns true, the entry is appended again under its current
		/// Path, so a changed path moves the node.
		/// </summary>
		public static TreeListNode TryEnsureEntryNode(TreeList treeList, Drawing2 entry)
		{
			if (HasEntryNode(treeList, entry))
				return EnsureEntryNode(treeList, entry);
			return null;
		}

		/// <summary>
		/// Removes the entry's node if one exists. The result, found or not, is one of two values
		/// read from EmbeddedPayload.
		/// </summary>
		public static bool HasEntryNode(TreeList treeList, Drawing2 entry)
		{
			TreeListNode node = FindNodeByRecord(treeList, entry);
			if (node == null)
				return EmbeddedPayload.ReadInt32(6104) != 0;
			return HasEntryNode(node);
		}

		/// <summary>
		/// Removes the node and then every parent folder that became empty.
		/// </summary>
		public static bool HasEntryNode(TreeListNode node)
		{
			// The parent is captured before the delete because the upward walk starts from it.
			TreeListNode parent = node.ParentNode;
			node.TreeList.DeleteNode(node);
			// Climbs while the ancestor is a folder that has no children left. For example, with
			// folders A and B holding only this entry, removing it deletes B and then A. The walk
			// stops at the root, at a non-folder, or at a folder that still has children.
			while (parent != null && parent.Tag is DirectoryEntry && parent.Nodes.Count == 0)
			{
				TreeListNode next = parent.ParentNode;
				parent.TreeList.DeleteNode(parent);
				parent = next;
			}
			return EmbeddedPayload.ReadInt32(6108) != 0;
		}

		/// <summary>
		/// The tests run in a fixed order, so a Source that is both ConfirmableItem and FileNode
		/// gets the first index. Any other non-null Source gets a third index. Only a null Source
		/// falls through to the file name test.
		/// </summary>
		public static int GetEntryKindCode(Drawing2 entry)
		{
			if (entry.Source is ConfirmableItem)
				return EmbeddedPayload.ReadInt32(6112);
			if (entry.Source is FileNode)
				return EmbeddedPayload.ReadInt32(6116);
			if (entry.Source != null)
				return EmbeddedPayload.ReadInt32(6120);

			// The file name is lowercased (null treated as empty), and its ending is compared with
			// suffixes from ResourceStrings. The first two suffixes share one image index, and a
			// name matching none gets the last index.
			string fileName = (entry.FileName ?? string.Empty).ToLower();
			if (fileName.EndsWith(ResourceStrings.GetString(13268)) || fileName.EndsWith(ResourceStrings.GetString(13275)))
				return EmbeddedPayload.ReadInt32(6124);
			if (fileName.EndsWith(ResourceStrings.GetString(13282)))
				return EmbeddedPayload.ReadInt32(6128);
			return EmbeddedPayload.ReadInt32(6132);
		}

		#endregion

		#region Checked lists

		/// <summary>
		/// Clears and reloads the root nodes inside BeginUnboundLoad, with the finally block making
		/// sure EndUnboundLoad runs even if an add throws. With no filter every item becomes a
		/// node. Otherwise only the key equal to the filter under ordinal, case-sensitive
		/// comparison is kept, so at most one node is added because dictionary keys are unique.
		/// </summary>
		public static int AddFilteredNodes(TreeList treeList, Dictionary<string, bool> items, string filter = null)
		{
			treeList.BeginUnboundLoad();
			try
			{
				treeList.ClearNodes();
				foreach (KeyValuePair<string, bool> item in items)
				{
					if (!string.IsNullOrEmpty(filter) && !string.Equals(item.Key, filter))
						continue;

					object[] data = new object[EmbeddedPayload.ReadInt32(6136)];
					data[EmbeddedPayload.ReadInt32(6140)] = item.Value;
					data[EmbeddedPayload.ReadInt32(6144)] = item.Key;
					// Each node carries the check value and the key text in cell slots read from
					// EmbeddedPayload; no tag is set.
					treeList.Nodes.Add(data);
				}
				// The count is taken before EndUnboundLoad runs. Because the list was just cleared
				// and only root nodes were added, it equals the number of items that passed the
				// filter.
				return treeList.AllNodesCount;
			}
			finally
			{
				treeList.EndUnboundLoad();
			}
		}

		/// <summary>
		/// Only root nodes are visited, and nodes whose key is missing from the states keep their
		/// current check value. A key cell that is not a string becomes null through the cast, and
		/// TryGetValue throws ArgumentNullException for a null key.
		/// </summary>
		public static void ApplyCheckedStates(TreeList treeList, Dictionary<string, bool> states)
		{
			treeList.BeginUnboundLoad();
			try
			{
				foreach (TreeListNode node in treeList.Nodes)
				{
					string key = node.GetValue(ResourceStrings.GetString(13289)) as string;
					bool isChecked;
					if (states.TryGetValue(key, out isChecked))
						node.SetValue(ResourceStrings.GetString(13308), isChecked);
				}
			}
			finally
			{
				treeList.EndUnboundLoad();
			}
		}

		#endregion

		#region Indexed items

		/// <summary>
		/// When clear is false the new nodes are added after the existing ones, and the returned
		/// AllNodesCount includes those older nodes too. Focus moves to the node whose key equals
		/// focusedId; if none matches, focus is left unchanged.
		/// </summary>
		public static int AddIndexedItems(TreeList treeList, Dictionary<int, CalibrationZone> items, int focusedId, bool clear = true)
		{
			treeList.BeginUnboundLoad();
			try
			{
				if (clear)
					treeList.ClearNodes();

				foreach (KeyValuePair<int, CalibrationZone> item in items)
				{
					object[] data = new object[EmbeddedPayload.ReadInt32(6148)];
					data[EmbeddedPayload.ReadInt32(6152)] = item.Key;
					data[EmbeddedPayload.ReadInt32(6156)] = item.Value.Name;
					TreeListNode node = treeList.Nodes.Add(data);
					node.Tag = item.Value;
					node.ImageIndex = EmbeddedPayload.ReadInt32(6160);
					node.SelectImageIndex = EmbeddedPayload.ReadInt32(6164);
					if (item.Key == focusedId)
						treeList.FocusedNode = node;
				}
				return treeList.AllNodesCount;
			}
			finally
			{
				treeList.EndUnboundLoad();
			}
		}

		/// <summary>
		/// Wraps the single item in a one-entry dictionary keyed by its Id, so the new node is also
		/// the one focused. Whether the list is cleared first comes from an EmbeddedPayload read.
		/// </summary>
		public static int AddIndexedItems(TreeList treeList, CalibrationZone item)
		{
			Dictionary<int, CalibrationZone> items = new Dictionary<int, CalibrationZone>();
			items.Add(item.Id, item);
			return AddIndexedItems(treeList, items, item.Id, EmbeddedPayload.ReadInt32(6168) != 0);
		}

		/// <summary>
		/// Finds the node by the item's key, re-points its tag if needed and refreshes its caption;
		/// returns null when no node matches.
		/// </summary>
		public static TreeListNode EnsureItemNode(TreeList treeList, CalibrationZone item)
		{
			TreeListNode node = FindNodeByRecord(treeList, item);
			if (node == null)
				return null;
			// The tag is replaced only when it refers to a different object with the same key. The
			// caption is then refreshed from the new tag.
			if (!ReferenceEquals(item, node.Tag))
				node.Tag = item;
			LinkItemNode(node);
			return node;
		}

		/// <summary>
		/// Writes only the name column. Returns null, without changing anything, when the tag is
		/// not a CalibrationZone.
		/// </summary>
		public static TreeListNode LinkItemNode(TreeListNode node)
		{
			CalibrationZone item = node.Tag as CalibrationZone;
			if (item == null)
				return null;
			node.SetValue(ResourceStrings.GetString(13329), item.Name);
			return node;
		}

		/// <summary>
		/// Deletes the item's node if one is found. The returned flag for each case is read from
		/// EmbeddedPayload.
		/// </summary>
		public static bool ItemNodeExists(TreeList treeList, CalibrationZone item)
		{
			TreeListNode node = FindNodeByRecord(treeList, item);
			if (node == null)
				return EmbeddedPayload.ReadInt32(6172) != 0;
			return ItemNodeExists(node);
		}

		/// <summary>
		/// Deletes just this node, with no cleanup of empty folder parents, unlike the removal used
		/// for entry and group nodes.
		/// </summary>
		public static bool ItemNodeExists(TreeListNode node)
		{
			node.TreeList.DeleteNode(node);
			return EmbeddedPayload.ReadInt32(6176) != 0;
		}

		#endregion

		#region Group nodes

		/// <summary>
		/// Adds a group node below the folder nodes named by its path, creating missing folders.
		/// </summary>
		public static TreeListNode GetOrCreateModuleNode(TreeList treeList, NodeItem group)
		{
			TreeListNode parent = null;
			string path = group.Path;
			if (path == null)
				path = string.Empty;
			char[] separators = new char[EmbeddedPayload.ReadInt32(6180)];
			separators[EmbeddedPayload.ReadInt32(6184)] = (char)EmbeddedPayload.ReadInt32(6188);
			separators[EmbeddedPayload.ReadInt32(6192)] = (char)EmbeddedPayload.ReadInt32(6196);
			string[] parts = path.Trim().Split(separators);
			for (int index = EmbeddedPayload.ReadInt32(6200); index < parts.Length; index += EmbeddedPayload.ReadInt32(6228))
			{
				string part = parts[index].Trim();
				if (string.IsNullOrEmpty(part))
					continue;

				TreeListNode found = null;
				foreach (TreeListNode child in parent == null ? treeList.Nodes : parent.Nodes)
				{
					DirectoryEntry directory = child.Tag as DirectoryEntry;
					if (directory != null && string.Equals(directory.DirectoryName, part, (StringComparison)EmbeddedPayload.ReadInt32(6204)))
					{
						found = child;
						break;
					}
				}

				if (found != null)
				{
					parent = found;
				}
				else
				{
					object[] folderData = new object[EmbeddedPayload.ReadInt32(6208)];
					folderData[EmbeddedPayload.ReadInt32(6212)] = part;
					TreeListNode folderNode = treeList.AppendNode(folderData, parent, new DirectoryEntry(part));
					folderNode.ImageIndex = EmbeddedPayload.ReadInt32(6216);
					folderNode.SelectImageIndex = EmbeddedPayload.ReadInt32(6220);
					// Unlike the folders built for entries, these folders get HasChildren set from
					// an EmbeddedPayload read.
					folderNode.HasChildren = EmbeddedPayload.ReadInt32(6224) != 0;
					(folderNode.Tag as DirectoryEntry).FolderNode = folderNode;
					parent = folderNode;
				}
			}

			object[] nodeData = new object[EmbeddedPayload.ReadInt32(6232)];
			nodeData[EmbeddedPayload.ReadInt32(6236)] = group.Name ?? string.Empty;
			// Status is requested with both arguments null.
			nodeData[EmbeddedPayload.ReadInt32(6240)] = group.GetStatus(null, null);
			nodeData[EmbeddedPayload.ReadInt32(6244)] = group.GetTypeText();
			nodeData[EmbeddedPayload.ReadInt32(6248)] = group.Order;
			TreeListNode node = treeList.AppendNode(nodeData, parent, group);
			// The image lookup runs after the node has been appended, so a Code missing from
			// ColumnOrder throws while the new node is already in the tree without its image set.
			int imageIndex = ColumnOrder[group.Code];
			node.ImageIndex = imageIndex;
			node.SelectImageIndex = imageIndex;
			node.HasChildren = EmbeddedPayload.ReadInt32(6252) != 0;
			// Collapsed ancestors are expanded so the new group node can be seen.
			SortNodeChildren(node);
			return node;
		}

		public static TreeListNode UpdateGroupNode(TreeList treeList, NodeItem group, bool showPath = false, bool updateStatus = false)
		{
			TreeListNode node = FindNodeByRecord(treeList, group);
			if (node == null)
				return null;
			return UpdateGroupNode(node, showPath, updateStatus);
		}

		/// <summary>
		/// Returns null for a node whose tag is not a NodeItem. With showPath the caption is the
		/// Path, a separator from ResourceStrings, and the Name, and the image index is a fixed
		/// EmbeddedPayload value instead of the one looked up by Code. Status is rewritten only
		/// when updateStatus is set.
		/// </summary>
		public static TreeListNode UpdateGroupNode(TreeListNode node, bool showPath = false, bool updateStatus = false)
		{
			NodeItem group = node.Tag as NodeItem;
			if (group == null)
				return null;

			string caption;
			if (!showPath)
				caption = group.Name;
			else
				caption = string.Concat(group.Path, ResourceStrings.GetString(13346), group.Name);
			node.SetValue(ResourceStrings.GetString(10013), caption);
			if (updateStatus)
				node.SetValue(ResourceStrings.GetString(9508), group.GetStatus(null, null));
			node.SetValue(ResourceStrings.GetString(13210), group.GetTypeText());
			node.SetValue(ResourceStrings.GetString(13349), group.Order);
			node.ImageIndex = showPath ? EmbeddedPayload.ReadInt32(6256) : ColumnOrder[group.Code];
			// The selected image is copied from ImageIndex after it was set, so both show the same
			// picture.
			node.SelectImageIndex = node.ImageIndex;
			return node;
		}

		/// <summary>
		/// As with entries, HasGroupNode removes the existing group node and any empty folders
		/// first. A true result then re-adds the group at its current Path, but the page nodes that
		/// were under the old node are not re-added here.
		/// </summary>
		public static TreeListNode TryGetModuleNode(TreeList treeList, NodeItem group)
		{
			if (HasGroupNode(treeList, group))
				return GetOrCreateModuleNode(treeList, group);
			return null;
		}

		/// <summary>
		/// Removes the group's node if found. Both possible results are values read from
		/// EmbeddedPayload.
		/// </summary>
		public static bool HasGroupNode(TreeList treeList, NodeItem group)
		{
			TreeListNode node = FindNodeByRecord(treeList, group);
			if (node == null)
				return EmbeddedPayload.ReadInt32(6292) != 0;
			return HasGroupNode(node);
		}

		/// <summary>
		/// Removes the node and then every parent folder that became empty.
		/// </summary>
		public static bool HasGroupNode(TreeListNode node)
		{
			TreeListNode parent = node.ParentNode;
			node.TreeList.DeleteNode(node);
			while (parent != null && parent.Tag is DirectoryEntry && parent.Nodes.Count == 0)
			{
				TreeListNode next = parent.ParentNode;
				parent.TreeList.DeleteNode(parent);
				parent = next;
			}
			return EmbeddedPayload.ReadInt32(6296) != 0;
		}

		#endregion

		#region Page nodes

		/// <summary>
		/// Needs both the page's Group and a node for that group in the tree; returns null if
		/// either is missing.
		/// </summary>
		public static TreeListNode AddPageNode(TreeList treeList, PageItem page)
		{
			if (page.Group == null)
				return null;
			TreeListNode groupNode = FindNodeByRecord(treeList, page.Group);
			if (groupNode == null)
				return null;
			return AddPageNode(page, groupNode);
		}

		public static TreeListNode AddPageNode(PageItem page, TreeListNode groupNode)
		{
			// The group whose Code picks the image comes from the group node's tag, or from the
			// page's own Group when that tag is not a NodeItem. The method returns null only when
			// both are missing.
			NodeItem group = groupNode.Tag as NodeItem;
			if (group == null)
			{
				group = page.Group;
				if (group == null)
					return null;
			}

			object[] data = new object[EmbeddedPayload.ReadInt32(6300)];
			data[EmbeddedPayload.ReadInt32(6304)] = page.Name;
			data[EmbeddedPayload.ReadInt32(6308)] = page.GetStatus(EmbeddedPayload.ReadInt32(6312) != 0);
			data[EmbeddedPayload.ReadInt32(6316)] = page.GetTypeText();
			// The page node is added as a direct child of the group node, and its tag is set
			// afterward.
			TreeListNode node = groupNode.Nodes.Add(data);
			node.Tag = page;
			node.ImageIndex = ColumnOrder[group.Code];
			node.SelectImageIndex = node.ImageIndex;
			node.HasChildren = EmbeddedPayload.ReadInt32(6320) != 0;
			return node;
		}

		/// <summary>
		/// Refreshes the page's node under its group node. The image index is looked up from the
		/// Group of the PageItem stored in the node's tag, which is found by Id and may be a
		/// different object from the page passed in.
		/// </summary>
		public static TreeListNode GetProfileNode(TreeList treeList, PageItem page, bool updateStatus = false)
		{
			TreeListNode node = FindProfileNode(treeList, page);
			if (node == null || page.Group == null)
				return null;

			if (updateStatus)
				node.SetValue(ResourceStrings.GetString(9508), page.GetStatus(EmbeddedPayload.ReadInt32(6324) != 0));
			node.SetValue(ResourceStrings.GetString(10013), page.Name);
			node.SetValue(ResourceStrings.GetString(13210), page.GetTypeText());
			node.ImageIndex = ColumnOrder[(node.Tag as PageItem).Group.Code];
			node.SelectImageIndex = node.ImageIndex;
			return node;
		}

		/// <summary>
		/// Deletes the page node, with no folder cleanup. The result for found and not found are
		/// both read from EmbeddedPayload.
		/// </summary>
		public static bool RemoveProfileNode(TreeList treeList, PageItem page)
		{
			TreeListNode node = FindProfileNode(treeList, page);
			if (node == null)
				return EmbeddedPayload.ReadInt32(6328) != 0;
			node.TreeList.DeleteNode(node);
			return EmbeddedPayload.ReadInt32(6332) != 0;
		}

		/// <summary>
		/// Pages are grouped by GroupKey, and one page of each grouping supplies the Group used to
		/// find the group node, so all pages sharing a GroupKey go under that page's group. A
		/// grouping is skipped entirely when that page has no Group or the group has no node.
		/// </summary>
		public static int CountGroupedProfiles(TreeList treeList, List<PageItem> pages)
		{
			int count = EmbeddedPayload.ReadInt32(6336);
			foreach (IGrouping<string, PageItem> grouping in pages.GroupBy(page => page.GroupKey))
			{
				PageItem first = grouping.ElementAt(EmbeddedPayload.ReadInt32(6340));
				if (first.Group == null)
					continue;
				TreeListNode groupNode = FindNodeByRecord(treeList, first.Group);
				if (groupNode != null)
					count += CountGroupedProfiles(grouping.ToList(), groupNode);
			}
			return count;
		}

		/// <summary>
		/// Adds each page under the given node and counts only the pages for which AddPageNode
		/// returned a node; both the starting value and the step come from EmbeddedPayload.
		/// </summary>
		public static int CountGroupedProfiles(List<PageItem> pages, TreeListNode groupNode)
		{
			int count = EmbeddedPayload.ReadInt32(6344);
			foreach (PageItem page in pages)
			{
				if (AddPageNode(page, groupNode) != null)
					count += EmbeddedPayload.ReadInt32(6348);
			}
			return count;
		}

		/// <summary>
		/// Refreshes each page's node and counts the pages whose node was found and updated.
		/// </summary>
		public static int CountProfileNodes(TreeList treeList, List<PageItem> pages, bool updateStatus = false)
		{
			int count = EmbeddedPayload.ReadInt32(6352);
			foreach (PageItem page in pages)
			{
				if (GetProfileNode(treeList, page, updateStatus) != null)
					count += EmbeddedPayload.ReadInt32(6356);
			}
			return count;
		}

		/// <summary>
		/// Removes every page's node. Each page adds one of two EmbeddedPayload values to the
		/// count, depending on the flag RemoveProfileNode returned.
		/// </summary>
		public static int CountEnabledProfiles(TreeList treeList, List<PageItem> pages)
		{
			int count = EmbeddedPayload.ReadInt32(6360);
			foreach (PageItem page in pages)
			{
				count += RemoveProfileNode(treeList, page) ? EmbeddedPayload.ReadInt32(6368) : EmbeddedPayload.ReadInt32(6364);
			}
			return count;
		}

		#endregion

		#region Value nodes

		/// <summary>
		/// A record whose Number is null shows 0 through GetValueOrDefault. With showValue false, a
		/// fixed double from EmbeddedPayload is shown instead. The node is added at the root.
		/// </summary>
		public static TreeListNode AddValueNode(TreeList treeList, RecordItem record, bool showValue = true)
		{
			double? current = record.Result.Number;
			double value = current.GetValueOrDefault();
			if (!showValue)
				value = EmbeddedPayload.ReadDouble(6372);

			object[] data = new object[EmbeddedPayload.ReadInt32(6380)];
			data[EmbeddedPayload.ReadInt32(6384)] = record.Name;
			data[EmbeddedPayload.ReadInt32(6388)] = value;
			TreeListNode node = treeList.Nodes.Add(data);
			node.ImageIndex = EmbeddedPayload.ReadInt32(6392);
			node.SelectImageIndex = EmbeddedPayload.ReadInt32(6396);
			node.Tag = record;
			return node;
		}

		public static TreeListNode UpdateValueNode(TreeList treeList, RecordItem record)
		{
			TreeListNode node = FindNodeByRecord(treeList, record);
			if (node == null)
				return null;
			return UpdateValueNode(node);
		}

		/// <summary>
		/// Rewrites only the name column; the value cell set by AddValueNode is not refreshed.
		/// Returns null when the tag is not a RecordItem.
		/// </summary>
		public static TreeListNode UpdateValueNode(TreeListNode node)
		{
			RecordItem record = node.Tag as RecordItem;
			if (record == null)
				return null;
			node.SetValue(ResourceStrings.GetString(9910), record.Name);
			return node;
		}

		/// <summary>
		/// Deletes the record's node if one is found. Both results come from EmbeddedPayload reads.
		/// </summary>
		public static bool RemoveValueNode(TreeList treeList, RecordItem record)
		{
			TreeListNode node = FindNodeByRecord(treeList, record);
			if (node == null)
				return EmbeddedPayload.ReadInt32(6400) != 0;
			node.TreeList.DeleteNode(node);
			return EmbeddedPayload.ReadInt32(6404) != 0;
		}

		#endregion

		#region Reference nodes

		/// <summary>
		/// A linked item's caption gets a prefix from ResourceStrings before its name. The second
		/// cell holds a fixed double read from EmbeddedPayload rather than a value taken from the
		/// item.
		/// </summary>
		public static TreeListNode AddReferenceNode(TreeList treeList, TreeNodeData item)
		{
			object[] data = new object[EmbeddedPayload.ReadInt32(6408)];
			string prefix = item.IsLinked ? ResourceStrings.GetString(13372) : string.Empty;
			data[EmbeddedPayload.ReadInt32(6412)] = string.Concat(prefix, item.Name);
			data[EmbeddedPayload.ReadInt32(6416)] = EmbeddedPayload.ReadDouble(6420);
			TreeListNode node = treeList.Nodes.Add(data);
			node.ImageIndex = EmbeddedPayload.ReadInt32(6428);
			node.SelectImageIndex = EmbeddedPayload.ReadInt32(6432);
			node.Tag = item;
			return node;
		}

		public static TreeListNode UpdateReferenceNode(TreeList treeList, TreeNodeData item)
		{
			TreeListNode node = FindNodeByRecord(treeList, item);
			if (node == null)
				return null;
			return UpdateReferenceNode(node);
		}

		public static TreeListNode UpdateReferenceNode(TreeListNode node)
		{
			TreeNodeData item = node.Tag as TreeNodeData;
			if (item == null)
				return null;
			// The prefix rule matches AddReferenceNode so that refreshed captions look the same as
			// new ones.
			node.SetValue(ResourceStrings.GetString(9910), string.Concat(item.IsLinked ? ResourceStrings.GetString(13372) : string.Empty, item.Name));
			return node;
		}

		/// <summary>
		/// Deletes the item's node if one is found, and returns one of two EmbeddedPayload values.
		/// </summary>
		public static bool HasReferenceNode(TreeList treeList, TreeNodeData item)
		{
			TreeListNode node = FindNodeByRecord(treeList, item);
			if (node == null)
				return EmbeddedPayload.ReadInt32(6436) != 0;
			node.TreeList.DeleteNode(node);
			return EmbeddedPayload.ReadInt32(6440) != 0;
		}

		#endregion

		#region Module nodes

		/// <summary>
		/// The image lookup by Mode runs after the node is added but before its tag is set, so an
		/// unknown mode throws and leaves an untagged node in the tree. With addChildren, one
		/// reference node is added per item in module.Items.
		/// </summary>
		public static TreeListNode AddModuleNode(TreeList treeList, EntryRoot module, bool addChildren = true)
		{
			object[] data = new object[EmbeddedPayload.ReadInt32(6444)];
			data[EmbeddedPayload.ReadInt32(6448)] = module.Name;
			data[EmbeddedPayload.ReadInt32(6452)] = KeyWrapper.ToDisplayText(module.Mode);
			data[EmbeddedPayload.ReadInt32(6456)] = module.Version;
			TreeListNode node = treeList.Nodes.Add(data);
			int imageIndex = ModuleImageIndexes[module.Mode];
			node.ImageIndex = imageIndex;
			node.SelectImageIndex = imageIndex;
			node.Tag = module;
			if (addChildren)
			{
				foreach (LibraryItem reference in module.Items)
					AddModuleRefNode(reference, node);
				node.Expanded = EmbeddedPayload.ReadInt32(6460) != 0;
			}
			return node;
		}

		/// <summary>
		/// Re-points the tag and rebuilds all child reference nodes from module.Items. The module's
		/// own cells are left as they are; UpdateModuleNode refreshes those.
		/// </summary>
		public static TreeListNode EnsureModuleRecordNode(TreeList treeList, EntryRoot module)
		{
			TreeListNode node = FindNodeByRecord(treeList, module);
			if (node == null)
				return null;
			node.Tag = module;
			node.Nodes.Clear();
			foreach (LibraryItem reference in module.Items)
				AddModuleRefNode(reference, node);
			node.Expanded = EmbeddedPayload.ReadInt32(6464) != 0;
			return node;
		}

		public static TreeListNode UpdateModuleNode(TreeList treeList, EntryRoot module)
		{
			TreeListNode node = FindNodeByRecord(treeList, module);
			if (node == null)
				return null;
			return UpdateModuleNode(node);
		}

		/// <summary>
		/// Returns null when the tag is not an EntryRoot; otherwise rewrites name, mode text,
		/// version and both image indexes.
		/// </summary>
		public static TreeListNode UpdateModuleNode(TreeListNode node)
		{
			EntryRoot module = node.Tag as EntryRoot;
			if (module == null)
				return null;
			node.SetValue(ResourceStrings.GetString(13375), module.Name);
			node.SetValue(ResourceStrings.GetString(13390), KeyWrapper.ToDisplayText(module.Mode));
			node.SetValue(ResourceStrings.GetString(13405), module.Version);
			int imageIndex = ModuleImageIndexes[module.Mode];
			node.SelectImageIndex = imageIndex;
			node.ImageIndex = imageIndex;
			return node;
		}

		/// <summary>
		/// Deletes the module's node if one is found. Both results are EmbeddedPayload reads.
		/// </summary>
		public static bool HasModuleNode(TreeList treeList, EntryRoot module)
		{
			TreeListNode node = FindNodeByRecord(treeList, module);
			if (node == null)
				return EmbeddedPayload.ReadInt32(6468) != 0;
			node.TreeList.DeleteNode(node);
			return EmbeddedPayload.ReadInt32(6472) != 0;
		}

		/// <summary>
		/// Returns null when the reference's owner module has no node in the tree.
		/// </summary>
		public static TreeListNode AddModuleRefNode(TreeList treeList, LibraryItem reference)
		{
			TreeListNode moduleNode = FindNodeByRecord(treeList, reference.Owner);
			if (moduleNode == null)
				return null;
			return AddModuleRefNode(reference, moduleNode);
		}

		/// <summary>
		/// Name and version come from the referenced Document, while the mode text and image come
		/// from the owning module. Each call also sets the module node's Expanded flag.
		/// </summary>
		public static TreeListNode AddModuleRefNode(LibraryItem reference, TreeListNode moduleNode)
		{
			EntryRoot module = reference.Owner;
			DocumentInfo document = reference.Document;
			object[] data = new object[EmbeddedPayload.ReadInt32(6476)];
			data[EmbeddedPayload.ReadInt32(6480)] = document.Name;
			data[EmbeddedPayload.ReadInt32(6484)] = KeyWrapper.ToDisplayText(module.Mode);
			data[EmbeddedPayload.ReadInt32(6488)] = document.Version;
			TreeListNode node = moduleNode.Nodes.Add(data);
			node.Tag = reference;
			int imageIndex = ModuleRefImageIndexes[module.Mode];
			node.ImageIndex = imageIndex;
			node.SelectImageIndex = imageIndex;
			node.HasChildren = EmbeddedPayload.ReadInt32(6492) != 0;
			moduleNode.Expanded = EmbeddedPayload.ReadInt32(6496) != 0;
			return node;
		}

		/// <summary>
		/// Finds the reference by its Document.Id among the children of its owner module's node.
		/// </summary>
		public static TreeListNode UpdateModuleRefNode(TreeList treeList, LibraryItem reference)
		{
			TreeListNode node = FindModuleRefNode(treeList, reference);
			if (node == null)
				return null;
			return UpdateModuleRefNode(node);
		}

		public static TreeListNode UpdateModuleRefNode(TreeListNode node)
		{
			LibraryItem reference = node.Tag as LibraryItem;
			if (reference == null)
				return null;
			node.SetValue(ResourceStrings.GetString(13375), reference.Document.Name);
			node.SetValue(ResourceStrings.GetString(13390), KeyWrapper.ToDisplayText(reference.Owner.Mode));
			node.SetValue(ResourceStrings.GetString(13405), reference.Document.Version);
			int imageIndex = ModuleRefImageIndexes[reference.Owner.Mode];
			node.SelectImageIndex = imageIndex;
			node.ImageIndex = imageIndex;
			return node;
		}

		/// <summary>
		/// Deletes the reference node found under its owner. Both results come from
		/// EmbeddedPayload.
		/// </summary>
		public static bool HasModuleRefNode(TreeList treeList, LibraryItem reference)
		{
			TreeListNode node = FindModuleRefNode(treeList, reference);
			if (node == null)
				return EmbeddedPayload.ReadInt32(6500) != 0;
			node.TreeList.DeleteNode(node);
			return EmbeddedPayload.ReadInt32(6504) != 0;
		}

		#endregion

		#region Option nodes

		/// <summary>
		/// The image index is chosen from two EmbeddedPayload values by IsEnabled. The node is
		/// added at the root with the option as its tag.
		/// </summary>
		public static TreeListNode AddOptionNode(TreeList treeList, CalculatedFields option)
		{
			object[] data = new object[EmbeddedPayload.ReadInt32(6508)];
			data[EmbeddedPayload.ReadInt32(6512)] = option.Name;
			data[EmbeddedPayload.ReadInt32(6516)] = KeyWrapper.ToDisplayText(option.Mode);
			TreeListNode node = treeList.Nodes.Add(data);
			int imageIndex = option.IsEnabled ? EmbeddedPayload.ReadInt32(6524) : EmbeddedPayload.ReadInt32(6520);
			node.ImageIndex = imageIndex;
			node.SelectImageIndex = imageIndex;
			node.Tag = option;
			return node;
		}

		/// <summary>
		/// Clears the whole tree, then adds one root node per option without BeginUnboundLoad. The
		/// count grows by a fixed EmbeddedPayload step per option.
		/// </summary>
		public static int AddOptionNodes(TreeList treeList, List<CalculatedFields> options)
		{
			treeList.ClearNodes();
			int count = EmbeddedPayload.ReadInt32(6528);
			foreach (CalculatedFields option in options)
			{
				AddOptionNode(treeList, option);
				count += EmbeddedPayload.ReadInt32(6532);
			}
			return count;
		}

		public static TreeListNode UpdateOptionNode(TreeList treeList, CalculatedFields option)
		{
			TreeListNode node = FindNodeByRecord(treeList, option);
			if (node == null)
				return null;
			return UpdateOptionNode(node);
		}

		/// <summary>
		/// Rewrites name and mode text only. The image index set from IsEnabled in AddOptionNode is
		/// not refreshed, so a changed IsEnabled is not reflected by this update.
		/// </summary>
		public static TreeListNode UpdateOptionNode(TreeListNode node)
		{
			CalculatedFields option = node.Tag as CalculatedFields;
			if (option == null)
				return null;
			node.SetValue(ResourceStrings.GetString(13422), option.Name);
			node.SetValue(ResourceStrings.GetString(13443), KeyWrapper.ToDisplayText(option.Mode));
			return node;
		}

		/// <summary>
		/// Deletes the option's node if one is found, and returns one of two EmbeddedPayload
		/// values.
		/// </summary>
		public static bool HasOptionNode(TreeList treeList, CalculatedFields option)
		{
			TreeListNode node = FindNodeByRecord(treeList, option);
			if (node == null)
				return EmbeddedPayload.ReadInt32(6536) != 0;
			node.TreeList.DeleteNode(node);
			return EmbeddedPayload.ReadInt32(6540) != 0;
		}

		#endregion

		#region Paths and lookups

		/// <summary>
		/// Returns the folder path of a folder node, built from its parent folders.
		/// </summary>
		public static string GetNodePath(TreeListNode node)
		{
			if (node == null)
				return string.Empty;
			DirectoryEntry directory = node.Tag as DirectoryEntry;
			if (directory == null)
				return string.Empty;

			// Recurses up the parents and joins each level with the format from ResourceStrings.
			// For example, folder B under folder A gives the format applied to "A" and "B". A
			// non-folder parent contributes an empty string.
			if (node.ParentNode != null)
				return string.Format(ResourceStrings.GetString(13464), GetNodePath(node.ParentNode), directory.DirectoryName);
			return directory.DirectoryName;
		}

		/// <summary>
		/// Numbers the root nodes from a start value and step read from EmbeddedPayload. Each
		/// number is formatted and becomes the key prefix that AddNodeIndexes extends down the
		/// folder levels.
		/// </summary>
		public static Dictionary<string, string> BuildNodeIndexMap(TreeList treeList)
		{
			Dictionary<string, string> map = new Dictionary<string, string>();
			int index = EmbeddedPayload.ReadInt32(6544);
			foreach (TreeListNode node in treeList.Nodes)
			{
				int current = index;
				index = current + EmbeddedPayload.ReadInt32(6548);
				AddNodeIndexes(node, current.ToString(ResourceStrings.GetString(13479)), ref map);
			}
			return map;
		}

		/// <summary>
		/// A group node maps its Id to its position key and stops there. A folder numbers its
		/// children and appends their positions to its own key. Any other node is ignored along
		/// with its subtree. A group Id seen twice keeps the last key.
		/// </summary>
		private static void AddNodeIndexes(TreeListNode node, string key, ref Dictionary<string, string> map)
		{
			NodeItem group = node.Tag as NodeItem;
			if (group != null)
			{
				map[group.Id] = key;
				return;
			}

			if (node.Tag is DirectoryEntry)
			{
				int index = EmbeddedPayload.ReadInt32(6552);
				foreach (TreeListNode child in node.Nodes)
				{
					int current = index;
					index = current + EmbeddedPayload.ReadInt32(6556);
					AddNodeIndexes(child, string.Format(ResourceStrings.GetString(13488), key, current), ref map);
				}
			}
		}

		/// <summary>
		/// Expands every collapsed parent of the node.
		/// </summary>
		public static void SortNodeChildren(TreeListNode node)
		{
			for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
			{
				if (!parent.Expanded)
					parent.Expanded = EmbeddedPayload.ReadInt32(6560) != 0;
			}
		}

		public static TreeListNode FindProfileNode(TreeList treeList, PageItem page)
		{
			if (page.Group == null)
				return null;
			TreeListNode groupNode = FindNodeByRecord(treeList, page.Group);
			if (groupNode == null)
				return null;

			// Only the direct children of the group node are searched, matching PageItem tags by
			// Id. Count and ElementAt each enumerate the filter, and the position used also comes
			// from EmbeddedPayload.
			IEnumerable<TreeListNode> matches = groupNode.Nodes.Cast<TreeListNode>()
				.Where(node => node.Tag is PageItem && (node.Tag as PageItem).Id == page.Id);
			if (matches.Count() > EmbeddedPayload.ReadInt32(6564))
				return matches.ElementAt(EmbeddedPayload.ReadInt32(6568));
			return null;
		}

		public static TreeListNode FindModuleRefNode(TreeList treeList, LibraryItem reference)
		{
			TreeListNode moduleNode = FindNodeByRecord(treeList, reference.Owner);
			if (moduleNode == null)
				return null;

			// Looks only among the owner module node's direct children, comparing the referenced
			// Document Ids.
			IEnumerable<TreeListNode> matches = moduleNode.Nodes.Cast<TreeListNode>()
				.Where(node => node.Tag is LibraryItem && (node.Tag as LibraryItem).Document.Id == reference.Document.Id);
			if (matches.Count() > EmbeddedPayload.ReadInt32(6572))
				return matches.ElementAt(EmbeddedPayload.ReadInt32(6576));
			return null;
		}

		/// <summary>
		/// Groups found directly and groups found inside folder subtrees go into one dictionary
		/// keyed by Id, so a group reached both ways appears once, and a later node with the same
		/// Id replaces the earlier one.
		/// </summary>
		public static List<NodeItem> CollectGroupNodes(TreeList treeList)
		{
			Dictionary<string, NodeItem> groups = new Dictionary<string, NodeItem>();
			foreach (TreeListNode node in treeList.GetNodeList())
			{
				if (node.Tag is NodeItem)
				{
					NodeItem group = node.Tag as NodeItem;
					groups[group.Id] = group;
				}
				else if (node.Tag is DirectoryEntry)
				{
					foreach (NodeItem nested in CollectNestedNodes<NodeItem>(node))
						groups[nested.Id] = nested;
				}
			}
			return groups.Values.ToList();
		}

		/// <summary>
		/// Keeps the focused node's group when its Id is among the collected groups. The returned
		/// object is then the focused node's tag itself, not the list entry. Otherwise one group is
		/// picked by an EmbeddedPayload index, or null when there are none.
		/// </summary>
		public static void GetFirstGroupNode(TreeList treeList, out List<NodeItem> groups, out NodeItem selected)
		{
			groups = CollectGroupNodes(treeList);
			TreeListNode focused = treeList.FocusedNode;
			if (focused != null)
			{
				NodeItem candidate = focused.Tag as NodeItem;
				if (candidate != null && groups.Find(group => group.Id == candidate.Id) != null)
				{
					selected = candidate;
					return;
				}
			}
			selected = groups.Count == 0 ? null : groups[EmbeddedPayload.ReadInt32(6580)];
		}

		/// <summary>
		/// Gathers every tag that casts to T among the nodes GetNodeList returns; untagged nodes
		/// and other types are skipped.
		/// </summary>
		public static List<T> CollectNodesOfType<T>(TreeList treeList) where T : class
		{
			List<T> result = new List<T>();
			foreach (TreeListNode node in treeList.GetNodeList())
			{
				if (node.Tag != null)
				{
					T item = node.Tag as T;
					if (item != null)
						result.Add(item);
				}
			}
			return result;
		}

		/// <summary>
		/// Descends only through nodes whose tag is not a T, including untagged ones. A matching
		/// node's own children are not searched, so a T nested under another T is not collected.
		/// </summary>
		public static List<T> CollectNestedNodes<T>(TreeListNode parent)
		{
			List<T> result = new List<T>();
			foreach (TreeListNode node in parent.Nodes)
			{
				object tag = node.Tag;
				if (tag is T)
					result.Add((T)tag);
				else
					result.AddRange(CollectNestedNodes<T>(node));
			}
			return result;
		}

		public static TreeListNode FindNodeByText<T>(TreeList treeList, string text) where T : IKeyed<string>
		{
			// Compares the tag's string Id with the text using Equals, and returns the node
			// TreeList.FindNode picks for that test.
			return treeList.FindNode(node => node.Tag is T && ((T)node.Tag).Id.Equals(text));
		}

		/// <summary>
		/// Finds the node whose tag has the same type and key as the record.
		/// </summary>
		public static TreeListNode FindNodeByRecord<T>(TreeList treeList, T record) where T : IRecord
		{
			// A record that is string-keyed is matched by its string Id before any integer key is
			// tried. The check on node.Tag being T keeps a record of another type with an equal
			// key from matching. A record with neither key type yields null.
			IKeyed<string> stringKeyed = record as IKeyed<string>;
			if (stringKeyed != null)
			{
				return treeList.FindNode(node =>
					node.Tag is T && node.Tag is IKeyed<string> && ((IKeyed<string>)node.Tag).Id == stringKeyed.Id);
			}

			IKeyed<int> intKeyed = record as IKeyed<int>;
			if (intKeyed != null)
			{
				return treeList.FindNode(node =>
					node.Tag is T && node.Tag is IKeyed<int> && ((IKeyed<int>)node.Tag).Id == intKeyed.Id);
			}
			return null;
		}

		public static bool IsHitOnNodeIcon(TreeListHitInfo hitInfo)
		{
			// Compares the hit type, as an integer, with two values read from EmbeddedPayload, and
			// returns a third EmbeddedPayload flag when it equals the first value.
			if ((int)hitInfo.HitInfoType != EmbeddedPayload.ReadInt32(6584))
				return (int)hitInfo.HitInfoType == EmbeddedPayload.ReadInt32(6588);
			return EmbeddedPayload.ReadInt32(6592) != 0;
		}

		/// <summary>
		/// Each root node tagged with BindingInfo becomes a pair: its own info and a flat list of
		/// the BindingInfo tags below it, in depth-first order with parents before children. Root
		/// nodes without such a tag are skipped, along with their subtrees.
		/// </summary>
		public static List<Tuple<BindingInfo, List<BindingInfo>>> CollectNodeWrappers(TreeList treeList)
		{
			List<Tuple<BindingInfo, List<BindingInfo>>> result = new List<Tuple<BindingInfo, List<BindingInfo>>>();
			foreach (TreeListNode node in treeList.Nodes)
			{
				BindingInfo info = node.Tag as BindingInfo;
				if (info == null)
					continue;

				List<BindingInfo> children = new List<BindingInfo>();
				result.Add(Tuple.Create(info, children));
				foreach (TreeListNode child in node.Nodes)
					CollectNodeWrappers(child, ref children);
			}
			return result;
		}

		private static void CollectNodeWrappers(TreeListNode node, ref List<BindingInfo> items)
		{
			BindingInfo info = node.Tag as BindingInfo;
			// A node without BindingInfo ends the descent on its branch, so matching nodes below
			// it are not collected.
			if (info == null)
				return;

			items.Add(info);
			foreach (TreeListNode child in node.Nodes)
				CollectNodeWrappers(child, ref items);
		}

		#endregion
	}
}
