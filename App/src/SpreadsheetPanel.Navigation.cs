/*
 * Builds and navigates a breadcrumb trail of nested sheet bindings for this panel, and switches
 * the formula bar and breadcrumb when the tab page changes. Every trail walk starts at the
 * breadCrumb root collection and repeatedly descends into one node's children, so the trail is
 * treated as a single chain. ShowWorksheet rebuilds that chain by following sheet info upward from
 * a worksheet and then re-adding one node per binding through PushNode, whose captions come from
 * FormatPagePath. The isLoading field is set around that rebuild, and OnSelectedNodeChanged
 * returns early while it is true.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace App
{
	public sealed partial class SpreadsheetPanel : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Builds a node caption in one of two ways. A binding with Count zero uses the current
		/// sheet title. Any other binding uses a format string filled with five or more computed
		/// parts. Both results then go through the same final wrapping step before being returned.
		/// </summary>
		string FormatPagePath(CellValueBinding binding)
		{
			var labels = AlignmentLabelsSource.Create();
			string text, title;
			double number;
			int decimals;

			if (binding.Count == 0)
			{
				// Title is null when CurrentSheetInfo is null and is passed on as is.
				title = CurrentSheetInfo?.Title;
				string prefix = ResourceStrings.GetString(15131);
				string caption = FormatCaption(ResourceStrings.GetString(9387));
				string sheetTitle = title;
				number = NumericValueReader.Invoke(InstanceHolder0593.Invoke(binding.Cell));
				string numberFormat = ResourceStrings.GetString(15162);
				decimals = labels.Precision;
				text = Marker068.Create(prefix, caption, sheetTitle, NumberFormatter.Create(ref number, SingletonHolder0885.Create(numberFormat, IntegerText.Create(ref decimals))));
			}
			else
			{
				// The first and second values come from cells at two payload-read offsets from
				// binding.Cell. A missing cell or a null value in either one becomes an empty
				// string, so the later emptiness tests and formatting never see null.
				var firstCell = SingletonHolder1273.Invoke(SingletonHolder1402.Invoke(binding.Cell), InstanceHolder118.Invoke(binding.Cell), EmbeddedPayload.ReadInt32(7616));

				string firstText;
				if (firstCell is null)
				{
					firstText = null;
				}
				else
				{
					var firstValue = InstanceHolder0593.Invoke(firstCell);
					if (firstValue is null)
					{
						firstText = null;
					}
					else
					{
						firstText = GranitePort.Create(firstValue);
					}
				}

				firstText ??= string.Empty;
				var secondCell = SingletonHolder1273.Invoke(SingletonHolder1402.Invoke(binding.Cell), InstanceHolder118.Invoke(binding.Cell), EmbeddedPayload.ReadInt32(7620));

				string secondText;
				if (secondCell is null)
				{
					secondText = null;
				}
				else
				{
					var secondValue = InstanceHolder0593.Invoke(secondCell);
					if (secondValue is null)
					{
						secondText = null;
					}
					else
					{
						secondText = GranitePort.Create(secondValue);
					}
				}

				secondText ??= string.Empty;
				// Text longer than the payload-read limit is cut down through Holder045 and has a
				// resource string attached to it.
				if (TextLengthGetter.Invoke(secondText) > EmbeddedPayload.ReadInt32(7624))
				{
					secondText = SingletonHolder0885.Create(Holder045.Invoke(secondText, EmbeddedPayload.ReadInt32(7628), EmbeddedPayload.ReadInt32(7632)), ResourceStrings.GetString(15165));
				}

				// Kind keeps its payload-read default unless the cell has range sheet info, in
				// which case that info's PrimaryValue replaces it.
				var kind = (BindingKind)EmbeddedPayload.ReadInt32(7636);
				CellValueBinding rangeInfo;
				if (CellExtensions.TryGetRangeSheetInfo(binding.Cell, out rangeInfo))
				{
					kind = rangeInfo.PrimaryValue;
				}

				string linkText;
				CellExtensions.TryGetCellTextParts(binding.Cell, out linkText, out _);
				string format = ResourceStrings.GetString(15172);
				var args = new object[EmbeddedPayload.ReadInt32(7640)];

				string valueText;
				// The extra prefix is added only when both texts are non-empty, and the separator
				// argument below is chosen by the same pair of tests.
				if (!SingletonHolder059.Create(secondText) && !SingletonHolder059.Create(firstText))
				{
					valueText = SingletonHolder0885.Create(ResourceStrings.GetString(15238), secondText);
				}
				else
				{
					valueText = secondText;
				}

				args[EmbeddedPayload.ReadInt32(7644)] = Marker068.Create(ResourceStrings.GetString(15219), firstText, valueText, !SingletonHolder059.Create(secondText) || !SingletonHolder059.Create(firstText) ? ResourceStrings.GetString(15243) : "");
				args[EmbeddedPayload.ReadInt32(7648)] = SingletonHolder0457.Invoke(binding.Cell);
				args[EmbeddedPayload.ReadInt32(7652)] = InstanceHolder139.Invoke(InstanceHolder0014.Invoke(ExportPalette.ColumnCaptions, kind), SingletonHolder048.Invoke(binding.Cell));
				args[EmbeddedPayload.ReadInt32(7656)] = SingletonHolder059.Create(linkText) ? string.Empty : InstanceHolder1312.Create(ResourceStrings.GetString(15246), linkText);
				var numberIndex = EmbeddedPayload.ReadInt32(7660);
				// This is the same number and precision formatting as in the Count zero branch,
				// placed into the argument slot at numberIndex.
				number = NumericValueReader.Invoke(InstanceHolder0593.Invoke(binding.Cell));
				string numberFormat = ResourceStrings.GetString(15162);
				decimals = labels.Precision;
				args[numberIndex] = NumberFormatter.Create(ref number, SingletonHolder0885.Create(numberFormat, IntegerText.Create(ref decimals)));
				text = ErrorFormatter.Create(format, args);
			}

			text = SingletonHolder0885.Create(ResourceStrings.GetString(15271), SingletonHolder124.Create(text, ResourceStrings.GetString(15280), ResourceStrings.GetString(15243)));
			return text;
		}

		/// <summary>
		/// Descends from the root node collection, taking the node at a fixed position in each
		/// level, until a level's count no longer passes the threshold. It returns the last node
		/// reached, or null when the root level already fails the test.
		/// </summary>
		DevExpress.XtraEditors.BreadCrumbNode GetCurrentNode()
		{
			DevExpress.XtraEditors.BreadCrumbNode result = null;
			var nodes = LinkResolver.Invoke(ChartCellMarker.Invoke(breadCrumb));
			while (InstanceHolder110.Invoke(nodes) > EmbeddedPayload.ReadInt32(7668))
			{
				result = StaticSelfHolder113.Invoke(nodes, EmbeddedPayload.ReadInt32(7664));
				nodes = InstanceHolder1032.Invoke(result);
			}
			return result;
		}
		/// <summary>
		/// A Count zero binding clears the root collection and becomes the only root node. Any
		/// other binding is appended under the current deepest node. If there is no current node,
		/// the new node is attached nowhere but is still selected and returned.
		/// </summary>
		DevExpress.XtraEditors.BreadCrumbNode PushNode(CellValueBinding binding)
		{
			var node = InstanceHolder1386.Create(FormatPagePath(binding));
			InstanceHolder0983.Invoke(node, binding);

			var added = node;
			if (binding.Count == 0)
			{
				var rootNodes = LinkResolver.Invoke(ChartCellMarker.Invoke(breadCrumb));
				InstanceHolder1105.Invoke(rootNodes);
				var targetNodes = LinkResolver.Invoke(ChartCellMarker.Invoke(breadCrumb));
				CobaltShelf.Invoke(targetNodes, added);
			}
			else
			{
				var current = GetCurrentNode();
				if (current != null)
				{
					var children = InstanceHolder1032.Invoke(current);
					CobaltShelf.Invoke(children, added);
				}
			}

			NodeSelector.Invoke(breadCrumb, added);
			return added;
		}
		void NavigateUp()
		{
			var node = GetCurrentNode();
			if (node != null)
			{
				var parent = EmberPivot.Invoke(node);
				if (parent != null)
				{
					NodeSelector.Invoke(breadCrumb, parent);
				}
			}
		}
		/// <summary>
		/// InstanceHolder002 and InstanceHolder0802 bracket the rebuild, and the finally block
		/// makes sure the closing call and the isLoading reset run even if a step throws.
		/// </summary>
		void ShowWorksheet(DevExpress.Spreadsheet.Worksheet worksheet)
		{
			InstanceHolder002.Invoke(breadCrumb);
			isLoading = EmbeddedPayload.ReadInt32(7672) != 0;

			try
			{
				// Collects the nodes along the chain first, then clears their child collections
				// from the last index down. The root collection is cleared at the end.
				var pathNodes = SingletonHolder0635.Create();
				var nodes = LinkResolver.Invoke(ChartCellMarker.Invoke(breadCrumb));
				while (InstanceHolder110.Invoke(nodes) > EmbeddedPayload.ReadInt32(7684))
				{
					Marker126.Invoke(pathNodes, StaticSelfHolder113.Invoke(nodes, EmbeddedPayload.ReadInt32(7676)));
					nodes = InstanceHolder1032.Invoke(StaticSelfHolder113.Invoke(nodes, EmbeddedPayload.ReadInt32(7680)));
				}

				var nodeIndex = NodeListCounter.Invoke(pathNodes) - EmbeddedPayload.ReadInt32(7688);
				while (nodeIndex >= EmbeddedPayload.ReadInt32(7696))
				{
					InstanceHolder1105.Invoke(InstanceHolder1032.Invoke(NodeListIndexer.Invoke(pathNodes, nodeIndex)));
					nodeIndex -= EmbeddedPayload.ReadInt32(7692);
				}

				InstanceHolder1105.Invoke(LinkResolver.Invoke(ChartCellMarker.Invoke(breadCrumb)));
				var bindings = SingletonHolder1236.Create();
				var sheet = worksheet;
				// Walks outward from the given worksheet through each binding's cell. It stops at
				// a null sheet, a sheet with no info, or info whose Cell is null, so the list ends
				// up ordered from the given worksheet outward.
				while (true)
				{
					if (sheet == null)
					{
						break;
					}
					CellValueBinding sheetInfo;
					if (!CellExtensions.TryGetSheetInfo(sheet, out sheetInfo))
					{
						break;
					}
					if (sheetInfo.Cell == null)
					{
						break;
					}
					BindingListAdder.Invoke(bindings, sheetInfo);

					sheet = SingletonHolder1402.Invoke(sheetInfo.Cell);
				}

				// Pushes the bindings with a descending index, so the outermost binding is added
				// first and each later one nests under it through PushNode.
				var bindingIndex = SingletonHolder1286.Invoke(bindings) - EmbeddedPayload.ReadInt32(7700);
				while (bindingIndex >= EmbeddedPayload.ReadInt32(7708))
				{
					PushNode(UnitConverter.Invoke(bindings, bindingIndex));
					bindingIndex -= EmbeddedPayload.ReadInt32(7704);
				}
			}
			finally
			{
				isLoading = EmbeddedPayload.ReadInt32(7712) != 0;
				InstanceHolder0802.Invoke(breadCrumb);
			}
		}
		/// <summary>
		/// The node's attached object is read three times. A null object or one that is not a
		/// CellValueBinding produces a null binding.
		/// </summary>
		bool TryGetRangeNode(DevExpress.XtraEditors.BreadCrumbNode node, out CellValueBinding binding)
		{
			if (SingletonHolder1211.Invoke(node) == null || !(SingletonHolder1211.Invoke(node) is CellValueBinding))
			{
				binding = null;
				return (EmbeddedPayload.ReadInt32(7716) != 0);
			}
			binding = SingletonHolder1211.Invoke(node) as CellValueBinding;
			return (EmbeddedPayload.ReadInt32(7720) != 0);
		}
		private void OnSelectedNodeChanged(object sender, DevExpress.XtraEditors.BreadCrumbSelectedNodeChangedEventArgs e)
		{
			if (isLoading)
				return;
			DevExpress.XtraEditors.BreadCrumbNode selected = SingletonHolder0615.Invoke(e);
			if (selected == null)
				return;
			// Clears the selected node's children, so deeper path entries are dropped when an
			// ancestor is chosen. The binding's Count is then reused as the tab index.
			InstanceHolder1105.Invoke(InstanceHolder1032.Invoke(selected));

			CellValueBinding binding;
			if (TryGetRangeNode(selected, out binding))
			{
				SetActiveTabIndex(binding.Count);
			}
		}
		private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((int)KeyCodeReader.Invoke(e) == EmbeddedPayload.ReadInt32(7724) || (int)KeyCodeReader.Invoke(e) == EmbeddedPayload.ReadInt32(7728))
			{
				KeyHandledSetter.Invoke(e, (EmbeddedPayload.ReadInt32(7732) != 0));
			}
		}
		private void OnTabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			var index = Holder115.Invoke(tabControl);
			// Because of operator precedence, index zero takes a payload value directly, while
			// every other index compares the result of the lower-bound test with another payload
			// value.
			var showFormulaBar = (index == 0 ? EmbeddedPayload.ReadInt32(7744) : (index < EmbeddedPayload.ReadInt32(7736) ? 1 : 0) == EmbeddedPayload.ReadInt32(7740) ? 1 : 0) != 0;
			var showBreadCrumb = (index < EmbeddedPayload.ReadInt32(7748) ? 1 : 0) == EmbeddedPayload.ReadInt32(7752);
			ControlVisibilitySetter.Invoke(formulaBar, showFormulaBar);
			ControlVisibilitySetter.Invoke(splitter, showFormulaBar);
			ControlVisibilitySetter.Invoke(breadCrumb, showBreadCrumb);
			// The formula bar is attached to an entry of Spreadsheets when the index is at or
			// above a threshold, with the index shifted by an offset. Otherwise it goes to
			// sourceControl when the index equals one payload value, and to spreadsheet for any
			// other index.
			InstanceHolder0474.Invoke(formulaBar, index >= EmbeddedPayload.ReadInt32(7756) ? SingletonHolder0707.Invoke(Spreadsheets, index - EmbeddedPayload.ReadInt32(7764)) : index == EmbeddedPayload.ReadInt32(7760) ? sourceControl : spreadsheet);
		}

		/// <summary>
		/// Follows the same chain as GetCurrentNode but collects binding.Item from each node whose
		/// Count exceeds the threshold. Nodes without a CellValueBinding are skipped, and the walk
		/// still continues into their children.
		/// </summary>
		List<CellItem> GetPathNodes()
		{
			var items = StaticSelfHolder071.Create();
			var nodes = LinkResolver.Invoke(ChartCellMarker.Invoke(breadCrumb));
			while (InstanceHolder110.Invoke(nodes) > EmbeddedPayload.ReadInt32(7776))
			{
				var node = StaticSelfHolder113.Invoke(nodes, EmbeddedPayload.ReadInt32(7768));
				var binding = SingletonHolder1211.Invoke(node) as CellValueBinding;
				if (binding != null)
				{
					if (binding.Count > EmbeddedPayload.ReadInt32(7772))
					{
						SingletonHolder0012.Invoke(items, binding.Item);
					}
				}
				nodes = InstanceHolder1032.Invoke(node);
			}
			return items;
		}
		/// <summary>
		/// Acts only on the root level, selecting the root node at a fixed position when the root
		/// collection is large enough.
		/// </summary>
		void SelectPreviousNode()
		{
			var nodes = LinkResolver.Invoke(ChartCellMarker.Invoke(breadCrumb));
			if (InstanceHolder110.Invoke(nodes) > EmbeddedPayload.ReadInt32(7780))
			{
				NodeSelector.Invoke(breadCrumb, StaticSelfHolder113.Invoke(nodes, EmbeddedPayload.ReadInt32(7784)));
			}
		}
	}
}
