/*
 * Wires ribbon buttons and popup menu items of MainForm2 to form methods, and defines a nested
 * filter helper class plus a small scope holder. Each menu handler reads the item from the clicked
 * DXMenuItem through MenuTagReader, casts it to LibraryItem or ReportRecord, and hands it to a
 * single form method; the plain button handlers forward directly. Several results depend on
 * integers read from EmbeddedPayload or strings from ResourceStrings at fixed offsets, so changing
 * those offsets changes behaviour. FilterCache pairs public static delegate fields with internal
 * instance methods whose signatures match them, and exposes a shared Default instance.
 */
using System;

using System.Data;


using System.Text;

using DevExpress.XtraBars.Ribbon;

using DevExpress.Utils;

using System.Linq;

using System.IO;

using System.Drawing.Printing;


using tblSetting = GarvaDex.UserMgr.Client.tblSetting;

using DevExpress.XtraTreeList.Nodes;



using System.Collections.Generic;

using System.Drawing.Drawing2D;

using DevExpress.XtraTreeList;

using DevExpress.XtraReports.Extensions;

using System.Windows.Forms;

namespace App
{
	public sealed partial class MainForm2 : RibbonForm
	{
		private void OnSettingsChanged(object sender, global::System.EventArgs e)
		{
			// The mode is read from the payload on every call and cast straight to PageMode with
			// no range check, so any stored integer reaches ExecuteAction unchanged.
			this.ExecuteAction((global::App.PageMode)EmbeddedPayload.ReadInt32((52712)));
		}

		private void OnRefreshClick(object sender, global::System.EventArgs e)
		{
			this.RefreshLayout();
		}

		private void OnExportClick(object sender, global::System.EventArgs e)
		{
			// The selection is read at click time, so RunBatchCheck sees whatever GetSelectedRange
			// returns at that moment, not a cached range.
			this.RunBatchCheck(this.GetSelectedRange());
		}

		private void OnResetClick(object sender, global::System.EventArgs e)
		{
			// The original sender and event args are passed through, so ResetView can tell which
			// control raised the click.
			this.ResetView(sender, e);
		}

		private void OnSaveClick(object sender, global::System.EventArgs e)
		{
			this.SaveCurrentDocument();
		}

		private void OnCloseClick(object sender, global::System.EventArgs e)
		{
			this.ShowNotice();
		}

		private void OnPageMenuOpen(object sender, global::System.EventArgs e)
		{
			// Both casts use `as`, so a sender that is not a DXMenuItem, or a tag that is not a
			// LibraryItem, yields null instead of throwing, and ShowNodeEditor can receive null.
			global::App.LibraryItem item = MenuTagReader.Invoke(sender as global::DevExpress.Utils.Menu.DXMenuItem) as global::App.LibraryItem;
			this.ShowNodeEditor(item);
		}

		private void OnPageMenuAssign(object sender, global::System.EventArgs e)
		{
			global::App.LibraryItem item = MenuTagReader.Invoke(sender as global::DevExpress.Utils.Menu.DXMenuItem) as global::App.LibraryItem;
			this.ConfirmAndDeleteNode(item);
		}

		private void OnPageMenuAction(object sender, global::System.EventArgs e)
		{
			global::App.LibraryItem item = MenuTagReader.Invoke(sender as global::DevExpress.Utils.Menu.DXMenuItem) as global::App.LibraryItem;
			// The branch depends on the Mode of the entry that ItemOwnerGetter returns for the
			// item, not on the menu item itself; modes other than Add, Create and Remove fall
			// through and do nothing.
			switch (ItemOwnerGetter.Invoke(item).Mode)
			{
				case global::App.PageMode.Add:
				{
					bool added = this.TryAddEntry(item);
					break;
				}
				case global::App.PageMode.Create:
				{
					bool created = this.TryCreateEntry(item);
					break;
				}
				case global::App.PageMode.Remove:
				{
					bool removed = this.TryRemoveEntry(item);
					break;
				}
			}
		}

		private void OnPageMenuAttach(object sender, global::System.EventArgs e)
		{
			global::App.LibraryItem item = MenuTagReader.Invoke(sender as global::DevExpress.Utils.Menu.DXMenuItem) as global::App.LibraryItem;
			// The current selection is read again at click time and passed together with the
			// menu's item.
			this.ExportRange(item, this.GetSelectedRange());
		}

