/*
 * Binds cell items to a spreadsheet position. It loads each item's rules, asks the user for
 * placeholder values, and writes the substituted values back into the items and rules before cells
 * are built. Create picks a subclass from the view's display type, and BuildCells wraps one item,
 * runs TryGetFileName, then asks that binder for cells. TryGetFileName fills entriesByKey, which
 * GetEntries and ApplyGridSettings read, so it has to run before either gives anything but empty
 * results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using System.Windows.Forms;

namespace App
{
	public class CellBinder : SheetExportModel
	{
		/// <summary>
		/// Rules per item, keyed by kind, table name and name joined with a separator string. It is
		/// filled in TryGetFileName.
		/// </summary>
		protected Dictionary<string, IList<CellRule>> entriesByKey = new Dictionary<string, IList<CellRule>>();
		public CellBinder()
		{
		}
		public CellBinder(IList<BindingInfo> items)
		{
			CachedItems = items;
		}
		protected IList<CellRule> GetEntries(CellItem2 item)
		{
			// The key must be built exactly as in TryGetFileName, or the lookup misses and the
			// item is treated as having no rules.
			var key = string.Concat(item.GetKind(), ResourceStrings.GetString(10754), item.GetTableName(), ResourceStrings.GetString(10754), item.GetName());
			IList<CellRule> entries;
			if (entriesByKey.TryGetValue(key, out entries))
				return entries;
			// An unknown key yields a fresh empty list, so callers can iterate without a null
			// check; anything added to it is not stored.
			return new List<CellRule>();
		}
		protected override IList<BindingInfo> CreateItems()
		{
			var items = new List<BindingInfo>();
			if (ItemList is null)
				return items;
			// A null ItemList gives an empty list. Only nodes of the matching type are used, and
			// nodes the localizer cannot turn into an item are skipped without error.
			foreach (var node in ItemList)
			{
				if (node.NodeType == ResourceStrings.GetString(10757))
				{
					string addr;
					string actualAddr;
					string strTableAddr;
					CellItem2 item;
					var ids = node.Id;
					// The three address arguments come from entries of the node's Id array, at
					// positions read from embedded data.
					addr = ids[EmbeddedPayload.ReadInt32(4288)];
					actualAddr = ids[EmbeddedPayload.ReadInt32(4292)];
					strTableAddr = ids[EmbeddedPayload.ReadInt32(4296)];
					if (Localizer.TryCreateItem(addr, actualAddr, strTableAddr, out item))
					{
						items.Add(item);
					}
				}
			}
			return items;
		}
		public override DragDropEffects GetDefaultDragEffect()
		{
			// A drop is either refused or treated as a copy; move and link effects are never
			// offered here.
			if (!ExportOptions.Droppable)
				return DragDropEffects.None;
			return DragDropEffects.Copy;
		}
		/// <summary>
		/// Loads rules, collects placeholders, prompts, substitutes, then applies grid settings, in
		/// that order. It returns false with an empty message when there are no items or the dialog
		/// is cancelled, and returns any exception's message on failure.
		/// </summary>
		public override bool TryGetFileName(out string errorMessage)
		{
			errorMessage = string.Empty;
			IList<BindingInfo> items;
			if ((items = GetItems()).Count == 0)
				return false;
			var showAll = ExportOptions.TheWorkBook.Settings.ShowAll;
			foreach (var item in items)
			{
				if (item is CellItem2 cellItem)
				{
					string key = string.Concat(cellItem.GetKind(), ResourceStrings.GetString(10754), cellItem.GetTableName(), ResourceStrings.GetString(10754), cellItem.GetName());
					// A repeated key simply overwrites the earlier entry with the same lookup.
					entriesByKey[key] = InstanceHolder007.GetInstance().GetRules(cellItem.GetName(), cellItem.GetKind(), cellItem.GetTableName(), showAll);
				}
			}
			// One dictionary serves every item and rule, so a key gathered from several fields
			// appears only once in the dialog.
			var values = new Dictionary<string, object>();
			try
			{
				foreach (var item in items)
				{
					if (item is CellItem2 cellItem)
					{
						if (!TryCollectCriteria(cellItem.GetText(), ref values, out errorMessage))
							return false;
						if (!TryCollectCriteria(cellItem.GetFormula(), ref values, out errorMessage))
							return false;
						foreach (CellRule rule in GetEntries(cellItem))
						{
							if (!TryCollectCriteria(rule.GetName(), ref values, out errorMessage))
								return false;
							if (!TryCollectCriteria(rule.GetFormula(), ref values, out errorMessage))
								return false;
							if (!TryCollectCriteria(rule.GetCondition(), ref values, out errorMessage))
								return false;
							// A rule that is not an IValueSource throws here; the catch below
							// turns that into an error message.
							var source = (IValueSource)rule;
							// Bounds are scanned only when held as text; bounds that are already
							// numeric are left alone.
							var minText = source.GetMinValue() as string;
							if (null != minText)
							{
								if (TryCollectOperands(minText, ref values, out errorMessage) == false)
									return false;
							}
							var maxText = source.GetMaxValue() as string;
							if (null != maxText)
							{
								if (TryCollectOperands(maxText, ref values, out errorMessage) == false)
									return false;
							}
						}
					}
				}
				// If no cell or rule has a placeholder, no dialog is shown and binding goes on
				// with no values to substitute.
				if (values.Count > 0)
				using (KeyValueDialog dialog = new KeyValueDialog { Text = EscapeText(ResourceStrings.GetString(10782)) })
				{
					foreach (KeyValuePair<string, object> kvp in values)
					{
						// The dialog is prefilled with the collected values, and the edited values
						// are copied back only on OK.
						dialog.Data[kvp.Key] = kvp.Value;
					}
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						foreach (KeyValuePair<string, object> kvp in dialog.Data)
							values[kvp.Key] = kvp.Value;
					}
					else
						return false;
				}
				// Records rule names that substitution left unchanged; only those are later
				// refreshed from grid settings.
				var unchangedNames = new Dictionary<string, bool>();
				foreach (var item in items)
				{
					if (item is CellItem2 cellItem)
					{
						cellItem.SetText(PlaceholderResolver.Replace(cellItem.GetText(), values));
						cellItem.SetFormula(PlaceholderResolver.Replace(cellItem.GetFormula(), values));
						foreach (CellRule rule in GetEntries(cellItem))
						{
							var oldName = rule.GetName();
							string newName;
							rule.SetName(newName = PlaceholderResolver.Replace(rule.GetName(), values));
							// A name with no placeholder comes back equal and is recorded. A name
							// that had a placeholder replaced differs and is not recorded.
							if (newName.Equals(oldName))
							{
								unchangedNames[rule.GetName()] = true;
							}
							rule.SetFormula(PlaceholderResolver.Replace(rule.GetFormula(), values));
							rule.SetCondition(PlaceholderResolver.Replace(rule.GetCondition(), values));
							var source = (IValueSource)rule;
							var minText = source.GetMinValue() as string;
							if (null != minText)
							{
								// If evaluation gives a double or an int, the bound becomes
								// numeric and its text is cleared. Any other result leaves the
								// text bound as it was.
								object minValue = PlaceholderResolver.Evaluate(minText, values);
								if (minValue is double)
								{
									rule.SetMinValue((double)minValue);
									rule.SetMinText(string.Empty);
								}
								else if (minValue is int)
								{
									rule.SetMinValue((int)minValue);
									rule.SetMinText(string.Empty);
								}
							}
							var maxText = source.GetMaxValue() as string;
							if (null != maxText)
							{
								object maxValue = PlaceholderResolver.Evaluate(maxText, values);
								if (maxValue is double)
								{
									rule.SetMaxValue((double)maxValue);
									rule.SetMaxText(string.Empty);
								}
								else if (maxValue is int)
								{
									rule.SetMaxValue((int)maxValue);
									rule.SetMaxText(string.Empty);
								}
							}
						}
					}
				}
				if (unchangedNames.Count > 0)
				{
					// Skipped when every rule name changed, which avoids a grid lookup with an
					// empty list.
					ApplyGridSettings(unchangedNames);
				}
				return true;
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Fetches grid rows for the given names, indexes them by Name, and overwrites type, width,
		/// format, source, formula and condition on every matching rule under any key. This
		/// replaces the formula and condition that were just substituted.
		/// </summary>
		private void ApplyGridSettings(Dictionary<string, bool> names)
		{
			List<string> nameList = names.Keys.ToList();
			var rows = InstanceHolder007.GetInstance().GetGridRows(nameList);
			var dicGrid = DictionaryBuilder.Build(rows, t => t.Name);
			foreach (var pair in entriesByKey)
			{
				foreach (var rule in pair.Value)
				{
					if (names.ContainsKey(rule.GetName()))
					{
						if (dicGrid.TryGetValue(rule.GetName(), out var grid))
						{
							rule.SetDataType(grid.GetDataType());
							rule.SetWidth(grid.GetWidth());
							rule.SetFormat(grid.GetFormat());
							rule.SetSource(EscapeText(ResourceStrings.GetString(10819)));
							rule.SetFormula(grid.GetFormula());
							rule.SetCondition(grid.GetCondition());
						}
					}
				}
			}
		}
		/// <summary>
		/// Places item i at the anchor's row plus i in the anchor's column; with the anchor at row
		/// 3, column 2, items go to (3,2), (4,2) and so on. Items that are not CellItem2 still use
		/// up a row.
		/// </summary>
		public override IList<DevExpress.Spreadsheet.Cell> GetCells()
		{
			List<DevExpress.Spreadsheet.Cell> cells = new List<DevExpress.Spreadsheet.Cell>();
			IList<BindingInfo> items = GetItems();
			DevExpress.Spreadsheet.Cell anchor = ExportOptions.CurrentCell;
			DevExpress.Spreadsheet.Worksheet sheet = anchor.Worksheet;
			for (int i = 0; i < items.Count; i++)
			{
				BindingInfo item = items[i];
				DevExpress.Spreadsheet.Cell addr = sheet.Cells[anchor.RowIndex + i, anchor.ColumnIndex];
				if (item is CellItem2 cellItem)
					cells.AddRange(CreateCells(cellItem, addr));
			}
			return cells;
		}
		/// <summary>
		/// The base version returns an empty list; subclasses override it to produce real cells.
		/// </summary>
		protected virtual List<DevExpress.Spreadsheet.Cell> CreateCells(CellItem2 item, DevExpress.Spreadsheet.Cell cell, bool fillDown = true)
		{
			List<DevExpress.Spreadsheet.Cell> cells = new List<DevExpress.Spreadsheet.Cell>();
			return cells;
		}
		internal static CellBinder Create(SpreadsheetControl control, DevExpress.Spreadsheet.Cell cell, List<BindingInfo> items)
		{
			CellEditorView view = new CellEditorView(cell, control, (TreeNodeData)null);
			CellBinder binder = null;
			view.Droppable = CellExtensions.IsCellWithinBounds(view.CurrentCell, 0, 0);
			view.FullTitle = CellExtensions.IsCellWithinBounds(view.CurrentCell, 0, 0);
			// The binder stays null for any display type other than these three cases.
			switch (view.MainDisplayType)
			{
				case BindingKind.Link:
					binder = new CellDragDropHandler2 { ExportOptions = view, CachedItems = items };
					break;
				case BindingKind.Copy:
					// For copy, FullTitle is recomputed with bounds read from embedded data,
					// replacing the value set above.
					view.FullTitle = CellExtensions.IsCellWithinBounds(view.CurrentCell, EmbeddedPayload.ReadInt32(4424), EmbeddedPayload.ReadInt32(4428));
					binder = new CopyDragDropHandler { ExportOptions = view, CachedItems = items };
					break;
				case BindingKind.Move:
					binder = new MoveDragDropHandler { ExportOptions = view, CachedItems = items };
					break;
			}
			return binder;
		}
		internal static List<DevExpress.Spreadsheet.Cell> BuildCells(CellItem2 item, SpreadsheetControl control, RecordItem record, DevExpress.Spreadsheet.Cell cell, bool fillDown = true)
		{
			SpreadsheetControl spreadsheet = control;
			DevExpress.Spreadsheet.Cell target = cell;
			List<BindingInfo> items = new List<BindingInfo>();
			items.Add(item);
			var binder = Create(spreadsheet, target, items);
			// A null binder, failed gathering or a cancelled dialog all yield an empty list, and
			// the error message is discarded.
			if (binder is null || false == binder.TryGetFileName(out var eMessage))
			{
				return new List<DevExpress.Spreadsheet.Cell>();
			}
			else
			{
				return binder.CreateCells(item, cell, fillDown);
			}
		}
	}
}
