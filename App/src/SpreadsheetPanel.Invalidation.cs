/*
 * Keeps a per-key cache of spreadsheet cells in step with cell keys and formulas, and customizes
 * how the spreadsheet control draws column headers and builds popup menus. InvalidateCells feeds
 * each cell into InvalidateCell, which moves that cell between the lists of cellCache while
 * holding a lock on that dictionary. InvalidateCellDependents applies one call to a cell and then
 * to every range reached from it. Header drawing and the value prompt both read the Rows of
 * CurrentSheetInfo, and PromptForValue writes edited values back into them. The remaining handlers
 * pass the active cell to cellChangedHandler or fill popup menus with fixed commands and
 * cell-specific items.
 */
namespace App
{
	public sealed partial class SpreadsheetPanel : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Applies Marker124 to the cell itself first, then, unless includeDependents is false, to
		/// each range the enumerator yields; the using block disposes the enumerator even if a call
		/// throws.
		/// </summary>
		private void InvalidateCellDependents(DevExpress.Spreadsheet.Cell cell, bool includeDependents = true)
		{
			Marker124.Invoke(cell);

			if (includeDependents)
			{
				using (System.Collections.Generic.IEnumerator<DevExpress.Spreadsheet.CellRange> enumerator = SingletonHolder632.Invoke(InstanceHolder099.Invoke(cell)))
				{
					while (SingletonHolder11810.Invoke(enumerator))
					{
						Marker124.Invoke(SingletonHolder0073.Invoke(enumerator));
					}
				}
			}
		}

		/// <summary>
		/// Passes a null formula to InvalidateCell for every cell, so previousKey stays null and a
		/// cell can only be added to the list for its current key, never removed from an old one.
		/// </summary>
		private void InvalidateCells(System.Collections.Generic.IEnumerable<DevExpress.Spreadsheet.Cell> cells)
		{
			using (System.Collections.Generic.IEnumerator<DevExpress.Spreadsheet.Cell> enumerator = CellEnumeratorAccess.Invoke(cells))
			{
				while (SingletonHolder11810.Invoke(enumerator))
				{
					DevExpress.Spreadsheet.Cell item = SingletonHolder0726.Invoke(enumerator);
					InvalidateCell(item, null);
				}
			}
		}

