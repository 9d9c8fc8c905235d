/*
 * Nested helper classes of MainForm2 that carry captured state, usually the owning form plus one
 * item or node, into small callbacks for tree refresh, preview-tree counts, sheet export and name
 * checks. Most callbacks do nothing unless the owner's default tab is selected, and they read the
 * preview tree through TreeListHelper. LookupContext runs a multi-sheet export: ExportAllSheets
 * walks SheetRanges by index and, for each index, passes ExportSheetAt, ClearSelection and
 * ReportStatus to Marker003 with the owner, calling SingletonHolder91 between steps. Flags,
 * thresholds, indexes and enum values are read from EmbeddedPayload at runtime rather than written
 * as literals.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Operations;
using DevExpress.XtraTreeList.ViewInfo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OdKernelMgdLib;
using TelvonixEntity.Entity;
using TelvonixEntity.Entity.Excel;
using ResManager.Report;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Deployment.Internal;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace App
{
	public sealed partial class MainForm2 : RibbonForm
	{
		private sealed partial class FormScope
		{
			/// <summary>
			/// Brings the owner's host to the front, then shows a message box whose text joins a
			/// localized string with Store.Caption.
			/// </summary>
			internal void ConfirmAndSave()
			{
				ShellHelper.BringToFront(RibbonHostHelper.Invoke(this.Owner));
				if ((int)InstanceHolder1263.Show(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(235100), EmbeddedPayload.ReadInt32(107516) != 0), Store.Caption), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(107520) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(107524), (MessageBoxIcon)EmbeddedPayload.ReadInt32(107528)) == EmbeddedPayload.ReadInt32(107532))
				{
					// The node is refreshed only when the dialog result equals the value read from
					// the payload.
					this.Owner.RefreshNode(this.Store);
				}
				// Runs whatever the dialog result was, writing a payload value into the owner's
				// lastReloadTicks by reference.
				long previousTicks = ValueExchanger.Invoke(ref this.Owner.lastReloadTicks, EmbeddedPayload.ReadInt32(107536));
			}
		}

		[CompilerGenerated]
		private sealed class FileLoadContext
		{
			public MainForm2 Owner;

			public NodeItem Node;

			public FileLoadContext()
			{
			}

			/// <summary>
			/// Updates the node in bookmarkTree first, then in previewTree only while the default
			/// tab is selected, and last refreshes clipboard highlights keyed by the node's Key.
			/// </summary>
			internal void RefreshNodes()
			{
				TreeListNode node = TreeListHelper.UpdateGroupNode(this.Owner.bookmarkTree, this.Node, EmbeddedPayload.ReadInt32(107540) != 0, EmbeddedPayload.ReadInt32(107544) != 0);
				if (this.Owner.IsDefaultTabSelected)
				{
					TreeListHelper.UpdateGroupNode(this.Owner.previewTree, this.Node, EmbeddedPayload.ReadInt32(107548) != 0, EmbeddedPayload.ReadInt32(107552) != 0);
				}
				this.Owner.clipboardState.UpdateHighlights(this.Node.Key);
			}
		}

		[CompilerGenerated]
		private sealed class ColumnCountCheck
		{
			public MainForm2 Owner;

			public ItemInfo Args;

			public ColumnCountCheck()
			{
			}

			/// <summary>
			/// Because &amp;&amp; short-circuits, the grouped-profile count is computed only on the
			/// default tab. UpdateTotal runs only when that count exceeds the payload threshold.
			/// </summary>
			internal void CheckColumnCount()
			{
				if (this.Owner.IsDefaultTabSelected && TreeListHelper.CountGroupedProfiles(this.Owner.previewTree, SingletonHolder0734.Invoke(this.Args)) > EmbeddedPayload.ReadInt32(107556))
				{
					this.Owner.UpdateTotal();
				}
			}
		}

		[CompilerGenerated]
		private sealed class ExportContext
		{
			public MainForm2 Owner;

			public ItemInfo Args;

			public ExportContext()
			{
			}

			/// <summary>
			/// Same gate as the grouped check, but it counts enabled profiles for the item instead
			/// of grouped ones.
			/// </summary>
			internal void CheckRowCount()
			{
				if (this.Owner.IsDefaultTabSelected && TreeListHelper.CountEnabledProfiles(this.Owner.previewTree, SingletonHolder0734.Invoke(this.Args)) > EmbeddedPayload.ReadInt32(107560))
				{
					this.Owner.UpdateTotal();
				}
			}
		}

		[CompilerGenerated]
		private sealed class ColumnIndexLookup
		{
			public MainForm2 Owner;

			public ItemInfo Args;

			public ColumnIndexLookup()
			{
			}

			/// <summary>
			/// Counts profile nodes for the item in the preview tree, only while the default tab is
			/// selected.
			/// </summary>
			internal void FindColumnIndex()
			{
				if (this.Owner.IsDefaultTabSelected)
				{
					int count = TreeListHelper.CountProfileNodes(this.Owner.previewTree, SingletonHolder0734.Invoke(this.Args), EmbeddedPayload.ReadInt32(107564) != 0);
				}
			}
		}

		[CompilerGenerated]
		private sealed class RefreshContext
		{
			public MainForm2 Owner;

			public ItemRef Args;

			public RefreshContext()
			{
			}

			/// <summary>
			/// Same count as the ItemInfo variant, taking an ItemRef argument.
			/// </summary>
			internal void FindRowIndex()
			{
				if (this.Owner.IsDefaultTabSelected)
				{
					int count = TreeListHelper.CountProfileNodes(this.Owner.previewTree, SingletonHolder0734.Invoke(this.Args), EmbeddedPayload.ReadInt32(107568) != 0);
				}
			}
		}

		[CompilerGenerated]
		private sealed class SaveContext
		{
			public MainForm2 Owner;

			public ItemInfo Args;

			public SaveContext()
			{
			}

			/// <summary>
			/// Gated by the default tab and by SingletonHolder0512 on the item exceeding a payload
			/// threshold. It then takes the entry at a payload index and searches the preview tree
			/// only if that entry's Record is non-null.
			/// </summary>
			internal void SelectNode()
			{
				if (this.Owner.IsDefaultTabSelected && SingletonHolder0512.Invoke(SingletonHolder0734.Invoke(this.Args)) > EmbeddedPayload.ReadInt32(107572))
				{
					NodeItem node;
					if ((object)(node = ItemAccessor.Invoke(SingletonHolder0734.Invoke(this.Args), EmbeddedPayload.ReadInt32(107576)).Record) != null)
					{
						TreeListNode found = TreeListHelper.FindNode(this.Owner.previewTree, node, EmbeddedPayload.ReadInt32(107580) != 0, null);
					}
				}
			}
		}

		[CompilerGenerated]
		private sealed class LookupContext
		{
			public MainForm2 Owner;

			/// <summary>
			/// Each tuple pairs a BindingInfo, whose display text goes into the log message, with
			/// the list of BindingInfo that is written into the sheet.
			/// </summary>
			public List<Tuple<BindingInfo, List<BindingInfo>>> SheetRanges;

			public SpreadsheetControl SpreadsheetControl;

			public SpreadsheetPanel Document;

			public Worksheet CurrentSheet;

			public Action<int> ProgressCallback;

			public RecordItem TargetFile;

			/// <summary>
			/// Created on first use in ExportAllSheets and reused on every later pass of the loop.
			/// </summary>
			public ThreadStart WorkerCallback;

			public ThreadStart WorkerCompleted;

			public LookupContext()
			{
			}

			internal bool IsValidSheetName(string name)
			{
				// The presenter's ContainsSheet result is turned into 0 or 1 and compared with a
				// payload value, so the payload value decides the sense of the test.
				return (this.Owner.Presenter.ContainsSheet(name) ? 1 : 0) == EmbeddedPayload.ReadInt32(107584);
			}

			internal void ExportSheet(int index)
			{
				SplashScreenController splash = new SplashScreenController();
				try
				{
					// The splash is created before the try, so the finally block always has an
					// instance to release, including on the early return.
					bool initialized = splash.TryInitializeSplash();
					Tuple<BindingInfo, List<BindingInfo>> group = SingletonHolder0347.Invoke(this.SheetRanges, index);
					this.SpreadsheetControl = this.Document.Spreadsheet;
					// The worksheet is picked from the control's workbook by a payload index, not
					// by the export index.
					this.CurrentSheet = SingletonHolder1417.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(this.SpreadsheetControl)), EmbeddedPayload.ReadInt32(107588));
					splash.SendLogMessage(TextFormatter.Invoke(ResourceStrings.GetString(150214), TupleItemAccessor.Invoke(group).ToDisplayText(), ResourceStrings.GetString(235201)));
					SpreadsheetControl control = this.SpreadsheetControl;
					List<CellRange> ranges = RangeListFactory.Invoke();
					List<CellRange> rangeList = ranges;
					Worksheet sheet = this.CurrentSheet;
					string prefix = ResourceStrings.GetString(73228);
					List<BindingInfo> items;
					string text;
					// The export index plus a payload offset becomes the number in the cell
					// reference built with the prefix string. For example, index 2 with an offset
					// of 1 yields the prefix followed by "3".
					int rowNumber = index + EmbeddedPayload.ReadInt32(107592);
					SingletonHolder055.Invoke(rangeList, StateHolder045.Invoke(sheet, SingletonHolder0885.Create(prefix, IntegerText.Invoke(ref rowNumber))));
					bool moved = CellRangeMover.Invoke(control, ranges);
					// If the command result is false, the method stops here and nothing is pasted.
					if (!(bool)this.Document.QueryCommand((LoadPhase)EmbeddedPayload.ReadInt32(107596), SingletonHolder1273.Invoke(this.CurrentSheet, index, EmbeddedPayload.ReadInt32(107600))))
					{
						return;
					}
					// Control and sheet are fetched again after the command instead of reusing the
					// values taken before it.
					this.SpreadsheetControl = this.Document.Spreadsheet;
					this.CurrentSheet = SingletonHolder1417.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(this.SpreadsheetControl)), EmbeddedPayload.ReadInt32(107604));
					items = SingletonHolder090.Invoke(group);
					// Export text is built from bookmarkTree data and the tuple's list, then
					// pasted at a cell given by two payload values.
					text = SheetExportModel.BuildExport(InstanceHolder0334.Invoke(this.Owner.bookmarkTree), items);
					int pasted = this.Document.PasteText(this.SpreadsheetControl, SingletonHolder1273.Invoke(this.CurrentSheet, EmbeddedPayload.ReadInt32(107608), EmbeddedPayload.ReadInt32(107612)), text);
				}
				finally
				{
					if (splash != null)
					{
						SingletonHolder0096.Invoke(splash);
					}
				}
			}

			internal void ExportAllSheets()
			{
				// Index lives in a shared state object, so each new ExportSheetAt delegate reads
				// the index current at the moment it runs.
				MainForm2.ExportLoopState state = new MainForm2.ExportLoopState();
				state.Exporter = this;
				state.Index = EmbeddedPayload.ReadInt32(107616);
				// The bound is re-read from SheetRanges on every pass.
				while (state.Index < InstanceHolder0985.Invoke(this.SheetRanges))
				{
					object exportResult = Marker003.Invoke(this.Owner, new ThreadStart(state.ExportSheetAt));
					SingletonHolder91.Invoke(EmbeddedPayload.ReadInt32(107620));
					// The ?? assignment builds the ClearSelection delegate once and caches it in
					// WorkerCallback.
					object clearResult = Marker003.Invoke(this.Owner, this.WorkerCallback ?? (this.WorkerCallback = new ThreadStart(this.ClearSelection)));
					SingletonHolder91.Invoke(EmbeddedPayload.ReadInt32(107624));
					MainForm2 owner = this.Owner;
					ThreadStart completed = this.WorkerCompleted;
					if (completed == null)
					{
						completed = (this.WorkerCompleted = new ThreadStart(this.ReportStatus));
					}
					object statusResult = Marker003.Invoke(owner, completed);
					{
						// The step added to Index comes from the payload.
						int current = state.Index;
						state.Index = current + EmbeddedPayload.ReadInt32(107628);
					}
				}
			}

			internal void ClearSelection()
			{
				// Sends a payload-selected phase with a null argument.
				this.Document.QueryCommand((LoadPhase)EmbeddedPayload.ReadInt32(107632), null);
			}

			internal void ReportStatus()
			{
				// Moves the document's selection to TargetFile.Index.
				this.Document.SetSelectedIndex(this.TargetFile.Index);
			}
		}

		[CompilerGenerated]
		private sealed class ExportLoopState
		{
			public int Index;

			public MainForm2.LookupContext Exporter;

			public ExportLoopState()
			{
			}

			internal void ExportSheetAt()
			{
				// Hands the current Index to the exporter's ProgressCallback through
				// InstanceHolder0384.
				InstanceHolder0384.Invoke(this.Exporter.ProgressCallback, this.Index);
			}
		}

		[CompilerGenerated]
		private sealed class CellRangeFilter
		{
			public List<ColumnInfo2> Ranges;

			public CellRangeFilter()
			{
			}

			internal RecordItem FilterRanges(RecordItem error, CellItem cell, int index)
			{
				// Forwards its arguments, together with the captured Ranges, to
				// PathFinder.ApplyOperations and returns that result.
				return PathFinder.ApplyOperations(error, cell, index, this.Ranges);
			}
		}

		[CompilerGenerated]
		private sealed class NodeEqualityCheck
		{
			public NodeItem Target;

			public NodeEqualityCheck()
			{
			}

			internal bool IsSameNode(NodeItem item)
			{
				// Predicate that matches by Key through StringEquality. Target must be assigned
				// first, since a null Target throws on .Key.
				return StringEquality.Invoke(item.Key, this.Target.Key);
			}
		}

		[CompilerGenerated]
		private sealed class ColumnMenuContext
		{
			public PageItem Target;

			public ColumnMenuContext()
			{
			}

			internal bool IsSameItem(PageItem item)
			{
				// Same Key match as the node predicate, applied to PageItem.
				return StringEquality.Invoke(item.Key, this.Target.Key);
			}
		}

		[CompilerGenerated]
		private sealed class FileOverwritePrompt
		{
			public ItemCollection Workbook;

			public InputDialog2 Dialog;

			public FileOverwritePrompt()
			{
			}

			internal bool ConfirmOverwrite(string name)
			{
				// The name is checked against the collection from Collections2. On failure a
				// localized message goes through the dialog, and both return values come from the
				// payload rather than fixed true or false.
				if (!Collections2.Invoke(this.Workbook).CheckName(name, EmbeddedPayload.ReadInt32(107636) != 0))
				{
					SingletonHolder0754.Invoke(this.Dialog, Localize(ResourceStrings.GetString(235212), EmbeddedPayload.ReadInt32(107640) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(107644) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(107648), (MessageBoxIcon)EmbeddedPayload.ReadInt32(107652));
					return EmbeddedPayload.ReadInt32(107656) != 0;
				}
				return EmbeddedPayload.ReadInt32(107660) != 0;
			}
		}

		[CompilerGenerated]
		private sealed class NameRenamePrompt
		{
			public NameCollection Workbook;

			public InputDialog2 Dialog;

			public NameRenamePrompt()
			{
			}

			internal bool ConfirmRename(string name)
			{
				// Same check and message as ConfirmOverwrite, but CheckName is called on the
				// NameCollection directly.
				if (!this.Workbook.CheckName(name, EmbeddedPayload.ReadInt32(107664) != 0))
				{
					SingletonHolder0754.Invoke(this.Dialog, Localize(ResourceStrings.GetString(235212), EmbeddedPayload.ReadInt32(107668) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(107672) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(107676), (MessageBoxIcon)EmbeddedPayload.ReadInt32(107680));
					return EmbeddedPayload.ReadInt32(107684) != 0;
				}
				return EmbeddedPayload.ReadInt32(107688) != 0;
			}
		}

		[CompilerGenerated]
		private sealed partial class FirstCaptionContext
		{
			/// <summary>
			/// Holds the EntryRoot that the context's callbacks read.
			/// </summary>
			public EntryRoot Source;

			public FirstCaptionContext()
			{
			}
		}
	}

}