		private void OnPageMenuDetach(object sender, global::System.EventArgs e)
		{
			global::App.LibraryItem item = MenuTagReader.Invoke(sender as global::DevExpress.Utils.Menu.DXMenuItem) as global::App.LibraryItem;
			this.RefreshGroups(item);
		}

		private void OnPageMenuRename(object sender, global::System.EventArgs e)
		{
			global::App.LibraryItem item = MenuTagReader.Invoke(sender as global::DevExpress.Utils.Menu.DXMenuItem) as global::App.LibraryItem;
			this.ValidateAndRenameNode(item);
		}

		private void OnItemMenuOpen(object sender, global::System.EventArgs e)
		{
			// Item menus follow the same tag pattern as page menus but expect a ReportRecord; any
			// other tag type arrives at PrintReport as null.
			ReportRecord record = MenuTagReader.Invoke(sender as global::DevExpress.Utils.Menu.DXMenuItem) as ReportRecord;
			this.PrintReport(record);
		}

		private void OnItemMenuCopy(object sender, global::System.EventArgs e)
		{
			ReportRecord record = MenuTagReader.Invoke(sender as global::DevExpress.Utils.Menu.DXMenuItem) as ReportRecord;
			this.PreviewReport(record);
		}

		private void OnItemMenuMove(object sender, global::System.EventArgs e)
		{
			ReportRecord record = MenuTagReader.Invoke(sender as global::DevExpress.Utils.Menu.DXMenuItem) as ReportRecord;
			this.ShowFilterDialog(record);
		}

		private void OnItemMenuDelete(object sender, global::System.EventArgs e)
		{
			ReportRecord record = MenuTagReader.Invoke(sender as global::DevExpress.Utils.Menu.DXMenuItem) as ReportRecord;
			this.EditItem(record);
		}

		private void OnItemMenuHide(object sender, global::System.EventArgs e)
		{
			ReportRecord record = MenuTagReader.Invoke(sender as global::DevExpress.Utils.Menu.DXMenuItem) as ReportRecord;
			this.ConfirmRemoveItem(record);
		}

		private void OnItemMenuShow(object sender, global::System.EventArgs e)
		{
			ReportRecord record = MenuTagReader.Invoke(sender as global::DevExpress.Utils.Menu.DXMenuItem) as ReportRecord;
			this.ShowItemDialog(record);
		}

		private void OnHelpClick(object sender, global::System.EventArgs e)
		{
			this.ChooseAndImportReports();
		}

		private void OnAboutClick(object sender, global::System.EventArgs e)
		{
			this.ShowReportPreview();
		}

		private bool IsPermitted(string key)
		{
			// The presenter's bool is turned into 1 or 0 and compared with a stored integer. When
			// IsAllowed returns true, the result is true only if that value is 1; when it returns
			// false, only if it is 0.
			return (this.Presenter.IsAllowed(key) ? 1 : 0) == EmbeddedPayload.ReadInt32((52716));
		}

		[global::System.Serializable]
		internal sealed class FilterCache
		{
			/// <summary>
			/// Built once by FilterCacheFactory when the type is first used and then shared. The
			/// static delegate fields below are public, writable and not assigned here, so invoking
			/// one that was never set throws NullReferenceException.
			/// </summary>
			public static readonly global::App.MainForm2.FilterCache Default = FilterCacheFactory.Create();

			public static global::System.Predicate<EntryRoot> IsNullValue;

			public static global::System.Predicate<EntryRoot> HasNoKey;

			public static global::System.Predicate<string> IsBlankText;

			public static global::System.Func<string, bool> IsNumericText;

			public static global::System.Func<global::System.Tuple<BindingInfo, global::System.Collections.Generic.List<BindingInfo>>, BindingInfo> MergeGroup;

			public static global::System.Func<EntryRoot, bool> IsMarkedNode;

			public static global::System.Func<global::App.RecordItem, global::App.CellItem, int, global::App.RecordItem> AccumulateRow;

			public static global::System.Func<global::DevExpress.XtraTreeList.Nodes.TreeListNode, int> GetNodeIndex;