		/// <summary>
		/// Finds an old key from the formula and a new key from the cell's own text, then under the
		/// cellCache lock adds the cell to the new key's list and takes it out of the old one; each
		/// list holds a given cell at most once.
		/// </summary>
		private void InvalidateCell(DevExpress.Spreadsheet.Cell cell, string formula = null)
		{
			string previousKey = null;
			string currentKey = null;

			// The previous key comes only from a non-empty formula that passes the resource-string
			// check.
			if (!SingletonHolder059.Call(formula))
			{
				if (SingletonHolder0416.Invoke(formula, ResourceStrings.GetString(16034)))
				{
					// Parsing or visiting errors are logged and swallowed, so a bad formula just
					// leaves previousKey null and the cache step still runs.
					try
					{
						DevExpress.Spreadsheet.Formulas.ParsedExpression expression = Marker026.Invoke(Holder065.Invoke(WorkbookAccessor.Invoke(spreadsheet)), formula);
						FunctionExpressionVisitor visitor = new FunctionExpressionVisitor();
						InstanceHolder0386.Invoke(SingletonHolder1233.Invoke(expression), visitor);

						// The key is taken from one element of the visitor's collected results,
						// and only when that collection holds more entries than the threshold read
						// from the payload.
						if (DuneRack.Invoke(InstanceHolder0514.Invoke(visitor)) > EmbeddedPayload.ReadInt32(8592))
						{
							previousKey = InstanceHolder139.Invoke(InstanceHolder0514.Invoke(visitor), EmbeddedPayload.ReadInt32(8596));
						}
					}
					catch (System.Exception ex)
					{
						Logger.LogError(ex, ResourceStrings.GetString(16045));
					}
				}
			}

			System.Collections.Generic.List<DevExpress.Spreadsheet.Cell> currentCells = default(System.Collections.Generic.List<DevExpress.Spreadsheet.Cell>);
			System.Collections.Generic.List<DevExpress.Spreadsheet.Cell> previousCells = default(System.Collections.Generic.List<DevExpress.Spreadsheet.Cell>);
			System.Collections.Generic.List<DevExpress.Spreadsheet.Cell> cachedCells = default(System.Collections.Generic.List<DevExpress.Spreadsheet.Cell>);

			// The current key is set only when the cell passes Marker134 and its text splits into
			// parts with a non-empty key; otherwise the old-key-only branch below runs.
			if (Marker134.Invoke(cell))
			{
				if (CellExtensions.TryGetCellTextParts(cell, out string text, out string key))
				{
					if (!SingletonHolder059.Call(key))
					{
						currentKey = key;
					}
				}
			}

			System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<DevExpress.Spreadsheet.Cell>> lockTarget = cellCache;
			// lockTaken is passed by ref to the acquire call, so the finally block releases the
			// dictionary only if the lock was actually obtained.
			bool lockTaken = EmbeddedPayload.ReadInt32(8600) != 0;

			try
			{
				SingletonHolder0195.Call(lockTarget, ref lockTaken);

				if (!SingletonHolder059.Call(currentKey))
				{
					// A key seen for the first time gets a new list stored in the cache before the
					// cell is appended.
					if (!SingletonHolder0597.Invoke(cellCache, currentKey, ref currentCells))
					{
						CacheAdder.Invoke(cellCache, currentKey, currentCells = SingletonHolder0686.Call());
					}

					if (!CellListContains.Invoke(currentCells, cell))
					{
						SingletonHolder12610.Invoke(currentCells, cell);
					}

					// Key changed: the cell was just added to currentCells, and if previousCells
					// holds it too it is removed from there before returning.
					if (!SingletonHolder059.Call(previousKey) && TextInequality.Call(previousKey, currentKey) && SingletonHolder0597.Invoke(cellCache, previousKey, ref previousCells) && CellListContains.Invoke(previousCells, cell))
					{
						InstanceHolder0995.Invoke(previousCells, cell);
						return;
					}
				}
				else if (!SingletonHolder059.Call(previousKey) && SingletonHolder0597.Invoke(cellCache, previousKey, ref cachedCells))
				{
					if (CellListContains.Invoke(cachedCells, cell))
					{
						InstanceHolder0995.Invoke(cachedCells, cell);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					LockReleaser.Call(lockTarget);
				}
			}
		}

		/// <summary>
		/// Copies the delegate into a local first, so the null check and the call use the same
		/// handler; the argument is the active cell of the sender taken as a SpreadsheetControl.
		/// </summary>
		private void RaiseCellChanged(object sender, System.EventArgs args)
		{
			System.EventHandler<DevExpress.Spreadsheet.Cell> handler = cellChangedHandler;

			if (handler == null)
			{
				return;
			}
			StateHolder011.Invoke(handler, this, ActiveCellAccess.Invoke(sender as DevExpress.XtraSpreadsheet.SpreadsheetControl));
		}

		/// <summary>
		/// Same forwarding as RaiseCellChanged, raised when the active sheet changes, so listeners
		/// also hear about the active cell of the new sheet.
		/// </summary>
		private void OnActiveSheetChanged(object sender, DevExpress.Spreadsheet.ActiveSheetChangedEventArgs args)
		{
			System.EventHandler<DevExpress.Spreadsheet.Cell> handler = cellChangedHandler;

			if (handler == null)
			{
				return;
			}
			StateHolder011.Invoke(handler, this, ActiveCellAccess.Invoke(sender as DevExpress.XtraSpreadsheet.SpreadsheetControl));
		}

		/// <summary>
		/// Draws its own header text only when sheet info, the sheet binding and the caption list
		/// for the bound value are all found; otherwise it sets Handled and returns early.
		/// </summary>
		private void DrawColumnHeader(object sender, DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventArgs args)
		{
			RecordItem sheetInfo = CurrentSheetInfo;
			int index = CurrentIndex;
			DevExpress.Spreadsheet.Worksheet sheet = WorksheetAccess.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(SingletonHolder1311.Invoke(args))));
			System.Collections.Generic.List<string> captions = default(System.Collections.Generic.List<string>);

			if (sheetInfo == null || !CellExtensions.TryGetSheetInfo(sheet, out CellValueBinding binding) || !InstanceHolder1305.Invoke(ExportPalette.ColumnCaptions, binding.Values[GroupCellMarker.Invoke(sheet)], ref captions))
			{
				HandledSetter.Invoke(args, EmbeddedPayload.ReadInt32(8732) != 0);
				return;
			}

			int column = HeaderColumnIndexReader.Invoke(args);
			int captionCount = DuneRack.Invoke(captions);
			int valueCount = EmbeddedPayload.ReadInt32(8736);
			string[] values = default(string[]);

			// With no stored row for CurrentIndex, valueCount keeps its payload default and values
			// stays null.
			if (SingletonHolder076.Invoke(sheetInfo.Rows, index, ref values))
			{
				valueCount = values.Length;
			}

