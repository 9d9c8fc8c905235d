/*
 * Fills worksheet cells on a DevExpress spreadsheet from a list of parsed items. CreateItems turns
 * each NodeInfo2 in ItemList into one of three things, chosen by comparing its NodeType with three
 * resource strings: a NodeItem, a matching PageItem child, or a DirectoryEntry. TryGetFileName
 * checks that items exist and that neither of two controls taken from ExportOptions is busy. It
 * then asks TryGetExpansionSettings for a factor, drawing, tags and settings and stores them in
 * the protected properties. GetCells must run after that, because BuildCellsForShape and
 * BuildCellsForTextBox read those stored values while writing cells for each item relative to the
 * active cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace App
{
	public partial class SpreadsheetExpandTool : SheetExportModel
	{
		/// <summary>
		/// BuildDisplayText switches on this factor. BuildCellsForTextBox returns no cells when it
		/// equals the payload value at offset 3716.
		/// </summary>
		protected CommandKind ParamFactor
		{
			get
			{
				return this.currentParamFactor;
			}
			set
			{
				this.currentParamFactor = value;
			}
		}

		/// <summary>
		/// This and ExpansionConfig are assigned in TryGetFileName from the out values of
		/// TryGetExpansionSettings, and only after every check there has passed.
		/// </summary>
		protected bool IsExpandDownline
		{
			get
			{
				return this.expandDownline;
			}
			set
			{
				this.expandDownline = value;
			}
		}

		protected ExpansionSetting ExpansionConfig
		{
			get
			{
				return this.currentExpansionConfig;
			}
			set
			{
				this.currentExpansionConfig = value;
			}
		}

		/// <summary>
		/// Only its Id is used, by BuildDisplayText; a null drawing passes a null id to the formula
		/// builders.
		/// </summary>
		protected virtual Drawing2 SelectedDrawing
		{
			get
			{
				return this.currentDrawing;
			}
			set
			{
				this.currentDrawing = value;
			}
		}

		/// <summary>
		/// BuildDisplayText replaces a null list with the one from SingletonHolder050.Call before
		/// joining, so null is allowed here.
		/// </summary>
		protected virtual List<string> HashTags
		{
			get
			{
				return this.currentHashTags;
			}
			set
			{
				this.currentHashTags = value;
			}
		}

		protected virtual bool ShouldAskForDownline
		{
			get
			{
				return this.askForDownline;
			}
		}

		/// <summary>
		/// The starting factor is read from the payload at offset 3904. factorItems is then built
		/// from fifteen CommandKind values read at offsets 3908 to 3964, stepping by 4, and its
		/// order follows the offsets.
		/// </summary>
		public SpreadsheetExpandTool()
		{
			this.currentParamFactor = (CommandKind)EmbeddedPayload.ReadInt32(3904);
			List<FactorItem> list = new List<FactorItem>();
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3908)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3912)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3916)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3920)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3924)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3928)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3932)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3936)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3940)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3944)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3948)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3952)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3956)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3960)));
			InstanceHolder1385.Invoke(list, new FactorItem((CommandKind)EmbeddedPayload.ReadInt32(3964)));
			this.factorItems = list;
		}

		/// <summary>
		/// When ItemList is null, the list from SingletonHolder0035.Call is returned unchanged.
		/// Otherwise each entry adds at most one item, and an entry adds nothing if its NodeType
		/// matches none of the three strings or its lookup fails.
		/// </summary>
		protected override IList<BindingInfo> CreateItems()
		{
			List<BindingInfo> list = SingletonHolder0035.Call();
			if (this.ItemList == null)
			{
				return list;
			}
			// List<T>.Enumerator is a struct, so it is passed by ref to the advance and read
			// calls; a copy would not see the advance. The using block disposes it.
			List<NodeInfo2>.Enumerator enumerator = InstanceHolder0284.Invoke(this.ItemList);
			using (enumerator)
			{
				while (Marker095.Call(ref enumerator))
				{
					NodeInfo2 parselItemInfo = InstanceHolder0164.Call(ref enumerator);
					string itemType = parselItemInfo.NodeType;
					if (StringEquality.Call(itemType, ResourceStrings.GetString(10499)))
					{
						// The element of Id at payload position 3616 is the key for
						// Localizer.TryGetNode. An unknown key skips the entry.
						string text = parselItemInfo.Id[EmbeddedPayload.ReadInt32(3616)];
						NodeItem item;
						if (SheetExportModel.Localizer.TryGetNode(text, out item))
						{
							GraniteCache.Invoke(list, item);
						}
					}
					else if (StringEquality.Call(itemType, ResourceStrings.GetString(10514)))
					{
						// Each entry gets a new filter, and its MatchesTag is the predicate run
						// over the node's Children. The node key and the tag name come from two
						// different Id positions, 3620 and 3624. A null result from StateHolder037
						// adds nothing.
						SpreadsheetExpandTool.HashTagFilter hashTagFilter = new SpreadsheetExpandTool.HashTagFilter();
						string text2 = parselItemInfo.Id[EmbeddedPayload.ReadInt32(3620)];
						hashTagFilter.tagName = parselItemInfo.Id[EmbeddedPayload.ReadInt32(3624)];
						NodeItem node;
						if (SheetExportModel.Localizer.TryGetNode(text2, out node))
						{
							PageItem item2 = StateHolder037.Invoke(node.Children, new Predicate<PageItem>(hashTagFilter.MatchesTag));
							if (item2 != null)
							{
								GraniteCache.Invoke(list, item2);
							}
						}
					}
					else if (StringEquality.Call(itemType, ResourceStrings.GetString(10527)))
					{
						// This third type needs no lookup; the DirectoryEntry is made straight
						// from the entry's Name.
						GraniteCache.Invoke(list, new DirectoryEntry(parselItemInfo.Name));
					}
				}
			}
			return list;
		}

		/// <summary>
		/// When StaticSelfHolder022 is false, it returns the effect read at 3628 and touches no
		/// cells. Otherwise it builds one range anchored at the active cell and sized by what
		/// SingletonHolder86 gives for ItemList. It hands that range to CellRangeMover on the
		/// spreadsheet control and returns the effect read at 3640.
		/// </summary>
		public override DragDropEffects GetDefaultDragEffect()
		{
			Cell selectedCell = ActiveCellResolver.Invoke(this.ExportOptions);
			SpreadsheetControl sheetControl = SingletonHolder0496.Invoke(this.ExportOptions);
			if (!StaticSelfHolder022.Invoke(this.ExportOptions))
			{
				return (DragDropEffects)EmbeddedPayload.ReadInt32(3628);
			}
			if (Marker100.Invoke(this.ExportOptions))
			{
				List<CellRange> ranges = RangeListFactory.Call();
				// The range is made from a reference built with resource string 10544. It spans
				// from the InstanceHolder118 index plus the payload value at 3632 to that index
				// plus the item count.
				SingletonHolder055.Invoke(ranges, RangeByReference.Invoke(InstanceHolder113.Invoke(SingletonHolder1402.Invoke(selectedCell)), SingletonHolder1404.Call(ResourceStrings.GetString(10544), InstanceHolder118.Invoke(selectedCell) + EmbeddedPayload.ReadInt32(3632), InstanceHolder118.Invoke(selectedCell) + SingletonHolder86.Invoke(this.ItemList))));
				CellRangeMover.Invoke(sheetControl, ranges);
			}
			else
			{
				List<CellRange> ranges = RangeListFactory.Call();
				// The range stays at the active cell's SingletonHolder048 index and ends at the
				// item count minus the payload value at 3636 past the start. For example, start 5,
				// count 3 and a value of 1 end at 7.
				SingletonHolder055.Invoke(ranges, SingletonHolder0392.Invoke(InstanceHolder113.Invoke(SingletonHolder1402.Invoke(selectedCell)), SingletonHolder048.Invoke(selectedCell), InstanceHolder118.Invoke(selectedCell), SingletonHolder048.Invoke(selectedCell), InstanceHolder118.Invoke(selectedCell) + SingletonHolder86.Invoke(this.ItemList) - EmbeddedPayload.ReadInt32(3636)));
				CellRangeMover.Invoke(sheetControl, ranges);
			}
			return (DragDropEffects)EmbeddedPayload.ReadInt32(3640);
		}

		/// <summary>
		/// The method works as a gate and only ever sets errorMessage to empty. It returns the
		/// value read at 3644 when there are no items, the one at 3648 when a control is busy, and
		/// the one at 3652 when settings are declined. In none of these cases are the properties
		/// changed.
		/// </summary>
		public override bool TryGetFileName(out string errorMessage)
		{
			errorMessage = string.Empty;
			IList<BindingInfo> parsedParticleTemplate;
			if (ItemCounter.Invoke(parsedParticleTemplate = this.GetItems()) == 0)
			{
				return EmbeddedPayload.ReadInt32(3644) != 0;
			}
			// Each control is checked for null before its State is read, so a missing control
			// counts as not busy.
			if (InstanceHolder0924.Invoke(this.ExportOptions) != null && InstanceHolder0924.Invoke(this.ExportOptions).State.IsBusy || SingletonHolder0773.Invoke(this.ExportOptions) != null && SingletonHolder0773.Invoke(this.ExportOptions).State.IsBusy)
			{
				return EmbeddedPayload.ReadInt32(3648) != 0;
			}
			CommandKind paramFactor;
			Drawing2 selectedDrawing;
			List<string> hashTags;
			bool isExpandDownline;
			ExpansionSetting expansionConfig;
			// The cast needs GetItems to return an actual List<BindingInfo>; any other IList
			// throws InvalidCastException here.
			if (!this.TryGetExpansionSettings((List<BindingInfo>)parsedParticleTemplate, ActiveCellResolver.Invoke(this.ExportOptions), out paramFactor, out selectedDrawing, out hashTags, out isExpandDownline, out expansionConfig))
			{
				return EmbeddedPayload.ReadInt32(3652) != 0;
			}
			// Assigning only after all checks means a refused call keeps the values from the last
			// successful call for GetCells.
			ParamFactor = paramFactor;
			SelectedDrawing = selectedDrawing;
			HashTags = hashTags;
			IsExpandDownline = isExpandDownline;
			ExpansionConfig = expansionConfig;
			return EmbeddedPayload.ReadInt32(3656) != 0;
		}

		/// <summary>
		/// Shows ExpansionConfigForm and compares the result of SingletonHolder0452 with the
		/// payload value at 3888. On a match, the form's setting is copied out before the using
		/// block disposes the form; otherwise a new ExpansionSetting is returned.
		/// </summary>
		private bool TrySelectExpansionConfig(out ExpansionSetting selectedConfig)
		{
			selectedConfig = new ExpansionSetting();
			using (ExpansionConfigForm expansionConfigForm = new ExpansionConfigForm())
			{
				if ((int)SingletonHolder0452.Invoke(expansionConfigForm) == EmbeddedPayload.ReadInt32(3888))
				{
					selectedConfig = SingletonHolder212.Invoke(expansionConfigForm);
					return EmbeddedPayload.ReadInt32(3892) != 0;
				}
			}
			return EmbeddedPayload.ReadInt32(3896) != 0;
		}

		/// <summary>
		/// Each item's target cell keeps the active cell's SingletonHolder048 index and shifts the
		/// InstanceHolder118 index by the item's position. For example, the item at position 2 with
		/// an active index of 5 lands at index 7. The loop's start and step are read at 3660 and
		/// 3664.
		/// </summary>
		public override IList<Cell> GetCells()
		{
			List<Cell> list = SingletonHolder0686.Call();
			IList<BindingInfo> list2 = this.GetItems();
			Cell selectedCellProject = ActiveCellResolver.Invoke(this.ExportOptions);
			Worksheet sheet = SingletonHolder1402.Invoke(selectedCellProject);
			for (int particleIndex = EmbeddedPayload.ReadInt32(3660); particleIndex < ItemCounter.Invoke(list2); particleIndex += EmbeddedPayload.ReadInt32(3664))
			{
				BindingInfo particle = SingletonHolder44.Invoke(list2, particleIndex);
				Cell cell = SingletonHolder1273.Invoke(sheet, InstanceHolder118.Invoke(selectedCellProject) + particleIndex, SingletonHolder048.Invoke(selectedCellProject));
				NodeItem nodeItem = particle as NodeItem;
				PageItem pageItem = particle as PageItem;
				DirectoryEntry directoryEntry = particle as DirectoryEntry;
				Cell cell2;
				// Types are tested in the order NodeItem, PageItem, DirectoryEntry. An item of
				// none of these types adds nothing, and a DirectoryEntry adds a cell only when
				// ResolveCell returns non-null.
				if (nodeItem != null)
				{
					InstanceHolder0513.Invoke(list, this.BuildCellsForShape(nodeItem, cell));
				}
				else if (pageItem != null)
				{
					InstanceHolder0513.Invoke(list, this.BuildCellsForTextBox(pageItem, cell));
				}
				else if (directoryEntry != null && (cell2 = SheetExportModel.ResolveCell(this, directoryEntry, cell)) != null)
				{
					SingletonHolder12610.Invoke(list, cell2);
				}
			}
			return list;
		}

		/// <summary>
		/// Returns no cells when SingletonHolder059 accepts the display text built from the stored
		/// factor, drawing and tags.
		/// </summary>
		protected virtual List<Cell> BuildCellsForShape(NodeItem attribute, Cell selectedCellProject)
		{
			Worksheet sheet = SingletonHolder1402.Invoke(selectedCellProject);
			List<Cell> list = SingletonHolder0686.Call();
			string text = this.BuildDisplayText(attribute, ParamFactor, SelectedDrawing, HashTags);
			string tagText = attribute.GetTagText(ParamFactor);
			if (SingletonHolder059.Call(text))
			{
				return list;
			}
			// The positions read at 3668 to 3680 all share the target's InstanceHolder118 index.
			// The file name, the display text and the tag text go to the last three positions.
			if (Marker100.Invoke(this.ExportOptions))
			{
				Cell cell = SingletonHolder1273.Invoke(sheet, InstanceHolder118.Invoke(selectedCellProject), EmbeddedPayload.ReadInt32(3668));
				Cell cellFloor = SingletonHolder1273.Invoke(sheet, InstanceHolder118.Invoke(selectedCellProject), EmbeddedPayload.ReadInt32(3672));
				Cell cellFloorSeq = SingletonHolder1273.Invoke(sheet, InstanceHolder118.Invoke(selectedCellProject), EmbeddedPayload.ReadInt32(3676));
				Cell cellHashTag = SingletonHolder1273.Invoke(sheet, InstanceHolder118.Invoke(selectedCellProject), EmbeddedPayload.ReadInt32(3680));
				string cellDesignation = attribute.GetFileName();
				// The check is on the display-text cell; when it is true, nothing at all is
				// written for this item.
				if (CellExtensions.HasItemCount(cellFloorSeq))
				{
					return list;
				}
				Cell valueCell;
				// Only non-null results of SetCellValue are collected, so the returned list can
				// hold fewer than three cells.
				if ((valueCell = SheetExportModel.SetCellValue(cellFloor, cellDesignation, EmbeddedPayload.ReadInt32(3684) != 0, EmbeddedPayload.ReadInt32(3688))) != null)
				{
					SingletonHolder12610.Invoke(list, valueCell);
				}
				if ((valueCell = SheetExportModel.SetCellValue(cellFloorSeq, text, EmbeddedPayload.ReadInt32(3692) != 0, EmbeddedPayload.ReadInt32(3696))) != null)
				{
					SingletonHolder12610.Invoke(list, valueCell);
				}
				if ((valueCell = SheetExportModel.SetCellValue(cellHashTag, tagText, EmbeddedPayload.ReadInt32(3700) != 0, EmbeddedPayload.ReadInt32(3704))) != null)
				{
					SingletonHolder12610.Invoke(list, valueCell);
				}
				// Cells from BuildCellsForRange are appended after the three values.
				InstanceHolder0513.Invoke(list, this.BuildCellsForRange(selectedCellProject, attribute));
			}
			else
			{
				// The plain layout writes only the display text, into the target cell itself.
				if (CellExtensions.HasItemCount(selectedCellProject))
				{
					return list;
				}
				Cell valueCell;
				if ((valueCell = SheetExportModel.SetCellValue(selectedCellProject, text, EmbeddedPayload.ReadInt32(3708) != 0, EmbeddedPayload.ReadInt32(3712))) != null)
				{
					SingletonHolder12610.Invoke(list, valueCell);
				}
			}
			return list;
		}

		/// <summary>
		/// Unlike the shape case, the main value is a number from GetNumericValue, and
		/// StaticSelfHolder022 must also be true. In the Marker100 layout the name, the number and
		/// the tag text go to positions 3724, 3728 and 3732, and the occupancy check is made on the
		/// number cell.
		/// </summary>
		protected virtual List<Cell> BuildCellsForTextBox(PageItem castedFloorParticle, Cell selectedCellProject)
		{
			Worksheet sheet = SingletonHolder1402.Invoke(selectedCellProject);
			List<Cell> list = SingletonHolder0686.Call();
			// This test comes before any value is read, so that factor yields an empty list.
			if ((int)ParamFactor == EmbeddedPayload.ReadInt32(3716))
			{
				return list;
			}
			double num = castedFloorParticle.GetNumericValue(ParamFactor, EmbeddedPayload.ReadInt32(3720) != 0);
			string tagText = castedFloorParticle.GetTagText(ParamFactor);
			if (!StaticSelfHolder022.Invoke(this.ExportOptions))
			{
				return list;
			}
			if (Marker100.Invoke(this.ExportOptions))
			{
				Cell cell = SingletonHolder1273.Invoke(sheet, InstanceHolder118.Invoke(selectedCellProject), EmbeddedPayload.ReadInt32(3724));
				Cell cellFloor = SingletonHolder1273.Invoke(sheet, InstanceHolder118.Invoke(selectedCellProject), EmbeddedPayload.ReadInt32(3728));
				Cell cellFloorSeq = SingletonHolder1273.Invoke(sheet, InstanceHolder118.Invoke(selectedCellProject), EmbeddedPayload.ReadInt32(3732));
				string cellDesignation = castedFloorParticle.GetFileName();
				if (CellExtensions.HasItemCount(cellFloor))
				{
					return list;
				}
				Cell valueCell;
				if ((valueCell = SheetExportModel.SetCellValue(cell, cellDesignation, EmbeddedPayload.ReadInt32(3736) != 0, EmbeddedPayload.ReadInt32(3740))) != null)
				{
					SingletonHolder12610.Invoke(list, valueCell);
				}
				if ((valueCell = SheetExportModel.SetCellNumber(cellFloor, num)) != null)
				{
					SingletonHolder12610.Invoke(list, valueCell);
				}
				if ((valueCell = SheetExportModel.SetCellValue(cellFloorSeq, tagText, EmbeddedPayload.ReadInt32(3744) != 0, EmbeddedPayload.ReadInt32(3748))) != null)
				{
					SingletonHolder12610.Invoke(list, valueCell);
				}
			}
			else
			{
				if (CellExtensions.HasItemCount(selectedCellProject))
				{
					return list;
				}
				Cell valueCell;
				if ((valueCell = SheetExportModel.SetCellNumber(selectedCellProject, num)) != null)
				{
					SingletonHolder12610.Invoke(list, valueCell);
				}
			}
			return list;
		}

		/// <summary>
		/// Does nothing when SingletonHolder059 accepts SourcePath. Otherwise it tries, in order,
		/// cell items from FindCellItems, then row items from FindRowItems, each used only when its
		/// count exceeds the payload value at 3756 or 3768. As a last step it writes a value taken
		/// from SourcePath into the cell at position 3752.
		/// </summary>
		protected List<Cell> BuildCellsForRange(Cell selectedCellProject, NodeItem castedDimensionParticle)
		{
			List<Cell> list = SingletonHolder0686.Call();
			if (!SingletonHolder059.Call(castedDimensionParticle.SourcePath))
			{
				Cell masterCell = SingletonHolder1273.Invoke(SingletonHolder1402.Invoke(selectedCellProject), InstanceHolder118.Invoke(selectedCellProject), EmbeddedPayload.ReadInt32(3752));
				List<CellItem2> referenceDataPaths = SheetExportModel.Localizer.FindCellItems(castedDimensionParticle.SourcePath, castedDimensionParticle.SourceColumn);
				if (StaticSelfHolder004.Invoke(referenceDataPaths) > EmbeddedPayload.ReadInt32(3756))
				{
					InstanceHolder0513.Invoke(list, CellBinder.BuildCells(ItemFormatter.Invoke(referenceDataPaths, EmbeddedPayload.ReadInt32(3760)), SingletonHolder0496.Invoke(this.ExportOptions), InstanceHolder0924.Invoke(this.ExportOptions), selectedCellProject, EmbeddedPayload.ReadInt32(3764) != 0));
				}
				else
				{
					List<GridRowItem> list2 = SheetExportModel.Localizer.FindRowItems(castedDimensionParticle.SourcePath, castedDimensionParticle.SourceColumn);
					if (StateHolder014.Invoke(list2) > EmbeddedPayload.ReadInt32(3768))
					{
						InstanceHolder0513.Invoke(list, CellDropTarget.BuildCells(SingletonHolder0257.Invoke(list2, EmbeddedPayload.ReadInt32(3772)), SingletonHolder0496.Invoke(this.ExportOptions), InstanceHolder0924.Invoke(this.ExportOptions), selectedCellProject, EmbeddedPayload.ReadInt32(3776) != 0));
					}
					else
					{
						Cell cell;
						if ((cell = SheetExportModel.SetCellValue(masterCell, SingletonHolder082.Invoke(castedDimensionParticle.SourcePath), EmbeddedPayload.ReadInt32(3780) != 0, EmbeddedPayload.ReadInt32(3784))) != null)
						{
							SingletonHolder12610.Invoke(list, cell);
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Most kinds get the node Id, drawing id and joined tags, while the Single* kinds use only
		/// the Id. CommandKind.None gives an empty string.
		/// </summary>
		protected string BuildDisplayText(NodeItem item, CommandKind kind, Drawing2 drawing, List<string> hashTags)
		{
			string text = string.Empty;
			string drawingId = drawing?.Id;
			List<string> tags = hashTags;
			if (hashTags == null)
			{
				tags = SingletonHolder050.Call();
			}
			// Null tags were replaced just above, so MessageFormatter.Call always receives a list,
			// with an empty string as its first argument.
			string joinedTags = MessageFormatter.Call("", tags);
			switch (kind)
			{
				case CommandKind.CustomFunction03:
					text = RegisteredCustomFunction03.FormatText(item.Id, drawingId, joinedTags);
					break;
				case CommandKind.CustomFunction04:
					text = RegisteredCustomFunction04.ResolveValue(item.Id, drawingId, joinedTags);
					break;
				case CommandKind.CustomFunction05:
					text = RegisteredCustomFunction05.ResolveValue(item.Id, drawingId, joinedTags);
					break;
				case CommandKind.CustomFunction06:
					text = RegisteredCustomFunction06.ResolveValue(item.Id, drawingId, joinedTags);
					break;
				case CommandKind.CustomFunction07:
					text = RegisteredCustomFunction07.ResolveValue(item.Id, drawingId, joinedTags);
					break;
				case CommandKind.CustomFunction08:
					text = RegisteredCustomFunction08.ResolveValue(item.Id, drawingId, joinedTags);
					break;
				case CommandKind.Result:
					text = ResultFunction.FormatValue(item.Id, drawingId, joinedTags);
					break;
				case CommandKind.OptionalArguments:
					text = OptionalArgumentsFunction.BuildExpression(item.Id, drawingId, joinedTags);
					break;
				case CommandKind.OptionalArgumentsList:
					text = OptionalArgumentsListFunction.BuildExpression(item.Id, drawingId, joinedTags);
					break;
				case CommandKind.None:
					break;
				case CommandKind.SingleValue:
					text = SingleValueFunction.BuildExpression(item.Id);
					break;
				case CommandKind.SingleText:
					text = SingleTextFunction.BuildExpression(item.Id);
					break;
				case CommandKind.SingleNumber:
					text = SingleNumberFunction.BuildExpression(item.Id);
					break;
				case CommandKind.SingleDate:
					text = SingleDateFunction.BuildExpression(item.Id);
					break;
				case CommandKind.SingleBoolean:
					text = SingleBooleanFunction.BuildExpression(item.Id);
					break;
				// An unlisted kind returns an empty string, except the one equal to the payload
				// value at 3900, which goes to RegisteredCustomFunction02.
				default:
					if ((int)kind == EmbeddedPayload.ReadInt32(3900))
					{
						text = RegisteredCustomFunction02.FormatText(item.Id, drawingId, joinedTags);
					}
					break;
			}
			return text;
		}

		private CommandKind currentParamFactor;

		private bool expandDownline;

		private ExpansionSetting currentExpansionConfig;

		private Drawing2 currentDrawing;

		private List<string> currentHashTags;

		/// <summary>
		/// This field is read only through ShouldAskForDownline.
		/// </summary>
		private readonly bool askForDownline;

		/// <summary>
		/// Holds the fifteen entries built in the constructor, in payload order.
		/// </summary>
		private List<FactorItem> factorItems;

		/// <summary>
		/// Holds the tag name for one CreateItems entry so that MatchesTag can serve as a Predicate
		/// over a node's children, comparing each child's Id with it through StringEquality.
		/// </summary>
		private sealed class HashTagFilter
		{
			public HashTagFilter()
			{
			}

			internal bool MatchesTag(PageItem childFloor)
			{
				return StringEquality.Call(childFloor.Id, this.tagName);
			}

			/// <summary>
			/// Set from the entry's Id before the predicate is passed to StateHolder037.
			/// </summary>
			public string tagName;
		}
	}
}