			public static global::System.Func<global::App.NodeItem, global::App.EntryCode> GetNodeValue;

			public static global::System.Func<global::App.NodeItem, double> GetNodeWeight;

			public static global::System.Predicate<string> IsEmptyText;

			public static global::System.Func<string, bool> IsValidText;

			public static global::System.Func<global::DevExpress.Utils.Menu.DXMenuItem, bool> IsEnabledMenuItem;

			public static global::System.Func<EntryRoot, bool> IsVisibleItem;

			public static global::System.Predicate<tblSetting> IsActiveSetting;

			public static global::System.Func<EntryItem, string> GetEntryLabel;

			public static global::System.Func<(LibraryItem, int), int> GetPairIndex;

			public static global::System.Func<(LibraryItem, int), EntryRoot> GetPairItem;

			public static global::System.Func<EntryItem, string> GetEntryCaption;

			public static global::System.Func<(LibraryItem, int), int> GetPairOrder;

			public static global::System.Func<EntryItem, string> GetEntryTitle;

			public static global::System.Func<global::App.RecordItem, string> GetRecordName;

			public static global::System.Func<CellItem2, string> GetItemKey;

			public static global::System.Func<global::System.Linq.IGrouping<string, CellItem2>, bool> HasMultipleItems;

			public static global::System.Func<GridRowItem, string> GetGroupKey;

			public static global::System.Func<global::System.Linq.IGrouping<string, GridRowItem>, bool> HasMultipleGroupItems;

			public static global::System.Func<ReportRecord, string> GetMenuCaption;

			public static global::System.Func<ParamItem, string> GetSettingText;

			public static global::System.Func<ParamItem, object> GetSettingValue;

			public static global::System.Predicate<tblSetting> IsUnsetSetting;

			internal bool IsNullItem(EntryRoot entry)
			{
				// Both this method and IsMissingItem only test Source for null; a null entry
				// throws rather than returning true.
				return (entry.Source == null);
			}

			internal bool IsMissingItem(EntryRoot entry)
			{
				return (entry.Source == null);
			}

			internal bool IsLoadableText(string text)
			{
				// A text that fails TreeNodeData.IsMatch falls back to RecordItem.IsMatch. A text
				// that passes gets a fixed answer: true exactly when the stored integer is
				// non-zero.
				if (!TreeNodeData.IsMatch(text))
				{
					return global::App.RecordItem.IsMatch(text);
				}
				return EmbeddedPayload.ReadInt32((107484)) != 0;
			}

			internal bool IsSavableText(string text)
			{
				// Same structure as IsLoadableText, but the fixed answer for TreeNodeData matches
				// comes from a different payload offset, so the two methods can disagree.
				if (!TreeNodeData.IsMatch(text))
				{
					return global::App.RecordItem.IsMatch(text);
				}
				return EmbeddedPayload.ReadInt32((107488)) != 0;
			}

			internal BindingInfo MergeGroupNode(global::System.Tuple<BindingInfo, global::System.Collections.Generic.List<BindingInfo>> group)
			{
				return GroupMerger.Invoke(group);
			}

			internal bool IsKindMatch(EntryRoot entry)
			{
				// The enum is compared through its integer value, so renumbering the Kind enum
				// changes which entries match.
				return (int)entry.Kind == (EmbeddedPayload.ReadInt32((107492)));
			}

			internal global::App.RecordItem AppendRow(global::App.RecordItem record, CellItem cell, int index)
			{
				return PathFinder.ComputeFilteredSheet(record, cell, index);
			}

			internal int GetNodeLevel(global::DevExpress.XtraTreeList.Nodes.TreeListNode node)
			{
				// InstanceHolder032 is called once for the type test and again for the cast. If
				// the two calls returned different objects, the `as` cast could give null and
				// reading Items would throw.
				if (!(InstanceHolder032.Invoke(node) is global::App.NodeItem))
				{
					return (EmbeddedPayload.ReadInt32((107496)));
				}
				return SingletonHolder0512.Invoke((InstanceHolder032.Invoke(node) as global::App.NodeItem).Items);
			}

			internal global::App.EntryCode GetNodeTag(global::App.NodeItem node)
			{
				return node.Code;
			}