			// Columns at or past the bound from the combined caption count and valueCount are left
			// without custom text.
			if (HeaderColumnIndexReader.Invoke(args) >= Marker139.Call(captionCount + sheetInfo.ExtraCaptions.Length, valueCount))
			{
				HandledSetter.Invoke(args, EmbeddedPayload.ReadInt32(8740) != 0);
				return;
			}

			string columnName = CellItem.GetColumnName(column);
			// Caption index example: with 3 captions and 2 extra captions, column 1 uses
			// captions[1], column 4 uses ExtraCaptions[1], and column 5 gets an empty caption.
			string caption = column < captionCount ? SingletonHolder0885.Create(ResourceStrings.GetString(16117), InstanceHolder139.Invoke(captions, column)) : column - captionCount < sheetInfo.ExtraCaptions.Length ? SingletonHolder0885.Create(ResourceStrings.GetString(16117), sheetInfo.ExtraCaptions[column - captionCount]) : string.Empty;
			string valueText = valueCount > EmbeddedPayload.ReadInt32(8744) && column < valueCount && !SingletonHolder059.Call(values[column]) ? InstanceHolder1312.Call(ResourceStrings.GetString(16120), values[column]) : string.Empty;
			// Header text joins the column letter name, caption and stored value through one
			// resource format string; the font, colour and bounds used below all come from the
			// event args.
			string headerText = Marker068.Call(ResourceStrings.GetString(15219), columnName, caption, valueText);
			System.Drawing.StringFormat format = InstanceHolder0485.Call();
			InstanceHolder0645.Invoke(format, (System.Drawing.StringAlignment)EmbeddedPayload.ReadInt32(8748));
			InstanceHolder0724.Invoke(format, (System.Drawing.StringAlignment)EmbeddedPayload.ReadInt32(8752));
			InstanceHolder0375.Invoke(format, (System.Drawing.StringTrimming)EmbeddedPayload.ReadInt32(8756));
			System.Drawing.StringFormat stringFormat = format;
			SingletonHolder0282.Invoke(GraphicsReader.Invoke(args), headerText, InstanceHolder0272.Call(SingletonHolder1358.Invoke(args), (System.Drawing.FontStyle)EmbeddedPayload.ReadInt32(8760)), SingletonHolder1325.Invoke(InstanceHolder0866.Invoke(args), Marker072.Invoke(args)), SingletonHolder13510.Call(BoundsProvider.Invoke(args)), stringFormat);
			HandledSetter.Invoke(args, EmbeddedPayload.ReadInt32(8764) != 0);
		}

		/// <summary>
		/// Only sets Handled, leaving cell backgrounds to the value written there.
		/// </summary>
		private void DrawCellBackground(object sender, DevExpress.XtraSpreadsheet.CustomDrawCellBackgroundEventArgs args)
		{
			HandledSetter.Invoke(args, EmbeddedPayload.ReadInt32(8840) != 0);
		}

		private void ShowCellContextMenu(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs args)
		{
			// Menu types that match neither payload value nor Cell get their items cleared and a
			// flag set before returning; the other types get the standard commands plus cell
			// items.
			if ((int)MenuTypeProvider.Invoke(args) != EmbeddedPayload.ReadInt32(8844))
			{
				if (MenuTypeProvider.Invoke(args) != DevExpress.XtraSpreadsheet.SpreadsheetMenuType.Cell)
				{
					if ((int)MenuTypeProvider.Invoke(args) != EmbeddedPayload.ReadInt32(8848))
					{
						InstanceHolder1105.Invoke(SubMenuItems.GetItems(InstanceHolder1104.Invoke(args)));
						StaticSelfHolder120.Invoke(InstanceHolder1104.Invoke(args), EmbeddedPayload.ReadInt32(8852) != 0);
						return;
					}
				}
			}

			DevExpress.XtraSpreadsheet.SpreadsheetControl control = sender as DevExpress.XtraSpreadsheet.SpreadsheetControl;
			System.Drawing.Point point = InstanceHolder0223.Invoke(sender as DevExpress.XtraSpreadsheet.SpreadsheetControl, Holder131.Call());
			// The cell is looked up at a point computed from the control; when no cell is found,
			// only the fixed commands below are added.
			DevExpress.Spreadsheet.Cell cell = SingletonHolder77.Invoke(control, SingletonHolder1026.Call(point));
			DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId[] commandIds = new DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId[EmbeddedPayload.ReadInt32(8856)];
			commandIds[EmbeddedPayload.ReadInt32(8860)] = DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId.FormatClearContentsContextMenuItem;
			commandIds[EmbeddedPayload.ReadInt32(8864)] = DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId.InsertHyperlinkContextMenuItem;
			commandIds[EmbeddedPayload.ReadInt32(8868)] = DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId.InsertSheetColumnsContextMenuItem;
			commandIds[EmbeddedPayload.ReadInt32(8872)] = DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId.RemoveSheetColumnsContextMenuItem;
			DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId[] commands = commandIds;

			// Each command id stored in the array is handed to CommandAdder on the event's menu.
			for (int i = EmbeddedPayload.ReadInt32(8876); i < commands.Length; i += EmbeddedPayload.ReadInt32(8880))
			{
				DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId commandId = commands[i];
				CommandAdder.Invoke(InstanceHolder1104.Invoke(args), commandId);
			}

			if (cell != null)
			{
				// Items built for the cell under the pointer are appended after the commands; the
				// enumerator is disposed in finally.
				System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem>.Enumerator enumerator = SingletonHolder553.GetEnumerator(GetCellMenuItems(cell));
				try
				{
					while (EnumMoveNext.MoveNext(ref enumerator))
					{
						DevExpress.Utils.Menu.DXMenuItem menuItem = EnumeratorCurrent2.Current(ref enumerator);
						Holder33.Add(SubMenuItems.GetItems(InstanceHolder1104.Invoke(args)), menuItem);
					}
				}
				finally
				{
					enumerator.Dispose();
				}
			}

			StaticSelfHolder120.Invoke(InstanceHolder1104.Invoke(args), EmbeddedPayload.ReadInt32(8884) != 0);
		}

		/// <summary>
		/// Acts on one menu type only and appends the items from GetExtraMenuItems for the cell
		/// under the pointer.
		/// </summary>
		private void AppendContextMenuItems(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs args)
		{
			if ((int)MenuTypeProvider.Invoke(args) != EmbeddedPayload.ReadInt32(8888))
			{
				return;
			}

			DevExpress.XtraSpreadsheet.SpreadsheetControl control = sender as DevExpress.XtraSpreadsheet.SpreadsheetControl;
			System.Drawing.Point point = InstanceHolder0223.Invoke(sender as DevExpress.XtraSpreadsheet.SpreadsheetControl, Holder131.Call());
			DevExpress.Spreadsheet.Cell cell = SingletonHolder77.Invoke(control, SingletonHolder1026.Call(point));

			if (cell != null)
			{
				System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem>.Enumerator enumerator = SingletonHolder553.GetEnumerator(GetExtraMenuItems(cell));
				try
				{
					while (EnumMoveNext.MoveNext(ref enumerator))
					{
						DevExpress.Utils.Menu.DXMenuItem menuItem = EnumeratorCurrent2.Current(ref enumerator);
						int position = Holder33.Add(SubMenuItems.GetItems(InstanceHolder1104.Invoke(args)), menuItem);
					}
				}
				finally
				{
					enumerator.Dispose();
				}
			}

			StaticSelfHolder120.Invoke(InstanceHolder1104.Invoke(args), EmbeddedPayload.ReadInt32(8892) != 0);
		}

		/// <summary>
		/// Shows a dialog holding the stored values for the row at index; a missing row starts from
		/// a fresh array sized by the payload.
		/// </summary>
		private void PromptForValue(int index)
		{
			RecordItem sheetInfo = CurrentSheetInfo;

			if (sheetInfo == null)
			{
				return;
			}

			string[] values = default(string[]);

			if (!SingletonHolder076.Invoke(sheetInfo.Rows, index, ref values))
			{
				values = new string[EmbeddedPayload.ReadInt32(9104)];
			}

			TextInputDialog dialog = new TextInputDialog();
			StateHolder046.Invoke(dialog, FormatCaption(ResourceStrings.GetString(16653)));
			InstanceHolder0572.Invoke(dialog, FormatCaption(ResourceStrings.GetString(16694)));
			InstanceHolder0546.Invoke(dialog, values);
			TextInputDialog inputDialog = dialog;

			try
			{
				// Only the dialog result equal to the payload value stores the edited values under
				// index and then calls InstanceHolder0346 on Spreadsheet; any other result
				// discards the edits.
				if ((int)SingletonHolder1114.Invoke(inputDialog, this) == EmbeddedPayload.ReadInt32(9108))
				{
					values = InstanceHolder037.Invoke(inputDialog);
					FilterCellMarker.Invoke(sheetInfo.Rows, index, values);
					InstanceHolder0346.Invoke(Spreadsheet);
				}
			}
			finally
			{
				// The finally block runs on every dialog result and on exceptions, so the dialog
				// gets its closing call on every exit path.
				if (inputDialog != null)
				{
					SingletonHolder0096.Invoke(inputDialog);
				}
			}
		}
	}
}