			internal double GetNodeScore(global::App.NodeItem node)
			{
				// Both arguments are passed as null, so the score comes from whatever ComputeScore
				// does without them.
				return node.ComputeScore(null, null);
			}

			internal bool IsNamedText(string text)
			{
				return EntryRoot.IsMatch(text);
			}

			internal bool IsTitledText(string text)
			{
				return EntryRoot.IsMatch(text);
			}

			internal bool IsEnabledItem(global::DevExpress.Utils.Menu.DXMenuItem menuItem)
			{
				return MenuItemState.Invoke(menuItem);
			}

			internal bool IsVisibleEntry(EntryRoot entry)
			{
				// Only entries whose Kind equals the stored value report their own IsVisible.
				// Every other kind gets the same fixed answer, true when the second stored integer
				// is non-zero.
				if ((int)entry.Kind == (EmbeddedPayload.ReadInt32((107500))))
				{
					return entry.IsVisible;
				}
				return EmbeddedPayload.ReadInt32((107504)) != 0;
			}

			internal bool IsActiveSettingFlag(tblSetting setting)
			{
				// Active means the string that SingletonHolder0486 returns for the setting equals
				// a resource string. IsUnsetSettingFlag uses the same comparison with a different
				// resource key.
				return StringEquality.AreEqual(SingletonHolder0486.Invoke(setting), ResourceStrings.GetString((235050)));
			}

			internal string GetEntryCaptionText(EntryItem entry)
			{
				return KestrelShelf.Invoke(entry);
			}

			internal int GetPairCount((LibraryItem, int) pair)
			{
				// Only Item2 is used and the LibraryItem is ignored; GetPairNumber does the same.
				return pair.Item2;
			}

			internal global::App.EntryRoot GetPairFirst((LibraryItem, int) pair)
			{
				// Returns the entry that ItemOwnerGetter maps the LibraryItem to, not the
				// LibraryItem itself.
				return ItemOwnerGetter.Invoke(pair.Item1);
			}

			internal string GetEntryDisplay(EntryItem entry)
			{
				return KestrelShelf.Invoke(entry);
			}

			internal int GetPairNumber((LibraryItem, int) pair)
			{
				return pair.Item2;
			}

			internal string GetEntryHeading(EntryItem entry)
			{
				return KestrelShelf.Invoke(entry);
			}

			internal string GetRecordLabel(global::App.RecordItem record)
			{
				return SingletonHolder373.Invoke(record);
			}

			internal string GetItemName(CellItem2 item)
			{
				return SingletonHolder373.Invoke(item);
			}

			internal bool HasMoreThanOneItem(global::System.Linq.IGrouping<string, CellItem2> group)
			{
				// Count enumerates the whole group before comparing. The test is strictly greater
				// than the stored threshold, so a group whose size equals that value yields false.
				return global::System.Linq.Enumerable.Count<CellItem2>(group) > 
					(EmbeddedPayload.ReadInt32((107508)));
			}

			internal string GetGroupLabel(GridRowItem row)
			{
				return KestrelShelf.Invoke(row);
			}

			internal bool HasMoreThanOneGroupItem(global::System.Linq.IGrouping<string, GridRowItem> group)
			{
				// Same strict comparison as HasMoreThanOneItem, but the threshold comes from a
				// separate offset, so the two limits can differ.
				return global::System.Linq.Enumerable.Count<GridRowItem>(group) > 
					(EmbeddedPayload.ReadInt32((107512)));
			}

			internal string GetMenuText(ReportRecord record)
			{
				// The caption is returned unchanged and may be null.
				return record.Caption;
			}

			internal string GetSettingLabel(ParamItem parameter)
			{
				return AmberCache.Invoke(parameter);
			}

			internal object GetSettingObject(ParamItem parameter)
			{
				return SingletonHolder1375.Invoke(parameter);
			}

			internal bool IsUnsetSettingFlag(tblSetting setting)
			{
				return StringEquality.AreEqual(SingletonHolder0486.Invoke(setting), ResourceStrings.GetString((235077)));
			}
		}

		private sealed partial class FormScope
		{
			/// <summary>
			/// Public fields with no initializer, so Owner and Store stay null until assigned.
			/// </summary>
			public global::App.MainForm2 Owner;

			public global::App.TreeNodeData Store;
		}
	}
}
